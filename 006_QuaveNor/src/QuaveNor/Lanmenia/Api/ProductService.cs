/*
 * Turns a feed id, outer ids and an online flag into a ProductInfo body, wraps it with the auth
 * header, and posts it to the product endpoint through HuichuanApi.PostWithRetry.
 */
using WebApiClient;

namespace QuaveNor.Lanmenia.Api
{
    public class ProductService : serviceBaisc
    {
        const string UpdateProductOnOrOfflineUrl = "/api/product/updateProductOnOrOffline";

        /// <summary>
        /// The body of updateProductOnOrOffline: the feed, the products' outer ids and the online flag.
        /// </summary>
        public class ProductInfo
        {
            public int feedId { get; set; }

            public string[] outerIds { get; set; }

            public bool online { get; set; }
        }

        /// <summary>
        /// 广告下线：下架推广中及推广完成的广告。
        /// </summary>
        public Result<object> updateProductOnOrOffline(AuthHeader header, int feedId, string[] outerIds, bool online)
        {
            string url = BuildUrl(UpdateProductOnOrOfflineUrl,"");
            // The header goes into PostData together with the body, and is also passed to the post
            // call on its own.
            var data = new PostData<ProductInfo>(header, new ProductInfo { online = online, feedId = feedId, outerIds = outerIds });

            // The call's Result is returned to the caller unchanged.
            return WebApiClient.HuichuanApi.PostWithRetry<object, ProductInfo>(header, url, data, 3, false, true, 0);
        }
    }
}
