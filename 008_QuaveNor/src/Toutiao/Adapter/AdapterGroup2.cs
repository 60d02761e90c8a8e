/*
 * Maps an ad update response into a GroupTtInfo that carries only the affected ad IDs, and turns
 * budget edit requests into the API's item array. ToModel handles the result coming back, and the
 * static ToArray builds the outgoing payload.
 */
using System.Collections.Generic;
using QuaveNor.Model;
using static QuaveNor.Toutiao.Api.AdService;
using AdUpdateBudgetItem = QuaveNor.Toutiao.Api.AdService.AdUpdateBudgetItem;

namespace QuaveNor.Toutiao.Adapter
{
    public class AdapterGroup2 : BasicAdapterToutiao<AdUpdateBudgetRsp>, global::QuaveNor.Interface.ISDKModel<GroupTtInfo>
    {
        public AdapterGroup2(AdUpdateBudgetRsp value) : base(value)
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

        internal static AdUpdateBudgetItem[] ToArray(GroupTtBudgetEdit[] value)
        {
            // A null input gives an empty array instead of null, so callers need no null check.
            if (value == null)
                return new AdUpdateBudgetItem[0];

            var arr = new AdUpdateBudgetItem[value.Length];
            // Order is kept: result i comes from input i, with GroupId becoming ad_id.
            for (int i = 0; i < value.Length; i++)
                arr[i] = new AdUpdateBudgetItem() { ad_id = value[i].GroupId, budget = value[i].Budget };

            return arr;
        }

    }
}
