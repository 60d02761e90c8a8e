/*
 * Wraps a set of campaign operations as thin HTTP POST calls, one nested class per operation. Each
 * class that has Post methods gives two overloads with the same arguments. The Auth overload calls
 * ApiClient.PostWithAuthGzip and the AuthVelsalix overload calls ApiClient.PostGzipResultAlt, and
 * both get their path from Endpoints.ApiPaths.kvjhppfFZF with the same integer. A Post call copies
 * its arguments into a new Model, sends it as the body, and returns the reply as that class's Data
 * inside a Result. No state is kept between calls, so the operations need no particular call
 * order.
 */
using App.Api;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    /// <summary>
    /// 全域推广
    /// </summary>
    public partial class Campaign
    {
        #region getCampaignIdByAdGroupId 获取单元对应的推广计划
        public partial class GetCampaignIdByAdGroupId
        {
            /// <summary>
            /// Request body carrying the ad group ids to look up, marked Serializable like every
            /// Model and Data here.
            /// </summary>
            [System.Serializable]
            public class Model
            {
                public long[] adGroupIds { get; set; }
            }

            /// <summary>
            /// Reply shape holding AdGroupCampaignId entries; nothing here ties their order or
            /// count to the adGroupIds that were sent.
            /// </summary>
            [System.Serializable]
            public class Data
            {
                public AdGroupCampaignId[] adGroupCampaignIds { get; set; }
            }
        }
        #endregion

        #region listRecommendDelivery 获取推广计划投放推荐
        /// <summary>
        /// Unlike the other operations it declares no Model, because both overloads send an
        /// anonymous empty object as the body.
        /// </summary>
        public class ListRecommendDelivery
        {
            /// <summary>
            /// 获取推广计划投放推荐
            /// </summary>
            /// <param name="auth">授权信息</param>
            public static Result<Data> Post(Auth auth)
            {
                // The body is an empty object rather than null, so the request still carries a
                // JSON body. Keep the same path argument as the AuthVelsalix overload.
                return ApiClient.PostWithAuthGzip<Data>(auth, Endpoints.ApiPaths.kvjhppfFZF(6274), new { });
            }

            /// <summary>
            /// 获取推广计划投放推荐
            /// </summary>
            /// <param name="header">授权信息</param>
            public static Result<Data> Post(AuthVelsalix header)
            {
                // The AuthVelsalix overload goes through PostGzipResultAlt but posts the same path
                // and body as the Auth overload. Change both together so the two credential types
                // reach the same operation.
                return ApiClient.PostGzipResultAlt<Data>(header, Endpoints.ApiPaths.kvjhppfFZF(6274), new { });
            }

            /// <summary>
            /// Reply shape for this operation: the recommended delivery types come back as an array
            /// that may be empty or null depending on the server.
            /// </summary>
            [System.Serializable]
            public class Data
            {
                public RecommendDeliveryType[] recommendDeliveryTypes { get; set; }
            }
        }
        #endregion

        #region 修改定向投放条件
        /// <summary>
        /// 修改定向投放条件
        /// </summary>
        public class ModifyDelivery
        {
            /// <summary>
            /// 修改定向投放条件
            /// </summary>
            /// <param name="campaignIds">推广计划ids</param>
            /// <param name="optTargetDeliveryTypes">优化定投条件类型</param>
            public static Result<Data> Post(Auth auth, long[] campaignIds, OptTargetDeliveryType[] optTargetDeliveryTypes)
            {
                // Post does no validation: a null or empty campaignIds or optTargetDeliveryTypes
                // goes into the body as given, and only the server decides whether it is accepted.
                var model = new Model()
                {
                    campaignIds = campaignIds,
                    optTargetDeliveryTypes = optTargetDeliveryTypes
                };
                // The integer given to kvjhppfFZF picks the path and must match the one in the
                // AuthVelsalix overload, or the two credential types would reach different
                // operations.
                return ApiClient.PostWithAuthGzip<Data>(auth, Endpoints.ApiPaths.kvjhppfFZF(6390), model);
            }

            /// <summary>
            /// 修改定向投放条件
            /// </summary>
            /// <param name="campaignIds">推广计划ids</param>
            /// <param name="optTargetDeliveryTypes">优化定投条件类型</param>
            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, OptTargetDeliveryType[] optTargetDeliveryTypes)
            {
                // Built field for field like the Auth overload's model, so a property added to
                // Model has to be set in both overloads or one of them will send it empty.
                var model = new Model()
                {
                    campaignIds = campaignIds,
                    optTargetDeliveryTypes = optTargetDeliveryTypes
                };
                // Same path number as the Auth overload; only the ApiClient method differs, and it
                // is chosen by the credential type.
                return ApiClient.PostGzipResultAlt<Data>(header, Endpoints.ApiPaths.kvjhppfFZF(6390), model);
            }

            /// <summary>
            /// The property names become the JSON keys under name-based serialization, so renaming
            /// one changes the request the server receives.
            /// </summary>
            [System.Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
                public OptTargetDeliveryType[] optTargetDeliveryTypes { get; set; }
            }

            /// <summary>
            /// The reply returns campaignIds, but the code never compares them with the ids sent,
            /// so callers must read this array instead of assuming it equals the input.
            /// </summary>
            [System.Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }
        #endregion

        #region triggerPaid 触发文章发布
        /// <summary>
        /// 触发文章发布
        /// </summary>
        public class TriggerPaid
        {
            /// <summary>
            /// 触发文章发布
            /// </summary>
            /// <param name="campaignIds">推广计划ids</param>
            public static Result<Data> Post(Auth auth, long[] campaignIds)
            {
                // Example: Post(auth, new long[] { 11, 12 }) builds a Model whose campaignIds is {
                // 11, 12 } and posts it unchanged, with no deduplication or ordering.
                var model = new Model()
                {
                    campaignIds = campaignIds
                };
                // Path number 6490 is shared with the AuthVelsalix overload; keep the two in step
                // when editing.
                return ApiClient.PostWithAuthGzip<Data>(auth, Endpoints.ApiPaths.kvjhppfFZF(6490), model);
            }

            /// <summary>
            /// 触发文章发布
            /// </summary>
            /// <param name="campaignIds">推广计划ids</param>
            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds)
            {
                // A duplicate id in campaignIds is sent twice, since the array is passed by
                // reference into the model without copying or filtering.
                var model = new Model()
                {
                    campaignIds = campaignIds
                };
                return ApiClient.PostGzipResultAlt<Data>(header, Endpoints.ApiPaths.kvjhppfFZF(6490), model);
            }

            [System.Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
            }

            [System.Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }
        #endregion

        #region updateAge 选择定向-人群-年龄
        /// <summary>
        /// 选择定向-人群-年龄
        /// </summary>
        public class UpdateAge
        {
            /// <summary>
            /// 选择定向-人群-年龄
            /// </summary>
            /// <param name="campaignIds">推广计划ids</param>
            /// <param name="target">指定年龄向量, 例:18/25/35</param>
            public static Result<Data> Post(Auth auth, long[] campaignIds, string target)
            {
                // target is passed through as a plain string, so a value such as "18/25/35" is
                // neither split nor checked here; any format rule is left to the server.
                var model = new Model()
                {
                    campaignIds = campaignIds,
                    target = target
                };
                // Path number 6582 must stay equal to the one in the AuthVelsalix overload below.
                return ApiClient.PostWithAuthGzip<Data>(auth, Endpoints.ApiPaths.kvjhppfFZF(6582), model);
            }

            /// <summary>
            /// 选择定向-人群-年龄
            /// </summary>
            /// <param name="campaignIds">推广计划ids</param>
            /// <param name="target">指定年龄向量, 例:18/25/35</param>
            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, string target)
            {
                var model = new Model()
                {
                    campaignIds = campaignIds,
                    target = target
                };
                return ApiClient.PostGzipResultAlt<Data>(header, Endpoints.ApiPaths.kvjhppfFZF(6582), model);
            }

            /// <summary>
            /// Both properties are sent together, so a null target is serialized alongside the ids
            /// rather than omitted by this code.
            /// </summary>
            [System.Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
                public string target { get; set; }
            }

            [System.Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }
        #endregion

        #region updateAnxt 更改调性投放
        /// <summary>
        /// 更改调性投放
        /// </summary>
        public class UpdateAnxt
        {
            /// <summary>
            /// 更改调性投放
            /// </summary>
            /// <param name="campaignIds">推广计划ids</param>
            public static Result<Data> Post(Auth auth, long[] campaignIds)
            {
                // Only the campaign ids go into the body; this operation takes no other input.
                var model = new Model()
                {
                    campaignIds = campaignIds,
                };
                // Path number 6672 is shared with the AuthVelsalix overload.
                return ApiClient.PostWithAuthGzip<Data>(auth, Endpoints.ApiPaths.kvjhppfFZF(6672), model);
            }

            /// <summary>
            /// 更改调性投放
            /// </summary>
            /// <param name="campaignIds">推广计划ids</param>
            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds)
            {
                var model = new Model()
                {
                    campaignIds = campaignIds,
                };
                return ApiClient.PostGzipResultAlt<Data>(header, Endpoints.ApiPaths.kvjhppfFZF(6672), model);
            }


            /// <summary>
            /// Body with a single property, campaignIds; changing its name changes the JSON key the
            /// server reads.
            /// </summary>
            [System.Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
            }

            [System.Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }
        #endregion

        #region updateAudience 定向-人群-自定义定向人群
        /// <summary>
        /// 定向-人群-自定义定向人群
        /// </summary>
        public class UpdateAudience
        {
            /// <summary>
            /// 定向-人群-自定义定向人群
            /// </summary>
            /// <param name="campaignIds">推广计划ids</param>
            /// <param name="target">指定人群文本,定向人群类目，ALL:不限、CUSTOM:自定义人群</param>
            /// <param name="audiences">自定义人群列表</param>
            public static Result<Data> Post(Auth auth, long[] campaignIds, string target, AudienceType[] audiences)
            {
                // audiences is sent whatever target holds, so with target "ALL" a non-null
                // audiences array still travels in the body; nothing here clears it or checks it
                // against target.
                var model = new Model()
                {
                    campaignIds = campaignIds,
                    target = target,
                    audiences = audiences
                };
                // Path number 6762 is shared with the AuthVelsalix overload.
                return ApiClient.PostWithAuthGzip<Data>(auth, Endpoints.ApiPaths.kvjhppfFZF(6762), model);
            }

            /// <summary>
            /// 定向-人群-自定义定向人群
            /// </summary>
            /// <param name="campaignIds">推广计划ids</param>
            /// <param name="target">指定人群文本,定向人群类目，ALL:不限、CUSTOM:自定义人群</param>
            /// <param name="audiences">自定义人群列表</param>
            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, string target, AudienceType[] audiences)
            {
                var model = new Model()
                {
                    campaignIds = campaignIds,
                    target = target,
                    audiences = audiences
                };
                return ApiClient.PostGzipResultAlt<Data>(header, Endpoints.ApiPaths.kvjhppfFZF(6762), model);
            }

            [System.Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
                public string target { get; set; }
                /// <summary>
                /// Null is allowed here and is sent as given; the code builds no default empty
                /// list.
                /// </summary>
                public AudienceType[] audiences { get; set; }
            }

            [System.Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }
        #endregion

        #region updateAutoTargeting 选择定向-智能优化投放
        /// <summary>
        /// 选择定向-智能优化投放
        /// </summary>
        public class UpdateAutoTargeting
        {
            /// <summary>
            /// 选择定向-智能优化投放
            /// </summary>
            /// <param name="campaignIds">推广计划ids</param>
            /// <param name="target">0：关闭 1：开启</param>
            public static Result<Data> Post(Auth auth, long[] campaignIds, int target)
            {
                // target is an int with no range check, so values other than 0 and 1 reach the
                // server unchanged.
                var model = new Model()
                {
                    campaignIds = campaignIds,
                    target = target
                };
                // Path number 6862 is shared with the AuthVelsalix overload.
                return ApiClient.PostWithAuthGzip<Data>(auth, Endpoints.ApiPaths.kvjhppfFZF(6862), model);
            }

            /// <summary>
            /// 选择定向-智能优化投放
            /// </summary>
            /// <param name="campaignIds">推广计划ids</param>
            /// <param name="target">0：关闭 1：开启</param>
            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, int target)
            {
                var model = new Model()
                {
                    campaignIds = campaignIds,
                    target = target
                };
                return ApiClient.PostGzipResultAlt<Data>(header, Endpoints.ApiPaths.kvjhppfFZF(6862), model);
            }

            [System.Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
                /// <summary>
                /// An int, not a bool, so the wire value is the number itself; passing 1 sends 1.
                /// </summary>
                public int target { get; set; }
            }

            [System.Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }

        #endregion

        #region updateBid 修改推广计划投放策略
        /// <summary>
        /// 修改推广计划投放策略
        /// </summary>
        public partial class UpdateBid
        {
            /// <summary>
            /// 修改推广计划投放策略
            /// </summary>
            /// <param name="campaignIds">推广计划ids</param>
            /// <param name="bidType">出价类型：0 自动出价 1 建议出价</param>
            public static Result<Data> Post(Auth auth, long[] campaignIds, BidType bidType)
            {
                // bidType is copied as-is; whether the enum is written as a number or a name
                // depends on the serializer ApiClient uses.
                var model = new Model()
                {
                    campaignIds = campaignIds,
                    bidType = bidType
                };
                // Path number 6972 is shared with the AuthVelsalix overload; both use the same
                // Model.
                return ApiClient.PostWithAuthGzip<Data>(auth, Endpoints.ApiPaths.kvjhppfFZF(6972), model);
            }

            /// <summary>
            /// 修改推广计划投放策略
            /// </summary>
            /// <param name="campaignIds">推广计划ids</param>
            /// <param name="bidType">出价类型：0 自动出价 1 建议出价</param>
            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, BidType bidType)
            {
                var model = new Model()
                {
                    campaignIds = campaignIds,
                    bidType = bidType
                };
                // Same model and path as the Auth overload; only the credential type and the
                // ApiClient method differ.
                return ApiClient.PostGzipResultAlt<Data>(header, Endpoints.ApiPaths.kvjhppfFZF(6972), model);
            }

            [System.Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
                /// <summary>
                /// Typed as the BidType enum, so callers can only pass values that fit that type,
                /// though an unnamed integer cast to BidType still compiles and is sent.
                /// </summary>
                public BidType bidType { get; set; }
            }

            [System.Serializable]
            public partial class Data
            {
                private long[] campaignIdArray;
            }
        }
        #endregion
    }
}
