// RegionVelsalix: the region table of Velsalix search.
// Its entries are RegionTable's (the codes are not in the tree, so the table is empty).
namespace QuaveNor.Region
{
    public class RegionVelsalix : RegionTable
    {
        public RegionVelsalix()
        {
            this.Init(this);
        }
    }
}
