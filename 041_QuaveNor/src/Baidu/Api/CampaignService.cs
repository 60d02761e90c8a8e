/*
 * Wraps a remote advertising API's campaign operations as HTTP POST calls. Each public method
 * builds a PostData envelope around the caller's AuthHeader and a typed request body, fills that
 * body, and sends it through HttpPoster.PostWithRetry to a URL made by BuildUrl from
 * baiduAddress.CampaignService plus the operation name. The nested classes define those request
 * bodies and the campaign record used both as returned data and as add/update input. Calls share
 * no state of their own, so they can be made in any order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Transport;

namespace QuaveNor.Baidu.Api
{
    public class CampaignService : serviceBaisc
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<CampaignType> getCampaign(AuthHeader header, long[] campaignIds,
            params CampaignFields[] campaignFields)
        {
            PostData<getCampaignRequest> o = new PostData<getCampaignRequest>(header);
            // A null or empty id array leaves campaignIds unset on the body, so the request
            // carries no id filter.
            if (campaignIds != null && campaignIds.Length > 0)
                o.body.campaignIds = campaignIds;
            o.body.mobileExtend = 1;
            if (campaignFields != null && campaignFields.Length > 0)
            {
                // Each enum value becomes its member name, e.g. CampaignFields.budget becomes
                // "budget".
                var tmp = new string[campaignFields.Length];
                for (var i = 0; i < campaignFields.Length; i++) tmp[i] = campaignFields[i].ToString();
                o.body.campaignFields = tmp;
            }
            else
            {
                // With no fields given, all 20 CampaignFields names are requested in declaration
                // order. adType, rmktStatus and rmktPriceRatio have no enum member, so they are
                // never requested by name.
                o.body.campaignFields = System.Enum.GetNames(typeof(CampaignFields));
            }

            // The second BuildUrl argument is empty and 3 is passed to PostWithRetry; the add,
            // update and delete calls use the same pattern.
            return HttpPoster.PostWithRetry<CampaignType>(BuildUrl($"{baiduAddress.CampaignService}/getCampaign", ""), o.Data(), 3);
        }

        public class getCampaignResponse
        {
            public List<CampaignType> campaignTypes { get; set; }
        }

        [Serializable]
        public class addCampaignRequest
        {
            public CampaignType[] campaignTypes { get; set; }
        }

        /// <summary>
        /// The update and delete bodies are private because only this class builds them.
        /// </summary>
        [Serializable]
        private class updateCampaignRequest
        {
            public CampaignType[] campaignTypes { get; set; }
        }

        [Serializable]
        private class deleteCampaignRequest
        {
            public long[] campaignIds { get; set; }
        }

        [Serializable]
        public class getCampaignRequest
        {
            /// <summary>
            /// The constructor already defaults mobileExtend to 1, so any new request body carries
            /// it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public getCampaignRequest()
            {
                mobileExtend = 1;
            }

            public long[] campaignIds { get; set; }

            public string[] campaignFields { get; set; }

            public int mobileExtend { get; set; }
        }

        /// <summary>
        /// Nearly every scalar is nullable, so a single record can leave any property unset; the
        /// same type serves as get results and add/update input.
        /// </summary>
        [Serializable]
        public class CampaignType
        {
            public int? adType { get; set; }

            public long? campaignId { get; set; }

            public string campaignName { get; set; }

            public double? budget { get; set; }

            public int[] regionTarget { get; set; }

            public string[] negativeWords { get; set; }

            public string[] exactNegativeWords { get; set; }

            public ScheduleType[] schedule { get; set; }

            public AccountService.OfflineTimeType[] budgetOfflineTime { get; set; }

            public int? showProb { get; set; }

            public int? device { get; set; }

            public double? priceRatio { get; set; }

            public double? pcPriceRatio { get; set; }

            public bool? pause { get; set; }

            public bool? rmktStatus { get; set; }

            public int? status { get; set; }

            public int? campaignType { get; set; }

            public int? bidPrefer { get; set; }

            public bool? isDynamicCreative { get; set; }

            public bool? isDynamicTagSublink { get; set; }

            public bool? isDynamicTitle { get; set; }

            public bool? isDynamicHotRedirect { get; set; }

            public double? rmktPriceRatio { get; set; }
        }

        public class ScheduleType
        {
            public int weekDay { get; set; }

            public int startHour { get; set; }

            public int endHour { get; set; }
        }

        /// <summary>
        /// Member names double as the wire strings through ToString and GetNames, so renaming a
        /// member changes what is sent.
        /// </summary>
        public enum CampaignFields
        {
            campaignId,
            campaignName,
            budget,
            campaignType,
            budgetOfflineTime,
            device,
            exactNegativeWords,
            isDynamicCreative,
            isDynamicTagSublink,
            isDynamicTitle,
            isDynamicHotRedirect,
            regionTarget,
            negativeWords,
            pause,
            priceRatio,
            pcPriceRatio,
            schedule,
            showProb,
            status,
            bidPrefer
        }

        /// <summary>
        /// The array is assigned without checks; a null array is placed into the body as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<CampaignType> addCampaign(AuthHeader header, CampaignType[] campaignTypes)
        {
            PostData<addCampaignRequest> o = new PostData<addCampaignRequest>(header);
            o.body.campaignTypes = campaignTypes;
            return HttpPoster.PostWithRetry<CampaignType>(BuildUrl($"{baiduAddress.CampaignService}/addCampaign", ""), o.Data(), 3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<CampaignType> updateCampaign(AuthHeader header, CampaignType[] campaignTypes)
        {
            PostData<updateCampaignRequest> o = new PostData<updateCampaignRequest>(header);
            o.body.campaignTypes = campaignTypes;
            return HttpPoster.PostWithRetry<CampaignType>(BuildUrl($"{baiduAddress.CampaignService}/updateCampaign", ""), o.Data(), 3);
        }

        /// <summary>
        /// Delete returns Result&lt;object&gt; because no typed record is read back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<object> deleteCampaign(AuthHeader header, long[] campaignIds)
        {
            PostData<deleteCampaignRequest> o = new PostData<deleteCampaignRequest>(header);
            o.body.campaignIds = campaignIds;
            return HttpPoster.PostWithRetry<object>(BuildUrl($"{baiduAddress.CampaignService}/deleteCampaign", ""), o.Data(), 3);
        }
    }
}
