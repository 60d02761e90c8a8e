using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary> The way BTag.GetTag recomputes a keyword's tag (BKeyword's delete names Reverse2; numbered 0, a choice). </summary>
    public enum KeywordTag
    {
        Reverse2
    }

    public partial class BKeyword
    {
        /// <summary>
        /// One copied cell (BKeyword.CopyKeyword), as BIndustryUrl's copy writes it: the pause state by
        /// its description, any other column by its text.
        /// </summary>
        static string GetCopyValue(SqlColumn dColumn, DataReaderItem item)
        {
            if (dColumn.Name.ToLower() == "pause") return QuaveNor.CommonTypeManager.GetPauseDesc(item[dColumn.Name]);
            return item[dColumn.Name].ToString();
        }
    }
}
