using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 门店类型
    /// 与API可能差别
    /// </summary>
    public enum EStoreType
    {
        /// <summary>
        /// 平台通用门店
        /// </summary>
        [AttachBinderDataAttribute("平台通用门店")]
        STORE_NORMAL = 0,
        /// <summary>
        /// 第三方门店
        /// </summary>
        [AttachBinderDataAttribute("第三方门店")]
        STORE_THIRT_PARTY = 1,
        /// <summary>
        /// 抖音POI门店
        /// </summary>
        [AttachBinderDataAttribute("抖音POI门店")]
        STORE_DOUYIN = 2,
        /// <summary>
        /// 落地页活动
        /// </summary>
        [AttachBinderDataAttribute("落地页活动")]
        STORE_LANDING = 3
    };
}
