/*
 * Carries the ad ids from an update response into `PlanTtInfo`, and builds bid update request
 * items from `PlanTtBidEdit` entries.
 */
using System.Collections.Generic;
using QuaveNor.Model;
using static QuaveNor.Toutiao.Api.AdService;
using AdUpdateBidItem = QuaveNor.Toutiao.Api.AdService.AdUpdateBidItem;

namespace QuaveNor.Toutiao.Adapter
{
    /// <summary>
    /// The wrapped type is `AdUpdateBudgetRsp`, the same response type that `AdapterPlan2` wraps.
    /// </summary>
    public class AdapterPlan3 : BasicAdapterToutiao<AdUpdateBudgetRsp>, global::QuaveNor.Interface.ISDKModel<PlanTtInfo>
    {
        public AdapterPlan3(AdUpdateBudgetRsp value):base(value)
        {
        }
        
        public List<long> AdIds
        {
            get { return Value.ad_ids; }
        }

        /// <summary>
        /// Hides the base `ToModel`, so it runs only when called through an `AdapterPlan3`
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
        /// A null input yields an empty array; otherwise the output matches the input one-to-one,
        /// pairing `PlanId` with `Bid`.
        /// </summary>
        internal static AdUpdateBidItem[] ToAdUpdateBidItems(PlanTtBidEdit[] planTtBidEdits)
        {
            if (planTtBidEdits == null)
            {
                return new AdUpdateBidItem[0];
            }

            AdUpdateBidItem[] result = new AdUpdateBidItem[planTtBidEdits.Length];
            for (int i = 0; i < planTtBidEdits.Length; i++)
            {
                result[i] = new AdUpdateBidItem()
                {
                    ad_id = planTtBidEdits[i].PlanId,
                    bid = planTtBidEdits[i].Bid
                };
            }
            return result;
        }
    }
}
