// IdeaCreateControl's names that no part holds, written from its calls: the screen's log (feed.util.log, the
// client's TouTiao log) and its two pickers' lists (PlanManager), read from the account's local database as
// GetData reads the chosen plans: the campaigns (groups) of the chosen landing type, marketing purpose and
// campaign type, and the ads (plans) of the chosen campaign with the chosen download type, union video type
// and placements.
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Helper;

namespace Prilarix.TouTiao.Client.Controls
{
    using TouTiao = Prilarix.Data.V3.TouTiao;

    public partial class IdeaCreateControl
    {
        private static class feed
        {
            internal static class util
            {
                internal static log4net.ILog log => Prilarix.TouTiao.Log.Logger;
            }
        }

        private static class PlanManager
        {
            internal static List<KeyValueItem> GetPlan(long accountId, QuaveNor.Toutiao.ELandingType landingType, QuaveNor.Toutiao.EMarketingPurpose purpose, int campaignType, List<long> groupIds)
            {
                var command = TouTiao.GroupList.Select(TouTiao.GroupList.GroupId, TouTiao.GroupList.GroupName);
                command.InnerJoin(TouTiao.GroupList, TouTiao.Group, new ColumnPair(TouTiao.GroupList.GroupId, TouTiao.Group.GroupId));
                WhereBuilder where = TouTiao.Group.LandingType == (int)landingType;
                where.And(TouTiao.Group.CampaignType == campaignType);
                if (purpose != QuaveNor.Toutiao.EMarketingPurpose.全部)
                    where.And(TouTiao.Group.MarketingPurpose == (int)purpose);
                if (groupIds != null && groupIds.Count > 0)
                    where.And(TouTiao.GroupList.GroupId == groupIds.ToArray());
                command.WhereBuilder = where;
                return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read()
                    .Select(r => new KeyValueItem((string)r[TouTiao.GroupList.GroupId], (string)r[TouTiao.GroupList.GroupName])).ToList();
            }

            internal static List<KeyValueItem> GetPlanList(long accountId, long groupId, int type, int downloadType, int unionVideoType, List<int> inventoryTypes)
            {
                var command = TouTiao.PlanList.Select(TouTiao.PlanList.PlanId, TouTiao.PlanList.PlanName, TouTiao.Plan.InventoryType);
                command.InnerJoin(TouTiao.PlanList, TouTiao.Plan, new ColumnPair(TouTiao.PlanList.PlanId, TouTiao.Plan.PlanId));
                WhereBuilder where = TouTiao.PlanList.GroupId == groupId;
                if (downloadType >= 0)
                    where.And(TouTiao.Plan.DownloadType == downloadType);
                if (unionVideoType >= 0)
                    where.And(TouTiao.Plan.UnionVideoType == unionVideoType);
                command.WhereBuilder = where;
                var list = new List<KeyValueItem>();
                foreach (var r in command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read())
                {
                    if (inventoryTypes != null)
                    {
                        var planTypes = ((string)r[TouTiao.Plan.InventoryType]).Deserialize<List<int>>() ?? new List<int>();
                        planTypes.Sort();
                        if (!planTypes.SequenceEqual(inventoryTypes)) continue;
                    }
                    list.Add(new KeyValueItem((string)r[TouTiao.PlanList.PlanId], (string)r[TouTiao.PlanList.PlanName]));
                }
                return list;
            }
        }
    }
}
