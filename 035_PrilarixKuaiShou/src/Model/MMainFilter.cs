/*
 * Holds a list of MLeftTreeFilter entries together with an integer TabType, both as plain
 * read-write properties.
 */
using System.Collections.Generic;

namespace Prilarix.KuaiShou.Model
{
    public class MMainFilter
    {
        private List<MLeftTreeFilter> _TreeFilters;
        private int _TabType;

        public List<MLeftTreeFilter> TreeFilters { get => _TreeFilters; set => _TreeFilters = value; }
        public int TabType { get => _TabType; set => _TabType = value; }
    }
}
