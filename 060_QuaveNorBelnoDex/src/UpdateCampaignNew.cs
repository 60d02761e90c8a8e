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
            /// <summary>
            /// Takes CampaignTypeNew items and posts them to the campaign/updatecampaignnew path,
            /// not the updatecampaign path that UpdateCampaign uses.
            /// </summary>
            public static Result<Data> Post(Auth auth, CampaignTypeNew[] campaignTypes)
            {
                var reqModel = new Model()
                {
                    campaignTypes = campaignTypes
                };
                // The path here is "campaign/updatecampaignnew", unlike UpdateCampaign; the
                // item type in the body differs as well.
                return ApiClient.PostWithAuthGzip<Data>(auth, "campaign/updatecampaignnew", reqModel);
            }

            public static Result<Data> Post(AuthVelsalix header, CampaignTypeNew[] campaignTypes)
            {
                var reqModel = new Model()
                {
                    campaignTypes = campaignTypes
                };
                return ApiClient.PostGzipResultAlt<Data>(header, "campaign/updatecampaignnew", reqModel);
            }

            [Serializable]
            public class Model
            {
                public CampaignTypeNew[] campaignTypes { get; set; }
            }
            /// <summary>
            /// Same shape as UpdateCampaign.Data, with ids and their idIndices.
            /// </summary>
            [Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
                public IdIndex[] idIndices { get; set; }
            }
        }
    }
}
