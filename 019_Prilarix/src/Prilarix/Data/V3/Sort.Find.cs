using System;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// sort.Items.Find(match) (033 KeywordControl, GroupControl, PlanControl.Commands): the first sort item that matches, as
    /// List.Find gives it, on the array Sort keeps its items in.
    /// </summary>
    public static class SortItemsExtensions
    {
        public static SqlColumnSort Find(this SqlColumnSort[] items, Predicate<SqlColumnSort> match) => Array.Find(items, match);
    }
}
