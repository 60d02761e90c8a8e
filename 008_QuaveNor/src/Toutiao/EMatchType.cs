namespace QuaveNor.Toutiao
{
    using Prilarix.Common;

    /// <summary>
    /// 关键词匹配类型 (Data.V3.TouTiao.Keyword.MatchType).
    /// Written from its callers in 064/065 (no part declares it); numbers are positions from 0.
    /// </summary>
    public enum EMatchType
    {
        [AttachBinderData("精确匹配")]
        精确匹配,

        [AttachBinderData("模糊匹配")]
        模糊匹配,

        [AttachBinderData("否定匹配")]
        否定匹配,

        Accurate = 精确匹配
    }
}
