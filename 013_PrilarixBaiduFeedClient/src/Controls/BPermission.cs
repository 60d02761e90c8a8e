// 013 GroupControl.GridHandlers's permission and column-set calls (Bll.BPermission), which no part holds: the
// permission state is the client's check (ClientHelper.CheckPermission, the trial gate stays as it is),
// and the hidden column-list save hands on to ColumnConfigHelper.SaveConfig (PlanControl's save).
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Model;

namespace Prilarix.Baidu.Feed.Bll
{
    internal static class BPermission
    {
        internal static bool GetPermissionState(EPermissionOper oper) => global::ClientHelpers.ClientHelper.CheckPermission(oper);

        internal static void SavbrilaViaColumnList(ColumnConfigEnum type, ObservableCollection<DataGridColumn> columns) => ColumnConfigHelper.SaveConfig(type, columns);
    }

    /// <summary>The session's platform that 013 CopySet reads plans under (BPlan.Select(plat, ...)): the feed's.</summary>
    internal static class BSession
    {
        internal static int SelectA => (int)Prilarix.Common.EPlatform.BaiduFeed;
    }
}
