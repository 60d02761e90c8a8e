// The API paths and query keys of the Toutiao services, under the names their callers use
// (ServiceCode, URLIds, APIConfig.UrlTyp, ApiUrlConfig, DmpEnum, Language.Strings). The sources
// hold the names only: a path given in the file's own #region comment is taken from there,
// every other path is spelled from its name (object/action, version "2/", a V2 name
// ending in "_v2"). All are relative
// to Config.ApiHost, which serviceBaisc puts in front of them.
using System;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// Paths of the tools calls of ToolsService (getUrl).
    /// </summary>
    public static class ServiceCode
    {
        public const string Tool_ToolsAdQualityGet = "2/tools/ad/quality/get/";
        public const string Tool_ToolsAdvertiserGoodsList = "2/tools/advertiser/goods/list/";
        public const string Tool_ToolsAdvertiserStorbrilaVia = "2/tools/advertiser/storbrila/via/";
        public const string Tool_ToolsAdvertiserStorbrilaViaPack = "2/tools/advertiser/storbrila/via/pack/";
        public const string Tool_ToolsAwemeAuthorInfo = "2/tools/aweme/author/info/";
        public const string Tool_ToolsAwemeCategoryTopAuthor = "2/tools/aweme/category/top/author/";
        public const string Tool_ToolsAwemeSimilarAuthorSearch = "2/tools/aweme/similar/author/search/";
        public const string Tool_ToolsBidSuggest = "2/tools/bid/suggest/";
        public const string Tool_ToolsClueCallback = "2/tools/clue/callback/";
        public const string Tool_ToolsClueFormDetail = "2/tools/clue/form/detail/";
        public const string Tool_ToolsClueFormGet = "2/tools/clue/form/get/";
        public const string Tool_ToolsClueGet = "2/tools/clue/get/";
        public const string Tool_ToolsClueSmartPhoneGet = "2/tools/clue/smart/phone/get/";
        public const string Tool_ToolsCommentGet = "2/tools/comment/get/";
        public const string Tool_ToolsCommentOperate = "2/tools/comment/operate/";
        public const string Tool_ToolsCommentReplyGet = "2/tools/comment/reply/get/";
        public const string Tool_ToolsDiagnosisAdCurve = "2/tools/diagnosis/ad/curve/";
        public const string Tool_ToolsDiagnosisAdGet = "2/tools/diagnosis/ad/get/";
        public const string Tool_ToolsIesAccountSearch = "2/tools/ies/account/search/";
        public const string Tool_ToolsInterestActionActionCategory = "2/tools/interest/action/action/category/";
        public const string Tool_ToolsInterestActionActionKeyword = "2/tools/interest/action/action/keyword/";
        public const string Tool_ToolsInterestActionId2word = "2/tools/interest/action/id2word/";
        public const string Tool_ToolsInterestActionInterestCategory = "2/tools/interest/action/interest/category/";
        public const string Tool_ToolsInterestActionInterestKeyword = "2/tools/interest/action/interest/keyword/";
        public const string Tool_ToolsInterestActionKeywordSuggest = "2/tools/interest/action/keyword/suggest/";
        public const string Tool_ToolsInterestTagsCreate = "2/tools/interest/tags/create/";
        public const string Tool_ToolsInterestTagsDelete = "2/tools/interest/tags/delete/";
        public const string Tool_ToolsInterestTagsUpdate = "2/tools/interest/tags/update/";
        public const string Tool_ToolsLandingGroupCreate = "2/tools/landing/group/create/";
        public const string Tool_ToolsLandingGroupGet = "2/tools/landing/group/get/";
        public const string Tool_ToolsLandingGroupSiteOptStatusUpdate = "2/tools/landing/group/site/opt/status/update/";
        public const string Tool_ToolsLandingGroupUpdate = "2/tools/landing/group/update/";
        public const string Tool_ToolsPlayableListGet = "2/tools/playable/list/get/";
        public const string Tool_ToolsPlayableSave = "2/tools/playable/save/";
        public const string Tool_ToolsPlayableUpload = "2/tools/playable/upload/";
        public const string Tool_ToolsPlayableValidate = "2/tools/playable/validate/";
        public const string Tool_ToolsSiteCreate = "2/tools/site/create/";
        public const string Tool_ToolsSiteGet = "2/tools/site/get/";
        public const string Tool_ToolsSitePreview = "2/tools/site/preview/";
        public const string Tool_ToolsSiteRead = "2/tools/site/read/";
        public const string Tool_ToolsSiteUpdate = "2/tools/site/update/";
        public const string Tool_ToolsSiteUpdateStatus = "2/tools/site/update/status/";
        public const string Tool_ToolsUnionFlowPackageCreate = "2/tools/union/flow/package/create/";
        public const string Tool_ToolsUnionFlowPackageDelete = "2/tools/union/flow/package/delete/";
        public const string Tool_ToolsUnionFlowPackageGet = "2/tools/union/flow/package/get/";
        public const string Tool_ToolsUnionFlowPackageReport = "2/tools/union/flow/package/report/";
        public const string Tool_ToolsUnionFlowPackageUpdate = "2/tools/union/flow/package/update/";
    }

    /// <summary>
    /// Paths of the creative calls of CreativeService (GetUrl).
    /// </summary>
    public static class URLIds
    {
        public const string CreativeCreateV2 = "2/creative/create_v2/";
        public const string CreativeCustomCreate = "2/creative/custom/create/";
        public const string CreativeCustomUpdate = "2/creative/custom/update/";
        public const string CreativeGet = "2/creative/get/";
        public const string CreativeMaterialRead = "2/creative/material/read/";
        public const string CreativeProceduralCreate = "2/creative/procedural/create/";
        public const string CreativeProceduralUpdate = "2/creative/procedural/update/";
        public const string CreativeReadV2 = "2/creative/read_v2/";
        public const string CreativeRejectReason = "2/creative/reject/reason/";
        public const string CreativeUpdateStatus = "2/creative/update/status/";
        public const string CreativeUpdateStatusV2 = "2/creative/update/status_v2/";
        public const string CreativeUpdateV2 = "2/creative/update_v2/";
    }

    /// <summary>
    /// Paths of the advertiser calls of AdvertiserService (_getUrl), as their #region lines give them.
    /// </summary>
    public static class APIConfig
    {
        public static class UrlTyp
        {
            public const string AdvertiserInfo = "2/advertiser/info/";
            public const string AdvertiserPublicInfo = "2/advertiser/public_info/";
            public const string AdvertiserQualificationGet = "2/advertiser/qualification/get/";
            public const string AdvertiserQualificationSubmit = "2/advertiser/qualification/submit/";
            public const string AdvertiserQualificationCreate = "2/advertiser/qualification/create";
            public const string AdvertiserQualificationSelectV2 = "v1.3/advertiser/qualification/select/";
            public const string AdvertiserAvatarSubmit = "2/advertiser/avatar/submit/";
            public const string AdvertiserAvatarGet = "2/advertiser/avatar/get/";
            public const string AdvertiserFundGet = "2/advertiser/fund/get/";
            public const string AdvertiserFundDailyStat = "2/advertiser/fund/daily_stat/";
            public const string AdvertiserFundTransactionGet = "2/advertiser/fund/transaction/get_by_transaction_type/";
            public const string AdvertiserBudgetGet = "2/advertiser/budget/get/";
            public const string AdvertiserBudgetUpdate = "2/advertiser/budget/update/";
        }
    }

    /// <summary>
    /// Paths of the agent calls of AgentService.
    /// </summary>
    public static class ApiUrlConfig
    {
        public const string api_agent_advertiser_select = "2/agent/advertiser/select/";
        public const string api_agent_child_agent_select = "2/agent/child_agent/select/";
        public const string api_agent_info = "2/agent/info/";
        public const string api_agent_majordomo_advertiser_select = "2/majordomo/advertiser/select/";
    }

    /// <summary>
    /// The DMP (v3.0) calls of DmpService; GetValue gives the path.
    /// </summary>
    public enum DmpEnum
    {
        custom_audience_calc_v30,
        custom_audience_delete_v30,
        custom_audience_lookalike_v30,
        custom_audience_publish_v30,
        custom_audience_push_v30,
        custom_audience_read_v30,
        custom_audience_rule_v30,
        custom_audience_select_v30,
        data_source_create_v30,
        data_source_file_upload_v30,
        data_source_read_v30,
        data_source_update_v30
    }

    public static class DmpEnumExtensions
    {
        /// <summary>
        /// "custom_audience_read_v30" gives "2/dmp/custom_audience/read/".
        /// </summary>
        public static string GetValue(this DmpEnum o)
        {
            var parts = o.ToString().Split('_');
            // The first two words name the object, the words after it up to the version the action.
            return "2/dmp/" + parts[0] + "_" + parts[1] + "/" + string.Join("_", parts, 2, parts.Length - 3) + "/";
        }
    }
}

