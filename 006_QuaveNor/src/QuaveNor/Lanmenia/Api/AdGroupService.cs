/*
 * Wraps the remote ad-group API. Each public method builds a request body from its arguments,
 * wraps it with the caller's AuthHeader in a PostData, and posts it through
 * HuichuanApi.PostWithRetry to a URL from the inherited BuildUrl. The caller gets back a typed
 * Result. The class keeps no state besides the path constants, so its methods can be called in any
 * order. Every call passes the same trailing arguments: 3, false, true, 0.
 */
using WebApiClient;

namespace QuaveNor.Lanmenia.Api
{
    public class AdGroupService : serviceBaisc
    {
        // The paths of the ad-group calls (spelled from their names, as AccountService's are).
        const string AdGroupInterfaceURL = "/api/adgroup/addAdGroup";
        const string AdGroupUpdateInterfaceURL = "/api/adgroup/updateAdGroup";
        const string AdGroupPausedUpdateInterfaceURL = "/api/adgroup/updateAdGroupPaused";
        const string AdGroupDeleteInterfaceURL = "/api/adgroup/deleteAdGroup";
        const string getAdGroupByAdGroupIdInterfaceURL = "/api/adgroup/getAdGroupByAdGroupId";
        const string getAllAdGroupInterfaceURL = "/api/adgroup/getAllAdGroup";
        const string getAllAdGroupIDInterfaceURL = "/api/adgroup/getAllAdGroupId";

        /// <summary>
        /// 创建广告组
        /// </summary>
        /// <param name="header"></param>
        /// <param name="adgrouptypes"></param>
        /// <returns></returns>
        public Result<AdGroupIdInfo> addAdGroup(AuthHeader header, AdGroupType[] adgrouptypes)
        {
            // The array is wrapped in AdGroupInfo because the body carries it under adGroupTypes.
            // The result is typed AdGroupIdInfo, so the reply is read as an array of ids.
            return WebApiClient.HuichuanApi.PostWithRetry<AdGroupIdInfo, AdGroupInfo>(header, BuildUrl(AdGroupInterfaceURL, ""), new PostData<AdGroupInfo>(header, new AdGroupInfo { adGroupTypes = adgrouptypes }), 3, false, true, 0);
        }

        /// <summary>
        /// 更新广告组
        /// </summary>
        /// <param name="header"></param>
        /// <param name="adgrouptypes"></param>
        /// <returns></returns>
        public Result<AdGroupIdInfo> updateAdGroup(AuthHeader header, AdGroupType[] adgrouptypes)
        {
            // Sends the same body shape as addAdGroup; only the path differs.
            return WebApiClient.HuichuanApi.PostWithRetry<AdGroupIdInfo, AdGroupInfo>(header, BuildUrl(AdGroupUpdateInterfaceURL, ""), new PostData<AdGroupInfo>(header, new AdGroupInfo { adGroupTypes = adgrouptypes }), 3, false, true, 0);
        }

        /// <summary>
        /// 启用/关闭 推广计划
        /// </summary>
        /// <param name="header"></param>
        /// <param name="adGroupIds"></param>
        /// <returns></returns>
        public Result<AdGroupIdInfo> updatePaused(AuthHeader header, long[] adGroupIds, bool paused)
        {
            // One paused flag covers every id in the array, so pausing some groups and resuming
            // others takes two calls.
            var _data = new AdGroupPasueInfo
            {
                adGroupIds=adGroupIds,
                paused= paused
            };
            // The reply is read as AdGroupIdInfo, the same type that add, update and delete
            // return.
            return WebApiClient.HuichuanApi.PostWithRetry<AdGroupIdInfo, AdGroupPasueInfo>(header, BuildUrl(AdGroupPausedUpdateInterfaceURL, ""), new PostData<AdGroupPasueInfo>(header, _data), 3, false, true, 0);
        }

        /// <summary>
        /// 删除推广计划
        /// </summary>
        /// <param name="header"></param>
        /// <param name="adGroupIds"></param>
        /// <returns></returns>
        public Result<AdGroupIdInfo> deleteAdGroup(AuthHeader header, long[] adGroupIds)
        {
            // AdGroupIdInfo is both the request body and the response type here.
            var _data = new AdGroupIdInfo
            {
                adGroupIds=adGroupIds,
            };
            return WebApiClient.HuichuanApi.PostWithRetry<AdGroupIdInfo, AdGroupIdInfo>(header, BuildUrl(AdGroupDeleteInterfaceURL, ""), new PostData<AdGroupIdInfo>(header, _data), 3, false, true, 0);
        }

        /// <summary>
        /// 通过推广计划ID查询单个推广计划
        /// </summary>
        /// <param name="header"></param>
        /// <param name="adGroupIds"></param>
        /// <returns></returns>
        public Result<AdGroupInfo> getAdGroupByAdGroupId(AuthHeader header, long[] adGroupIds)
        {
            // Although the summary speaks of a single group, any number of ids can be sent. The
            // reply is an AdGroupInfo whose adGroupTypes array holds the matching groups.
            var _data = new AdGroupIdInfo
            {
                adGroupIds = adGroupIds,
            };
            return WebApiClient.HuichuanApi.PostWithRetry<AdGroupInfo, AdGroupIdInfo>(header, BuildUrl(getAdGroupByAdGroupIdInterfaceURL, ""), new PostData<AdGroupIdInfo>(header, _data), 3, false, true, 0);
        }

        /// <summary>
        /// 获取所有推广计划信息
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        public Result<AdGroupInfo> getAllAdGroup(AuthHeader header)
        {
            // PostData is built from the header alone, with no body object, even though its type
            // argument is AdGroupIdInfo.
            return WebApiClient.HuichuanApi.PostWithRetry<AdGroupInfo, AdGroupIdInfo>(header, BuildUrl(getAllAdGroupInterfaceURL, ""), new PostData<AdGroupIdInfo>(header), 3, false, true, 0);
        }

        /// <summary>
        /// 获取所有推广计划id
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        public Result<AdGroupIdInfo> getAllAdGroupID(AuthHeader header)
        {
            // Uses object as the body type and a header-only PostData, so only the header goes
            // into the request.
            return WebApiClient.HuichuanApi.PostWithRetry<AdGroupIdInfo, object>(header, BuildUrl(getAllAdGroupIDInterfaceURL, ""), new PostData<object>(header), 3, false, true, 0);
        }

        #region 创建推广计划 
        /// <summary>
        /// Shared by create and update requests and by query replies. id, paused and index are
        /// nullable so they can be left unset. objectiveType is not nullable and holds 0 unless
        /// assigned.
        /// </summary>
        public class AdGroupType
        {
            public long? id { get; set; }
            public string name { get; set; }
            public int objectiveType { get; set; }
            public bool? paused { get; set; }
            public int? index { get; set; }


        }

        /// <summary>
        /// Serves both as the create/update request body and as the reply of the two query methods.
        /// </summary>
        public class AdGroupInfo{public AdGroupType[] adGroupTypes { get; set; }}
        #endregion

        #region
        /// <summary>
        /// Serves as a request body for delete and lookup, and as the reply of add, update,
        /// updatePaused, delete and getAllAdGroupID.
        /// </summary>
        public class AdGroupIdInfo { public long[] adGroupIds { get; set; } }
        #endregion

        /// <summary>
        /// paused is a plain bool, so a body built without setting it sends false.
        /// </summary>
        public class AdGroupPasueInfo
        {
            public long[] adGroupIds { get; set; }
            public bool paused { get; set; }
        }

    }
}
