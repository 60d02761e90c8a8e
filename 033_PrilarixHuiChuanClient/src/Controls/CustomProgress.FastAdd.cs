// The forms FastAdd.ImportUpdate's import reports its end in, handing on to what CustomProgress does: ReportResult is
// Complete (counts, error file, tips), ReportFailed is TaskException (the import failed), CustomErrorReport shows
// the counts with its message as the tip (a refused file has no error file).
namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        internal void ReportResult(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, bool aShow, string lookerrorTip, string tip, bool isOpenLogPath)
            => Complete(sucessCount, failedCount, openFolder, markInfoForTrack, aShow, lookerrorTip, tip, isOpenLogPath);

        internal void ReportFailed() => TaskException();

        internal void CustomErrorReport(int sucessCount, int failedCount, bool a3, bool a4, bool a5, string openFolder, string a7, string markInfoForTrack, string message, string a10)
            => RequrtMessageERo(sucessCount, failedCount, openFolder, markInfoForTrack, message);
    }
}
