using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 广告系列类型
    /// </summary>
    public enum EPlanType
    {
        /// <summary>
        /// 普通展示广告
        /// </summary>
        [AttachBinderData("普通展示广告")]
        CAMPAIGN_TYPE_NORMAL,

        /// <summary>
        /// 微信公众号广告
        /// </summary>
        [AttachBinderData("微信公众号广告")]
        CAMPAIGN_TYPE_WECHAT_OFFICIAL_ACCOUNTS,

        /// <summary>
        /// 微信朋友圈广告
        /// </summary>
        [AttachBinderData("微信朋友圈广告")]
        CAMPAIGN_TYPE_WECHAT_MOMENTS,
    }
}
