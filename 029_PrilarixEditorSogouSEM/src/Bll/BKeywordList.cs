namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// The keyword list rows of the Sogou editor. The Sogou Bll and importers call the same four
    /// members (Insert, InsertCommand, GetInsertPara, DeleteCommand) over the same Sem.KeywordList
    /// table as the Baidu editor's BKeywordList, so this class takes them from there.
    /// </summary>
    public class BKeywordList : Prilarix.Editor.BaiduSEM.Bll.BKeywordList
    {
    }
}
