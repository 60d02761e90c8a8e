/*
 * Bundles a list of left-tree filters with an integer tab type into one filter object.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Model
{
    public class MMainFilter
    {
      
        /// <summary>
        /// 树的筛选
        /// </summary>
        public List<MLeftTreeFilter> TreeFilters { get;set;}
        /// <summary>
        /// 标签类型
        /// </summary>
        public Int32 TabType { get; set; } 
         
    }
}
