/*
 * Holds request and response data as plain objects: AdcreativeType_add gathers the values for
 * adding an ad creative, and AdcreativeType_updateRsp carries back a single creative id. Each
 * public property reads and writes its own private field with no checks, conversion or shared
 * state, so values come out exactly as they went in and properties can be set in any order. The
 * public property names use lowercase words joined by underscores, while the backing fields use
 * camel case, so anything that reads the type's public properties sees the underscore names.
 */
using static QuaveNor.Tencent.Api.AdcreativesService;
using static QuaveNor.Tencent.Api.AdsServices;
using System;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// Setters accept any value, including null strings and arrays, empty text and zero or negative
    /// ids; nothing here checks that required values are present or that related values agree.
    /// </summary>
    public class AdcreativeType_add
    {
        /// <summary>
        /// The two ids are plain longs, so an account or campaign id that was never set reads as 0
        /// rather than null.
        /// </summary>
        private long _accountId;
        private long _campaignId;
        private string _adcreativeName;
        /// <summary>
        /// Nullable fields start as null, which keeps "not set" apart from 0 or false; for example
        /// automatic_site_enabled left alone reads as null, not false.
        /// </summary>
        private System.Nullable<long> _adcreativeTemplateId;
        private System.Nullable<bool> _automaticSiteEnabled;
        /// <summary>
        /// Typed as object, so any value can be stored and this class does not fix the shape of the
        /// creative elements.
        /// </summary>
        private object _adcreativeElements;
        private string _linkPageType;
        private string _linkNameType;
        private linkPageSpec _linkPageSpec;
        private string _conversionTargetType;
        private string _qqMiniGameTrackingQueryString;
        /// <summary>
        /// Array setters store the caller's array reference, so changing that array after
        /// assignment also changes what this object holds.
        /// </summary>
        private string[] _siteSet;
        private string _promotedObjectType;
        private string _deepLinkUrl;
        private string _androidDeepLinkAppId;
        private string _iosDeepLinkAppId;
        private string _universalLinkUrl;
        private string _promotedObjectId;
        private System.Nullable<long> _profileId;
        private ShareContentSpecType _shareContentSpec;
        private string _pageType;
        private Page_SpecType _pageSpec;
        private Dynamic_Adcreative_SpecType _dynamicAdcreativeSpec;
        /// <summary>
        /// Unlike the other switches this bool is not nullable, so it always has a value and reads
        /// as false when never assigned.
        /// </summary>
        private bool _multiShareOptimizationEnabled;
        private System.Nullable<long> _componentId;
        private long[] _category;
        private string[] _label;
        private System.Nullable<bool> _unionMarketSwitch;
        private string _playablePageMaterialId;
        private videoEndPage _videoEndPage;
        private System.Nullable<bool> _feedsVideoCommentSwitch;
        private string _webviewUrl;
        private string _simpleCanvasSubType;
        private floatingZone _floatingZone;
        private string _marketingPendantImageId;
        public long account_id { get => _accountId; set => _accountId = value; }
        public long campaign_id { get => _campaignId; set => _campaignId = value; }
        public string adcreative_name { get => _adcreativeName; set => _adcreativeName = value; }
        public System.Nullable<long> adcreative_template_id { get => _adcreativeTemplateId; set => _adcreativeTemplateId = value; }
        public System.Nullable<bool> automatic_site_enabled { get => _automaticSiteEnabled; set => _automaticSiteEnabled = value; }
        public object adcreative_elements { get => _adcreativeElements; set => _adcreativeElements = value; }
        public string link_page_type { get => _linkPageType; set => _linkPageType = value; }
        public string link_name_type { get => _linkNameType; set => _linkNameType = value; }
        /// <summary>
        /// Reference-typed spec properties such as this one start as null, so code reading them
        /// must handle a link page spec that was never set.
        /// </summary>
        public linkPageSpec link_page_spec { get => _linkPageSpec; set => _linkPageSpec = value; }
        public string conversion_target_type { get => _conversionTargetType; set => _conversionTargetType = value; }
        public string qq_mini_game_tracking_query_string { get => _qqMiniGameTrackingQueryString; set => _qqMiniGameTrackingQueryString = value; }
        public string[] site_set { get => _siteSet; set => _siteSet = value; }
        public string promoted_object_type { get => _promotedObjectType; set => _promotedObjectType = value; }
        public string deep_link_url { get => _deepLinkUrl; set => _deepLinkUrl = value; }
        public string android_deep_link_app_id { get => _androidDeepLinkAppId; set => _androidDeepLinkAppId = value; }
        public string ios_deep_link_app_id { get => _iosDeepLinkAppId; set => _iosDeepLinkAppId = value; }
        public string universal_link_url { get => _universalLinkUrl; set => _universalLinkUrl = value; }
        public string promoted_object_id { get => _promotedObjectId; set => _promotedObjectId = value; }
        public System.Nullable<long> profile_id { get => _profileId; set => _profileId = value; }
        public ShareContentSpecType share_content_spec { get => _shareContentSpec; set => _shareContentSpec = value; }
        public string page_type { get => _pageType; set => _pageType = value; }
        public Page_SpecType page_spec { get => _pageSpec; set => _pageSpec = value; }
        public Dynamic_Adcreative_SpecType dynamic_adcreative_spec { get => _dynamicAdcreativeSpec; set => _dynamicAdcreativeSpec = value; }
        public bool multi_share_optimization_enabled { get => _multiShareOptimizationEnabled; set => _multiShareOptimizationEnabled = value; }
        public System.Nullable<long> component_id { get => _componentId; set => _componentId = value; }
        public long[] category { get => _category; set => _category = value; }
        public string[] label { get => _label; set => _label = value; }
        public System.Nullable<bool> union_market_switch { get => _unionMarketSwitch; set => _unionMarketSwitch = value; }
        public string playable_page_material_id { get => _playablePageMaterialId; set => _playablePageMaterialId = value; }
        public videoEndPage video_end_page { get => _videoEndPage; set => _videoEndPage = value; }
        public System.Nullable<bool> feeds_video_comment_switch { get => _feedsVideoCommentSwitch; set => _feedsVideoCommentSwitch = value; }
        public string webview_url { get => _webviewUrl; set => _webviewUrl = value; }
        public string simple_canvas_sub_type { get => _simpleCanvasSubType; set => _simpleCanvasSubType = value; }
        public floatingZone floating_zone { get => _floatingZone; set => _floatingZone = value; }
        public string marketing_pendant_image_id { get => _marketingPendantImageId; set => _marketingPendantImageId = value; }
    }

    /// <summary>
    /// Response data holding only the creative id; its setter is public so the value can be filled
    /// in after construction.
    /// </summary>
    public class AdcreativeType_updateRsp
    {
        /// <summary>
        /// Reads as 0 when no id has been assigned.
        /// </summary>
        private long _adcreativeId;
        public long adcreative_id { get => _adcreativeId; set => _adcreativeId = value; }
    }
}
