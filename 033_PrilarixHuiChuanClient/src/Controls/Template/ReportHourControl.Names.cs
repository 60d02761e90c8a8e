// ReportHourControl's names that no part holds, written from its calls: baseLog (the client's log), CommonCommand.IsActionAllow
// (the gate before an add, copy, edit, account setting or export: the client's editor permission, as the sibling screens'
// checks answer it; it stays closed unless the account's rights grant it), TrackCodeManager's tracking texts (no value
// shown: each its own name, a choice) and ShellWindow.ShowMessageBox (the message box).
using System;

namespace Prilarix.HuiChuan.Client.Controls.Template
{
    public partial class ReportHourControl
    {
        private static class baseLog
        {
            internal static void Error(string message, Exception ex) => global::Prilarix.HuiChuan.Client.Log.Logger.Error(message, ex);
        }

        private static class CommonCommand
        {
            internal static bool IsActionAllow() => global::Prilarix.HuiChuan.Client.Common.EditorPermission.Check();
        }

        private static class TrackCodeManager
        {
            internal const string TID_ReportHourControl_Desc_01_GridTextSearch = nameof(TID_ReportHourControl_Desc_01_GridTextSearch);
            internal const string TID_ReportHourControl_Desc_01_GridSortChanged = nameof(TID_ReportHourControl_Desc_01_GridSortChanged);
            internal const string TID_ReportHourControl_Desc_01_GridFilter = nameof(TID_ReportHourControl_Desc_01_GridFilter);
        }
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ShellWindow
    {
        internal static void ShowMessageBox(string aText, string aCaption, bool aShowCancel) => Prilarix.Control.JwMessageBox.Show(aText, aCaption, aShowCancel);
    }
}
