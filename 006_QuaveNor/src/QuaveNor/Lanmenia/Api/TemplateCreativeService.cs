/*
 * Wraps seven creative endpoints of a remote API as typed calls. Each public method puts its
 * arguments into a small request object and wraps it with the caller's AuthHeader in a PostData.
 * It builds the address from a Predefine.UrlType path via BuildUrl and posts through
 * HuichuanApi.PostWithRetry, returning the typed Result. The methods share no state and need no
 * call order, since the header is passed on every call. The nested classes are the request bodies
 * and the result shapes, and some serve both roles, as creativeIdsInfo does.
 */
using System;
using WebApiClient;

namespace QuaveNor.Lanmenia.Api
{
    public class TemplateCreativeService : serviceBaisc
    {
        /// <summary>
        /// The paths of the creative calls (spelled from their names).
        /// </summary>
        static class Predefine
        {
            /// <summary>
            /// Each constant is a relative path given to BuildUrl with an empty second argument, so
            /// changing one affects only the method that uses it.
            /// </summary>
            internal static class UrlType
            {
                internal const string addCreative = "/api/creative/addCreative";
                internal const string deleteCreative = "/api/creative/deleteCreative";
                internal const string getCreativeByCampaignId = "/api/creative/getCreativeByCampaignId";
                internal const string getCreativeById = "/api/creative/getCreativeById";
                internal const string getCreativeTemplates = "/api/creative/getCreativeTemplates";
                internal const string updateCreative = "/api/creative/updateCreative";
                /// <summary>
                /// Used by updatePaused, whose method name differs from this path name.
                /// </summary>
                internal const string updateCreativePause = "/api/creative/updateCreativePause";
            }
        }

        /// <summary>
        /// Sends all campaign ids in one request, and the result groups the creatives per campaign
        /// in CampaignCreative entries.
        /// </summary>
        public Result<campaignCreativesResponse> getCreativeByCampaignId(AuthHeader header, long[] campaignIds)
        {
            var post = new getCreativeByCampaignIdsRequest()
            {
                campaignIds = campaignIds
            };
            var param = new PostData<getCreativeByCampaignIdsRequest>(header, post);
            // Every method here passes the same trailing arguments 3, false, true, 0 to
            // PostWithRetry, so changing them in one call leaves the others as they are.
            return WebApiClient.HuichuanApi.PostWithRetry<campaignCreativesResponse, getCreativeByCampaignIdsRequest>(header, BuildUrl(Predefine.UrlType.getCreativeByCampaignId, ""), param, 3, false, true, 0);
        }

        public Result<getCreativeTemplatesResponse> getCreativeTemplates(AuthHeader header, long adgroupId)
        {
            // adgroupId is a non-nullable long stored in a Nullable<long> field, so this request
            // always carries a value, even when it is 0.
            var post = new getCreativeTemplatesRequest()
            {
                adGroupId = adgroupId
            };
            var param = new PostData<getCreativeTemplatesRequest>(header, post);
            return WebApiClient.HuichuanApi.PostWithRetry<getCreativeTemplatesResponse, getCreativeTemplatesRequest>(header, BuildUrl(Predefine.UrlType.getCreativeTemplates, ""), param, 3, false, true, 0);
        }

        /// <summary>
        /// Mirrors addCreative: ids go in as creativeIdsInfo and full CreativeType records come
        /// back as creativeTypesInfo.
        /// </summary>
        public Result<creativeTypesInfo> getCreativeById(AuthHeader header, long[] creativeIds)
        {
            var post = new creativeIdsInfo()
            {
                creativeIds = creativeIds
            };

            var param = new PostData<creativeIdsInfo>(header, post);
            return WebApiClient.HuichuanApi.PostWithRetry<creativeTypesInfo, creativeIdsInfo>(header, BuildUrl(Predefine.UrlType.getCreativeById, ""), param, 3, false, true, 0);
        }

        /// <summary>
        /// Sends full CreativeType records, and the result holds only ids; updateCreative uses the
        /// same shapes and differs only in its path.
        /// </summary>
        public Result<creativeIdsInfo> addCreative(AuthHeader header, CreativeType[] creativeTypes)
        {
            var post = new creativeTypesInfo()
            {
                creativeTypes = creativeTypes
            };
            var param = new PostData<creativeTypesInfo>(header, post);

            return WebApiClient.HuichuanApi.PostWithRetry<creativeIdsInfo, creativeTypesInfo>(header, BuildUrl(Predefine.UrlType.addCreative, ""), param, 3, false, true, 0);
        }

        public Result<creativeIdsInfo> updateCreative(AuthHeader header, CreativeType[] creativeTypes)
        {
            var post = new creativeTypesInfo()
            {
                creativeTypes = creativeTypes
            };
            var param = new PostData<creativeTypesInfo>(header, post);
            return WebApiClient.HuichuanApi.PostWithRetry<creativeIdsInfo, creativeTypesInfo>(header, BuildUrl(Predefine.UrlType.updateCreative, ""), param, 3, false, true, 0);
        }

