using Prilarix.Control;
using Prilarix.Data.V3;

namespace Prilarix.ExControl
{
    /// <summary>
    /// ExGridData's grid filters as conditions on the column: the list, text and equality filters
    /// through the match builder (包含在, 等于, 开始, ...), the range and comparison filters through
    /// the comparison builder (大于, 小于, 介于, ...).
    /// </summary>
    internal static class SqlColumnFilterExtensions
    {
        internal static WhereBuilder In(this SqlColumn aColumn, MSearchFilterItem aFilterItem)
        {
            return WhereBuilderConvertExtensions.GetMatchWhereBuilder(aColumn, aFilterItem);
        }

        internal static WhereBuilder Between(this SqlColumn aColumn, MSearchFilterItem aFilterItem)
        {
            return WhereBuilderConvertExtensions.GetWhereBuilder(aColumn, aFilterItem);
        }

        internal static WhereBuilder GreaterOrLess(this SqlColumn aColumn, MSearchFilterItem aFilterItem)
        {
            return WhereBuilderConvertExtensions.GetWhereBuilder(aColumn, aFilterItem);
        }
    }
}

namespace Prilarix.ExControl
{
    /// <summary>
    /// ExGridLite's names for the same two builders: a value-list or enum filter through the match
    /// builder, a range through the comparison builder.
    /// </summary>
    internal static class XDataHelper
    {
        internal static Prilarix.Data.V3.WhereBuilder BuildWhereByStringList(Prilarix.Data.V3.SqlColumn aColumn, Prilarix.Control.MSearchFilterItem aFilterItem)
        {
            return WhereBuilderConvertExtensions.GetMatchWhereBuilder(aColumn, aFilterItem);
        }

        internal static Prilarix.Data.V3.WhereBuilder BuildWhereByEnum(Prilarix.Data.V3.SqlColumn aColumn, Prilarix.Control.MSearchFilterItem aFilterItem)
        {
            return WhereBuilderConvertExtensions.GetMatchWhereBuilder(aColumn, aFilterItem);
        }

        internal static Prilarix.Data.V3.WhereBuilder BuildRangeWhere(Prilarix.Data.V3.SqlColumn aColumn, Prilarix.Control.MSearchFilterItem aFilterItem)
        {
            return WhereBuilderConvertExtensions.GetWhereBuilder(aColumn, aFilterItem);
        }
    }
}

namespace Prilarix.ExControl
{
    /// <summary>
    /// ExGridDataV3's names for them on a table column: a string filter through the match builder
    /// (equals, contains, starts with), a date filter through the comparison builder.
    /// </summary>
    internal static class ColumnODataFilterExtensions
    {
        internal static Prilarix.Data.V3.WhereBuilder BuildString(this Prilarix.Data.V3.Column aColumn, Prilarix.Control.MSearchFilterItem aFilterItem)
        {
            return WhereBuilderConvertExtensions.GetMatchWhereBuilder(aColumn, aFilterItem);
        }

        internal static Prilarix.Data.V3.WhereBuilder BuildDateTime(this Prilarix.Data.V3.Column aColumn, Prilarix.Control.MSearchFilterItem aFilterItem)
        {
            return WhereBuilderConvertExtensions.GetWhereBuilder(aColumn, aFilterItem);
        }
    }
}
