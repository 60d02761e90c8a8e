/*
 * Models recommended conversion types for one conversion chain. The info object holds the chain id
 * and an array of groups. Each group has a description and items carrying type codes, names,
 * optimisation target, delivery type, ROI and ratio as integers.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
    public class RecommendConvertTypeInfo
    {
        public long ConvertChainId { get; set; }
        public RecommendConvertType[] RecommendList { get; set; }
    }

    public class RecommendConvertType
    {
        public string Desc { get; set; }
        public ItemType[] Items { get; set; }
    }

    public class ItemType
    {
        public int ConvertType { get; set; }
        public string ConvertTypeName { get; set; }
        public int OptTarget { get; set; }
        public int DeliveryType { get; set; }
        public string DeliveryTypeName { get; set; }
        public int Roi { get; set; }
        public int Ratio { get; set; }
    }
}
