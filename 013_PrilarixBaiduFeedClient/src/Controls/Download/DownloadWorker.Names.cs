// Stands in for the text lookup and the log holder that 013 DownloadWorker names (Lang.Get("k..."),
// RStore.L), which no file held: a hidden text answers "#" and its key, as the project's other
// hidden-string lookups; the log is the feed's LogHelper.Log.
namespace Prilarix.Baidu.Feed.Client.Controls.Download
{
    internal static class Lang
    {
        internal static string Get(string aKey) => "#" + aKey;
    }

    internal static class RStore
    {
        internal static log4net.ILog L => Prilarix.Baidu.Feed.LogHelper.Log;
    }
}
