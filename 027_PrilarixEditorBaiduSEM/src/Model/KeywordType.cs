namespace Prilarix.Editor.BaiduSEM.Model
{
    /// <summary>
    /// The keyword store BKeyword's restore opens (DBKeyHelper.GetTableIndex((int)KeywordType.All, acc)):
    /// All is the platform number the editor's other reads pass, 0 (a choice).
    /// </summary>
    public enum KeywordType
    {
        All = 0,
    }
}
