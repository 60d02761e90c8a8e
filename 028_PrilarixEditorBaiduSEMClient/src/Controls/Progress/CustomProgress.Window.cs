// The finish reports ExWindowProgress's callers (ImportManager, ImportExportManager) give the popup,
// which no file held: CompletedUI hands on to ReportExecFinished (isOpenLogPath: whether the button
// that opens the log may show), FailedUI ends the job as failed and shows the failure tip; Done
// (DeleteManager) ends the job and closes the popup. Progress.UseAsync (DeleteManager) runs a job in
// the modal popup, titled with the progress's name, and returns when the popup closes.
using System;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Progress
{
    public partial class CustomProgress
    {
        internal void CompletedUI(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, bool aShow, string lookerrorTip, string tip = "", bool isOpenLogPath = true)
        {
            this.ReportExecFinished(sucessCount, failedCount, openFolder, markInfoForTrack, aShow, lookerrorTip, tip, isOpenLogPath);
        }

        internal void FailedUI()
        {
            if (this.ExecProgress != null)
            {
                this.ExecProgress.SetComplete(global::Prilarix.Common.ProgressState.Fail);
            }
            this.TaskException();
        }

        internal void Done()
        {
            this.ReportExecFinished();
        }
    }

    public static class ProgressUseAsyncExtensions
    {
        public static void UseAsync(this Prilarix.Common.Progress progress, Action<CustomProgress> action)
        {
            ExWindowProgress.ShowDialog(progress, progress.Name, string.Empty, action);
        }
    }
}
