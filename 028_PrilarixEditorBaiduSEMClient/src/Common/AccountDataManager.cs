// The account screen's reads of one account's stored settings (AccountControl's
// AccountDataManager.Instance.GetRegion/GetExcludeIps), which no file held: written from those
// callers on the built account reads (BAccount, V3 Sem.Account).
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Model;

namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    public class AccountDataManager
    {
        public static readonly AccountDataManager Instance = new AccountDataManager();

        /// <summary>
        /// The account's stored region codes (null when none are stored), for the region popup.
        /// </summary>
        public RegionEditModel GetRegion(long aAccountId)
        {
            return new RegionEditModel() { regions = BAccount.GetAccountRegions((int)EPlatform.Baidu, aAccountId, false) };
        }

        /// <summary>
        /// The account's stored excluded IPs (a JSON array of texts); empty when none are stored.
        /// </summary>
        public List<string> GetExcludeIps(long aAccountId)
        {
            var o = BAccount.GetAccount(aAccountId, Sem.Account.ExcludeIp) as string;
            return (string.IsNullOrEmpty(o) ? null : MyJson.Deserialize<List<string>>(o)) ?? new List<string>();
        }
    }
}
