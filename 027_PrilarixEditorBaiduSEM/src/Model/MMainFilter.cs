/*
 * Groups several left-tree filters with the current list's tab type into one filter.
 */
using System.Collections.Generic;

namespace Prilarix.Editor.BaiduSEM.Model
{
    public class MMainFilter
    {
        public List<MLeftTreeFilter> TreeFilters { get; set; }

        /// <summary>
        /// 当前列表的类型
        /// </summary>
        public int TabType { get; set; }
    }
}
