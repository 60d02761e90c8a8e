/*
 * Wraps the promotion plan calls of the Sogou API. Each method wraps the caller's AuthHeader, plus
 * a request body where one is needed, in a PostData envelope. It resolves an endpoint from
 * ApiRoutes.EndpointTable by a fixed key, passes that through the inherited BuildUrl, and posts
 * with SogouRequestClient.PostWithRetry, passing 3 as the last argument. The shown class keeps no
 * state between calls. The nested serializable classes are the request and response shapes, and
 * add, update and get all exchange arrays of cpcPlanType.
 */
using QuaveNor.Sogou;
using System;

namespace QuaveNor.Sogou.Api
{
    /// <summary>
    /// 推广计划服务
    /// </summary>
    public class CpcPlanService : serviceBaisc
    {
        /// <summary>
        /// 更新推广计划
        /// </summary>
        public Result<updateCpcPlanResponse> updateCpcPlan(AuthHeader header, updateCpcPlanRequest dataReq)
        {
            // The caller's request object becomes the body as is, and data.Data() gives the
            // payload that is actually posted.
            PostData<updateCpcPlanRequest> data = new PostData<updateCpcPlanRequest>(header) { body = dataReq };
            return HttpHelpers.SogouRequestClient.PostWithRetry<updateCpcPlanResponse>(BuildUrl(ApiRoutes.EndpointTable.Get(6212)), data.Data(), 3);
        }

        /// <summary>
        /// 根据推广计划Id，查询推广计划
        /// </summary>
        public Result<getCpcPlanResponse> getCpcPlanByCpcPlanId(AuthHeader header, getCpcPlanByCpcPlanIdRequest dataReq)
        {
            // Plans are selected by the cpcPlanIds array inside dataReq, so a single lookup still
            // needs a one-element array.
            PostData<getCpcPlanByCpcPlanIdRequest> data = new PostData<getCpcPlanByCpcPlanIdRequest>(header) { body = dataReq };
            return HttpHelpers.SogouRequestClient.PostWithRetry<getCpcPlanResponse>(BuildUrl(ApiRoutes.EndpointTable.Get(6242)), data.Data(), 3);
        }

        /// <summary>
        /// 获取全部推广计划Id
        /// </summary>
        public Result<getAllCpcPlanIdResponse> getAllCpcPlanId(AuthHeader header)
        {
            // No body is assigned here, so the envelope carries only the header and body keeps its
            // default value.
            PostData<object> data = new PostData<object>(header);
            return HttpHelpers.SogouRequestClient.PostWithRetry<getAllCpcPlanIdResponse>(BuildUrl(ApiRoutes.EndpointTable.Get(6288)), data.Data(), 3);
        }

        /// <summary>
        /// 查询账户下全量推广计划
        /// </summary>
        public Result<getCpcPlanResponse> getAllCpcPlan(AuthHeader header)
        {
            // This is built the same way as getAllCpcPlanId but uses a different endpoint key, and
            // it reuses getCpcPlanResponse, so it returns whole plans rather than ids.
            PostData<object> data = new PostData<object>(header);
            return HttpHelpers.SogouRequestClient.PostWithRetry<getCpcPlanResponse>(BuildUrl(ApiRoutes.EndpointTable.Get(6322)), data.Data(), 3);
        }

        /// <summary>
        /// 创建推广计划
        /// </summary>
        public Result<addCpcPlanResponse> addCpcPlan(AuthHeader header, addCpcPlanRequest dataReq)
        {
            PostData<addCpcPlanRequest> data = new PostData<addCpcPlanRequest>(header) { body = dataReq };
            return HttpHelpers.SogouRequestClient.PostWithRetry<addCpcPlanResponse>(BuildUrl(ApiRoutes.EndpointTable.Get(6352)), data.Data(), 3);
        }
        /// <summary>
        /// 删除推广计划 
        /// 批量删除推广计划，请指定多个推广计划ID
        /// </summary>
        public Result<object> deleteCpcPlan(AuthHeader header, long[] planIds)
        {
            // Unlike the other methods, this one builds its own request from a raw id array, and
            // planIds goes through without any check for null or empty.
            deleteCpcPlanRequest dataReq = new deleteCpcPlanRequest()
            {
                cpcPlanIds = planIds
            };
            PostData<deleteCpcPlanRequest> data = new PostData<deleteCpcPlanRequest>(header) { body = dataReq };
            // The response is typed as object, so callers get no structured result back.
            return HttpHelpers.SogouRequestClient.PostWithRetry<object>(BuildUrl(ApiRoutes.EndpointTable.Get(6376)), data.Data(), 3);
        }

