/*
 * Column whose cells come from a DataTemplate the caller supplies instead of a fixed column type;
 * every other option is forwarded unchanged.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;
using Prilarix.ExControl.Controls;

namespace Prilarix.ExControl.Controls
{
    public class ExGridMemoryColumnCustom : ExGridMemoryColumn
    {
        /// <summary>
        /// Only the title, field name and template are required. Search defaults to off, and sort,
        /// filter, converter and widths default to null.
        /// </summary>
        [MethodImpl]
        public ExGridMemoryColumnCustom(string aColumnTitle, string aColumnName, DataTemplate aDataTemplate, bool aCanSearch = false, ExGridSort aSort = null, ExGridFilter<bool, object> aFilter = null, IValueConverter aValueConverter = null, double? aWidth = null, double? aMinWidth = null, double? aMaxWidth = null)
            : base(aColumnTitle, aColumnName, aDataTemplate, aCanSearch, aSort, aFilter, aValueConverter, aWidth, aMinWidth, aMaxWidth)
        {
        }
    }
}
