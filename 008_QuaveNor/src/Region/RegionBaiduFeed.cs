// RegionBaiduFeed: the region table of Baidu feed.
// Its entries are RegionTable's (the codes are not in the tree, so the table is empty).
namespace QuaveNor.Region
{
    public class RegionBaiduFeed : RegionTable
    {
        public RegionBaiduFeed()
        {
            this.Init(this);
        }
    }
}
