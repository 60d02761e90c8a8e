/*
 * Bundles a grid column's filter settings: the filter kind, an optional list of enum items, and an
 * optional custom filter delegate. The type parameters R and T are passed only to that delegate.
 */
using System.Collections.Generic;
using System.Windows;
using Prilarix.Control;

namespace Prilarix.ExControl
{
    public class ExGridFilter<R, T>
    {
        public ExGridFilterCustomDelegate<R, T> CustomFilterFun { get; set; }
        public ExGridFilterType FilterType { get; set; }
        public List<MEnumFilterItem> EnumSource { get; set; }

        public ExGridFilter(ExGridFilterType aFilterType, List<MEnumFilterItem> aEnumSource, ExGridFilterCustomDelegate<R, T> aCustomFilterFun)
        {
            this.FilterType = aFilterType;
            this.EnumSource = aEnumSource;
            this.CustomFilterFun = aCustomFilterFun;
        }
    }
}
