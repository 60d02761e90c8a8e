/*
 * Filter for the main grid: one MLeftTreeFilter per tree entry plus the index of the selected left
 * tab. TreeFilters stays null until it is assigned.
 */
using System.Collections.Generic;

namespace Prilarix.Editor.SogouSEM.Model
{
    /// <summary>
    /// 主表格的过滤实体
    /// </summary>
    public class MMainFilter
    {
        private List<MLeftTreeFilter> treeFilters;


        /// <summary>
        /// 过滤树形的集合
        /// </summary>
        public List<MLeftTreeFilter> TreeFilters { get => treeFilters; set => treeFilters = value; }
        private int tabType;

        /// <summary>
        /// 当前选中的是左侧第几个Tab
        /// </summary>
        public int TabType { get => tabType; set => tabType = value; }
    }
}
