using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 文案类型
    /// 与API可能差别
    /// </summary>
    public enum ETextType
    {
        /// <summary>
        /// 推广卖点
        /// </summary>
        [AttachBinderDataAttribute("推广卖点")]
        PROMOTION = 0,
        // 065 ModuleIdeaCard's selling points (an alias of 推广卖点).
        Point = PROMOTION,
        /// <summary>
        /// 卡片标题
        /// </summary>
        [AttachBinderDataAttribute("卡片标题")]
        CARD_TITLE = 1,
        /// <summary>
        /// 行动号召
        /// </summary>
        [AttachBinderDataAttribute("行动号召")]
        CALL_TO_ACTION = 2,
    };
}
