/*
 * Enum grid column filter: its constructor forwards the Enum filter type, the caller's list of
 * MEnumFilterItem choices and the optional custom filter delegate to ExGridDataFilter, adding no
 * logic of its own.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Diagnostics.CodeAnalysis;
using Prilarix.Data.V3;
using Prilarix.Control;
using System.Runtime.CompilerServices;

namespace Prilarix.ExControl
{
    public class ExGridDataFilterEnum : ExGridDataFilter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExGridDataFilterEnum(List<MEnumFilterItem> aEnumSource, ExGridDataFilterCustomDelegate aCustomFilterFun = null) : base(JwDataGridFilterType.Enum, aEnumSource, aCustomFilterFun)
        {

        }
    }
}
