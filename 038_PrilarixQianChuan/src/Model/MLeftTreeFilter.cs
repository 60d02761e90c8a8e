// Written for the QianChuan client's screens (MainControl, LeftGuideTree and the list controls pass the
// left tree's selection as List<MLeftTreeFilter>): the same filter as the other products' Model folders
// hold (TouTiao, KuaiShou), with the members the 039 screens read and set.
using System.Collections.Generic;

namespace Prilarix.QianChuan.Model
{
    /// <summary>
    /// Filter built from one account node of the left tree; the id lists are not created here and
    /// may be null.
    /// </summary>
    public class MLeftTreeFilter
    {
        public int plat { get; set; }
        public long accId { get; set; }
        public List<long> Ids { get; set; }
        public List<long> FirstLevelIds { get; set; }
        public List<long> HalfFirstLevelIds { get; set; }
    }
}
