/*
 * Numeric column filter for the grid: its constructor only forwards the Digit filter type, a null
 * enum source and the optional custom filter delegate to ExGridDataFilter.
 */
using System.Windows.Controls;
using System.Windows;
using System.Diagnostics.CodeAnalysis;
using Prilarix.Data.V3;
using Prilarix.Control;
using System.Runtime.CompilerServices;

namespace Prilarix.ExControl
{
    public class ExGridDataFilterDigit : ExGridDataFilter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridDataFilterDigit(ExGridDataFilterCustomDelegate aCustomFilterFun = null) : base(JwDataGridFilterType.Digit, null, aCustomFilterFun)
        {

        }
    }
}
