// KeywordControl's export end: progress.kMxpfp128t(succeeded, failed, file, title, tip), as ShowResult.
namespace Prilarix.Editor.BaiduSEM.Client.Controls.Progress
{
    public partial class CustomProgress
    {
        internal void kMxpfp128t(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => this.ShowResult(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
    }
}
