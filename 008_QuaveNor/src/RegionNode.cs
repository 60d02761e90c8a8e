/*
 * A named node in the region tree that ToRegionText builds, with children keyed by region code;
 * its string form is its name.
 */
using System.Collections.Generic;

namespace QuaveNor
{
    internal class RegionNode
    {
        public string Name { get; set; }
        public System.Collections.Generic.Dictionary<int, RegionNode> Children { get; set; }
        public RegionNode() { Children = new System.Collections.Generic.Dictionary<int, RegionNode>(); }
        public override string ToString() {  return Name; }
    }

}
