using App.Api;
using System;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    public partial class Campaign
    {
        /// <summary>
        /// 搜索引擎推广：按比例调整出价 /sem/{版本号}/campaign/updatebidbypercentage
        /// https://developer.baidu.com/dev#/new-doc-details?id=2325&tabid=60&wt=0
        /// </summary>
        public class UpdateBidByPercentage
        {
            /// <summary>
            /// Sends one batch; every id in campaignIds gets the same bidType. Returns the ids the
            /// service reports as changed.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] campaignIds, BidType bidType)
            {
                var reqModel = new Model()
                {
                    campaignIds = campaignIds,
                    bidType = bidType
                };
                // The Auth overload goes through PostWithAuthGzip, while the AuthVelsalix overload
                // uses PostGzipResultAlt; the path and body are the same.
                return ApiClient.PostWithAuthGzip<Data>(auth, "campaign/updatebidbypercentage", reqModel);
            }

            /// <summary>
            /// Same request as the Auth overload, sent with the AuthVelsalix login instead.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, BidType bidType)
            {
                var reqModel = new Model()
                {
                    campaignIds = campaignIds,
                    bidType = bidType
                };
                return ApiClient.PostGzipResultAlt<Data>(header, "campaign/updatebidbypercentage", reqModel);
            }

            /// <summary>
            /// Property names are lower camel case to match the request field names, so renaming
            /// them changes the wire format.
            /// </summary>
            [Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
                public BidType bidType { get; set; }
            }

            [Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }
    }
}
