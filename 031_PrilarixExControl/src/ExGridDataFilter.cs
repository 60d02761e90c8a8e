using Prilarix.Control;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;

namespace Prilarix.ExControl
{
    public class ExGridDataFilter
    {
        /// <summary>
        /// 自定义筛选委托
        /// </summary>
        public ExGridDataFilterCustomDelegate CustomFilterFun { get; set; }
        /// <summary>
        /// 筛选类型
        /// </summary>
        public JwDataGridFilterType FilterType { get; set; }
        /// <summary>
        /// 枚举筛选资源
        /// </summary>
        public List<MEnumFilterItem> EnumSource { get; set; }
        /// <summary>
        /// Arguments are stored as given without null checks, and the list is shared rather than
        /// copied, so later changes to it show through.
        /// </summary>
        public ExGridDataFilter(JwDataGridFilterType aFilterType,List<MEnumFilterItem> aEnumSource = null,ExGridDataFilterCustomDelegate aCustomFilterFun = null) 
        {
            this.FilterType = aFilterType;
            this.EnumSource = aEnumSource;
            this.CustomFilterFun = aCustomFilterFun;
        }

        /// <summary>
        /// A filter with no kind named is a text filter (028 PlanControl's columns without a case of their own).
        /// </summary>
        public ExGridDataFilter() : this(JwDataGridFilterType.Text)
        {
        }


    }
}
