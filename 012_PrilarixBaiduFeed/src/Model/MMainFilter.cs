/*
 * Groups the left-tree selections with the number of the right-hand tab page.
 */
using System.Collections.Generic;

namespace Prilarix.Baidu.Feed.Model
{
    public class MMainFilter
    {
        public List<MLeftTreeFilter> TreeFilters { get; set; } = new List<MLeftTreeFilter>();
        /// <summary>
        /// 右侧滑动的tab标签page 
        /// </summary>
        public int TabType { get; set; } = 0;
    }
}
