/*
 * Carries the ad ids from a budget update response into `PlanTtInfo`, and builds the request items
 * for a budget update from `PlanTtBudgetEdit` entries.
 */
using System.Collections.Generic;
using QuaveNor.Model;
using static QuaveNor.Toutiao.Api.AdService;
using AdUpdateBudgetItem = QuaveNor.Toutiao.Api.AdService.AdUpdateBudgetItem;

namespace QuaveNor.Toutiao.Adapter
{
    public class AdapterPlan2 : BasicAdapterToutiao<AdUpdateBudgetRsp>, global::QuaveNor.Interface.ISDKModel<PlanTtInfo>
    {
        public AdapterPlan2(AdUpdateBudgetRsp value):base(value)
        {
        }
        
        /// <summary>
        /// Returns the response's own list, not a copy.
        /// </summary>
        public List<long> AdIds
        {
            get { return Value.ad_ids; }
        }

        /// <summary>
        /// Hides the base `ToModel`, so it runs only when called through an `AdapterPlan2`
        /// reference.
        /// </summary>
        public new PlanTtInfo ToModel()
        {
            return new PlanTtInfo()
            {
                AdIds=AdIds
            };
        }


        /// <summary>
        /// A null input yields an empty array rather than null.
        /// </summary>
        internal static AdUpdateBudgetItem[] ToAdUpdateBudgetItems(PlanTtBudgetEdit[] planTtBudgetEdit)
        {
            if (planTtBudgetEdit == null)
            {
                return new AdUpdateBudgetItem[0];
            }

            // The output has the same length and order as the input, pairing each `PlanId` with
            // its `Budget`.
            AdUpdateBudgetItem[] result = new AdUpdateBudgetItem[planTtBudgetEdit.Length];
            for (int i = 0; i < planTtBudgetEdit.Length; i++)
            {
                result[i] = new AdUpdateBudgetItem()
                {
                    ad_id = planTtBudgetEdit[i].PlanId,
                    budget = planTtBudgetEdit[i].Budget
                };
            }
            return result;
        }
    }
}
