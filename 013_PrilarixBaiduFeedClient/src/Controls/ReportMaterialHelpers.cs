using System;
using System.Windows;
using Prilarix.Control;
using Prilarix.Baidu.Feed.Client.Controls.Progress;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary> The names of the progress popups' clicks (013 ReportMaterialControl's export). </summary>
    public enum GuidEnum
    {
        CustomProgress_ClickName
    }

    /// <summary> The log 013 ReportMaterialControl writes its errors to: the client's log. </summary>
    internal static class Logrecord
    {
        internal static void Error(string message, Exception ex) => LogHelper.Log.Error(message, ex);
    }
}

namespace ClientHelpers
{
    internal partial class ClientHelper
    {
        /// <summary>
        /// The form 013 ReportMaterialControl writes its export file in: the work runs under the
        /// progress popup, as ShowWorkProgress runs it; the click's name is not shown.
        /// </summary>
        internal static void BuildFileProgressClick(string title, Prilarix.Baidu.Feed.Client.Controls.GuidEnum clickName, Action<CustomProgress> action, Window owner)
        {
            ShowWorkProgress(title, string.Empty, action, owner);
        }
    }
}

namespace ClientHelpers
{
    internal partial class ClientHelper
    {
        /// <summary> 013 IdeaControl's name for the summary row of a grid (CreateSummaryRow). </summary>
        internal IJwDataGridItem GetSummaryResult(Prilarix.ExControl.ExGridData aGrid, Prilarix.Data.V3.Command aCommand, Prilarix.Data.V3.SearchIndex[] aSearchIndexItems, System.Collections.Generic.Dictionary<string, Prilarix.Data.V3.SqlColumn> aDicSummaryColumn, System.Collections.Generic.Dictionary<string, Prilarix.Data.V3.SqlColumn> aDicColumn)
            => CreateSummaryRow(aGrid, aCommand, aSearchIndexItems, aDicSummaryColumn, aDicColumn);
    }
}

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary> The edit helper 013 GroupControl holds; it calls none of its members. </summary>
    internal class GroupEditHelper
    {
    }
}

namespace Prilarix.Control
{
    /// <summary>
    /// 013 GroupControl's notice (SystemUtil.PopAutoClose(title, text, showCancel)): shown as the
    /// message box with that title, the flag asking for a cancel button.
    /// </summary>
    public static class SystemUtil
    {
        public static void PopAutoClose(string title, string text, bool showCancel) => JwMessageBox.Show(text, title, showCancel);
    }

    /// <summary>
    /// 013 GroupControl.FilterWhere's notice (TipPopWindow.PopupShow(text, title, showCancel)): SystemUtil's notice.
    /// </summary>
    public static class TipPopWindow
    {
        public static void PopupShow(string text, string title, bool showCancel) => SystemUtil.PopAutoClose(title, text, showCancel);
    }
}
