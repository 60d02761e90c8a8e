using Prilarix.Data.V3;

namespace Prilarix.ExControl
{
    /// <summary>
    /// The highlight levels of ExGridData.UpdateRowDef (028 PlanControl: Small, Middle, Big).
    /// </summary>
    public enum LightValue
    {
        Small,
        Middle,
        Big
    }

    /// <summary>
    /// How a row value is compared in a FilterCondtion (the signs 028 PlanControl names).
    /// </summary>
    public enum FilterItem
    {
        LessThan,
        LessThanOrEqualTo
    }

    /// <summary>
    /// One condition of a row highlight definition (028 PlanControl): the column, the sign and the
    /// value the row's value is compared with.
    /// </summary>
    public class FilterCondtion
    {
        public FilterCondtion(SqlColumn aColumn, FilterItem aSign, object aValue)
        {
            Column = aColumn;
            Sign = aSign;
            Value = aValue;
        }

        public SqlColumn Column { get; private set; }

        public FilterItem Sign { get; private set; }

        public object Value { get; private set; }
    }
}
