using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// Written from BGroup.SameWords's callers: the store behind SelectedColumn, the row callbacks of
    /// GetSameExWord/GetSameNeWord (the words every selected group shares, as 029's GetSameExWord
    /// folds them) and the cell text PasteFromGrid copies.
    /// </summary>
    public partial class BGroup
    {
        private static Column[] _selectedColumn;

        private static List<string> _SameExWords;

        private static List<string> _SameNeWords;

        /// <summary>
        /// The first row seeds _SameExWords with its exact negative words; each later row keeps only
        /// the words it shares.
        /// </summary>
        private static bool OnExactClick(DataReaderItem aItem)
        {
            _SameExWords = Shared(_SameExWords, (string)aItem[Sem.GroupEditor.ExactNegativeWords]);
            return true;
        }

        /// <summary>The same fold over the (broad) negative words into _SameNeWords.</summary>
        private static bool OnNeClick(DataReaderItem aItem)
        {
            _SameNeWords = Shared(_SameNeWords, (string)aItem[Sem.GroupEditor.NegativeWords]);
            return true;
        }

        private static List<string> Shared(List<string> aWords, string aJson)
        {
            List<string> row = MyJson.Deserialize<List<string>>(aJson) ?? new List<string>();
            return aWords == null ? row : aWords.Intersect(row).ToList();
        }

        /// <summary>The text of a cell as PasteFromGrid copies it.</summary>
        private static string GetValue(SqlColumn aColumn, DataReaderItem aItem)
        {
            return MyConvert.ToString(aItem[aColumn.Name]);
        }
    }
}
