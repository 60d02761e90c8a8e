// Names the download list (DownloadWorker) calls that no file holds, written from its calls: HCLog.Sys, the
// client's log under the name the popup writes its errors to, and EColor.DialogCancel.GetStringValue(), the
// caption of its cancel button.
using log4net;

namespace Prilarix.HuiChuan.Client
{
    internal static class HCLog
    {
        internal static ILog Sys => Log.Logger;
    }
}

namespace Prilarix.HuiChuan.Client.Controls.Download
{
    internal enum EColor
    {
        DialogCancel,
    }

    internal static class EColorExtensions
    {
        // No file shows the caption: "取消", the cancel caption the client's other popups set (a choice).
        internal static string GetStringValue(this EColor value) => "取消";
    }
}
