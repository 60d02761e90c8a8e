/*
 * Maps an ad update response into a GroupTtInfo holding only the affected ad IDs, and turns bid
 * edit requests into the API's bid item array. ToModel handles the returned result, and the static
 * ToArray builds the outgoing payload.
 */
using System.Collections.Generic;
using QuaveNor.Model;
using static QuaveNor.Toutiao.Api.AdService;
using AdUpdateBidItem = QuaveNor.Toutiao.Api.AdService.AdUpdateBidItem;

namespace QuaveNor.Toutiao.Adapter
{
    public class AdapterGroup3 : BasicAdapterToutiao<AdUpdateBudgetRsp>, global::QuaveNor.Interface.ISDKModel<GroupTtInfo>
    {
        public AdapterGroup3(AdUpdateBudgetRsp value) : base(value)
        { }

        public List<long> AdIds
        {
            get { return Value.ad_ids; }
        }

        public GroupTtInfo ToModel()
        {
            var r = new GroupTtInfo()
            {
                AdIds = AdIds
            };
            return r;
        }

        internal static AdUpdateBidItem[] ToArray(GroupTtBidEdit[] value)
        {
            // A null input gives an empty array, not null, so the result can be iterated directly.
            if (value == null)
                return new AdUpdateBidItem[0];

            var arr = new AdUpdateBidItem[value.Length];
            // Element i of the input fills element i of the result, with GroupId becoming ad_id.
            for (int i = 0; i < value.Length; i++)
                arr[i] = new AdUpdateBidItem() { ad_id = value[i].GroupId, bid = value[i].Bid };

            return arr;
        }

    }
}
