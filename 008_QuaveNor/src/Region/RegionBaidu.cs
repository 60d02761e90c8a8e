// RegionBaidu: the region table of Baidu search.
// Its entries are RegionTable's (the codes are not in the tree, so the table is empty).
namespace QuaveNor.Region
{
    public class RegionBaidu : RegionTable
    {
        public RegionBaidu()
        {
            this.Init(this);
        }
    }
}
