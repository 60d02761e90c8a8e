// Names the download screens (DownloadSingle, DownloadMulti) use that no file declares, written from
// their calls.
using System;

namespace Prilarix.HuiChuan.Client
{
    /// <summary>
    /// DownloadSingle's log of a queued account download (CommonLog.down): a line in the client's log.
    /// </summary>
    internal static class CommonLog
    {
        internal static void down(long accountId, string accountName)
        {
            Log.Logger.Info($"下载账户：{accountName}({accountId})");
        }
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    internal static partial class CommonConst
    {
        // The prefix of the download grids' key for stored search settings (DownloadMulti adds its
        // product number): a choice.
        internal const string DownloadSearchUnique = "DownloadSearch_";
    }

    /// <summary>
    /// The levels DownloadMulti's custom download leaves out; their bits make AccountDown.FileController.
    /// No file shows the values: one bit per level (a choice).
    /// </summary>
    [Flags]
    internal enum FileController : uint
    {
        DownGroup = 1,
        DownPlan = 2,
        DownKeyword = 4,
        DownIdea = 8,
        DownComponentIdea = 16,
    }

    /// <summary>
    /// The kinds of data log TrackingManager.LogDataAsync sends (DownloadMulti: an account queued for download).
    /// </summary>
    public enum ELogData
    {
        AccCountInfo = 0,
    }
}
