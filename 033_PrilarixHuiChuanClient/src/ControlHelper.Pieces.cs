// What the ControlHelper pieces .ZongHeBiWen/.ExtendDataSource/.ConvertByTable/.SeniorNavigation/.InputModels/_-_Copy and MainWindow.ControlHelper call and no file holds, written from those calls:
// - log (.InputModels): the client's shared log, as LogHelper.Log; IsCanEdit (the senior screens): AuthorityManager's check;
// - BuildControlConfig (.SeniorNavigation), CombJs (MainWindow.ControlHelper): serialisers as Builders.cs's, handing on to GetCidData;
// - TextEditer, PauseEditer (MainWindow.ControlHelper): the editors whose member names are its setting keys
//   (nameof), with just those members; AppLogger.Logger: the client's shared log;
// - GetGuanLianResetEditorLevelSetting (.InputModels): the component level field, as the built .AppStructJson gives it
//   (a report select on the level column, with one empty option);
// - LogModel.ilogger (_-_Copy): the client's shared log under that name;
// - Table_116_offline_scan_apply (.ConvertByTable), EditModelKey (.ExtendDataSource): the setting keys their fields take. No file shows
//   their values: each key is its own name (a choice);
// - EditModelValue, Pot (.ExtendDataSource): the setting values; no file shows them: each the value its name says (FIXED_WIDTH_170
//   "170", PIC_1_1 "1:1", Y "true"), and Pot.PAUSE, given to IsRequired beside IsDetect's Y, "true" (choices).
using System.Collections.Generic;
using log4net;
using Prilarix.Data.V3;
using Prilarix.ExControl.Models;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {
        private static ILog log => LogHelper.Log;

        // The edit permission the senior screens check before a batch add (SEMSeniorAndroidDetailControl):
        // the client's permission check, AuthorityManager, which stays closed.
        internal static bool IsCanEdit() => Common.AuthorityManager.Ins.HasAccountRight();

        private static string CombJs(List<JwCModel> aModels) => GetCidData(aModels);

        private static string BuildControlConfig(List<JwCModel> aModels, SqlColumn a1 = null, SqlColumn a2 = null, SqlColumn a3 = null, SqlColumn a4 = null) => GetCidData(aModels, a1, a2, a3, a4);

        private static JwCModel GetGuanLianResetEditorLevelSetting(SqlColumn aColumn) => GetJwCModel(EContentType.ComBoxReportSelect, aColumn, new Dictionary<string, string>() { { "", "" } }, "");
    }

    internal sealed class TextEditer
    {
        public string FontSize { get; set; }
        public string TextAlign { get; set; }
        public string FontFamily { get; set; }
    }

    internal sealed class PauseEditer
    {
        public string TbPauseColor { get; set; }
        public string TbPauseNormalColor { get; set; }
    }

    internal static class AppLogger
    {
        internal static ILog Logger => LogHelper.Log;
    }

    internal static class EditModelKey
    {
        internal const string FixWidth = "FixWidth";
        internal const string IsDetect = "IsDetect";
        internal const string IsRequired = "IsRequired";
        internal const string MaxHei = "MaxHei";
        internal const string MaxLength = "MaxLength";
        internal const string MaxWei = "MaxWei";
        internal const string MinLength = "MinLength";
        internal const string RatioType = "RatioType";
        internal const string TableCell = "TableCell";
        internal const string Value = "Value";
        internal const string WarnLength = "WarnLength";
    }

    internal static class EditModelValue
    {
        internal const string FIXED_WIDTH_170 = "170";
        internal const string FIXED_WIDTH_280 = "280";
        internal const string FIXED_WIDTH_360 = "360";
        internal const string FIXED_WIDTH_370 = "370";
        internal const string FIXED_WIDTH_372 = "372";
        internal const string FIXED_WIDTH_400 = "400";
        internal const string MAX_HEI_500 = "500";
        internal const string MAX_HEI_60 = "60";
        internal const string MAX_HEI_80 = "80";
        internal const string MAX_LENGTH_20 = "20";
        internal const string MAX_WEI_500 = "500";
        internal const string PIC_1_1 = "1:1";
        internal const string Y = "true";
    }

    internal static class Pot
    {
        internal const string PAUSE = "true";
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
