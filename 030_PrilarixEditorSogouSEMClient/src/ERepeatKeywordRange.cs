/*
 * Scopes for finding repeated keywords, from the whole account down to one group, plus a template
 * option; AttachBinderData gives each its label.
 */
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Client
{
    public enum ERepeatKeywordRange
    {
        [AttachBinderData("账户内重复的关键词")]
        RepeatKeywordInAccount,
        [AttachBinderData("计划内重复的关键词")]
        RepeatKeywordInPlan,
        [AttachBinderData("推广组内重复的关键词")]
        RepeatKeywordInGroup,
        [AttachBinderData("模板-重复关键词")]
        RepeatKeywordTemplate
    }
}
