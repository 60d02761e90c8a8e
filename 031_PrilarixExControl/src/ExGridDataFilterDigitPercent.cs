/*
 * Grid column filter whose constructor only passes DigitPercent as the filter type, null as the
 * enum source and the optional custom filter delegate up to ExGridDataFilter, adding no behavior
 * of its own.
 */
using System.Windows.Controls;
using System.Windows;
using System.Diagnostics.CodeAnalysis;
using Prilarix.Data.V3;
using Prilarix.Control;
using System.Runtime.CompilerServices;

namespace Prilarix.ExControl
{
    public class ExGridDataFilterDigitPercent : ExGridDataFilter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridDataFilterDigitPercent(ExGridDataFilterCustomDelegate aCustomFilterFun = null) : base(JwDataGridFilterType.DigitPercent, null, aCustomFilterFun)
        {

        }
    }
}
