// Stand-in for an ad-platform call: the shop-crowd list endpoint is not known, so ListShopCrowd answers failure with no data.
namespace QuaveNor.Baidu.Feed
{
    public partial class CrowdFeed
    {
        /// <summary>
        /// The account's shop crowds (BaiduFeedEnumManager's shop crowd cache). The platform's endpoint
        /// for them is not known here: it answers failure with no data.
        /// </summary>
        public static QuaveNor.ReturnArray<QuaveNor.Feed.Baidu.ShopCrowd> ListShopCrowd(long accountId)
        {
            return new QuaveNor.ReturnArray<QuaveNor.Feed.Baidu.ShopCrowd> { Status = QuaveNor.EStatus.Fail };
        }
    }
}
