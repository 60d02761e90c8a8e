// CustomProgress in the forms Common/ExportHelper calls: long counters, and the export's closing log line.
namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        public void ReportProgress(long progress, long allProgress) => ReportProgress((int)progress, (int)allProgress);

        public void ReportProgress(long progress, long allProgress, long succ) => ReportProgress((int)progress, (int)allProgress, (int)succ);

        public void WriteExportCsvLog(int sucessCount, int failCount, string fileName, string title, string module)
        {
            Log.Logger.Info($"{module} {title}: {sucessCount} / {failCount} -> {fileName}");
        }

        // The same closing line under the names FeedIdeaControl's style screens give it (Idea_BigPic/SmallPic/ThreePic/VerPic/VerVideo/TopViewVerVideo).
        public void SendOperatSuccessLogMsg(int sucessCount, int failCount, string fileName, string title, string module) => WriteExportCsvLog(sucessCount, failCount, fileName, title, module);

        public void AddMessageAsyn(int sucessCount, int failCount, string fileName, string title, string module) => WriteExportCsvLog(sucessCount, failCount, fileName, title, module);

        public void FinishedText(int sucessCount, int failCount, string fileName, string title, string module) => WriteExportCsvLog(sucessCount, failCount, fileName, title, module);

        public void OnCompleted(int sucessCount, int failCount, string fileName, string title, string module) => WriteExportCsvLog(sucessCount, failCount, fileName, title, module);

        public void ReportCompleted(int sucessCount, int failCount, string fileName, string title, string module) => WriteExportCsvLog(sucessCount, failCount, fileName, title, module);

        public void Report(int sucessCount, int failCount, string fileName, string title, string module) => WriteExportCsvLog(sucessCount, failCount, fileName, title, module);
    }
}
