using Prilarix.Common;
using Prilarix.Data.V3;
using System.Collections.Generic;
using System.Linq;
using Schema = Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    // ExWordsIntersector and NeWordsIntersector, moved word for word from BGroup.PlanItems.cs (BGroup.SameValues's
    // GetSameExWord/GetSameNeWord use them; .PlanItems waits on BPlan.ClearPlanGroup).
    public partial class BGroup
    {
        private sealed class ExWordsIntersector
        {
            public List<string> _SameExWords;

            internal bool IntersectExWords(DataReaderItem item)
            {
                List<string> words = MyJson.Deserialize<List<string>>((string)item[Schema.HuiChuan.GroupEditor.NegativeQuerys]);
                if (words == null)
                {
                    return false;
                }
                if (_SameExWords == null)
                {
                    _SameExWords = new List<string>(words);
                    return true;
                }
                List<string> same = _SameExWords.Intersect(words).ToList();
                // When the intersection is empty the previous set is kept as it was, so the caller
                // sees the last non-empty common set rather than an empty one.
                if (same != null && same.Count != 0)
                {
                    _SameExWords.Clear();
                    _SameExWords.AddRange(same);
                }
                if (same.Count == 0)
                {
                    return false;
                }
                return true;
            }
        }

        private sealed class NeWordsIntersector
        {
            public List<string> _SameNeWords;

            internal bool IntersectNeWords(DataReaderItem item)
            {
                List<string> words = MyJson.Deserialize<List<string>>((string)item[Schema.HuiChuan.GroupEditor.NegativeWords]);
                if (words == null)
                {
                    return false;
                }
                if (_SameNeWords == null)
                {
                    _SameNeWords = new List<string>(words);
                    return true;
                }
                List<string> same = _SameNeWords.Intersect(words).ToList();
                if (same != null && same.Count != 0)
                {
                    _SameNeWords.Clear();
                    _SameNeWords.AddRange(same);
                }
                if (same.Count == 0)
                {
                    return false;
                }
                return true;
            }
        }
    }
}
