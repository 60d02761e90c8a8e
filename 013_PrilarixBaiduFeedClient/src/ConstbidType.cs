/*
 * Bid type labels for conversion, click and exposure bidding.
 */
namespace Prilarix.Baidu.Feed.Client
{
    public class ConstbidType
    {
        public const string Conversion = "转化";
        public const string Click = "点击";
        public const string Exposure = "曝光";
    }
}
