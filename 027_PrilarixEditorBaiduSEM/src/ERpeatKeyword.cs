namespace Prilarix.Editor.BaiduSEM
{
    using Prilarix.Common;
    using Model;
    /// <summary>
    /// Each member carries the label shown to the user for the scope in which a keyword counts as a
    /// repeat.
    /// </summary>
    public enum ERpeatKeyword
    {
        /// <summary>重复关键词</summary>
        [AttachBinderData("账户内重复的关键词")]
        KeywordRepeatAccount,
        /// <summary>
        /// Repeats are looked for only among keywords of the same plan.
        /// </summary>
        [AttachBinderData("计划内重复的关键词")]
        KeywordRepeatPlan,
        /// <summary>
        /// Repeats are looked for only among keywords of the same ad group.
        /// </summary>
        [AttachBinderData("推广组内重复的关键词")]
        KeywordRepeatGroup,
        /// <summary>
        /// Repeats are checked against a template rather than account data.
        /// </summary>
        [AttachBinderData("模板-重复关键词")]
        KeywordRepeatTemplate,
        // The Baidu SEM client (027/028) names these: the same members under its names, the rest
        // numbered after the largest (a choice).
        关键词全部重复 = 4,
    }
}
