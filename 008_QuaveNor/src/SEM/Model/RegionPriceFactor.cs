// The search SDK's region price factor (AccountControl reads the editor's factors into it through
// JSON and sends them in AccountEdit.RegionPriceFactor), which no file held: the same two fields as
// the editor's RegionPriceFactor, under the same JSON names.
namespace QuaveNor.SEM.Model
{
    public class RegionPriceFactor
    {
        public int regionId { get; set; }
        public double priceFactor { get; set; }
    }
}
