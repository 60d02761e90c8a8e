/*
 * Same as the text column except that the cell type is ExGridColumnType.TextBoxHighlight. All
 * other arguments pass straight to the base, with search off and the rest null by default.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;
using Prilarix.ExControl.Controls;

namespace Prilarix.ExControl.Controls
{
    public class ExGridMemoryColumnTextHighlight : ExGridMemoryColumn
    {
        [MethodImpl]
        public ExGridMemoryColumnTextHighlight(string aColumnTitle, string aColumnName, bool aCanSearch = false, ExGridSort aSort = null, ExGridFilter<bool, object> aFilter = null, IValueConverter aValueConverter = null, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null)
            : base(aColumnTitle, aColumnName, ExGridColumnType.TextBoxHighlight, aCanSearch, aSort, aFilter, aValueConverter, aWidth, aMinWidth, aMaxWidth)
        {
        }
    }
}
