// Written because ModuleCopyNumPlan reads its pick lists through Ellanix_Toutiao_DbHelper.CampaignHelper,
// which no part holds: the two forms it calls, handing on to the built ClientData.ItemQuery lookups that do
// the same reads (the groups' types of the chosen plans, and the group pick list by type).
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using ClientData;

namespace Prilarix.TouTiao.Client.Controls
{
    internal static class Ellanix_Toutiao_DbHelper
    {
        internal static class CampaignHelper
        {
            /// <summary>
            /// The group types of the given plans, as ModuleCopyNumPlan reads them: Key the campaign type,
            /// Value the marketing purpose, Tag the landing type.
            /// </summary>
            internal static List<KeyValueItem> GetPlans(long accId, List<long> planIds)
            {
                return ItemQuery.GetPlanGroupTypes(accId, planIds).Select(a => new KeyValueItem(a.Tag?.ToString(), a.Key, a.Value)).ToList();
            }

            /// <summary>
            /// The group pick list of an account by the three types (-1: any).
            /// </summary>
            internal static List<KeyValueItem> GetPlans(long accId, int campaignType, int marketingPurpose, int landingType)
            {
                return ItemQuery.GetGroupItems(accId, marketingPurpose, landingType, campaignType);
            }
        }
    }
}
