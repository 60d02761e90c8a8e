/*
 * Sends bid update entries for a list of campaigns to campaign/updatechainbid and returns the
 * campaign IDs and IdIndex entries from the response. Each Post overload copies both caller arrays
 * into one Model. The Auth overload then calls PostWithAuthGzip and the AuthVelsalix overload
 * calls PostGzipResultAlt, with the same path and body.
 */
using App.Api;
using System;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    public partial class Campaign
    {
        /// <summary>
        /// 搜索引擎推广：调整分时折扣 /sem/{版本号}/campaign/updatechainbid
        /// https://developer.baidu.com/dev#/new-doc-details?id=2329&tabid=60&wt=0
        /// </summary>
        public class UpdateChainBid
        {
            public static Result<Data> Post(Auth auth, long[] campaignIds, BidUpdateType[] bidUpdateTypes)
            {
                // Both arrays are passed as given; nothing here checks for null or matches their
                // lengths against each other.
                var reqModel = new Model()
                {
                    bidUpdateTypes = bidUpdateTypes,
                    campaignIds = campaignIds
                };
                return ApiClient.PostWithAuthGzip<Data>(auth, "campaign/updatechainbid", reqModel);
            }

            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, BidUpdateType[] bidUpdateTypes)
            {
                var reqModel = new Model()
                {
                    bidUpdateTypes = bidUpdateTypes,
                    campaignIds = campaignIds
                };
                return ApiClient.PostGzipResultAlt<Data>(header, "campaign/updatechainbid", reqModel);
            }

            [Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
                public BidUpdateType[] bidUpdateTypes { get; set; }
            }
            [Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
                /// <summary>
                /// Returned alongside campaignIds, in the same shape as UpdateCampaign.Data.
                /// </summary>
                public IdIndex[] idIndices { get; set; }
            }
        }
    }
}
