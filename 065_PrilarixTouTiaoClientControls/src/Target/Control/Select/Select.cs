// The pick lists 065 ProceduralIdeaCreateControl asks for (Target.Control.Select.Select), which no part
// holds: written from that caller on the built readers: the account's creative words
// (qR13RY7To7It9cT0iQ.ReadStoredWords, as WordHelper), its groups (GroupHelper.GetGroups) and the group's
// local plans, filtered as the caller describes (download type, union video type, placements; -1 or
// null: no filter), one id/name item per plan.
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Helper;
using TouTiaoDb = Prilarix.Data.V3.TouTiao;

namespace Prilarix.TouTiao.Client.Controls.Target.Control.Select
{
    internal static class Select
    {
        internal static List<KeyValueItem> GetMyWordList(long accountId) => aoGqDw3VdjG9LwSif7.qR13RY7To7It9cT0iQ.ReadStoredWords(accountId);

        internal static List<KeyValueItem> GetGroupList(long accountId, QuaveNor.Toutiao.ELandingType landing, QuaveNor.Toutiao.EMarketingPurpose purpose, int groupType)
            => GroupHelper.GetGroups(accountId, landing, purpose, groupType, null);

        // landingType is the group's, which the group id already fixes.
        internal static List<KeyValueItem> GetPlanListObj(long accountId, long groupId, int landingType, int downloadType, int unionVideoType, List<int> siteIds)
        {
            var list = new List<KeyValueItem>();
            if (accountId <= 0)
            {
                return list;
            }
            Command command = TouTiaoDb.PlanList.Select(TouTiaoDb.PlanList.PlanId, TouTiaoDb.PlanList.PlanName,
                                                        TouTiaoDb.Plan.DownloadType, TouTiaoDb.Plan.UnionVideoType, TouTiaoDb.Plan.InventoryType);
            command.WhereBuilder = TouTiaoDb.PlanList.GroupId == groupId;
            foreach (var row in command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read())
            {
                if (downloadType != -1 && MyConvert.ToInt(row[TouTiaoDb.Plan.DownloadType]) != downloadType)
                {
                    continue;
                }
                if (unionVideoType != -1 && MyConvert.ToInt(row[TouTiaoDb.Plan.UnionVideoType]) != unionVideoType)
                {
                    continue;
                }
                if (siteIds != null)
                {
                    var sites = MyJson.Deserialize<List<int>>((string)row[TouTiaoDb.Plan.InventoryType]) ?? new List<int>();
                    sites.Sort();
                    if (!sites.SequenceEqual(siteIds))
                    {
                        continue;
                    }
                }
                list.Add(new KeyValueItem(row[TouTiaoDb.PlanList.PlanId].ToString(), row[TouTiaoDb.PlanList.PlanName].ToString()));
            }
            return list;
        }
    }
}
