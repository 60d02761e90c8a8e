/*
 * Posts a list of campaign IDs to campaign/updatechengxt and returns the campaign IDs from the
 * response. The request body holds only the ID array. The two overloads differ only in login type,
 * calling PostWithAuthGzip for Auth and PostGzipResultAlt for AuthVelsalix.
 */
using App.Api;
using System;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    public partial class Campaign
    {
        /// <summary>
        /// 搜索引擎推广：操作推广组层级 /sem/{版本号}/campaign/updatechengxt
        /// https://developer.baidu.com/dev#/new-doc-details?id=2331&tabid=60&wt=0
        /// </summary>
        public class UpdateChengxt
        {
            public static Result<Data> Post(Auth auth, long[] campaignIds)
            {
                // The array reference goes into the model unchanged; no null or empty check is
                // made before posting.
                var reqModel = new Model()
                {
                    campaignIds = campaignIds
                };
                return ApiClient.PostWithAuthGzip<Data>(auth, "campaign/updatechengxt", reqModel);
            }

            /// <summary>
            /// Same request, sent with the AuthVelsalix login through PostGzipResultAlt.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds)
            {
                var reqModel = new Model()
                {
                    campaignIds = campaignIds
                };
                return ApiClient.PostGzipResultAlt<Data>(header, "campaign/updatechengxt", reqModel);
            }

            [Serializable]
            public class Model
            {
                /// <summary>
                /// The only request field, so an empty array still produces a request with an empty
                /// ID list.
                /// </summary>
                public long[] campaignIds { get; set; }
            }

            [Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }
    }
}
