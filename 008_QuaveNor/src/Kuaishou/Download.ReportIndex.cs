/*
 * Records where a named column sits by matching a key string against a fixed sequence of
 * StringTable entries and storing the given position in the matching numbered Column property of a
 * GroupKsReportIndex. The setter keeps no state of its own, so every result lives in the index
 * object the caller passes in. Calling it once per key with that key's position fills the index
 * one column at a time.
 */
using System;
using System.Runtime.CompilerServices;


namespace QuaveNor.Kuaishou
{
    public partial class Download : BasicApiKuaishou, IKuaishouDownload
    {
        /// <summary>
        /// Marked for runtime serialization. It declares no fields, so an instance carries no data
        /// and any one instance behaves the same as another.
        /// </summary>
        [Serializable]
        private sealed class ReportIndexSetter
        {
            /// <summary>
            /// The attribute stops the JIT from inlining this method into its callers. Comparisons
            /// use string ==, which is ordinal and case-sensitive, and run from top to bottom, so
            /// the first equal entry wins and a later entry with the same text is never reached. A
            /// key that matches no entry leaves the index unchanged, and calling again with the
            /// same key overwrites the earlier position.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void SetIndex(string key, int i, QuaveNor.Model.GroupKsReportIndex index)
            {
                // A null key returns before any lookup, so index is not touched and may even be
                // null on this path.
                if (key == null)
                    return;

                // Example: with i = 4 and key equal to StringTable.Get(319940), the first two
                // tests fail, the third sets Column3 to 4, and the chain stops. Index must be
                // non-null whenever a match is found, because the matching branch writes through
                // it.
                if (key == StringTable.Get(317908)) index.Column1 = i;
                else if (key == StringTable.Get(319922)) index.Column2 = i;
                else if (key == StringTable.Get(319940)) index.Column3 = i;
                else if (key == StringTable.Get(135430)) index.Column4 = i;
                else if (key == StringTable.Get(317930)) index.Column5 = i;
                else if (key == StringTable.Get(312586)) index.Column6 = i;
                else if (key == StringTable.Get(317946)) index.Column7 = i;
                else if (key == StringTable.Get(317972)) index.Column8 = i;
                else if (key == StringTable.Get(317988)) index.Column9 = i;
                else if (key == StringTable.Get(318004)) index.Column10 = i;
                else if (key == StringTable.Get(318044)) index.Column11 = i;
                else if (key == StringTable.Get(313808)) index.Column12 = i;
                else if (key == StringTable.Get(313358)) index.Column13 = i;
                else if (key == StringTable.Get(312796)) index.Column14 = i;
                else if (key == StringTable.Get(312598)) index.Column15 = i;
                else if (key == StringTable.Get(318080)) index.Column16 = i;
                else if (key == StringTable.Get(318110)) index.Column17 = i;
                else if (key == StringTable.Get(318126)) index.Column18 = i;
                else if (key == StringTable.Get(318140)) index.Column19 = i;
                else if (key == StringTable.Get(318160)) index.Column20 = i;
                else if (key == StringTable.Get(318176)) index.Column21 = i;
                else if (key == StringTable.Get(318212)) index.Column22 = i;
                else if (key == StringTable.Get(318252)) index.Column23 = i;
                else if (key == StringTable.Get(318276)) index.Column24 = i;
                else if (key == StringTable.Get(318318)) index.Column25 = i;
                else if (key == StringTable.Get(318392)) index.Column26 = i;
                else if (key == StringTable.Get(318442)) index.Column27 = i;
                else if (key == StringTable.Get(318464)) index.Column28 = i;
                else if (key == StringTable.Get(318518)) index.Column29 = i;
                else if (key == StringTable.Get(318548)) index.Column30 = i;
                else if (key == StringTable.Get(318580)) index.Column31 = i;
                else if (key == StringTable.Get(318620)) index.Column32 = i;
                else if (key == StringTable.Get(318668)) index.Column33 = i;
                else if (key == StringTable.Get(318704)) index.Column34 = i;
                else if (key == StringTable.Get(318772)) index.Column35 = i;
                else if (key == StringTable.Get(318814)) index.Column36 = i;
                else if (key == StringTable.Get(318838)) index.Column37 = i;
                else if (key == StringTable.Get(318896)) index.Column38 = i;
                else if (key == StringTable.Get(318962)) index.Column39 = i;
                else if (key == StringTable.Get(319000)) index.Column40 = i;
                else if (key == StringTable.Get(319036)) index.Column41 = i;
                else if (key == StringTable.Get(319074)) index.Column42 = i;
                else if (key == StringTable.Get(319106)) index.Column43 = i;
                else if (key == StringTable.Get(319146)) index.Column44 = i;
                else if (key == StringTable.Get(319186)) index.Column45 = i;
                else if (key == StringTable.Get(319254)) index.Column46 = i;
                else if (key == StringTable.Get(319320)) index.Column47 = i;
            }
        }
    }
}
