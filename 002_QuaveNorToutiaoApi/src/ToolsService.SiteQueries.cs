/*
 * Turns request objects for the ToolsService endpoints into request parameters, either as URL
 * query strings or as dictionaries. Each Build…Query method starts a StringBuilder with
 * advertiser_id and then appends an "&name=value" pair for every optional field that is set, so
 * fields left unset never appear. List, object and time-range fields go through
 * MyJson.SerializeObject first, and a few values are also percent-encoded. The get…Param methods
 * collect their fields into a string-to-object dictionary instead. The builders share no state and
 * can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Prilarix.Common;
using QuaveNor.Toutiao;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 工具和服务
    /// </summary>
    public partial class ToolsService : serviceBaisc
    {
        /// <summary>
        /// 预估人群规模请求参数
        /// </summary>
        public partial class ToolsEstimateAudienceReq
        {
            private string iosOsv;
            private List<string> carrierList;
            private List<string> actionCategories;
            private List<string> deviceBrands;
            private List<string> articleCategories;
            private List<string> activateTypes;
            private List<string> excludedPlatforms;
            private List<long> cityIds;
            private List<string> carriers;
            private List<long> actionSceneIds;
            private string actionDays;
            private List<long> actionTagIds;
            private List<long> excludedActionTagIds;
            private string actionTagMode;
            private List<long> appCategoryIds;
            private List<long> appIds;
            private string language;
            private List<int> flowPackages;
            private List<int> excludeCustomActionTypes;
            private List<IncludeCustomActionsItem> includeCustomActions;
            private List<IncludeCustomActionsItem> excludeCustomActions;

            /// <summary>
            /// 广告主ID
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 人群定向类型：NORMAL=普通，RETARGETING_INCLUDE=定向触达，RETARGETING_EXCLUDE=定向排除，请注意数据合理性
            /// </summary>
            public string retargeting_type { get; set; }
            /// <summary>
            /// 人群标签列表，用于普通定向（数据来源：/v3.0/tools/region_action/list/）
            /// </summary>
            public List<long> retargeting_tags { get; set; }
            /// <summary>
            /// RETARGETING_INCLUDE时设置，人群标签列表（触达），数据来源：/v3.0/tools/region_action/list/
            /// </summary>
            public List<long> retargeting_tags_include { get; set; }
            /// <summary>
            /// RETARGETING_EXCLUDE时设置，人群标签列表（排除），数据来源：/v3.0/tools/region_action/list/
            /// </summary>
            public List<long> retargeting_tags_exclude { get; set; }
            /// <summary>
            /// 性别：MALE=男，FEMALE=女
            /// </summary>
            public string gender { get; set; }
            /// <summary>
            /// 年龄，可多选【18，24】，包含18岁不包含24岁
            /// </summary>
            public List<string> age { get; set; }
            /// <summary>
            /// 操作系统版本, 例如 7.0
            /// </summary>
            public string android_osv { get; set; }
        }

        /// <summary>
        /// NoInlining stops the JIT from merging this builder into its caller, so it keeps its own
        /// frame in stack traces; the same attribute appears on every method below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildAuthorInfoQuery(ToolsAwemeAuthorInfoReq o)
        {
            StringBuilder strb = new StringBuilder();
            // advertiser_id is always written first and with no leading '&', so each later
            // parameter can begin with '&'; the result also has no leading '?'. For example,
            // advertiser_id 123 with no label_ids and no behaviors gives just "advertiser_id=123".
            strb.Append("advertiser_id=" + o.advertiser_id);
            // Only a null list is left out; an empty list passes this check and is still
            // serialized and sent.
            if (o.label_ids != null) {
                strb.Append("&label_ids=" + MyJson.SerializeObject(o.label_ids));
            }
            if (o.behaviors != null) {
                // behaviors is serialized to JSON text and appended to the query exactly as
                // MyJson.SerializeObject returns it.
                strb.Append("&behaviors=" + MyJson.SerializeObject(o.behaviors));
            }
            return strb.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildSimilarAuthorSearchQuery(ToolsAwemeSimilarAuthorSearchReq o)
        {
            StringBuilder strb = new StringBuilder();
            strb.Append("advertiser_id=" + o.advertiser_id);
            // IsNullOrEmpty drops both a null and an empty aweme_id, so "&aweme_id=" with no value
            // is never produced.
            if (!string.IsNullOrEmpty(o.aweme_id)) {
                strb.Append("&aweme_id=" + o.aweme_id);
            }
            if (o.behaviors != null) {
                strb.Append("&behaviors=" + MyJson.SerializeObject(o.behaviors));
            }
            return strb.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildAdvertiserStorbrilaViaQuery(ToolsAdvertiserStorbrilaViaPackReq o)
        {
            StringBuilder strb = new StringBuilder();
            strb.Append("advertiser_id=" + o.advertiser_id);
            // keyword and store_type are appended exactly as given when they are non-empty; empty
            // strings are omitted.
            if (!string.IsNullOrEmpty(o.keyword)) {
                strb.Append("&keyword=" + o.keyword);
            }
            if (!string.IsNullOrEmpty(o.store_type)) {
                strb.Append("&store_type=" + o.store_type);
            }
            // page and page_size are compared with null, so they are nullable; an unset value
            // leaves the parameter out of the query instead of sending a zero. For example, page 2
            // with no page_size adds "&page=2" only.
            if (o.page != null) {
                strb.Append("&page=" + o.page);
            }
            if (o.page_size != null) {
                strb.Append("&page_size=" + o.page_size);
            }
            return strb.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildSitePreviewQuery(ToolsSitePreviewReq o)
        {
            StringBuilder strb = new StringBuilder();
            // Both parameters are written without checks. Concatenating a null value in C# gives
            // an empty string, so an unset site_id would still add "&site_id=".
            strb.Append("advertiser_id=" + o.advertiser_id);
            strb.Append("&site_id=" + o.site_id);
            return strb.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildSiteReadQuery(ToolsSiteReadReq o)
        {
            StringBuilder strb = new StringBuilder();
            // This builds the same two-parameter query as BuildSitePreviewQuery, with
            // advertiser_id followed by site_id and no optional fields.
            strb.Append("advertiser_id=" + o.advertiser_id);
            strb.Append("&site_id=" + o.site_id);
            return strb.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildSiteGetQuery(ToolsSiteGetReq o)
        {
            StringBuilder strb = new StringBuilder();
            strb.Append("advertiser_id=" + o.advertiser_id);
            // Parameters are appended in a fixed order: page, page_size, status, then filtering.
            // For example, page 1, page_size 10 and status "ENABLE" give
            // "advertiser_id=5&page=1&page_size=10&status=ENABLE".
            if (o.page != null) {
                strb.Append("&page=" + o.page);
            }
            if (o.page_size != null) {
                strb.Append("&page_size=" + o.page_size);
            }
            if (!string.IsNullOrEmpty(o.status)) {
                strb.Append("&status=" + o.status);
            }
            if (o.filtering != null) {
                // The filtering object is serialized to JSON and then percent-encoded with
                // Uri.EscapeDataString, so its quotes, braces and commas reach the server as one
                // value.
                strb.Append("&filtering=" + Uri.EscapeDataString(MyJson.SerializeObject(o.filtering)));
            }
            return strb.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildClueFormGetQuery(ToolsClueFormGetReq o)
        {
            StringBuilder strb = new StringBuilder();
            strb.Append("advertiser_id=" + o.advertiser_id);
            if (o.page != null) {
                strb.Append("&page=" + o.page);
            }
            if (o.page_size != null) {
                strb.Append("&page_size=" + o.page_size);
            }
            // start_time and end_time are appended as the caller formatted them; each one is
            // checked on its own, so either can be sent without the other.
            if (!string.IsNullOrEmpty(o.start_time)) {
                strb.Append("&start_time=" + o.start_time);
            }
            if (!string.IsNullOrEmpty(o.end_time)) {
                strb.Append("&end_time=" + o.end_time);
            }
            // instance_id, and is_del below, are optional values compared with null, so they are
            // sent only when set.
            if (o.instance_id != null) {
                strb.Append("&instance_id=" + o.instance_id);
            }
            if (!string.IsNullOrEmpty(o.name)) {
                strb.Append("&name=" + o.name);
            }
            if (o.is_del != null) {
                strb.Append("&is_del=" + o.is_del);
            }
            // form_type, like name above, is omitted when it is empty.
            if (!string.IsNullOrEmpty(o.form_type)) {
                strb.Append("&form_type=" + o.form_type);
            }
            return strb.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildClueSmartPhoneGetQuery(ToolsClueSmartPhoneGetReq o)
        {
            StringBuilder strb = new StringBuilder();
            strb.Append("advertiser_id=" + o.advertiser_id);
            // Only the paging fields are optional here, so the smallest query is just the
            // advertiser_id pair.
            if (o.page != null) {
                strb.Append("&page=" + o.page);
            }
            if (o.page_size != null) {
                strb.Append("&page_size=" + o.page_size);
            }
            return strb.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildClueFormDetailQuery(ToolsClueFormDetailReq o)
        {
            StringBuilder strb = new StringBuilder();
            strb.Append("advertiser_id=" + o.advertiser_id);
            // instance_id is required for a form detail and is always appended, with no null
            // check.
            strb.Append("&instance_id=" + o.instance_id);
            return strb.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildLandingGroupGetQuery(ToolsLandingGroupGetReq o)
        {
            StringBuilder strb = new StringBuilder();
            strb.Append("advertiser_id=" + o.advertiser_id);
            // The filtering object is serialized to JSON and appended exactly as
            // MyJson.SerializeObject returns it.
            if (o.filtering != null) {
                strb.Append("&filtering=" + MyJson.SerializeObject(o.filtering));
            }
            if (o.page != null) {
                strb.Append("&page=" + o.page);
            }
            if (o.page_size != null) {
                strb.Append("&page_size=" + o.page_size);
            }
            return strb.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<string, Object> getAudiencePackageCreateParam(AudiencePackageCreateReq req)
        {
            // All four keys are always present. A null name or description is stored as a null
            // value rather than being left out, unlike the optional fields in
            // getToolsPicToVideoTaskCreateparam.
            Dictionary<string, Object> param = new Dictionary<string, Object>()
            {
                { "advertiser_id", req.advertiser_id },
                { "name", req.name },
                { "description", req.description },
                { "landing_type", req.landing_type },
            };
            return param;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<string, Object> getAudiencePackageUpdateParam(AudiencePackageUpdateReq req)
        {
            // audience_package_id is stored next to the editable fields so the update names the
            // package it targets; every key is present even when its value is null.
            Dictionary<string, Object> param = new Dictionary<string, Object>()
            {
                { "advertiser_id", req.advertiser_id },
                { "name", req.name },
                { "description", req.description },
                { "audience_package_id", req.audience_package_id },
            };
            return param;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<string, Object> getToolsPicToVideoTaskCreateparam(ToolsPicToVideoTaskCreateReq req)
        {
            // The four required keys are added unconditionally. Dictionary.Add would throw on a
            // repeated key, but each key here is a distinct literal.
            Dictionary<string, Object> param = new Dictionary<string, Object>();
            param.Add("advertiser_id", req.advertiser_id);
            param.Add("map_id_resource", req.map_id_resource);
            param.Add("music_name", req.music_name);
            param.Add("template_type", req.template_type);
            // other_info and callback_url are added only when they are non-empty, so a null or
            // empty value leaves the key out of the dictionary altogether.
            if (!string.IsNullOrEmpty(req.other_info)) {
                param.Add("other_info", req.other_info);
            }
            if (!string.IsNullOrEmpty(req.callback_url)) {
                param.Add("callback_url", req.callback_url);
            }
            return param;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildAppManagementAppQuery(AppManagementAppReq o)
        {
            StringBuilder strb = new StringBuilder();
            strb.Append("advertiser_id=" + o.advertiser_id);
            // search_key is checked only for null, so an empty string is still sent as
            // "&search_key=", whereas the IsNullOrEmpty checks above drop empty strings.
            if (o.search_key != null) {
                strb.Append("&search_key=" + o.search_key);
            }
            if (o.page != null) {
                strb.Append("&page=" + o.page);
            }
            if (o.page_size != null) {
                strb.Append("&page_size=" + o.page_size);
            }
            // search_type and status are also checked only for null, and their values are written
            // with their default string form.
            if (o.search_type != null) {
                strb.Append("&search_type=" + o.search_type);
            }
            if (o.status != null) {
                strb.Append("&status=" + o.status);
            }
            if (o.create_time != null) {
                // create_time and publish_time are serialized to JSON text and appended without
                // further encoding.
                strb.Append("&create_time=" + MyJson.SerializeObject(o.create_time));
            }
            if (o.publish_time != null) {
                strb.Append("&publish_time=" + MyJson.SerializeObject(o.publish_time));
            }
            return strb.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildAppManagementBookingQuery(AppManagementBookingReq o)
        {
            StringBuilder strb = new StringBuilder();
            strb.Append("advertiser_id=" + o.advertiser_id);
            if (o.search_key != null) {
                strb.Append("&search_key=" + o.search_key);
            }
            if (o.page != null) {
                strb.Append("&page=" + o.page);
            }
            if (o.page_size != null) {
                strb.Append("&page_size=" + o.page_size);
            }
            if (o.search_type != null) {
                strb.Append("&search_type=" + o.search_type);
            }
            if (o.status != null) {
                strb.Append("&status=" + o.status);
            }
            if (o.create_time != null) {
                strb.Append("&create_time=" + MyJson.SerializeObject(o.create_time));
            }
            // This builder matches BuildAppManagementAppQuery except that it sends
            // scheduled_publish_time where that method sends publish_time.
            if (o.scheduled_publish_time != null) {
                strb.Append("&scheduled_publish_time=" + MyJson.SerializeObject(o.scheduled_publish_time));
            }
            return strb.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildAppManagementBookingRecordsQuery(AppManagementBookingRecordsReq o)
        {
            StringBuilder strb = new StringBuilder();
            strb.Append("advertiser_id=" + o.advertiser_id);
            // package_id is optional here and, when set, comes right after advertiser_id and
            // before the paging fields.
            if (o.package_id != null) {
                strb.Append("&package_id=" + o.package_id);
            }
            if (o.page != null) {
                strb.Append("&page=" + o.page);
            }
            if (o.page_size != null) {
                strb.Append("&page_size=" + o.page_size);
            }
            // host_type and create_time follow the paging fields; create_time goes through
            // MyJson.SerializeObject like the other time fields.
            if (o.host_type != null) {
                strb.Append("&host_type=" + o.host_type);
            }
            if (o.create_time != null) {
                strb.Append("&create_time=" + MyJson.SerializeObject(o.create_time));
            }
            return strb.ToString();
        }

        /// <summary>
        /// Download package parse query. download_url is percent-encoded before it is appended.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildAppDownloadPackageParseQuery(AppDownloadPackageParseReq o)
        {
            StringBuilder strb = new StringBuilder();
            strb.Append("advertiser_id=" + o.advertiser_id);
            // Only null is tested here, so an empty download_url still produces "&download_url="
            // with an empty value.
            if (o.download_url != null) {
                strb.Append("&download_url=" + Uri.EscapeDataString(o.download_url));
            }
            return strb.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildAppDownloadPackageGetQuery(AppDownloadPackageGetReq o)
        {
            StringBuilder strb = new StringBuilder();
            strb.Append("advertiser_id=" + o.advertiser_id);
            // event_id is the only optional field here; without it the query holds advertiser_id
            // alone.
            if (o.event_id != null) {
                strb.Append("&event_id=" + o.event_id);
            }
            return strb.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildAppManagementExtendPackageQuery(AppManagementExtendPackageReq o)
        {
            StringBuilder strb = new StringBuilder();
            strb.Append("advertiser_id=" + o.advertiser_id);
            // filtering comes before package_id and the paging fields here, and its JSON text is
            // appended without percent-encoding.
            if (o.filtering != null) {
                strb.Append("&filtering=" + MyJson.SerializeObject(o.filtering));
            }
            if (o.package_id != null) {
                strb.Append("&package_id=" + o.package_id);
            }
            if (o.page != null) {
                strb.Append("&page=" + o.page);
            }
            if (o.page_size != null) {
                strb.Append("&page_size=" + o.page_size);
            }
            return strb.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildThirdSiteQuery(toolsThirdSiteReq o)
        {
            StringBuilder strb = new StringBuilder();
            strb.Append("advertiser_id=" + o.advertiser_id);
            if (o.page != null) {
                strb.Append("&page=" + o.page);
            }
            if (o.page_size != null) {
                strb.Append("&page_size=" + o.page_size);
            }
            // As in BuildSiteGetQuery, the filtering JSON is percent-encoded before it is
            // appended, and it comes after the paging parameters.
            if (o.filtering != null) {
                strb.Append("&filtering=" + Uri.EscapeDataString(MyJson.SerializeObject(o.filtering)));
            }
            return strb.ToString();
        }
    }
}
