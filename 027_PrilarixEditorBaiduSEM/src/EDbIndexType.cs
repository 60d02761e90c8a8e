namespace Prilarix.Editor.BaiduSEM
{
    /// <summary>
    /// The kind of store DBKeyHelper.GetTableIndex opens, as BIdeaRecommend names it. No value is
    /// shown: PassportDb is the first member (0), the platform number every other GetTableIndex
    /// call of the Baidu editor passes.
    /// </summary>
    public enum EDbIndexType
    {
        PassportDb = 0,
    }
}
