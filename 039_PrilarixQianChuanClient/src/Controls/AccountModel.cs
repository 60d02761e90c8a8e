// AccountModel: the record of accounts whose download was started, which the download selectors
// add to (DownloadPlanSelector, DownloadSelector) and no part held; it keeps each account's name
// and the time its last download started, the last start winning.
using System;
using System.Collections.Concurrent;

namespace Prilarix.QianChuan.Client.Controls
{
    internal sealed class AccountModel
    {
        internal static readonly AccountModel AccModel = new AccountModel();

        private readonly ConcurrentDictionary<long, Tuple<string, DateTime>> mLastDownTimes = new ConcurrentDictionary<long, Tuple<string, DateTime>>();

        internal void SetAccountLastDownTime(long accId, string accName)
        {
            mLastDownTimes[accId] = Tuple.Create(accName, DateTime.Now);
        }
    }
}
