// DownloadRecordHelper: the record of accounts whose download was started, which the download screens
// add to (DownloadSingle, DownloadMulti: "加入列表") and no part holds; it keeps each account's id and
// name, the last start winning.
using System.Collections.Concurrent;

namespace Prilarix.KuaiShou.Client.Controls.Download
{
    internal static class DownloadRecordHelper
    {
        private static readonly ConcurrentDictionary<long, string> mRecords = new ConcurrentDictionary<long, string>();

        internal static void AddRecord(long accId, string accName)
        {
            mRecords[accId] = accName;
        }
    }
}
