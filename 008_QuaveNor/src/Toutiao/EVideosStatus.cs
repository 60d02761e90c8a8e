using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 视频库状态
    /// 与API可能差别
    /// </summary>
    public enum EVideosStatus
    {
        /// <summary>
        /// 可用
        /// </summary>
        [AttachBinderDataAttribute("可用")]
        AVAILABLE = 0,
        /// <summary>
        /// 不可用
        /// </summary>
        [AttachBinderDataAttribute("不可用")]
        UNAVAILABLE = 1
    };
}
