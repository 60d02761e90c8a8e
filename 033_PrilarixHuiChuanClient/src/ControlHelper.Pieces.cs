// What the ControlHelper pieces .8/.18/.25/.33/_-_Copy call and no file holds, written from those calls:
// - log (.33): the client's shared log, as LogHelper.Log;
// - BuildControlConfig (.25): a serialiser as Builders.cs's, handing on to GetCidData;
// - GetGuanLianResetEditorLevelSetting (.33): the component level field, as the built .31 gives it
//   (a report select on the level column, with one empty option);
// - LogModel.ilogger (_-_Copy): the client's shared log under that name;
// - Table_116_offline_scan_apply (.18): the setting keys its hunter and sub-chain fields take. No file shows
//   their values: each key is its own name (a choice).
using System.Collections.Generic;
using log4net;
using Prilarix.Data.V3;
using Prilarix.ExControl.Models;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {
        private static ILog log => LogHelper.Log;

        private static string BuildControlConfig(List<JwCModel> aModels, SqlColumn a1 = null, SqlColumn a2 = null, SqlColumn a3 = null, SqlColumn a4 = null) => GetCidData(aModels, a1, a2, a3, a4);

        private static JwCModel GetGuanLianResetEditorLevelSetting(SqlColumn aColumn) => GetJwCModel(EContentType.ComBoxReportSelect, aColumn, new Dictionary<string, string>() { { "", "" } }, "");
    }

    internal static class Table_116_offline_scan_apply
    {
        internal const string etcm = "etcm";
        internal const string mark_otype = "mark_otype";
        internal const string mark_constraint = "mark_constraint";
        internal const string dtcm = "dtcm";
        internal const string s_id = "s_id";
    }
}

namespace LogModel
{
    internal static class ilogger
    {
        internal static void Error(string message, System.Exception ex) => Prilarix.HuiChuan.Client.Log.Logger.Error(message, ex);
    }
}
