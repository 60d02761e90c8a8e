using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 地位类型
    /// </summary>
    public enum ELocationType
    {
        /// <summary>
        /// 近期
        /// </summary>
        [AttachBinderData("近期")]
        RECENTLY_IN = 0,

        /// <summary>
        /// 去过
        /// </summary>
        [AttachBinderData("去过")]
        VISITED_IN = 1,

        /// <summary>
        /// 常住
        /// </summary>
        [AttachBinderData("常住")]
        LIVE_IN = 2,

        /// <summary>
        /// 旅行
        /// </summary>
        [AttachBinderData("旅行")]
        TRAVEL_IN = 3,
    }
}
