using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 定向类型
    /// </summary>
    public enum ETargetingType
    {
        /// <summary>
        /// 行为
        /// </summary>
        [AttachBinderDataAttribute("行为")]
        ACTION = 0,
        /// <summary>
        /// 兴趣
        /// </summary>
        [AttachBinderDataAttribute("兴趣")]
        INTEREST = 1
    };
}
