namespace QuaveNor.Toutiao
{
    using Prilarix.Common;

    /// <summary>
    /// 关键词投放状态 (Data.V3.TouTiao.Keyword.Pause), as 065 KeywordItem shows it.
    /// Written from its callers (no part declares it); numbers are positions from 0, as the group
    /// pause filter (有效 0, 暂停 1).
    /// </summary>
    public enum EKeywordPause
    {
        [AttachBinderData("始终投放")]
        始终投放,

        [AttachBinderData("暂停")]
        暂停,
    }
}
