// Region: the region table of the Lanmenia feed, which SdkManager.Init hands to ConfigEvents.GetRegionVelsalix.
// Its entries are RegionTable's (the codes are not in the tree, so the table is empty), as for the other platforms.
namespace QuaveNor.Feed.Lanmenia
{
    public class Region : QuaveNor.Region.RegionTable
    {
        public Region()
        {
            this.Init(this);
        }
    }
}
