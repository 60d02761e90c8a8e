// The group list 065 PlanCreateControl's group picker asks for, which no part holds: written from that
// caller, on the built 064 BGroup.SelectList (the account's local groups of the landing type, marketing
// purpose and group type, as ModuleGroupSelect reads them), one id/name item per group.
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.TouTiao.Bll;
using TouTiaoDb = Prilarix.Data.V3.TouTiao;

namespace Prilarix.TouTiao.Client.Common
{
    internal static class GroupHelper
    {
        // groupIds: only these groups when given; null lists every matching group.
        internal static List<KeyValueItem> GetGroups(long accountId, QuaveNor.Toutiao.ELandingType landing, QuaveNor.Toutiao.EMarketingPurpose purpose, int groupType, List<long> groupIds)
        {
            var reader = BGroup.SelectList(accountId, landing, purpose, (QuaveNor.Toutiao.ECampaignType)groupType, TouTiaoDb.GroupList.GroupId, TouTiaoDb.GroupList.GroupName);
            return reader.Read()
                .Select(x => new KeyValueItem(x[TouTiaoDb.GroupList.GroupId].ToString(), x[TouTiaoDb.GroupList.GroupName].ToString()))
                .Where(x => groupIds == null || groupIds.Contains(MyConvert.ToLong(x.Key, 0L)))
                .ToList();
        }
    }
}
