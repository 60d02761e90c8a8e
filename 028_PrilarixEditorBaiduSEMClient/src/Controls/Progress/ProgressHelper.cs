// The progress popups the edit, add and batch screens start under these names (IndustryUrlEdit's and
// IdeaEdit's ProgressHelper.Run, PlanEdit's and ModuleBatchAdd's ShowProgress, IdeaRecommendControl's
// ShowCancelableProgress, PlanAdd's BegingShow, ModuleWordEdit's Progress.RunProgress), which no file
// held: each runs the work with the client's CustomProgress, as EditorHelper.ShowProgress does.
// CustomProgress.Complete ends the job and closes the popup, as Done does.
using System;
using System.Windows;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Progress
{
    public partial class CustomProgress
    {
        internal void Complete() => this.ReportExecFinished();
        // The end of a job under the names ExportHelpers (OnCompletedEvent), ImportCsv (FinishAndClose)
        // and KeywordControl (Cancel, once every edit is done) call: ReportExecFinished.
        internal void OnCompletedEvent(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => this.ReportExecFinished(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
        internal void FinishAndClose(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => this.ReportExecFinished(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
        internal void Cancel() => this.ReportExecFinished();
        // IdeaRecommendControl's export end: ReportComplete(failed, succeeded, file, title, tip), the same.
        internal void ReportComplete(int failedCount, int sucessCount, string openFolder, string markInfoForTrack, string tip) => this.ReportExecFinished(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
        // AccountControl's export end: SetResult(succeeded, failed, file, title, tip), the same.
        internal void SetResult(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => this.ReportExecFinished(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
        // CopyManager's p.RefreshFinish() and RestoreManager's p.CloseProgressUI(): the job is done, as Complete.
        internal void RefreshFinish() => this.ReportExecFinished();
        // GroupEdit's CustomProgress.Run(progress, title, tip, action): the job in the client's progress popup.
        internal static void Run(Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action) =>
            Bll.EditorHelper.ShowProgress(progress, title, tip, action);
        // PlanEdit's customprogress.Finish() and GroupEdit's ReportFinish(): the same.
        internal void Finish() => this.ReportExecFinished();
        internal void ReportFinish() => this.ReportExecFinished();
        // KeywordEdit's customprogress.SucReport() once its edit is done: the same.
        internal void SucReport() => this.ReportExecFinished();
        // BatchAddManager's CustomProgress.ShowProgress(progress, title, tip, action): the job in the client's progress popup.
        internal static void ShowProgress(Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action) =>
            Bll.EditorHelper.ShowProgress(progress, title, tip, action);
        // BatchAddManager's end: CloseWindow() when nothing was added, as Done; Complete(failed, succeeded, log, title, show, tips) as CompletedUI.
        internal void CloseWindow() => this.ReportExecFinished();
        internal void Complete(int failedCount, int sucessCount, string openFolder, string markInfoForTrack, bool aShow, string lookerrorTip, string tip) =>
            this.ReportExecFinished(sucessCount, failedCount, openFolder, markInfoForTrack, aShow, lookerrorTip, tip);
        // ModuleBatchAdd's customprogress.Close() once its read is done: the same.
        internal void Close() => this.ReportExecFinished();
        // ModuleBatchAdd's template export end: ReportProgress(succeeded, failed, file, title, tip), as SetResult.
        internal void ReportProgress(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => this.ReportExecFinished(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
        internal void CloseProgressUI() => this.ReportExecFinished();
        // ParaEditManager's c._Over(): the same.
        internal void _Over() => this.ReportExecFinished();
        // One step done (ModuleSelectorGroup's customProgress.Add): the bar moves on by one.
        internal void Add() => InvokeHelper.BeginInvoke(() => this.ProgressBar_Default.Value += 1);
    }

    internal static class ProgressHelper
    {
        internal static void Run(Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action, Window owner = null, int delayTime = 0) =>
            Bll.EditorHelper.ShowProgress(progress, title, tip, action, owner, delayTime);
        internal static void ShowProgress(Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action) =>
            Bll.EditorHelper.ShowProgress(progress, title, tip, action);
        // PlanEdit passes the owner window and the delay as well.
        internal static void ShowProgress(Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action, Window owner, int delayTime) =>
            Bll.EditorHelper.ShowProgress(progress, title, tip, action, owner, delayTime);
        internal static void ShowProgress(string title, string tip, Action<CustomProgress> action) =>
            Bll.EditorHelper.ShowProgress(new Prilarix.Common.Progress(title, null), title, tip, action);
        internal static void ShowCancelableProgress(Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action) =>
            Bll.EditorHelper.ShowProgress(progress, title, tip, action);
        // IdeaRecommendControl passes the owner window (and the delay) as well.
        internal static void ShowProgress(string title, string tip, Action<CustomProgress> action, Window owner) =>
            Bll.EditorHelper.ShowProgress(new Prilarix.Common.Progress(title, null), title, tip, action, owner, 0);
        internal static void ShowCancelableProgress(Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action, Window owner, int delayTime) =>
            Bll.EditorHelper.ShowProgress(progress, title, tip, action, owner, delayTime);
        internal static void BegingShow(Prilarix.Common.Progress progress, string title, Action<CustomProgress> action) =>
            Bll.EditorHelper.ShowProgress(progress, title, string.Empty, action);
    }

    internal static class ProgressRunExtensions
    {
        internal static void RunProgress(this Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action) =>
            Bll.EditorHelper.ShowProgress(progress, title, tip, action);
        // ModuleBatchAdd passes the owner window and the delay as well.
        internal static void ShowProgress(this Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action, Window owner = null, int delayTime = 0) =>
            Bll.EditorHelper.ShowProgress(progress, title, tip, action, owner, delayTime);
        // ModuleSelectorGroup's and OcpcAdd's progress.Run(title, tip, action[, owner, delayTime]).
        internal static void Run(this Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action, Window owner = null, int delayTime = 0) =>
            Bll.EditorHelper.ShowProgress(progress, title, tip, action, owner, delayTime);
        // GroupAdd's progress.Task(title, tip, action, owner, delayTime): the same popup.
        internal static void Task(this Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action, Window owner = null, int delayTime = 0) =>
            Bll.EditorHelper.ShowProgress(progress, title, tip, action, owner, delayTime);
        // KeywordAdd's progress.Execute(title, tip, action, owner, delayTime): the same popup.
        internal static void Execute(this Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action, Window owner = null, int delayTime = 0) =>
            Bll.EditorHelper.ShowProgress(progress, title, tip, action, owner, delayTime);
        // RestoreManager's progress.StarProgressUI(title, tip, action): the same popup.
        internal static void StarProgressUI(this Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action, Window owner = null, int delayTime = 0) =>
            Bll.EditorHelper.ShowProgress(progress, title, tip, action, owner, delayTime);
        // ModuleWordEdit passes a closing tip as well (empty there).
        internal static void RunProgress(this Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action, string sucessTip) =>
            Bll.EditorHelper.ShowProgress(progress, title, tip, action);
        // ModuleWordEdit's progress.RunProgress(title, tip, action, owner, delayTime).
        internal static void RunProgress(this Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action, Window owner, int delayTime) =>
            Bll.EditorHelper.ShowProgress(progress, title, tip, action, owner, delayTime);
    }
}

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    // ExportHelpers' busy dialog (MBusy.Show): the export runs in the client's progress popup as well.
    internal static class MBusy
    {
        internal static void Show(string title, string tip, Action<Progress.CustomProgress> action) =>
            Progress.ProgressHelper.ShowProgress(title, tip, action);
    }
}
