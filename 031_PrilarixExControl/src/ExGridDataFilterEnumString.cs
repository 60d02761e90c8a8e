/*
 * Grid column filter built from a list of MEnumFilterItem choices; unlike ExGridDataFilterEnum it
 * passes EnumNoInclue as the filter type, along with that list and the optional custom delegate,
 * to ExGridDataFilter.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Diagnostics.CodeAnalysis;
using Prilarix.Data.V3;
using Prilarix.Control;
using System.Runtime.CompilerServices;

namespace Prilarix.ExControl
{
    public class ExGridDataFilterEnumString : ExGridDataFilter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridDataFilterEnumString(List<MEnumFilterItem> aEnumSource, ExGridDataFilterCustomDelegate aCustomFilterFun = null) : base(JwDataGridFilterType.EnumNoInclue, aEnumSource, aCustomFilterFun)
        {

        }
    }
}
