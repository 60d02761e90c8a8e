/*
 * Declares an Enum-type grid filter that hands the caller's MEnumFilterItem list to the base as
 * its enum source.
 */
using System;
using System.Collections.Generic;
using Prilarix.Data;
using Prilarix.Control.Model;
using Prilarix.Control;

namespace Prilarix.ExControl.Controls {
    // 精确过滤; 可以用于普通参数和参数表
    public class ExGridDataFilterEnum : ExGridFilter<ParameterBuilder, Column> {
        /// <summary>
        /// The list is forwarded as given, with no null or empty check here, and the custom
        /// delegate defaults to null.
        /// </summary>
        public ExGridDataFilterEnum(List<MEnumFilterItem> aEnumSource, ExGridFilterCustomDelegate<ParameterBuilder, Column> aCustomFilterFun = null)
            : base(ExGridFilterType.Enum, aEnumSource, aCustomFilterFun) { }
    }


}
