/*
 * Declares an EnumString-type grid filter that forwards the caller's MEnumFilterItem list and
 * optional custom delegate to the base.
 */
using System.Collections.Generic;
using Prilarix.Data;
using Prilarix.Control.Model;
using Prilarix.Control;

namespace Prilarix.ExControl.Controls {
    // 同时精确和模糊两种过滤
    public class ExGridDataFilterEnumString : ExGridFilter<ParameterBuilder, Column> {
        /// <summary>
        /// No check is made here on the list, so null or empty values reach the base unchanged.
        /// </summary>
        public ExGridDataFilterEnumString(List<MEnumFilterItem> aEnumSource, ExGridFilterCustomDelegate<ParameterBuilder, Column> aCustomFilterFun = null)
            : base(ExGridFilterType.EnumString, aEnumSource, aCustomFilterFun) { }
    }

}
