/*
 * Text column filter for the grid; its constructor forwards the Text filter type, a null enum
 * source and the optional custom filter delegate to ExGridDataFilter, with no logic of its own.
 */
using System.Windows.Controls;
using System.Windows;
using System.Diagnostics.CodeAnalysis;
using Prilarix.Data.V3;
using Prilarix.Control;
using System.Runtime.CompilerServices;

namespace Prilarix.ExControl
{
    public class ExGridDataFilterText : ExGridDataFilter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridDataFilterText(ExGridDataFilterCustomDelegate aCustomFilterFun = null) : base(JwDataGridFilterType.Text, null, aCustomFilterFun)
        {

        }
    }
}
