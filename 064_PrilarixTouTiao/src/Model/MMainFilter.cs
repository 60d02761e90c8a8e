/*
 * Pairs a list of MLeftTreeFilter entries with a TabType number.
 */
using System.Collections.Generic;

namespace Prilarix.TouTiao.Model
{
    public class MMainFilter
    {
        public List<MLeftTreeFilter> TreeFilters { get; set; }

        public int TabType { get; set; }
    }
}
