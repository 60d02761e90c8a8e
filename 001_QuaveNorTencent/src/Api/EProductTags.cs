using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 商品标签
    /// </summary>
    public enum EProductTags
    {
        /// <summary>
        /// 新人专享
        /// </summary>
        [AttachBinderData("新人专享")]
        ONLY_FOR_NEW_CUSTOMER,

        /// <summary>
        /// 海淘
        /// </summary>
        [AttachBinderData("海淘")]
        OVERSEAS_SHOPPING,

        /// <summary>
        /// 券
        /// </summary>
        [AttachBinderData("券")]
        COUPON,

        /// <summary>
        /// 折扣
        /// </summary>
        [AttachBinderData("折扣")]
        DISCOUNT,

        /// <summary>
        /// 包邮
        /// </summary>
        [AttachBinderData("包邮")]
        FREE_SHIPPING,

        /// <summary>
        /// 货到付款
        /// </summary>
        [AttachBinderData("货到付款")]
        CASH_ON_DELIVERY,
    }
}
