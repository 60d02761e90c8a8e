/*
 * Column preset that fixes the cell type to ExGridColumnType.TextBlock and forwards the title,
 * field name and optional search, sort, filter, converter and width limits to the base unchanged.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;
using Prilarix.ExControl.Controls;

namespace Prilarix.ExControl.Controls
{
    public class ExGridMemoryColumnText : ExGridMemoryColumn
    {
        [MethodImpl]
        public ExGridMemoryColumnText(string aColumnTitle, string aColumnName, bool aCanSearch = false, ExGridSort aSort = null, ExGridFilter<bool, object> aFilter = null, IValueConverter aValueConverter = null, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null)
            : base(aColumnTitle, aColumnName, ExGridColumnType.TextBlock, aCanSearch, aSort, aFilter, aValueConverter, aWidth, aMinWidth, aMaxWidth)
        {
        }
    }
}
