// RegionDianjing: the region table of Dianjing (360) search.
// Its entries are RegionTable's (the codes are not in the tree, so the table is empty).
namespace QuaveNor.Region
{
    public class RegionDianjing : RegionTable
    {
        public RegionDianjing()
        {
            this.Init(this);
        }
    }
}
