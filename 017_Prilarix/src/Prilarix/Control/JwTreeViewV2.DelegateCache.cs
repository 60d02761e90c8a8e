using System;
using System.Collections.Generic;

namespace Prilarix.Control
{
    public partial class JwTreeViewV2
    {
        /// <summary>
        /// The comparisons the tree sorts its cached items by, made once and shared (written from
        /// their callers in JwTreeViewV2.Cache.cs). The "ThenOrder" forms order by Level, then by the
        /// item's load order within a level, as JwTreeViewSingle.CompareLevelThenOrder does; the
        /// "Descending" forms put the deepest level first (children before their parents), with
        /// load order within a level.
        /// </summary>
        private sealed class DelegateCache
        {
            internal static readonly DelegateCache Instance = new DelegateCache();

            internal readonly Comparison<JwTreeViewItemV2> CompareLevelThenOrder = LevelThenOrder;
            internal readonly Comparison<JwTreeViewItemV2> CompareLevelThenOrderAlt = LevelThenOrder;
            internal readonly Comparison<JwTreeViewItemV2> CompareLevelThenOrderSecond = LevelThenOrder;
            internal readonly Comparison<JwTreeViewItemV2> CompareLevelThenOrderThird = LevelThenOrder;
            internal readonly Comparison<JwTreeViewItemV2> CompareLevelDescending = LevelDescending;
            internal readonly Comparison<JwTreeViewItemV2> CompareLevelDescendingAlt = LevelDescending;

            private static int LevelThenOrder(JwTreeViewItemV2 x, JwTreeViewItemV2 y)
            {
                if (x.Level == y.Level)
                {
                    return x.GetOrder().CompareTo(y.GetOrder());
                }
                return x.Level.CompareTo(y.Level);
            }

            private static int LevelDescending(JwTreeViewItemV2 x, JwTreeViewItemV2 y)
            {
                if (x.Level == y.Level)
                {
                    return x.GetOrder().CompareTo(y.GetOrder());
                }
                return y.Level.CompareTo(x.Level);
            }
        }
    }
}
