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
        INTEREST = 1,
        // 065 ModuleInterestNew's interest targeting as INTEREST (an alias); ModuleActionNew's custom targeting after the largest (a choice).
        Interest = INTEREST,
        Custom = 2,
        // 065 ModuleAction's normal targeting and ModuleInterest's tag-dimension interest (numbered after the largest: a choice).
        NORMAL = 3,
        标签维度兴趣 = 4
    };
}
