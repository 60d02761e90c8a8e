using Prilarix.Common;
using Prilarix.Data.V3;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// Written from BGroup.SameWords's callers: the store behind SelectedColumn, and the row folds of
    /// GetSameExWord/GetSameNeWord (the words every selected group shares, as GetSameExWord(accId, keys) does).
    /// </summary>
    public partial class BGroup
    {
        private static Column[] TNsj95gTML;

        /// <summary>
        /// The first row (words null) seeds the result with its exact negative words; each later row keeps
        /// only the words it shares.
        /// </summary>
        private static List<string> Excute(List<string> words, DataReaderValue value)
        {
            List<string> row = MyJson.Deserialize<List<string>>((string)value) ?? new List<string>();
            return words == null ? row : words.Intersect(row).ToList();
        }

        /// <summary>The same fold over the (broad) negative words column.</summary>
        private static List<string> NeExcute(List<string> words, DataReaderValue value)
        {
            return Excute(words, value);
        }
    }
}