        public Result<creativeIdsInfo> updatePaused(AuthHeader header, long[] creativeIds, bool paused)
        {
            // paused is a plain bool, so one request sets the same paused value for every listed
            // creative.
            var post = new updateCreativePauseRequest()
            {
                creativeIds = creativeIds,
                paused = paused
            };
            var param = new PostData<updateCreativePauseRequest>(header, post);
            return WebApiClient.HuichuanApi.PostWithRetry<creativeIdsInfo, updateCreativePauseRequest>(header, BuildUrl(Predefine.UrlType.updateCreativePause, ""), param, 3, false, true, 0);
        }

        public Result<creativeIdsInfo> deleteCreative(AuthHeader header, long[] creativeIds)
        {
            // The same creativeIdsInfo type is both the body and the result type of this call.
            var post = new creativeIdsInfo()
            {
                creativeIds = creativeIds,
            };
            var param = new PostData<creativeIdsInfo>(header, post);
            return WebApiClient.HuichuanApi.PostWithRetry<creativeIdsInfo, creativeIdsInfo>(header, BuildUrl(Predefine.UrlType.deleteCreative, ""), param, 3, false, true, 0);
        }
        


        #region 请求与响应结构

        /// <summary>
        /// Holds seven string fields: two titles, three picture fields, a source and a description.
        /// </summary>
        public class ideaContent
        {
            public string title { get; set; }
            public string half_title { get; set; }
            public string pic1_img { get; set; }
            public string pic2_img { get; set; }
            public string pic3_img { get; set; }
            public string source { get; set; }
            public string description { get; set; }
        }

        public class getCreativeByCampaignIdsRequest
        {
            public long[] campaignIds { get; set; }
        }

        public class campaignCreativesResponse
        {
            public CampaignCreative[] campaignCreatives { get; set; }
        }

        public class getCreativeTemplatesRequest
        {
            /// <summary>
            /// Nullable here, although getCreativeTemplates always assigns it from a non-nullable
            /// parameter.
            /// </summary>
            public Nullable<long> adGroupId { get; set; }
        }

        public class getCreativeTemplatesResponse
        {
            /// <summary>
            /// The property name differs from the class name, so results are read from
            /// adGroupCreativeTemplates.
            /// </summary>
            public CreativeTemplate[] adGroupCreativeTemplates { get; set; }
        }

        public class creativeTypesInfo
        {
            public CreativeType[] creativeTypes { get; set; }
        }

        public class creativeIdsInfo
        {
            public long[] creativeIds { get; set; }
        }

        public class updateCreativePauseRequest
        {
            public long[] creativeIds { get; set; }
            public bool paused { get; set; }
        }

        #endregion


        #region MyRegion

        public class CreativeTemplate
        {
            public Nullable<int> creativeTemplateId { get; set; }
            public string creativeTemplateName { get; set; }
            /// <summary>
            /// Each template lists its fields as TemplateField entries of key, alias and tips
            /// strings.
            /// </summary>
            public TemplateField[] creativeTemplateFields { get; set; }
        }

        public class TemplateField
        {
            public string key { get; set; }
            public string alias { get; set; }
            public string tips { get; set; }
        }

        /// <summary>
        /// One creative record, used as input to addCreative and updateCreative and as output of
        /// getCreativeById and getCreativeByCampaignId. adGroupId, campaignId and style are
        /// non-nullable, so an unset one stays at 0 rather than null, while the Nullable members
        /// can stay null.
        /// </summary>
        public class CreativeType
        {
            public Nullable<long> id { get; set; }
            public long adGroupId { get; set; }
            public long campaignId { get; set; }
            public int style { get; set; }
            public Nullable<int> showMode { get; set; }
            public string clickMonitorUrl { get; set; }
            public string refuseReason { get; set; }
            public string content { get; set; }
            /// <summary>
            /// Nullable&lt;bool&gt; here, unlike the plain bool in updateCreativePauseRequest.
            /// </summary>
            public Nullable<bool> paused { get; set; }
            public Nullable<long> videoId { get; set; }
            public string wildcards { get; set; }
            /// <summary>
            /// Typed as object, so whatever it holds is not checked at compile time.
            /// </summary>
            public Object attachCreative { get; set; }
            public Nullable<int> state { get; set; }
            public string[] invalidReasonList { get; set; }
            public Nullable<int> index { get; set; }
            public string[] label { get; set; }
            public int[] industry { get; set; }
            public Nullable<long> logoId { get; set; }
        }

        public class CampaignCreativeId
        {
            /// <summary>
            /// Pairs one optional campaign id with a list of creative ids.
            /// </summary>
            public Nullable<long> campaignId { get; set; }
            public long[] creativeIds { get; set; }
        }

        /// <summary>
        /// Element of campaignCreativesResponse: one campaign's id with that campaign's creatives.
        /// </summary>
        public class CampaignCreative
        {
            public Nullable<long> campaignId { get; set; }
            public CreativeType[] creativeTypes { get; set; }
        }

        #endregion
    }

}
