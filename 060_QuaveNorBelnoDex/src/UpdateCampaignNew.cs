/*
 * Posts an array of CampaignTypeNew updates and returns the campaign IDs and IdIndex entries from
 * the response, following the same two-overload shape as UpdateCampaign. Each overload wraps the
 * array in Model unchanged. Auth logins go through PostWithAuthGzip and AuthVelsalix logins
 * through PostGzipResultAlt, both with the campaign/updatecampaign path.
 */
using App.Api;
using System;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    public partial class Campaign
    {
        /// <summary>
        /// 搜索引擎推广：更新推广组(new) /sem/{版本号}/campaign/updatecampaignnew
        /// https://developer.baidu.com/dev#/new-doc-details?id=2310&tabid=60&wt=0
        /// </summary>
        public class UpdateCampaignNew
        {
            public static Result<Data> Post(Auth auth, CampaignTypeNew[] campaignTypes)
            {
                var reqModel = new Model()
                {
                    campaignTypes = campaignTypes
                };
                return ApiClient.PostWithAuthGzip<Data>(auth, "campaign/updatecampaign", reqModel);
            }

            public static Result<Data> Post(AuthVelsalix header, CampaignTypeNew[] campaignTypes)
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
                /// <summary>
                /// Uses the same campaignTypes property name as UpdateCampaign.Model but holds
                /// CampaignTypeNew items.
                /// </summary>
                public CampaignTypeNew[] campaignTypes { get; set; }
            }
            [Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
                public IdIndex[] idIndices { get; set; }
            }
        }
    }
}
