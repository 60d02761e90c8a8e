/*
 * Finds the values that a run of plan rows all share for exact negative words, negative words and
 * region targets. Each matcher takes one row at a time through Match, which reads a JSON list from
 * the row and narrows its public list to the intersection with everything seen so far. The first
 * row with a list seeds the state. Once the common set becomes empty the list is cleared and every
 * later call returns false, so one matcher instance serves one pass over the rows.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using QuaveNor;
using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BPlan
    {
        private sealed partial class ExactNegativeWordsMatch
        {
            /// <summary>
            /// Null until the first row with a list arrives; afterwards holds the exact negative
            /// words common to every row matched so far.
            /// </summary>
            public List<string> _SameExWords;

            internal bool Match(DataReaderItem item)
            {
                var _temp = MyJson.Deserialize<List<string>>((string)item[Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords]);
                // With no state yet and no list on the row, there is nothing to seed from.
                if (_SameExWords == null)
                {
                    if (_temp == null) return false;
                }
                if (_temp == null && _SameExWords != null)
                {
                    _SameExWords.Clear();
                    return false;
                }
                // The first row's list is copied, so later narrowing leaves the row's deserialized
                // list untouched.
                if (_SameExWords == null)
                {
                    _SameExWords = new List<string>(_temp);
                    return true;
                }
                // Intersect also drops duplicates; for example, a state of ["a","b"] and a row of
                // ["b","c"] leave ["b"].
                var _new = _SameExWords.Intersect(_temp).ToList();
                if (_new != null && _new.Count != 0)
                {
                    _SameExWords.Clear();
                    _SameExWords.AddRange(_new);
                }
                // An empty intersection clears the list instead of setting it to null, so it is
                // never seeded again.
                if (_new.Count == 0)
                {
                    _SameExWords.Clear();
                    return false;
                }
                return true;
            }
        }

        private sealed class NegativeWordsMatch
        {
            /// <summary>
            /// Narrows the same way as the exact-word matcher, but reads the negative-words column.
            /// </summary>
            public List<string> _SameNeWords;

            internal bool Match(Prilarix.Data.V3.DataReaderItem item)
            {
                var _temp = MyJson.Deserialize<List<string>>((string)item[Prilarix.Data.V3.Sem.PlanEditor.NegativeWords]);
                if (_SameNeWords == null)
                {
                    if (_temp == null) return false;
                }
                if (_temp == null && _SameNeWords != null)
                {
                    _SameNeWords.Clear();
                    return false;
                }
                if (_SameNeWords == null)
                {
                    _SameNeWords = new List<string>(_temp);
                    return true;
                }
                var _new = _SameNeWords.Intersect(_temp).ToList();
                if (_new != null && _new.Count != 0)
                {
                    _SameNeWords.Clear();
                    _SameNeWords.AddRange(_new);
                }
                if (_new.Count == 0)
                {
                    _SameNeWords.Clear();
                    return false;
                }
                return true;
            }
        }

        private sealed class RegionMatch
        {
            public List<int> _SameRegions;
            /// <summary>
            /// Region type read from the row that seeds the state; later rows do not change it.
            /// </summary>
            public int _Rtype;

            internal bool Match(Prilarix.Data.V3.DataReaderItem item)
            {

                var _temp = MyJson.Deserialize<List<int>>((string)item[Prilarix.Data.V3.Sem.PlanEditor.RegionTarget]);
                // A list containing 1 is replaced by a fixed single-region list before
                // intersecting.
                if (_temp.Exist(cf => cf == 1))
                {
                    _temp = MyJson.Deserialize<List<int>>("[4907]");
                }
                // When the region target column holds no list, a second region column is tried.
                if (_temp == null)
                {
                    _temp = MyJson.Deserialize<List<int>>((string)item["地域2"]);
                }
                if (_temp == null)
                {
                    return false;
                }
                if (_SameRegions == null)
                {
                    _Rtype = (int)item[Prilarix.Data.V3.Sem.PlanEditor.RegionType];
                    _SameRegions = new List<int>(_temp);
                    return true;
                }
                // For example, regions [1,2,3] against a row's [2,3,5] narrow to [2,3]; a later
                // row of [7] then clears the list and returns false.
                var _new = _SameRegions.Intersect(_temp).ToList();
                if (_new != null && _new.Count != 0)
                {
                    _SameRegions.Clear();
                    _SameRegions.AddRange(_new);
                }
                if (_new.Count == 0)
                {
                    _SameRegions.Clear();
                    return false;
                }
                return true;
            }
        }
    }
}
