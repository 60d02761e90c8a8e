// QianChuan SDK account calls (QuaveNor.Feed.Qianchuan.Account), which no part holds: written from the
// client's callers, with only the members they call. The account lookup is a call to the ad platform's
// web API: it posts its request to Config.ApiHost through Tools.Request. The events are the ones the data layer (023 DataManager) hooks; they are
// raised with the accounts a successful lookup returns.
// Files that import both this namespace and QuaveNor.Ellanix.V4 name the login's Account plainly.
using System;

namespace QuaveNor.Feed.Qianchuan
{
    public static class Account
    {
        // The lower-case names of the account fields the account screen's export formats.
        public const string CAMPAIGN_STATUS = "campaign_status";
        public const string CON_CAMPAIGN_STATUS = "con_campaign_status";
        public const string BUDGET = "budget";

        public static event Func<Auth, AccountInfo[], int> InfoEvent;

        public static event Func<Auth, AccountInfo[], int> EditEvent;

        /// <summary>
        /// 账户信息 (the account's details, or those of the given sub-accounts); a successful
        /// answer is stored through InfoEvent.
        /// </summary>
        public static ReturnArray<AccountInfo> Info(long accountId, params long[] accountIds)
        {
            return Tools.Store(Tools.Request<AccountInfo>(accountId, "qianchuan/account/info/", new { AccountId = accountId, AccountIds = accountIds }), accountId, InfoEvent);
        }
    }
}
