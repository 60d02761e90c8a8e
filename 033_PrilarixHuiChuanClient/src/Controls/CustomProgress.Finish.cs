// The progress form that 033 CommandManager/DeleteManager runs its jobs in: Progress.Show(title, tip,
// aSubmitAction, nCloseWaitingTimer) opens this client's progress popup on the progress and runs the job on
// the thread pool with the popup to report to (through OperationHelper.ShowCustomProgress); ReportFinish fills
// the bar and closes the popup after nCloseWaitingTimer seconds (0: at once), in RequrtMessageERo's countdown.
// Progress.ProgressRun(title, tip, action) (ImportManager, ImportExportManager) is the same form; Cancel ends the
// job and closes the popup, Complete(...) hands the counts and the log/file path on to RequrtMessageERo.
using System;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        private int closeWaitingTimer = 3;

        public void ReportFinish()
        {
            if (closeWaitingTimer <= 0)
            {
                RequrtMessageOk();
                return;
            }
            if (_progress != null)
            {
                _progress.SetComplete(ProgressState.FINISHED);
            }
            IsV3 = true;
            etimer = closeWaitingTimer;
            this.BeginInvoke(() =>
            {
                this.ProgressBar_Default.Value = this.ProgressBar_Default.Maximum;
                this.Image_Publish_Ok.Visibility = Visibility.Visible;
                this.textTopStracts.Visibility = Visibility.Visible;
                this.textTopStracts.Text = etimer.ToString() + "秒之后关闭";
                Timers.Elapsed += timer_Elapsed;
            });
        }

        // customProgress.Complete() (KeywordAdd and the copy commands): the work is done, as ReportFinish reports it.
        internal void Complete() => ReportFinish();

        // customProgress.CompleteProgress() (PasteManager): the same finish.
        internal void CompleteProgress() => ReportFinish();

        // customprogress.ReportCompleted() (ModuleBatchAddAction): the same finish.
        internal void ReportCompleted() => ReportFinish();

        // customprogress.RequestUserComfirm() / (counts, log path, ...) (BatchAddManager): the finish, and the result as Complete hands it on.
        internal void RequestUserComfirm() => ReportFinish();

        internal void RequestUserComfirm(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, bool aShow, string lookerrorTip, string tip, bool isOpenLogPath) => Complete(sucessCount, failedCount, openFolder, markInfoForTrack, aShow, lookerrorTip, tip, isOpenLogPath);

        // progress.CompleteProgress(count, failed, file, title, tip) (ComponentLongText's export): the result, as OpenResult shows it.
        internal void CompleteProgress(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => RequrtMessageERo(sucessCount, failedCount, openFolder, markInfoForTrack, tip);

        // progress.ShowResult(count, failed, file, title, tip) (ComponentStructDescriptionControl's export): the result, as OpenResult shows it.
        internal void ShowResult(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => RequrtMessageERo(sucessCount, failedCount, openFolder, markInfoForTrack, tip);

        // progress.OpenResult(count, failed, file, title, tip) (ModuleBatchAddAction's template export): the result, as Complete hands it on.
        internal void OpenResult(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => RequrtMessageERo(sucessCount, failedCount, openFolder, markInfoForTrack, tip);

        // progress.CompleteCallback(count, failed, file, title, tip) (ReportAnxinControl's exports) and progress.FinishTask(...)
        // (ReportMaterialControl's export): the result, as OpenResult shows it.
        internal void CompleteCallback(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => RequrtMessageERo(sucessCount, failedCount, openFolder, markInfoForTrack, tip);

        internal void FinishTask(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => RequrtMessageERo(sucessCount, failedCount, openFolder, markInfoForTrack, tip);

        internal void Cancel()
        {
            _progress?.Cancel();
            this.Invoke(() => { this.Close(false); });
        }

        internal void Complete(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, bool aShow, string lookerrorTip, string tip, bool isOpenLogPath)
        {
            RequrtMessageERo(sucessCount, failedCount, isOpenLogPath ? openFolder : "", markInfoForTrack, string.IsNullOrEmpty(lookerrorTip) ? tip : lookerrorTip);
        }

        internal static void Show(Progress progress, string title, string tip, Action<CustomProgress> aSubmitAction, int nCloseWaitingTimer)
        {
            Helpers.OperationHelper.ShowCustomProgress(progress, title, tip, cprogress =>
            {
                cprogress.closeWaitingTimer = nCloseWaitingTimer;
                aSubmitAction?.Invoke(cprogress);
            });
        }
    }

    // ProgressDialogHelper.ShowProgressBar (SEMIdeaAddControl): the progress popup, as ProgressRun shows it.
    internal static class ProgressDialogHelper
    {
        internal static void ShowProgressBar(Progress progress, string title, string tip, Action<CustomProgress> aSubmitAction)
        {
            Helpers.OperationHelper.ShowCustomProgress(progress, title, tip, aSubmitAction);
        }
    }

    internal static class ProgressShowExtensions
    {
        internal static void Show(this Progress progress, string title, string tip, Action<CustomProgress> aSubmitAction, int nCloseWaitingTimer = 3)
        {
            CustomProgress.Show(progress, title, tip, aSubmitAction, nCloseWaitingTimer);
        }

        internal static void ProgressRun(this Progress progress, string title, string tip, Action<CustomProgress> aSubmitAction)
        {
            CustomProgress.Show(progress, title, tip, aSubmitAction, 3);
        }

        // progress.Run(title, tip, action) (KeywordAdd): the same popup.
        internal static void Run(this Progress progress, string title, string tip, Action<CustomProgress> aSubmitAction)
        {
            CustomProgress.Show(progress, title, tip, aSubmitAction, 3);
        }
    }
}
