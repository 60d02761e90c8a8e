/*
 * Posts an array of CampaignType updates to campaign/updatecampaign and returns the campaign IDs
 * and IdIndex entries from the response. Both Post overloads put the caller's array into the same
 * Model unchanged. The Auth overload calls PostWithAuthGzip and the AuthVelsalix overload calls
 * PostGzipResultAlt.
 */
using App.Api;
using System;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    public partial class Campaign
    {
        /// <summary>
        /// 搜索引擎推广：更新推广组 /sem/{版本号}/campaign/updatecampaign
        /// https://developer.baidu.com/dev#/new-doc-details?id=2309&tabid=60&wt=0
        /// </summary>
        public class UpdateCampaign
        {
            public static Result<Data> Post(Auth auth, CampaignType[] campaignTypes)
            {
                // The array is stored as given, with no check here for null or empty input.
                var reqModel = new Model()
                {
                    campaignTypes = campaignTypes
                };
                return ApiClient.PostWithAuthGzip<Data>(auth, "campaign/updatecampaign", reqModel);
            }

            public static Result<Data> Post(AuthVelsalix header, CampaignType[] campaignTypes)
            {
                var reqModel = new Model()
                {
                    campaignTypes = campaignTypes
                };
                return ApiClient.PostGzipResultAlt<Data>(header, "campaign/updatecampaign", reqModel);
            }

            [Serializable]
            public class Model
            {
                public CampaignType[] campaignTypes { get; set; }
            }
            [Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
                /// <summary>
                /// Returned alongside campaignIds as a separate array.
                /// </summary>
                public IdIndex[] idIndices { get; set; }
            }
        }
    }
}
