using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 标签类型
    /// 与API可能差别
    /// </summary>
    public enum ETagType
    {
        /// <summary>
        /// 类目
        /// </summary>
        [AttachBinderDataAttribute("类目")]
        CATEGORY = 0,
        /// <summary>
        /// 关键词
        /// </summary>
        [AttachBinderDataAttribute("关键词")]
        KEYWORD = 1,
        // 065 ModuleInterestNew's keyword tag as KEYWORD (an alias); ModuleActionNew's creative-word tag after the largest (a choice).
        Word = KEYWORD,
        CreativeWord = 2,
        // 065 ModuleAction's common tag and ModuleInterest's tag-breakthrough tag (numbered after the largest: a choice).
        COMMON = 3,
        标签突破 = 4
    };
}
