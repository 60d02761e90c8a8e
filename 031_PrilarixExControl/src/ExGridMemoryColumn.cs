/*
 * Grid column whose sort and filter abilities come from supplied sort and filter objects rather
 * than from boolean flags. Both objects are kept on the column so the grid can read the sort kind,
 * filter kind and any custom delegates.
 */
using System.Windows;
using System.Windows.Data;

namespace Prilarix.ExControl
{
    public class ExGridMemoryColumn : ExGridColumn
    {
        public ExGridSort Sort { get; private set; }
        public ExGridFilter<bool, object> Filter { get; private set; }

        /// <summary>
        /// CanSort and CanFilter are true exactly when aSort or aFilter is non-null. For example,
        /// passing only new ExGridSortText() gives CanSort true and CanFilter false, so with
        /// centering off the header style is "GridHeaderStyleWithoutFilter". In this overload
        /// aTemplateType comes last, whereas the base constructor takes it third.
        /// </summary>
        public ExGridMemoryColumn(string aColumnTitle, string aColumnName, bool aCanSearch = true, 
            ExGridSort aSort = null, ExGridFilter<bool, object> aFilter = null, IValueConverter aValueConverter = null, 
            double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null, ExTemplateType aTemplateType = ExTemplateType.Default)
            : base(aColumnTitle, aColumnName, aTemplateType, aCanSearch, aSort != null, 
            aFilter != null, aValueConverter, aWidth, aMinWidth, aMaxWidth)
        {
            this.Sort = aSort;
            this.Filter = aFilter;
        }

        /// <summary>
        /// The custom-template variant follows the same rule. A supplied template means the factory
        /// is never used for this column.
        /// </summary>
        public ExGridMemoryColumn(string aColumnTitle, string aColumnName, DataTemplate aCustomTemplate, bool aCanSearch = true,
            ExGridSort aSort = null, ExGridFilter<bool, object> aFilter = null, IValueConverter aValueConverter = null,
            double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null)
            : base(aColumnTitle, aColumnName, aCustomTemplate, aCanSearch, aSort != null,
            aFilter != null, aValueConverter, aWidth, aMinWidth, aMaxWidth)
        {
            this.Sort = aSort;
            this.Filter = aFilter;
        }

    }
}
