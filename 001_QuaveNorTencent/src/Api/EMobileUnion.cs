using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 广告投放渠道
    /// </summary>
    public enum EMobileUnion
    {
        /// <summary>
        /// 优量汇第三方流量在微信内打开的场景
        /// </summary>
        [AttachBinderData("优量汇第三方流量在微信内打开的场景")]
        MOBILE_UNION_IN_WECHAT,

        /// <summary>
        /// 激励媒体,含激励任务的 app、激活成本低且人群较下沉的流量场景
        /// </summary>
        [AttachBinderData("激励媒体,含激励任务的 app、激活成本低且人群较下沉的流量场景")]
        MOBILE_UNION_REWARDED_MEDIA,

        /// <summary>
        /// 中小广告主定制
        /// </summary>
        [AttachBinderData("中小广告主定制")]
        MOBILE_UNION_SMB_CUSTOMIZATION,

        /// <summary>
        /// 轻度游戏广告主定制
        /// </summary>
        [AttachBinderData("轻度游戏广告主定制")]
        MOBILE_UNION_GAME_ADVERTISER_PECULIAR,

        /// <summary>
        /// 阅读行业广告主定制
        /// </summary>
        [AttachBinderData("阅读行业广告主定制")]
        MOBILE_UNION_READ_ADVERTISER,
    }
}
