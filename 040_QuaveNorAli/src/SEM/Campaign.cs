/*
 * Builds request bodies for campaign add, list, fetch, update and delete calls, and hands each one
 * to ApiGateway, which returns a Result typed to the expected response. Each request wraps its
 * arguments in a small Model object that becomes the body. Calls that take no parameters post a
 * bare new object() instead. Add, update, get-all and get-by-id share CampaignInfo as their
 * response, while id listing and deletion define their own Data shapes. The calls keep no state
 * between them and can be made in any order.
 */
using System;
using System.Web;
using Newtonsoft.Json;
using SdkGateway;

namespace QuaveNor.Ali.SEM
{
    /// <summary>
    /// Each nested class wraps one campaign endpoint of the v3 API, and each offers two Post
    /// overloads: one signs with AuthVelsalix headers, the other with Auth credentials; both hit the
    /// same path.
    /// </summary>
    public class Campaign
    {
        /// <summary>
        /// Sends new campaigns in one batch. The array is placed under campaignTypes rather than
        /// posted bare, so the body is an object, not a JSON array.
        /// </summary>
        public class AddCampaign
        {
            [Serializable]
            public class Model
            {
                public CampaignType[] campaignTypes { get; set; }
            }


            /// <summary>
            /// Nothing is checked here, so a null or empty array is passed to the gateway as it is.
            /// </summary>
            public static Result<CampaignInfo> Post(AuthVelsalix header, CampaignType[] campaigns)
            {
                return ApiGateway.PostJson<CampaignInfo>(header, "campaign.add/v3", new Model { campaignTypes = campaigns });
            }

            /// <summary>
            /// Uses the same body and path as the overload above; only the gateway method differs,
            /// with PostJsonWithAuth taking the Auth credentials.
            /// </summary>
            public static Result<CampaignInfo> Post(Auth auth, CampaignType[] campaignTypes)
            {
                return ApiGateway.PostJsonWithAuth<CampaignInfo>(auth, "campaign.add/v3", new Model { campaignTypes = campaignTypes });
            }


        }

        /// <summary>
        /// Shared response shape for add, get-all, get-by-id and update, so callers read all four
        /// results through the same campaignTypes array.
        /// </summary>
        [Serializable]
        public class CampaignInfo
        {

            public CampaignType[] campaignTypes { get; set; }
        }

        /// <summary>
        /// 创建计划请求参数
        /// </summary>
        [Serializable]
        public class CampaignType
        {
            /// <summary>
            /// The field starts at 0 and the getter maps null to 0, so campaignId never reads as
            /// null. Assigning null and then reading gives 0, and a serializer that reads the
            /// property through its getter writes 0.
            /// </summary>
            private long? _campaignId = 0;

            public long? campaignId { get { return _campaignId ?? 0; } set { _campaignId = value; } } //计划id
            public string campaignName { get; set; } //计划名称
            public double? budget { get; set; } //日预算（设置结果大于空推荐预算则返回失败）
            public string[] regionTarget { get; set; } //地域推广
            public string[] excludeIp { get; set; } //不投放的ip列表
            public string[] negativeWords { get; set; } //否定关键词列表
            public string[] exactNegativeWords { get; set; } //精确否定关键词列表
            public ScheduleType[] schedule { get; set; } //推广时间段
            public int? showProb { get; set; } //推广方式（1：优选推广，2：轮播推广，3：均匀投放，默认是1）
            public bool? pause { get; set; } //计划暂停控制（暂停：true / 不暂停：false）
            public int? status { get; set; } //计划状态（normal:有效 ，pause ：无效，review：审核中，rejected：审核不通过，pending：待上线，locked：账户预算不足，deleted：已删除)可以用于参数更新

        }

        [Serializable]
        public class ScheduleType
        {
            public int? weekDay { get; set; } //星期
            public int? startHour { get; set; } //推广开始时间
            public int? endHour { get; set; } //推广结束时间
        }
        /// <summary>
        /// Returns only campaign ids, without the other campaign fields. The long[] has the same
        /// type that GetCampaignByCampaignId takes as input.
        /// </summary>
        public class GetAllCampaignID
        {
            [Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }

            public static Result<Data> Post(AuthVelsalix header)
            {
                // A fresh empty object serves as the body, since this call has no parameters but
                // still goes through the JSON post path.
                return ApiGateway.PostJson<Data>(header, "campaign.getCampaignIds/v3", new object());
            }

            public static Result<Data> Post(Auth auth)
            {
                return ApiGateway.PostJsonWithAuth<Data>(auth, "campaign.getCampaignIds/v3", new object());
            }


        }

        /// <summary>
        /// Sends the same empty body as GetAllCampaignID, but the response is read as full
        /// CampaignType records rather than bare ids.
        /// </summary>
        public class GetAllCampaign
        {
            public static Result<CampaignInfo> Post(AuthVelsalix header)
            {
                return ApiGateway.PostJson<CampaignInfo>(header, "campaign.getAllCampaign/v3", new object());
            }

            public static Result<CampaignInfo> Post(Auth auth)
            {
                return ApiGateway.PostJsonWithAuth<CampaignInfo>(auth, "campaign.getAllCampaign/v3", new object());
            }
        }

        /// <summary>
        /// Asks only for the listed ids, which are wrapped under campaignIds in the body.
        /// </summary>
        public class GetCampaignByCampaignId
        {
            [Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
            }
            public static Result<CampaignInfo> Post(AuthVelsalix header, long[] campaignIds)
            {
                return ApiGateway.PostJson<CampaignInfo>(header, "campaign.get/v3", new Model { campaignIds = campaignIds });
            }

            public static Result<CampaignInfo> Post(Auth auth, long[] campaignIds)
            {
                return ApiGateway.PostJsonWithAuth<CampaignInfo>(auth, "campaign.get/v3", new Model { campaignIds = campaignIds });
            }
        }

        /// <summary>
        /// The request has the same shape as AddCampaign. Each CampaignType carries a campaignId,
        /// which reads as 0 when it was never set.
        /// </summary>
        public class UpdateCampaign
        {
            [Serializable]
            public class Model
            {
                public CampaignType[] campaignTypes { get; set; }
            }
            public static Result<CampaignInfo> Post(AuthVelsalix header, CampaignType[] campaigns)
            {
                return ApiGateway.PostJson<CampaignInfo>(header, "campaign.update/v3", new Model { campaignTypes = campaigns });
            }

            public static Result<CampaignInfo> Post(Auth auth, CampaignType[] campaignTypes)
            {
                return ApiGateway.PostJsonWithAuth<CampaignInfo>(auth, "campaign.update/v3", new Model { campaignTypes = campaignTypes });
            }
        }


        public class DeleteCampaign
        {
            [Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
            }

            /// <summary>
            /// Carries a result code together with the ids the server reports as deleted. A caller
            /// can compare these ids with the ones it sent.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 操作结果，1成功，-1失败
                /// </summary>
                public int result { get; set; }

                /// <summary>
                /// 删除的计划id
                /// </summary>
                public long[] campaignIds { get; set; }
            }

            /// <summary>
            /// The ids are wrapped under campaignIds, the same way as in GetCampaignByCampaignId.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds)
            {
                return ApiGateway.PostJson<Data>(header, "campaign.delete/v3", new Model { campaignIds = campaignIds });
            }

            public static Result<Data> Post(Auth auth, long[] campaignIds)
            {
                return ApiGateway.PostJsonWithAuth<Data>(auth, "campaign.delete/v3", new Model { campaignIds = campaignIds });
            }
        }
    }
}
