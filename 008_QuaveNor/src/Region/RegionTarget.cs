// RegionTarget: the region table of the common target set that RegionManager translates every platform's codes through.
// Its entries are RegionTable's (the codes are not in the tree, so the table is empty).
namespace QuaveNor.Region
{
    public class RegionTarget : RegionTable
    {
        public RegionTarget()
        {
            this.Init(this);
        }
    }
}
