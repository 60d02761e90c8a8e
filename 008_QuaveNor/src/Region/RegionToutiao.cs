// RegionToutiao: the region table of Toutiao.
// Its entries are RegionTable's (the codes are not in the tree, so the table is empty).
namespace QuaveNor.Region
{
    public class RegionToutiao : RegionTable
    {
        public RegionToutiao()
        {
            this.Init(this);
        }
    }
}
