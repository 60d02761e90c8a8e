/*
 * Lists DPA promotion kinds: 0 means the campaign is not for DPA, 1 promotes a single product and
 * 2 promotes many products.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EGoodsType
    {
        [AttachBinderData("非 DPA 推广目的")]
        CAMPAIGN_DPA_DEFAULT_NOT = 0,
        [AttachBinderData("DPA 推广目的，SDPA 单商品推广")]
        CAMPAIGN_DPA_SINGLE_DELIVERY = 1,
        [AttachBinderData("DPA 推广目的，DPA 商品推广")]
        CAMPAIGN_DPA_MULTI_DELIVERY = 2,
    }
}
