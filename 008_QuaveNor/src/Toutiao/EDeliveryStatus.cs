namespace QuaveNor.Toutiao
{
    using Prilarix.Common;

    /// <summary>
    /// 是否可投放
    /// </summary>
    public enum EDeliveryStatus
    {
        /// <summary>
        /// 可投放，人群包发布完成且推送完成
        /// </summary>
        [AttachBinderData("可投放，人群包发布完成且推送完成")]
        CUSTOM_AUDIENCE_DELIVERY_STATUS_AVAILABLE = 0,

        /// <summary>
        /// 不可投放，人群包发布完成，但未推送，需要进行推送后再使用
        /// </summary>
        [AttachBinderData("不可投放，人群包发布完成，但未推送，需要进行推送后再使用")]
        CUSTOM_AUDIENCE_DELIVERY_STATUS_NEED_PUSH = 1,

        /// <summary>
        /// 不可投放，群包未发布但已推送，需要进行发布后再使用
        /// </summary>
        [AttachBinderData("不可投放，群包未发布但已推送，需要进行发布后再使用")]
        CUSTOM_AUDIENCE_DELIVERY_STATUS_NEED_PUBLISH = 2,

        /// <summary>
        /// 不可投放，未发布完成且未推送
        /// </summary>
        [AttachBinderData("不可投放，未发布完成且未推送")]
        CUSTOM_AUDIENCE_DELIVERY_STATUS_UNAVAILABLE = 3,
    }
}
