// IdeaControl's export end: progress.ShowResult(succeeded, failed, file, title, tip), as SetResult;
// IdeaAdd's end once every creative is added: ReportProgressComplete(), as Complete.
namespace Prilarix.Editor.BaiduSEM.Client.Controls.Progress
{
    public partial class CustomProgress
    {
        internal void ShowResult(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => this.ReportExecFinished(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
        internal void ReportProgressComplete() => this.ReportExecFinished();
    }
}
