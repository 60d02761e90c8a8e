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
    }
}
