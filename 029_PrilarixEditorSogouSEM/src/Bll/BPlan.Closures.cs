/*
 * Holds predicate-style methods with shared instance state: acz folds each row's region list into
 * a running intersection kept in _SameRegions, and kf matches status entries against one column
 * name held in ValidColumn, which must be set before use.
 */
#region

using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using QuaveNor;
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.Common;

#endregion

namespace Prilarix.Editor.SogouSEM.Bll
{
    #region

    public partial class BPlan
    {
        #region methods

        private sealed partial class ke
        {
            /// <summary>
            /// Returns true while the rows seen so far still share at least one region; for example
            /// [1,2,3] then [2,3,4] leaves [2,3], and a later [5] clears the set and returns false.
            /// </summary>
            internal bool acz(DataReaderItem item)
            {
                var tr = MyJson.Deserialize<List<int>>((string) item[Sem.PlanEditor.RegionTarget]);
                if (tr.Exist(jg.abk.abv))
                {
                    tr = MyJson.Deserialize<List<int>>("[]");
                }

                // Falls back to the Regions column only when the target column deserialized to
                // null.
                if (tr == null)
                {
                    tr = MyJson.Deserialize<List<int>>((string) item["Regions"]);
                }

                // The first row seeds the shared set and fixes _Rtype from that row alone.
                if (_SameRegions == null)
                {
                    _Rtype = (int) item[Sem.PlanEditor.RegionType];
                    _SameRegions = new List<int>(tr);

                    return true;
                }

                if (_SameRegions == null && tr == null)
                {
                    return true;
                }

                if (_SameRegions == null || tr == null)
                {
                    return false;
                }

                var intersect = _SameRegions.Intersect(tr).ToList();
                if (intersect?.Count > 0)
                {
                    _SameRegions.Clear();
                    _SameRegions.AddRange(intersect);
                }

                if (intersect.Count == 0)
                {
                    _SameRegions.Clear();
                    return false;
                }

                return true;
            }
        }

        private sealed class kf
        {
            public string ValidColumn;

            /// <summary>
            /// Both methods compare with ordinal string equality, so names differing only in case
            /// do not match.
            /// </summary>
            internal bool ada(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }

            internal bool adb(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }

        #endregion
    }

    #endregion
}
