// The names ModuleCopyNumIdea reads that no part holds: PlatType.ad and MSelectOptionData (the
// ad type options of the given plans' or ideas' groups, and the groups of one such option), written from that caller on
// the V3 TouTiao tables and BGroup.
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Helper;
using QuaveNor.Toutiao;
using Tables = Prilarix.Data.V3.TouTiao;

namespace Prilarix.TouTiao.Client.Controls
{
    internal static class PlatType
    {
        // A choice: the tree items and the filter only need to carry the same value.
        internal const int ad = 0;
    }

    internal static class MSelectOptionData
    {
        /// <summary>
        /// Key landing type, Value marketing purpose, Tag campaign type of each given plan's group.
        /// </summary>
        internal static List<KeyValueItem> GetADKeyKey(long accId, List<long> planIds)
        {
            return ReadOptions(accId, Tables.PlanList, Tables.PlanList.GroupId, Tables.PlanList.PlanId, planIds);
        }

        internal static List<KeyValueItem> GetADKeyKeyByIdeaIds(long accId, List<long> ideaIds)
        {
            return ReadOptions(accId, Tables.IdeaList, Tables.IdeaList.GroupId, Tables.IdeaList.IdeaId, ideaIds);
        }

        /// <summary>
        /// Key group id, Value group name; -1 for all three options gives every group of the account.
        /// </summary>
        internal static List<KeyValueItem> GetPlanList(long accId, int landingType, int marketingPurpose, int campaignType)
        {
            DataReader reader;
            if (landingType == -1 && marketingPurpose == -1 && campaignType == -1)
            {
                reader = Tables.GroupList.Select(Tables.GroupList.GroupId, Tables.GroupList.GroupName).ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            }
            else
            {
                reader = BGroup.SelectList(accId, (ELandingType)landingType, (EMarketingPurpose)marketingPurpose, (ECampaignType)campaignType, Tables.GroupList.GroupId, Tables.GroupList.GroupName);
            }

            List<KeyValueItem> list = new List<KeyValueItem>();
            foreach (var row in reader.Read())
            {
                list.Add(new KeyValueItem(row[Tables.GroupList.GroupId].ToString(), row[Tables.GroupList.GroupName].ToString()));
            }
            return list;
        }

        private static List<KeyValueItem> ReadOptions(long accId, Table table, Column groupId, Column id, List<long> ids)
        {
            List<KeyValueItem> list = new List<KeyValueItem>();
            if (ids == null || ids.Count == 0)
            {
                return list;
            }

            Command command = Tables.Group.Select(Tables.Group.LandingType, Tables.Group.MarketingPurpose, Tables.Group.CampaignType);
            command.InnerJoin(table, new ColumnPair(groupId, Tables.Group.GroupId));
            command.WhereBuilder = id.In(ids);
            foreach (var row in command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId)).Read())
            {
                list.Add(new KeyValueItem(row[Tables.Group.LandingType].ToString(), row[Tables.Group.MarketingPurpose].ToString(), row[Tables.Group.CampaignType].ToString()));
            }
            return list;
        }
    }
}
