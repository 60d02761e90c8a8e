namespace QuaveNor.Ellanix
{
    /// <summary>
    /// Keyword match type as the SEM editors store it (written from 029 BKeywordEditor, its only caller):
    /// 3 is exact match, as 029 BKeyword.FormatCopyValue labels MatchType 3 "精确匹配".
    /// </summary>
    public enum EMatchType
    {
        EXACT = 3
    }
}
