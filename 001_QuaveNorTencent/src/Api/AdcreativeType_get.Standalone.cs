/*
 * Three mutable data holders describe an ad creative record, a paged dynamic creative query and a
 * paged result. Each is built as private backing fields exposed through plain get/set properties
 * with no validation or logic. Values go in only through setters and come out through getters, so
 * the classes share no state and need no call order. The static imports let nested types of
 * AdcreativesService and AdsServices, for example linkPageSpec or PageInfo if declared there, be
 * named without qualification.
 */
using static QuaveNor.Tencent.Api.AdcreativesService;
using static QuaveNor.Tencent.Api.AdsServices;
using QuaveNor.Tencent.Api;
using System.Collections.Generic;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// Every property reads and writes its own field directly, so a new instance holds each type's
    /// default until assigned: numeric ids read 0, nullable ids read null, strings and nested specs
    /// read null, and flags read false.
    /// </summary>
    public class AdcreativeType_get
    {
        /// <summary>
        /// campaign_id and adcreative_id are non-nullable, so an unassigned id cannot be told apart
        /// from an explicit 0; adcreative_template_id, by contrast, reads null until set.
        /// </summary>
        private long _campaignId;
        private long _adcreativeId;
        private string _adcreativeName;
        private long? _adcreativeTemplateId;
        /// <summary>
        /// Declared as object, so the stored value keeps whatever runtime type was assigned, and a
        /// reader has to test or cast it before using its members.
        /// </summary>
        private object _adcreativeElements;
        private string _linkPageType;
        private string _linkNameType;
        private linkPageSpec _linkPageSpec;
        private string _conversionDataType;
        private string _conversionTargetType;
        private string _qqMiniGameTrackingQueryString;
        private string _deepLinkUrl;
        private string _androidDeepLinkAppId;
        private string _iosDeepLinkAppId;
        private string _universalLinkUrl;
        /// <summary>
        /// Arrays are reference types, so the setter stores the caller's array itself; later
        /// changes made to that array through any other reference show up through site_set, and the
        /// same holds for category and label.
        /// </summary>
        private string[] _siteSet;
        /// <summary>
        /// Flags use plain bool, so a flag that was never assigned reads false exactly like one set
        /// to false; code that must know whether a flag was supplied cannot learn it from these
        /// fields.
        /// </summary>
        private bool _automaticSiteEnabled;
        private string _promotedObjectType;
        private string _promotedObjectId;
        private long? _profileId;
        /// <summary>
        /// created_time and last_modified_time are held as nullable whole numbers, so null marks an
        /// absent value; no unit or conversion is applied here.
        /// </summary>
        private long? _createdTime;
        private long? _lastModifiedTime;
        private ShareContentSpecType _shareContentSpec;
        private string _pageType;
        private Page_SpecType _pageSpec;
        private Dynamic_Adcreative_SpecType _dynamicAdcreativeSpec;
        private bool _isDeleted;
        private bool _isDynamicCreative;
        private bool _multiShareOptimizationEnabled;
        private long? _componentId;
        private bool _onlineEnabled;
        private revisedAdcreativeSpec _revisedAdcreativeSpec;
        private long[] _category;
        private string[] _label;
        private bool _unionMarketSwitch;
        private string _playablePageMaterialId;
        private videoEndPage _videoEndPage;
        private bool _feedsVideoCommentSwitch;
        private string _webviewUrl;
        private string _simpleCanvasSubType;
        private floatingZone _floatingZone;
        private string _marketingPendantImageId;

        /// <summary>
        /// Property names use lower-case underscore spelling, unlike the backing fields; renaming
        /// one changes the public member name that every caller uses.
        /// </summary>
        public long campaign_id { get => _campaignId; set => _campaignId = value; }
        public long adcreative_id { get => _adcreativeId; set => _adcreativeId = value; }
        public string adcreative_name { get => _adcreativeName; set => _adcreativeName = value; }
        public long? adcreative_template_id { get => _adcreativeTemplateId; set => _adcreativeTemplateId = value; }
        public object adcreative_elements { get => _adcreativeElements; set => _adcreativeElements = value; }
        public string link_page_type { get => _linkPageType; set => _linkPageType = value; }
        public string link_name_type { get => _linkNameType; set => _linkNameType = value; }
        public linkPageSpec link_page_spec { get => _linkPageSpec; set => _linkPageSpec = value; }
        public string conversion_data_type { get => _conversionDataType; set => _conversionDataType = value; }
        public string conversion_target_type { get => _conversionTargetType; set => _conversionTargetType = value; }
        public string qq_mini_game_tracking_query_string { get => _qqMiniGameTrackingQueryString; set => _qqMiniGameTrackingQueryString = value; }
        public string deep_link_url { get => _deepLinkUrl; set => _deepLinkUrl = value; }
        public string android_deep_link_app_id { get => _androidDeepLinkAppId; set => _androidDeepLinkAppId = value; }
        public string ios_deep_link_app_id { get => _iosDeepLinkAppId; set => _iosDeepLinkAppId = value; }
        public string universal_link_url { get => _universalLinkUrl; set => _universalLinkUrl = value; }
        public string[] site_set { get => _siteSet; set => _siteSet = value; }
        public bool automatic_site_enabled { get => _automaticSiteEnabled; set => _automaticSiteEnabled = value; }
        public string promoted_object_type { get => _promotedObjectType; set => _promotedObjectType = value; }
        public string promoted_object_id { get => _promotedObjectId; set => _promotedObjectId = value; }
        public long? profile_id { get => _profileId; set => _profileId = value; }
        public long? created_time { get => _createdTime; set => _createdTime = value; }
        public long? last_modified_time { get => _lastModifiedTime; set => _lastModifiedTime = value; }
        public ShareContentSpecType share_content_spec { get => _shareContentSpec; set => _shareContentSpec = value; }
        public string page_type { get => _pageType; set => _pageType = value; }
        public Page_SpecType page_spec { get => _pageSpec; set => _pageSpec = value; }
        public Dynamic_Adcreative_SpecType dynamic_adcreative_spec { get => _dynamicAdcreativeSpec; set => _dynamicAdcreativeSpec = value; }
        public bool is_deleted { get => _isDeleted; set => _isDeleted = value; }
        public bool is_dynamic_creative { get => _isDynamicCreative; set => _isDynamicCreative = value; }
        public bool multi_share_optimization_enabled { get => _multiShareOptimizationEnabled; set => _multiShareOptimizationEnabled = value; }
        public long? component_id { get => _componentId; set => _componentId = value; }
        public bool online_enabled { get => _onlineEnabled; set => _onlineEnabled = value; }
        public revisedAdcreativeSpec revised_adcreative_spec { get => _revisedAdcreativeSpec; set => _revisedAdcreativeSpec = value; }
        public long[] category { get => _category; set => _category = value; }
        public string[] label { get => _label; set => _label = value; }
        public bool union_market_switch { get => _unionMarketSwitch; set => _unionMarketSwitch = value; }
        public string playable_page_material_id { get => _playablePageMaterialId; set => _playablePageMaterialId = value; }
        public videoEndPage video_end_page { get => _videoEndPage; set => _videoEndPage = value; }
        public bool feeds_video_comment_switch { get => _feedsVideoCommentSwitch; set => _feedsVideoCommentSwitch = value; }
        public string webview_url { get => _webviewUrl; set => _webviewUrl = value; }
        public string simple_canvas_sub_type { get => _simpleCanvasSubType; set => _simpleCanvasSubType = value; }
        public floatingZone floating_zone { get => _floatingZone; set => _floatingZone = value; }
        public string marketing_pendant_image_id { get => _marketingPendantImageId; set => _marketingPendantImageId = value; }
    }
    /// <summary>
    /// Request parameters for listing dynamic creatives; only accountId is non-nullable, so it
    /// always carries a value, 0 if never set.
    /// </summary>
    public class dynamicCreativesRequest
    {
        private long _accountId;
        /// <summary>
        /// page and page_size are nullable, so null stands for "not given" and stays distinct from
        /// an explicit value such as page 1 with page_size 20.
        /// </summary>
        private int? _page;
        private int? _pageSize;
        /// <summary>
        /// The list starts null, not empty; callers adding conditions must assign a list before
        /// calling Add, or a NullReferenceException results.
        /// </summary>
        private List<Filtering> _filtering;

        public long accountId { get => _accountId; set => _accountId = value; }
        public int? page { get => _page; set => _page = value; }
        public int? page_size { get => _pageSize; set => _pageSize = value; }
        public List<Filtering> filtering { get => _filtering; set => _filtering = value; }
    }
    /// <summary>
    /// Result container pairing a list of dynamicCreativesResponse items with a PageInfo; both
    /// start null and hold only what a setter assigns.
    /// </summary>
    public class dynamicCreativesGetInfo
    {
        /// <summary>
        /// No copy is made on set, so the list held here is the same instance the setter received,
        /// and changes to it through that reference are visible here.
        /// </summary>
        private List<dynamicCreativesResponse> _list;
        private PageInfo _pageInfo;

        public List<dynamicCreativesResponse> list { get => _list; set => _list = value; }
        public PageInfo page_info { get => _pageInfo; set => _pageInfo = value; }
    }

}
