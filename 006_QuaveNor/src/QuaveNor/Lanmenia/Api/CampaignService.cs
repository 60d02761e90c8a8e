/*
 * Wraps the campaign calls of a remote API. Each public method packs its arguments into one of the
 * small request classes nested below and posts it through WebApiClient.HuichuanApi.PostWithRetry
 * to the address that the Api enum's url() extension builds. The three query methods then walk the
 * returned campaign types and, for entries of type 4, rewrite each objective's updateTime in place
 * from a count of seconds into "yyyy-MM-dd HH:mm:ss" text. Every other method returns the Result
 * exactly as received. The class keeps no state between calls: the AuthHeader goes both to the
 * post call and into the PostData wrapper, and the host is read from serviceBaisc.ApiHost each
 * time url() runs.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using WebApiClient;

namespace QuaveNor.Lanmenia.Api
{
    /// <summary>
    /// Stateless request wrapper: every method makes exactly one PostWithRetry call, and all of
    /// them pass the same trailing arguments (3, false, true, 0). A setting changed here for one
    /// call does not carry over to the others.
    /// </summary>
    public class CampaignService : serviceBaisc
    {
        /// <summary>
        /// The campaign calls; url() gives the full address of each ("/api/campaign/" and the name).
        /// </summary>
        public enum Api
        {
            /// <summary>
            /// The member names are used verbatim as the last path segment in url(), so renaming a
            /// member changes the address that is called. For example, updateBid posts to ApiHost +
            /// "/api/campaign/updateBid". Method names do not always match, e.g. updateBudget posts
            /// to updateCampaignBudget.
            /// </summary>
            addCampaign,
            campaignByAdGroupId,
            campaignIdByAdGroupId,
            campaignIdByCampaignId,
            deleteCampaign,
            updateAge,
            updateAudience,
            updateBid,
            updateBidByPercentage,
            updateCampaign,
            updateCampaignBudget,
            updateCampaignDateAndPeriod,
            updateConvertfilter,
            updateGender,
            updateIntelli,
            updateNetworkEnv,
            updatePaused,
            updatePlatform,
            updateRegion
        }

        /// <summary>
        /// 根据单元ID查询计划
        /// </summary>
        /// <param name="header"></param>
        /// <param name="adGroupIds"></param>
        /// <returns></returns>
        public Result<getCampaignByAdGroupIdResponse> getCampaignByAdGroupId(AuthHeader header, long[] adGroupIds)
        {
            // The ids are sent as one batch in a single request body; the array is passed through
            // unchecked, so null or empty input goes out as is.
            var reqData = new CampaignByAdGroupId() { adGroupIds = adGroupIds };

            // Declaring getCampaignByAdGroupIdResponse as the response type means the body arrives
            // grouped per ad group, each group holding its own campaignTypes array.
            var response = WebApiClient.HuichuanApi.PostWithRetry<getCampaignByAdGroupIdResponse, CampaignByAdGroupId>(header, Api.campaignByAdGroupId.url(), new PostData<CampaignByAdGroupId>(header: header, body: reqData), 3, false, true, 0);

            // The rewrite runs only on success; on any other status the Result is returned
            // untouched. A null adGroupCampaigns array also skips the walk.
            if (response.status == ResultStatus.Success && response.body.adGroupCampaigns != null)
            {
                foreach (var adGroupCampaign in response.body.adGroupCampaigns)
                {
                    if (adGroupCampaign.campaignTypes != null)
                    {
                        foreach (var campaignType in adGroupCampaign.campaignTypes)
                        {
                            // Only campaign types whose type equals 4 have their objectives
                            // rewritten; objectives under every other type keep updateTime exactly
                            // as the server sent it.
                            if (campaignType.type == 4 && campaignType.objectives != null)
                            {
                                foreach (var objective in campaignType.objectives)
                                {
                                    if (!string.IsNullOrEmpty(objective.updateTime))
                                    {
                                        // The text is parsed as an int with 0 as the fallback, so
                                        // anything that yields 0 or less is skipped by the next
                                        // check and keeps its original text.
                                        var updateTime = MyConvert.ToInt(objective.updateTime, 0);
                                        // Guarding on a positive value prevents turning 0 or a
                                        // negative count into a date; only a positive seconds
                                        // value is reformatted.
                                        if (updateTime > 0)
                                        {
                                            // The seconds value becomes a DateTime through
                                            // MyConvert.ToDateTimeBySecond, and the line below
                                            // writes it back into the same string field as text.
                                            var itme = MyConvert.ToDateTimeBySecond(updateTime);

                                            // Writing back into the response object changes
                                            // updateTime from a number into formatted text, so
                                            // callers receive, say, "2024-01-31 08:05:09" rather
                                            // than seconds. A second pass over the same objects
                                            // would fail the int parse and leave the text as it
                                            // is.
                                            objective.updateTime = itme.ToString("yyyy-MM-dd HH:mm:ss");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Returns the same Result instance that PostWithRetry produced, now carrying the
            // reformatted times.
            return response;
        }

        /// <summary>
        /// 根据单元ID批量查询关联物料
        /// </summary>
        /// <param name="header"></param>
        /// <param name="adGroupIds"></param>
        /// <returns></returns>
        public Result<getCampaignByAdGroupIdResponse> getCampaignIdByAdGroupId(AuthHeader header, long[] adGroupIds)
        {
            var reqData = new CampaignByAdGroupId() { adGroupIds = adGroupIds };

            // Same request body and response type as getCampaignByAdGroupId, but posted to the
            // campaignIdByAdGroupId address.
            var response = WebApiClient.HuichuanApi.PostWithRetry<getCampaignByAdGroupIdResponse, CampaignByAdGroupId>(header, Api.campaignIdByAdGroupId.url(), new PostData<CampaignByAdGroupId>(header: header, body: reqData), 3, false, true, 0);

            // Repeats the walk from getCampaignByAdGroupId: success status, then ad groups, then
            // type-4 campaign types, then objectives with a positive seconds updateTime.
            if (response.status == ResultStatus.Success && response.body.adGroupCampaigns != null)
            {
                foreach (var adGroupCampaign in response.body.adGroupCampaigns)
                {
                    if (adGroupCampaign.campaignTypes != null)
                    {
                        foreach (var campaignType in adGroupCampaign.campaignTypes)
                        {
                            if (campaignType.type == 4 && campaignType.objectives != null)
                            {
                                foreach (var objective in campaignType.objectives)
                                {
                                    if (!string.IsNullOrEmpty(objective.updateTime))
                                    {
                                        // Same parse rule as above: text that gives 0 or less, or
                                        // that ToInt cannot read, keeps its original value.
                                        var updateTime = MyConvert.ToInt(objective.updateTime, 0);
                                        if (updateTime > 0)
                                        {
                                            var itme = MyConvert.ToDateTimeBySecond(updateTime);

                                            objective.updateTime = itme.ToString("yyyy-MM-dd HH:mm:ss");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Returns the Result with type-4 objective times converted in place.
            return response;
        }

        /// <summary>
        /// 根据计划ID批量查询计划
        /// </summary>
        /// <param name="header"></param>
        /// <param name="planIds"></param>
        /// <returns></returns>
        public Result<CampaignInfo> getCampaignByCampaignId(AuthHeader header, long[] planIds)
        {
            // The caller's planIds become the campaignIds field of the request, so the parameter
            // name and the body field name differ.
            var reqData = new CampaignIdRequest() { campaignIds = planIds };

            // Posts to the campaignIdByCampaignId address and reads the body as a CampaignInfo,
            // whose campaignTypes sit directly on the body with no ad-group level.
            var response = WebApiClient.HuichuanApi.PostWithRetry<CampaignInfo, CampaignIdRequest>(header, Api.campaignIdByCampaignId.url(), new PostData<CampaignIdRequest>(header: header, body: reqData), 3, false, true, 0);
            // With no ad-group wrapper, the walk starts directly at the campaign types; the type 4
            // filter and the seconds conversion are otherwise the same as in the two methods
            // above.
            if (response.status == ResultStatus.Success && response.body.campaignTypes != null)
            {
                foreach (var campaignType in response.body.campaignTypes)
                {
                    if (campaignType.type == 4 && campaignType.objectives != null)
                    {
                        foreach (var objective in campaignType.objectives)
                        {
                            if (!string.IsNullOrEmpty(objective.updateTime))
                            {
                                var updateTime = MyConvert.ToInt(objective.updateTime, 0);
                                if (updateTime > 0)
                                {
                                    var itme = MyConvert.ToDateTimeBySecond(updateTime);

                                    objective.updateTime = itme.ToString("yyyy-MM-dd HH:mm:ss");
                                }
                            }
                        }
                    }
                }
            }
            // Returns the Result; on a failed status the body has not been inspected or changed.
            return response;
        }

        /// <summary>
        /// 批量新建计划
        /// </summary>
        /// <param name="header"></param>
        /// <param name="campaignTypes"></param>
        /// <returns></returns>
        public Result<CampaignIdInfo> addCampaign(AuthHeader header, CampaignType[] campaignTypes)
        {

            // Create and update share the CampaignInfo body shape; the caller's array is wrapped
            // as campaignTypes, and the reply is read as a CampaignIdInfo carrying campaignIds.
            return WebApiClient.HuichuanApi.PostWithRetry<CampaignIdInfo, CampaignInfo>(header, Api.addCampaign.url(), new PostData<CampaignInfo>(header: header, body: new CampaignInfo() { campaignTypes = campaignTypes }), 3, false, true, 0);

        }

        /// <summary>
        /// 修改计划
        /// </summary>
        /// <param name="header"></param>
        /// <param name="campaignTypes"></param>
        /// <returns></returns>
        public Result<CampaignIdInfo> updateCampaign(AuthHeader header, CampaignType[] campaignTypes)
        {

            // Identical to addCampaign except for the address, so the id, adGroupId and other
            // fields set on each CampaignType decide what the server changes.
            return WebApiClient.HuichuanApi.PostWithRetry<CampaignIdInfo, CampaignInfo>(header, Api.updateCampaign.url(), new PostData<CampaignInfo>(header: header, body: new CampaignInfo() { campaignTypes = campaignTypes }), 3, false, true, 0);

        }

        /// <summary>
        /// 设置搜索出价
        /// </summary>
        /// <param name="header"></param>
        /// <param name="campaignIds"></param>
        /// <param name="bidType"></param>
        /// <returns></returns>
        public Result<CampaignIdInfo> updateBid(AuthHeader header, long[] campaignIds, BidType bidType)
        {
            // The same BidType applies to every campaign id in the batch.
            var reqData = new updateBidInfo
            {
                bidType = bidType,
                campaignIds = campaignIds
            };
            // The reply is read as a CampaignIdInfo; the method does not inspect it.
            return WebApiClient.HuichuanApi.PostWithRetry<CampaignIdInfo, updateBidInfo>(header, Api.updateBid.url(), new PostData<updateBidInfo>(header: header, body: reqData), 3, false, true, 0);

        }

        /// <summary>
        /// 设置搜索出价比例
        /// </summary>
        /// <param name="header"></param>
        /// <param name="campaignIds"></param>
        /// <param name="bidType"></param>
        /// <returns></returns>
        public Result<CampaignIdInfo> updateBidByPercentage(AuthHeader header, long[] campaignIds, BidType bidType)
        {
            // Builds the same updateBidInfo body as updateBid; only the posted address differs, so
            // the BidType fields sent here, percentage for instance, are read at the
            // updateBidByPercentage address.
            var reqData = new updateBidInfo
            {
                bidType = bidType,
                campaignIds = campaignIds
            };
            return WebApiClient.HuichuanApi.PostWithRetry<CampaignIdInfo, updateBidInfo>(header, Api.updateBidByPercentage.url(), new PostData<updateBidInfo>(header: header, body: reqData), 3, false, true, 0);

        }





        /// <summary>
        /// 修改计划启停状态
        /// </summary>
        /// <param name="header"></param>
        /// <param name="campaignIds"></param>
        /// <param name="paused"></param>
        /// <returns></returns>
        public Result<CampaignIdInfo> updatePaused(AuthHeader header, long[] campaignIds, bool paused)
        {
            // The single paused flag applies to every id in the array, so a batch cannot mix
            // pausing and resuming.
            var reqData = new updatePauseInfo
            {
                campaignIds = campaignIds,
                paused = paused
            };
            return WebApiClient.HuichuanApi.PostWithRetry<CampaignIdInfo, updatePauseInfo>(header, Api.updatePaused.url(), new PostData<updatePauseInfo>(header: header, body: reqData), 3, false, true, 0);

        }

        /// <summary>
        /// 设置搜索地域定向
        /// </summary>
        /// <param name="header"></param>
        /// <param name="campaignIds"></param>
        /// <param name="allRegion"></param>
        /// <param name="region"></param>
        /// <param name="regionPeople"></param>
        /// <returns></returns>
        public Result<CampaignIdInfo> updateRegion(AuthHeader header, long[] campaignIds, int allRegion, int[] region, string regionPeople)
        {
            // allRegion, region and regionPeople are copied into the body unchanged; nothing here
            // checks that they agree with each other.
            var reqData = new updateRegionInfo
            {
                campaignIds = campaignIds,
                allRegion = allRegion,
                region = region,
                regionPeople = regionPeople
            };
            return WebApiClient.HuichuanApi.PostWithRetry<CampaignIdInfo, updateRegionInfo>(header, Api.updateRegion.url(), new PostData<updateRegionInfo>(header: header, body: reqData), 3, false, true, 0);

        }


        /// <summary>
        /// 设置网络环境定向
        /// </summary>
        /// <param name="header"></param>
        /// <param name="campaignIds"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public Result<CampaignIdInfo> updateNetworkEnv(AuthHeader header, long[] campaignIds, string target)
        {
            // updateTargetInfo carries one string target for all ids; the network environment,
            // age, gender, platform and traffic-filter setters all build this same body and differ
            // only in the address.
            var reqData = new updateTargetInfo
            {
                campaignIds = campaignIds,
                target = target,
            };
            return WebApiClient.HuichuanApi.PostWithRetry<CampaignIdInfo, updateTargetInfo>(header, Api.updateNetworkEnv.url(), new PostData<updateTargetInfo>(header: header, body: reqData), 3, false, true, 0);

        }


        /// <summary>
        /// 设置年龄定向
        /// </summary>
        /// <param name="header"></param>
        /// <param name="campaignIds"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public Result<CampaignIdInfo> updateAge(AuthHeader header, long[] campaignIds, string target)
        {
            // Same body shape as updateNetworkEnv; only Api.updateAge selects which setting the
            // string applies to.
            var reqData = new updateTargetInfo
            {
                campaignIds = campaignIds,
                target = target,
            };
            return WebApiClient.HuichuanApi.PostWithRetry<CampaignIdInfo, updateTargetInfo>(header, Api.updateAge.url(), new PostData<updateTargetInfo>(header: header, body: reqData), 3, false, true, 0);

        }

        /// <summary>
        /// 设置性别定向
        /// </summary>
        /// <param name="header"></param>
        /// <param name="campaignIds"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public Result<CampaignIdInfo> updateGender(AuthHeader header, long[] campaignIds, string target)
        {
            // Gender is sent as a single string here, whereas the note on Targeting.gender says
            // create/update calls take an array form.
            var reqData = new updateTargetInfo
            {
                campaignIds = campaignIds,
                target = target,
            };
            return WebApiClient.HuichuanApi.PostWithRetry<CampaignIdInfo, updateTargetInfo>(header, Api.updateGender.url(), new PostData<updateTargetInfo>(header: header, body: reqData), 3, false, true, 0);

        }

        /// <summary>
        /// 设置平台定向
        /// </summary>
        /// <param name="header"></param>
        /// <param name="campaignIds"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public Result<CampaignIdInfo> updatePlatform(AuthHeader header, long[] campaignIds, string target)
        {
            // Platform targeting travels as one string in the shared updateTargetInfo body.
            var reqData = new updateTargetInfo
            {
                campaignIds = campaignIds,
                target = target,
            };
            return WebApiClient.HuichuanApi.PostWithRetry<CampaignIdInfo, updateTargetInfo>(header, Api.updatePlatform.url(), new PostData<updateTargetInfo>(header: header, body: reqData), 3, false, true, 0);

        }

        /// <summary>
        /// 设置流量过滤
        /// </summary>
        /// <param name="header"></param>
        /// <param name="campaignIds"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public Result<CampaignIdInfo> updateConvertfilter(AuthHeader header, long[] campaignIds, string target)
        {
            // The method name says Convertfilter and posts to updateConvertfilter, while
            // Targeting.convertFilter is a nullable int; this setter sends a string.
            var reqData = new updateTargetInfo
            {
                campaignIds = campaignIds,
                target = target,
            };
            return WebApiClient.HuichuanApi.PostWithRetry<CampaignIdInfo, updateTargetInfo>(header, Api.updateConvertfilter.url(), new PostData<updateTargetInfo>(header: header, body: reqData), 3, false, true, 0);

        }

        /// <summary>
        /// 设置智能定向
        /// </summary>
        /// <param name="header"></param>
        /// <param name="campaignIds"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public Result<CampaignIdInfo> updateIntelli(AuthHeader header, long[] campaignIds, int target)
        {
            // This is the only target setter with an int target, so it needs its own
            // updateTargetIntInfo body instead of updateTargetInfo.
            var reqData = new updateTargetIntInfo
            {
                campaignIds = campaignIds,
                target = target
            };
            return WebApiClient.HuichuanApi.PostWithRetry<CampaignIdInfo, updateTargetIntInfo>(header, Api.updateIntelli.url(), new PostData<updateTargetIntInfo>(header: header, body: reqData), 3, false, true, 0);

        }


        /// <summary>
        /// 受众定向
        /// </summary>
        /// <param name="header"></param>
        /// <param name="campaignIds"></param>
        /// <param name="target"></param>
        /// <param name="audiences"></param>
        /// <returns></returns>
        public Result<CampaignIdInfo> updateAudience(AuthHeader header, long[] campaignIds, string target, List<AudienceType> audiences)
        {
            // Sends the string target together with the audience list, and each AudienceType pairs
            // an audience id with a mode.
            var reqData = new updateTargetAudienceInfo
            {
                campaignIds = campaignIds,
                target = target,
                audiences = audiences
            };
            return WebApiClient.HuichuanApi.PostWithRetry<CampaignIdInfo, updateTargetAudienceInfo>(header, Api.updateAudience.url(), new PostData<updateTargetAudienceInfo>(header: header, body: reqData), 3, false, true, 0);

        }

        /// <summary>
        /// 设置预算
        /// </summary>
        /// <param name="header"></param>
        /// <param name="campaignIds"></param>
        /// <param name="budget"></param>
        /// <returns></returns>
        public Result<CampaignIdInfo> updateBudget(AuthHeader header, long[] campaignIds, double budget, bool force = true)
        {
            // A budget of exactly -1 is sent as "0". Any other value goes through
            // double.ToString(), which follows the current culture, so 150.5 becomes "150.5" under
            // an invariant-style culture but "150,5" under one that uses a comma. Passing 0
            // directly also yields "0". force defaults to true and is sent as forceBudget.
            var reqData = new updateBudgetInfo
            {
                campaignIds = campaignIds,
                budget = budget == -1 ? "0" : budget.ToString(),//为0表示不设预算
                forceBudget = force
            };
            // The method name is updateBudget, but the address is updateCampaignBudget.
            return WebApiClient.HuichuanApi.PostWithRetry<CampaignIdInfo, updateBudgetInfo>(header, Api.updateCampaignBudget.url(), new PostData<updateBudgetInfo>(header: header, body: reqData), 3, false, true, 0);

        }
        /// <summary>
        /// 设置日期和分时投放
        /// </summary>
        /// <param name="header"></param>
        /// <param name="campaignIds"></param>
        /// <param name="schedule"></param>
        /// <returns></returns>
        public Result<CampaignIdInfo> updateDateAndPeriod(AuthHeader header, long[] campaignIds, ScheduleType schedule)
        {
            // The whole ScheduleType object is sent, start and end dates plus the seven day
            // strings, so any field left null goes in the body as null.
            var reqData = new updateDateAndPeriodInfo
            {
                campaignIds = campaignIds,
                schedule = schedule
            };
            // Posts to updateCampaignDateAndPeriod, which does not match the method name.
            return WebApiClient.HuichuanApi.PostWithRetry<CampaignIdInfo, updateDateAndPeriodInfo>(header, Api.updateCampaignDateAndPeriod.url(), new PostData<updateDateAndPeriodInfo>(header: header, body: reqData), 3, false, true, 0);

        }



        /// <summary>
        /// 删除计划
        /// </summary>
        /// <param name="header"></param>
        /// <param name="campaignIds"></param>
        /// <returns></returns>
        public Result<CampaignIdInfo> deleteCampaign(AuthHeader header, long[] campaignIds)
        {
            // CampaignIdInfo serves as both the delete request body and the reply type, since both
            // carry only campaignIds.
            var reqData = new CampaignIdInfo
            {
                campaignIds = campaignIds,
            };
            return WebApiClient.HuichuanApi.PostWithRetry<CampaignIdInfo, CampaignIdInfo>(header, Api.deleteCampaign.url(), new PostData<CampaignIdInfo>(header: header, body: reqData), 3, false, true, 0);

        }




        /// <summary>
        /// Body for create and update, and the reply of the by-campaign-id query; in that query,
        /// type-4 objectives under campaignTypes are rewritten after the call.
        /// </summary>
        public class CampaignInfo
        {
            public CampaignType[] campaignTypes { get; set; }
        }

        /// <summary>
        /// Reply type of every create, update, setter and delete call, and also the request body
        /// for deleteCampaign.
        /// </summary>
        public class CampaignIdInfo
        {
            public long[] campaignIds { get; set; }
        }
        /// <summary>
        /// Same shape as CampaignIdInfo but a separate type; only getCampaignByCampaignId uses it
        /// as its request.
        /// </summary>
        public class CampaignIdRequest
        {
            public long[] campaignIds { get; set; }
        }
        /// <summary>
        /// Request body for both ad-group queries; the ids are sent as one array.
        /// </summary>
        public class CampaignByAdGroupId
        {
            public long[] adGroupIds { get; set; }
        }
        /// <summary>
        /// Reply of both ad-group queries; the post-processing walks this array, so a null array
        /// ends the walk without error.
        /// </summary>
        public class getCampaignByAdGroupIdResponse
        {
            public AdGroupCampaign[] adGroupCampaigns { get; set; }
        }

        /// <summary>
        /// One ad group's entry in the reply, holding the campaign types found for that adGroupId.
        /// </summary>
        public class AdGroupCampaign
        {
            public long adGroupId { get; set; }
            public CampaignType[] campaignTypes { get; set; }
        }

        /// <summary>
        /// Shared by the updateBid and updateBidByPercentage bodies; one BidType covers all listed
        /// ids.
        /// </summary>
        public class updateBidInfo
        {
            public long[] campaignIds { get; set; }
            public BidType bidType { get; set; }
        }

        /// <summary>
        /// One paused flag for the whole id list.
        /// </summary>
        public class updatePauseInfo
        {
            public long[] campaignIds { get; set; }
            public bool paused { get; set; }
        }
        /// <summary>
        /// Region update body; field names match the arguments of updateRegion one for one.
        /// </summary>
        public class updateRegionInfo
        {
            public long[] campaignIds { get; set; }
            public int allRegion { get; set; }
            public int[] region { get; set; }
            public string regionPeople { get; set; }
        }
        /// <summary>
        /// Shared body for the string-valued target setters: network environment, age, gender,
        /// platform and conversion filter.
        /// </summary>
        public class updateTargetInfo
        {
            public long[] campaignIds { get; set; }
            public string target { get; set; }
        }

        /// <summary>
        /// Int-valued twin of updateTargetInfo, used only by updateIntelli.
        /// </summary>
        public class updateTargetIntInfo
        {
            public long[] campaignIds { get; set; }
            public int target { get; set; }
        }
        /// <summary>
        /// Extends the string target body with an audience list for updateAudience.
        /// </summary>
        public class updateTargetAudienceInfo
        {
            public long[] campaignIds { get; set; }
            public string target { get; set; }
            public List<AudienceType> audiences { get; set; }
        }
        /// <summary>
        /// budget is a string because updateBudget formats it, and -1 is mapped to "0" there before
        /// it lands in this field.
        /// </summary>
        public class updateBudgetInfo
        {
            public long[] campaignIds { get; set; }
            public string budget { get; set; }
            public bool forceBudget { get; set; }
        }
        /// <summary>
        /// Body for updateDateAndPeriod: the ids plus one ScheduleType applied to all of them.
        /// </summary>
        public class updateDateAndPeriodInfo
        {
            public long[] campaignIds { get; set; }
            public ScheduleType schedule { get; set; }
        }
        /// <summary>
        /// Objective fields as they appear inside a CampaignType; only updateTime is changed by
        /// this class, after the three query methods return.
        /// </summary>
        public class Objective
        {


            public string targetUrl { get; set; }
            public string schemeUrl { get; set; }
            public long? siteId { get; set; }
            public long? appKey { get; set; }
            public long? packageKey { get; set; }
            public string appName { get; set; }
            public int? convertType { get; set; }
            public long? adConvertId { get; set; }
            public int? deepConvertType { get; set; }
            public string downloadUrl { get; set; }
            public string packageName { get; set; }
            public string versionName { get; set; }
            public string developer { get; set; }
            public string permission { get; set; }
            public string privacy { get; set; }
            /// <summary>
            /// Arrives as a seconds count in text form and, for type-4 campaign types, is replaced
            /// in place with "yyyy-MM-dd HH:mm:ss" text by the query methods.
            /// </summary>
            public string updateTime { get; set; }
            public string appLogo { get; set; }
        }
        /// <summary>
        /// Schedule sent by updateDateAndPeriod and held by CampaignType.schedule; the dates are
        /// nullable ints and each weekday is a separate string.
        /// </summary>
        public class ScheduleType
        {
            /// <summary>
            /// 开始日期
            /// </summary>
            public int? startDate { get; set; }
            /// <summary>
            /// 结束日期
            /// </summary>
            public int? endDate { get; set; }
            /// <summary>
            /// 设置时段
            /// </summary>
            public string monday { get; set; }
            /// <summary>
            /// The other weekdays use the same string form as monday; no format is checked or built
            /// in this class.
            /// </summary>
            public string tuesday { get; set; }
            public string wednesday { get; set; }
            public string thursday { get; set; }
            public string friday { get; set; }
            public string saturday { get; set; }
            public string sunday { get; set; }
        }

        /// <summary>
        /// Bid settings sent whole by both bid setters and listed in CampaignType.bids; every field
        /// is nullable or a string, so unset values stay null.
        /// </summary>
        public class BidType
        {
            /// <summary>
            /// 出价方式
            /// </summary>
            public string bid { get; set; }
            /// <summary>
            /// 预算优化方式
            /// </summary>
            public string optBid { get; set; }
            /// <summary>
            /// 出价阶段
            /// </summary>
            public int? bidStage { get; set; }
            /// <summary>
            /// 优化目标
            /// </summary>
            public int? operateNum { get; set; }
            /// <summary>
            /// 优化比例
            /// </summary>
            public int? percentage { get; set; }
            /// <summary>
            /// 智能卡位
            /// </summary>
            public int? slotBidding { get; set; }
            /// <summary>
            /// 深度转化出价方式
            /// </summary>
            public string deepBid { get; set; }
            /// <summary>
            /// 深度转化出价策略
            /// </summary>
            public int? deepConvertStrategy { get; set; }
            /// <summary>
            /// 是否跳过首阶段直接进入谨慎期
            /// </summary>
            public int? skipFirstStage { get; set; }



        }
        public class CampainAdgroupId
        {
            public long? adGroupId { get; set; }
            public long[] campaignIds { get; set; }
        }


        public class CampainAdgroup
        {
            public long? adGroupId { get; set; }
            public CampaignType[] CampaignTypes { get; set; }


        }
        /// <summary>
        /// One campaign entry, used both in query replies and in create and update bodies, so
        /// fields that only one direction uses sit alongside each other.
        /// </summary>
        public class CampaignType
        {
            public long? id { get; set; }
            /// <summary>
            /// Unlike id, adGroupId is a plain long, so an unset value is 0 rather than null.
            /// </summary>
            public long adGroupId { get; set; }
            public string name { get; set; }
            /// <summary>
            /// Compared with 4 by the query methods to decide whose objectives get their updateTime
            /// converted; a null type never matches.
            /// </summary>
            public int? type { get; set; }
            public bool? paused { get; set; }
            public int? state { get; set; }
            public int? optTarget { get; set; }
            public int? delivery { get; set; }
            public List<Objective> objectives { get; set; }
            public string trackArgs { get; set; }
            /// <summary>
            /// 查询接口 该值为目标定向包ID 
            /// 修改/创建计划需带上 targetings 请求样例
            /// </summary>
            public List<Targeting> targetings { get; set; }
            public string budget { get; set; }
            public ScheduleType schedule { get; set; }
            public int? chargeType { get; set; }
            public List<BidType> bids { get; set; }

            /// <summary>
            /// 非当前API支持参数（选填）
            /// 定向 为了和智选行业（48：生活本地;50：泛娱乐）保持一致，账户不能配置通投定向（获取账户的时候，如果配置通投定向，会返回并且更新通屏定向），如果配置通投定向会导致投放失败。账户建议不要更新定向信息。
            /// 出价控制 智选行业账户不支持直接设置出价控制，因此账户也不支持设置出价控制信息。
            /// </summary>
            public int? anxtStatus { get; set; }

            public bool? enableAnxt { get; set; }

            public int? index { get; set; }

        }

        /// <summary>
        /// Targeting block of a campaign; word and url fall back to the newer words and urls arrays
        /// when their own values are unset.
        /// </summary>
        public class Targeting
        {
            /// <summary>
            /// Backing fields for the word and url properties: a value set through those properties
            /// is returned first. Setting null makes the getter fall back to projecting words or
            /// urls, and an empty words or urls array gives null rather than an empty array. For
            /// example, with word unset and words holding two Word items, word returns their two
            /// word strings.
            /// </summary>
            private string[] wordValues;
            private string[] urlValues;

            /// <summary>
            /// 目标定向包ID
            /// </summary>
            public long? targetingPackageId { get; set; }
            public List<AudienceType> audiences { get; set; }
            /// <summary>
            /// 搜索定向器 用户兴趣 智能兴趣包 
            /// </summary>
            public string audienceTargeting { get; set; }
            /// <summary>
            /// Both all_Region and allRegion are declared as nullable ints; updateRegion's body
            /// uses only the allRegion name.
            /// </summary>
            public Nullable<int> all_Region { get; set; }
            public Nullable<int> allRegion { get; set; }
            public string regionPeople { get; set; }
            public int[] region { get; set; }
            /// <summary>
            /// 性别 查询接口返回参数gender为String类型，修改/创建计划 参数值接收为Array类型，请根据接口文档需求传值
            /// </summary>
            public string gender { get; set; }
            public string age { get; set; }
            public int[] interest { get; set; }
            /// <summary>
            /// 废弃 用该Word数组
            /// </summary>
            public string[] word { get { if (wordValues != null) return wordValues; if (this.words != null && this.words.Length > 0) return this.words.Select(c => c.word).ToArray(); return null; } set { wordValues = value; } }
            /// <summary>
            /// 关键词
            /// </summary>
            public Word[] words { get; set; }
            /// <summary>
            /// 废弃 用该Url数组
            /// </summary>
            public string[] url { get { if (urlValues != null) return urlValues; if (this.urls != null && this.urls.Length > 0) return this.urls.Select(c => c.url).ToArray(); return null; } set { urlValues = value; } }
            /// <summary>
            /// 网址
            /// </summary>
            public Url[] urls { get; set; }
            /// <summary>
            /// Plain arrays without the fallback logic that word and url have.
            /// </summary>
            public string[] app { get; set; }
            public long[] appcategory { get; set; }
            public string networkEnv { get; set; }
            /// <summary>
            /// 智能定向 修改计划时参数为Int类型，可查看API调用文档，有说明
            /// </summary>
            public Nullable<int> intelliTargeting { get; set; }
            public string platform { get; set; }
            public Nullable<int> convertFilter { get; set; }
            public Nullable<int> autoExpand { get; set; }
            /// <summary>
            /// Unlike the neighbouring nullable ints, autoTargeting is a plain int, so it is 0 when
            /// not set.
            /// </summary>
            public int autoTargeting { get; set; }
        }

        /// <summary>
        /// Pairs an audience id with a mode; used both in Targeting.audiences and in the
        /// updateAudience body.
        /// </summary>
        public class AudienceType
        {
            public long? audience { get; set; }
            public int? mode { get; set; }
        }

        /// <summary>
        /// Source plus text of one keyword; Targeting.word projects the word strings out of an
        /// array of these.
        /// </summary>
        public class Word
        {
            public int source { get; set; }

            public string word { get; set; }
        }

        /// <summary>
        /// 网址
        /// </summary>
        public class Url
        {
            /// <summary>
            /// 来源 1：搜索词 2：搜索词sug 3：用户输入
            /// </summary>
            public int source { get; set; }
            /// <summary>
            /// 数量小于10
            /// </summary>
            public string url { get; set; }
        }



    }

    /// <summary>
    /// Holds url(), the only way the service methods turn an Api member into an address.
    /// </summary>
    public static class CampaignServiceApiExtensions
    {
        /// <summary>
        /// The full address of a campaign call, on the serviceBaisc.ApiHost setting.
        /// </summary>
        public static string url(this CampaignService.Api api)
        {
            // Trailing slashes are trimmed from ApiHost so the join yields a single slash: an
            // ApiHost of "h/" or "h" both give "h/api/campaign/addCampaign" for Api.addCampaign.
            // The enum name is appended through its string form, and ApiHost is read on every
            // call, so a changed setting takes effect at once.
            return serviceBaisc.ApiHost.TrimEnd('/') + "/api/campaign/" + api;
        }
    }
}
