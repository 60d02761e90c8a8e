namespace QuaveNor.Toutiao
{
    using Prilarix.Common;

    /// <summary>
    /// 深度转化类型
    /// </summary>
    public enum EDeepConvType
    {
        /// <summary>
        /// 深度转化目标为注册
        /// </summary>
        [AttachBinderData("注册")]
        AD_CONVERT_TYPE_ACTIVE_REGISTER = 0,

        /// <summary>
        /// 深度转化目标为次留时可用
        /// </summary>
        [AttachBinderData("次留")]
        AD_CONVERT_TYPE_NEXT_DAY_OPEN = 1,

        /// <summary>
        /// 广告变现ROI
        /// </summary>
        [AttachBinderData("广告变现ROI")]
        AD_CONVERT_TYPE_LT_ROI = 2,

        /// <summary>
        /// 付费ROI
        /// </summary>
        [AttachBinderData("付费ROI")]
        AD_CONVERT_TYPE_PURCHASE_ROI = 3,

        /// <summary>
        /// 关键行为
        /// </summary>
        [AttachBinderData("关键行为")]
        AD_CONVERT_TYPE_GAME_ADDICTION = 4,
    }
}