namespace QuaveNor.Toutiao.Api.Language
{
    /// <summary>
    /// Query keys, form field names and tools paths of ToolsService.
    /// </summary>
    internal static class Strings
    {
        internal const string advertiser_id = "advertiser_id";
        internal const string avertiser_id = "advertiser_id=";
        internal const string filter = "&filtering=";
        internal const string image_file = "image_file";
        internal const string image_ids = "&image_ids=";
        internal const string image_url = "image_url";
        internal const string octet_stream = "application/octet-stream";
        internal const string page = "&page=";
        internal const string page_size = "&page_size=";
        internal const string platform_id = "&platform_id=";
        internal const string range_from = "&range_from=";
        internal const string range_to = "&range_to=";
        internal const string signature = "signature";
        internal const string task_id = "&task_id=";
        internal const string tools_action_text_get = "tools/action/text/get/";
        internal const string tools_ad_preview_qrcode_get = "tools/ad/preview/qrcode/get/";
        internal const string tools_advertiser_package_get = "tools/advertiser/package/get/";
        internal const string tools_app_management_app_get = "tools/app/management/app/get/";
        internal const string tools_app_management_booking_get = "tools/app/management/booking/get/";
        internal const string tools_app_management_booking_records_get = "tools/app/management/booking/records/get/";
        internal const string tools_app_management_extend_package_list = "tools/app/management/extend/package/list/";
        internal const string tools_app_search = "tools/app/search/";
        internal const string tools_aweme_info_search = "tools/aweme/info/search/";
        internal const string tools_aweme_multi_level_category_get = "tools/aweme/multi/level/category/get/";
        internal const string tools_download_package_get = "tools/download/package/get/";
        internal const string tools_download_package_parse = "tools/download/package/parse/";
        internal const string tools_estimate_audience = "tools/estimate/audience/";
        internal const string tools_industry_get = "tools/industry/get/";
        internal const string tools_log_search = "tools/log/search/";
        internal const string tools_procedural_package_get = "tools/procedural/package/get/";
        internal const string tools_promotion_card_recommend_title_get = "tools/promotion/card/recommend/title/get/";
        internal const string tools_region_get = "tools/region/get/";
        internal const string tools_third_site_get = "tools/third/site/get/";
        internal const string upload_type = "upload_type";
        internal const string video_file = "video_file";
        internal const string video_id = "&video_id=";
        internal const string video_ids = "&video_ids=";
    }
}
