using Prilarix.Control;

namespace Prilarix.Baidu.Feed.Client.Controls.Progress
{
    /// <summary>
    /// The end of a batch as the online edit popups report it, each by its own name: successes,
    /// failures, the result file and the title; all hand on to RequrtMessageERo, which shows the
    /// counts and offers the file when it exists. The last text has no counterpart there.
    /// </summary>
    public partial class CustomProgress
    {
        internal void Complete(int success, int fail, string path, string title, string tip = "", string other = "") => RequrtMessageERo(success, fail, path, title, tip);
        internal void CsvSuccess(int success, int fail, string path, string title, string tip = "", string other = "") => Complete(success, fail, path, title, tip);
        internal void NoticeFinish(int success, int fail, string path, string title, string tip = "", string other = "") => Complete(success, fail, path, title, tip);
        internal void CustomCompleted(int success, int fail, string path, string title, string tip = "", string other = "") => Complete(success, fail, path, title, tip);
        internal void EnterEndInformation(int success, int fail, string path, string title, string tip = "", string other = "") => Complete(success, fail, path, title, tip);
        internal void FinishReport(int success, int fail, string path, string title, string tip = "", string other = "") => Complete(success, fail, path, title, tip);
        internal void ShowComplete(int success, int fail, string path, string title, string tip = "", string other = "") => Complete(success, fail, path, title, tip);
        internal void ShowResult(int success, int fail, string path, string title, string tip = "", string other = "") => Complete(success, fail, path, title, tip);
        /// <summary>
        /// The form 013 ExportHelper.Export reports a failed export in (progress, total, successes and
        /// the message): the counts as ReportProgress shows them, the message in the tip line.
        /// </summary>
        internal void ReportProgress(int progress, int allProgress, int succ, string message)
        {
            ReportProgress(progress, allProgress, succ);
            this.BeginInvoke(() => { this.TextBlock_Tip.Text = message; });
        }
        /// <summary>The end of a run as 013 CopyManager reports it: the popup closes as RequrtMessageOk does.</summary>
        internal void Complete() => RequrtMessageOk();
        /// <summary>The step text 013 ExportHelper.SmartImport shows (AProgress): in the tip line.</summary>
        internal string LabelContent { set { this.BeginInvoke(() => { this.TextBlock_Tip.Text = value; }); } }
        internal void ShowExportResult(int success, int fail, string path, string title, string tip = "", string other = "") => Complete(success, fail, path, title, tip);
        internal void ExportReportFinshed(int success, int fail, string path, string title, string tip = "", string other = "") => Complete(success, fail, path, title, tip);
    }

    /// <summary>
    /// Progress.RunAsync(title, text, popup => ...) as 013 CopyManager runs its copies: hands on to
    /// ClientHelper.ShowProgress, which shows the popup over the progress and runs the work.
    /// </summary>
    internal static class CustomProgressRun
    {
        internal static void RunAsync(this Prilarix.Common.Progress progress, string title, string sucessTip, System.Action<CustomProgress> action)
        {
            global::ClientHelpers.ClientHelper.ShowProgress(progress, title, sucessTip, action);
        }
    }
}

namespace Prilarix.Baidu.Feed.Client.Controls.Progress
{
    /// <summary>
    /// The busy popup 013 ExportHelper.SmartImport runs its rows in (AProgress.ShowAnimation(kind,
    /// title, progress => ..., owner)): hands on to CustomProgressBar.Run, the progress popup the
    /// exports use; the animation kind has one member.
    /// </summary>
    internal static class AProgress
    {
        internal static class ShowAnimations
        {
            internal enum ShowAnimationArgs { GEOMETRYANIMATION }
        }

        internal static void ShowAnimation(ShowAnimations.ShowAnimationArgs kind, string title, System.Action<CustomProgress> action, System.Windows.Window owner)
            => Prilarix.Baidu.Feed.Client.Controls.Custom.CustomProgressBar.Run(title, string.Empty, action);
    }
}
