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

            // The group's plans for the chosen download, union-video and placement types: the same list the procedural
            // create screen reads (Select.GetPlanListObj).
            internal static List<KeyValueItem> GetPlanList(long accountId, long groupId, int type, int downloadType, int unionVideoType, List<int> inventoryTypes)
                => Target.Control.Select.Select.GetPlanListObj(accountId, groupId, type, downloadType, unionVideoType, inventoryTypes);
        }
    }
}
