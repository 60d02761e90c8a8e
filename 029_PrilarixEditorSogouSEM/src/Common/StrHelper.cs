using Prilarix.Data.V3;

namespace Prilarix.Editor.SogouSEM.Common
{
    /// <summary>
    /// Written from its callers (029 BKeyword.WordEditParams's word edits): the id of a read row, as text (the id is the first
    /// column the edits select), and the repeat id of a new keyword text.
    /// </summary>
    public static class StrHelper
    {
        public static string getId(DataReaderItem aRow) => aRow.Data[0].ToString();

        public static long RepeatId(this string aText) => Bll.BTag.GetRepeat(aText);
    }
}
