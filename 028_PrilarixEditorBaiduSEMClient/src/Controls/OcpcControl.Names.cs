using System;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;

// The names OcpcControl calls that no part held, each handing on to what the client already does.
namespace Prilarix.Editor.BaiduSEM.Client
{
    // OcpcControl's shortcut names, looked up in HotkeyManager: the key texts the screens look them up by, as
    // PlanControl's GetHotkey("{Ctrl+A}") (a choice: no file shows them).
    internal static partial class HotkeyNames
    {
        internal const string EvteLin_Ocpc_SelectAll = "{Ctrl+A}";
        internal const string EvteLin_Ocpc_Delete = "{Delete}";
        internal const string EvteLin_Ocpc_Restore = "{Ctrl+Z}";
    }

    // PromptHelper.NoticeMessage(text, title, iswarning): the client's message box, as MsgBox.ShowDialog.
    internal static partial class PromptHelper
    {
        internal static bool? NoticeMessage(string text, string title = "提示", bool iswarning = false) => MsgBox.ShowDialog(text, title, iswarning);
    }

    internal static partial class CommonHelper
    {
        internal static partial class CommonVerification
        {
            // The edit permission gate (closed for a user without the editor right: the trial request opens).
            internal static bool DemoTryValidation() => Bll.EditorHelper.TryEditor();
        }
    }

    internal static partial class RuleValidationHelper
    {
        // Asks the confirmation first (on the UI thread), then runs the job in the client's progress popup.
        internal static void RunCustomProgressWithRule(Prilarix.Common.Progress progress, string title, string confirmText, Action<CustomProgress> action, Window owner = null, int delayTime = 0)
        {
            bool confirmed = false;
            InvokeHelper.Invoke(() =>
            {
                confirmed = JwMessageBox.Show(confirmText, title, JwMessageBoxButton.YesNo) == MessageBoxResult.Yes;
            });
            if (!confirmed)
            {
                return;
            }
            Bll.EditorHelper.ShowProgress(progress, title, "", action, owner, delayTime);
        }
    }

    // The tracking data OcpcControl passes with its grid events (a choice: the name itself).
    internal static partial class ModelStudio
    {
        internal static partial class TrackingResType
        {
            internal const string EllanixHelp = nameof(EllanixHelp);
        }
    }
}

namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    public partial class ColumnConfigHelper
    {
        // OcpcControl saves its grid's column layout after a header change: EditorHelper.ConfigColumn does that.
        public static void SetConfig(ColumnConfigEnum configType, System.Collections.ObjectModel.ObservableCollection<System.Windows.Controls.DataGridColumn> columns) =>
            Bll.EditorHelper.ConfigColumn(configType, columns);
    }
}

namespace Prilarix.Data.V3.SEM
{
    /// <summary>
    /// The oCPC statistics OcpcControl refreshes per account before its grid reads them (left-joined on
    /// TargetPackageId): Sem.OcpcReportStatis rebuilt from Sem.OcpcReport for the range and device, as the other
    /// SEM statistics tables are (ReportStatisSelect).
    /// </summary>
    public class OcpcReportStatis
    {
        public SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            string updateKey = null;
            return ReportStatisSelect.Execute(Sem.OcpcReportStatis, "ReportStatis", device, dtStartDate, dtEndDate, dBIndex, ref updateKey);
        }
    }
}

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Progress
{
    public partial class CustomProgress
    {
        // OcpcControl's customProgress.ToShowMessage() after the bid edits: the job's end, the popup shows its result.
        internal void ToShowMessage() => this.ReportExecFinished();
    }
}