        /// <summary>
        /// The nullable value-type properties can be left null on a plan, whereas plain int fields,
        /// such as those in scheduleItem, always hold a value and default to 0.
        /// </summary>
        [Serializable]
        public class cpcPlanType
        {
            public System.Nullable<long> cpcPlanId { get; set; }

            public string cpcPlanName { get; set; }

            public System.Nullable<double> budget { get; set; }

            public int[] regions { get; set; }

            public string[] excludeIps { get; set; }

            public string[] negativeWords { get; set; }

            public string[] exactNegativeWords { get; set; }

            public scheduleItem[] schedule { get; set; }

            public budgetOfflineTimeItem[] budgetOfflineTime { get; set; }

            public System.Nullable<int> showProb { get; set; }

            public System.Nullable<bool> pause { get; set; }

            public string joinUnion { get; set; }

            public System.Nullable<double> unionPrice { get; set; }

            public System.Nullable<double> mobilePriceCmpR { get; set; }

            public System.Nullable<int> status { get; set; }

            public OptType opt { get; set; }
        }

        /// <summary>
        /// This has the same shape as updateCpcPlanRequest, an array of cpcPlanType.
        /// </summary>
        [Serializable]
        public class updateCpcPlanResponse
        {
            public cpcPlanType[] cpcPlanTypes { get; set; }
        }
        [Serializable]
        public class updateCpcPlanRequest
        {
            public cpcPlanType[] cpcPlanTypes { get; set; }
        }

        /// <summary>
        /// If weekDay, startHour or endHour is not set, it serializes as 0.
        /// </summary>
        [Serializable]
        public class scheduleItem
        {
            public int weekDay { get; set; }

            public int startHour { get; set; }

            public int endHour { get; set; }
        }
        [Serializable]
        public class budgetOfflineTimeItem
        {
            public int flag { get; set; }

            /// <summary>
            /// Because time is not nullable, an unset value holds DateTime.MinValue.
            /// </summary>
            public System.DateTime time { get; set; }
        }
        /// <summary>
        /// getCpcPlanByCpcPlanId and getAllCpcPlan both return this type.
        /// </summary>
        [Serializable]
        public class getCpcPlanResponse
        {
            public cpcPlanType[] cpcPlanTypes { get; set; }
        }

        [Serializable]
        public class getCpcPlanByCpcPlanIdRequest
        {
            public long[] cpcPlanIds { get; set; }
        }

        /// <summary>
        /// These ids can be passed as the cpcPlanIds of a getCpcPlanByCpcPlanIdRequest.
        /// </summary>
        [Serializable]
        public class getAllCpcPlanIdResponse
        {
            public long[] cpcPlanIds { get; set; }
        }


        [Serializable]
        public class addCpcPlanResponse
        {
            public cpcPlanType[] cpcPlanTypes { get; set; }
        }
        /// <summary>
        /// This has the same shape as the update request, and cpcPlanId is nullable, so new plans
        /// can leave it unset.
        /// </summary>
        [Serializable]
        public class addCpcPlanRequest
        {
            public cpcPlanType[] cpcPlanTypes { get; set; }
        }

        /// <summary>
        /// Only deleteCpcPlan builds this type; callers pass the ids directly instead.
        /// </summary>
        [Serializable]
        public class deleteCpcPlanRequest
        {
            public long[] cpcPlanIds { get; set; }
        }
    }

}
