/*
 * Wraps one creative record from the ad API's creative read call and maps it in both directions.
 * The properties expose its raw fields with light conversion, and ToModel copies them into an
 * IdeaTenInfo. The static _Add and _Update build the create and edit request bodies from an
 * IdeaTenEdit. Incoming enum text is parsed into enum members and stored as ints, Unix-second
 * timestamps become nullable DateTime, and nested spec objects go through To* helper methods.
 * Every property reads the wrapped Value afresh, so ToModel reflects the record as it stands when
 * it is called.
 */
namespace QuaveNor.Tencent
{
    using Prilarix.Common;
    using System;

    /// <summary>
    /// The read side is per instance: ISDKModel lets callers turn any wrapped creative into the
    /// shared IdeaTenInfo through ToModel. The write side is static and never touches an instance.
    /// </summary>
    public class AdapterIdea : BasicAdapterTencent<Api.AdcreativesService.AdcreativeType_get>, global::QuaveNor.Interface.ISDKModel<Model.IdeaTenInfo>
    {
        /// <summary>
        /// The record is only handed to the base class, which exposes it as Value; nothing is
        /// checked here.
        /// </summary>
        public AdapterIdea(Api.AdcreativesService.AdcreativeType_get value) : base(value)
        {
        }

        public long PlanId => Value.campaign_id;

        public long IdeaId => Value.adcreative_id;

        public string IdeaName => Value.adcreative_name;

        public long? IdeaTemplateId => Value.adcreative_template_id;

        /// <summary>
        /// Creative elements are untyped (object) and pass into the model with no conversion,
        /// unlike the typed spec properties below.
        /// </summary>
        public object AdcreativeElements => Value.adcreative_elements;

        /// <summary>
        /// The API sends link_page_type as text; EnumHelper.Parse turns it into an ELinkPageType
        /// member, and the cast exposes its numeric value, so the model stores ints rather than API
        /// strings. Every int property below that wraps an E* enum follows the same pattern.
        /// </summary>
        public int LinkPageType => (int)EnumHelper.Parse<Api.ELinkPageType>(Value.link_page_type);
        public int LinkNameType => (int)EnumHelper.Parse<Api.ELinkNameType>(Value.link_name_type);
        /// <summary>
        /// Nested link page data is converted by ToLinkPageSpec into the model's own LinkPageSpec
        /// type instead of exposing the API object.
        /// </summary>
        public Model.LinkPageSpec LinkPageSpec => base.ToLinkPageSpec(base.Value.link_page_spec);
        public int ConversionDataType => (int)EnumHelper.Parse<Api.EConversionData>(Value.conversion_data_type);
        public int ConversionTargetType => (int)EnumHelper.Parse<Api.EConversionTarget>(Value.conversion_target_type);
        public string QqMiniGameTrackingQueryString => Value.qq_mini_game_tracking_query_string;
        public string DeepLinkUrl => Value.deep_link_url;
        public string AndroidDeepLinkAppId => Value.android_deep_link_app_id;
        public string IosDeepLinkAppId => Value.ios_deep_link_app_id;
        public string UniversalLinkUrl => Value.universal_link_url;
        public string[] SiteSet => Value.site_set;
        public bool AutomaticSiteEnabled => Value.automatic_site_enabled;
        public int PromotedObjectType => (int)EnumHelper.Parse<Api.EPromotedObject_Type>(Value.promoted_object_type);
        public string PromotedObjectId => Value.promoted_object_id;
        public long? ProfileId => Value.profile_id;
        /// <summary>
        /// created_time is optional. When present, it is cast to int and read as seconds by
        /// MyConvert.ToDateTimeBySecond; when absent, the property is null rather than a default
        /// date. LastModifiedTime below follows the same rule.
        /// </summary>
        public DateTime? CreatedTime => this.Value.created_time.HasValue ? new DateTime?(MyConvert.ToDateTimeBySecond((int)this.Value.created_time.Value)) : null;
        public DateTime? LastModifiedTime => this.Value.last_modified_time.HasValue ? new DateTime?(MyConvert.ToDateTimeBySecond((int)this.Value.last_modified_time.Value)) : null;
        /// <summary>
        /// Each To* call here and below converts one nested API spec into its model counterpart, so
        /// callers get model types for share content, page, dynamic creative, revised spec, video
        /// end page and floating zone.
        /// </summary>
        public Model.ShareContentSpecType ShareContentSpec => this.ToShareContentSpecType(Value.share_content_spec);
        public int PageType => (int)EnumHelper.Parse<Api.EPageType>(Value.page_type);
        public Model.PageSpecType PageSpec => this.ToPageSpecType(Value.page_spec);
        public Model.DynamicAdcreativeSpecType DynamicAdcreativeSpec => this.ToDynamicAdcreativeSpecType(Value.dynamic_adcreative_spec);
        public bool IsDeleted => Value.is_deleted;
        public bool IsDynamicCreative => Value.is_dynamic_creative;
        public bool MultiShareOptimizationEnabled => Value.multi_share_optimization_enabled;
        public long? ComponentId => Value.component_id;
        public bool OnlineEnabled => Value.online_enabled;
        public Model.RevisedAdcreativeSpec RevisedAdcreativeSpec => this.ToRevisedAdcreativeSpec(Value.revised_adcreative_spec);
        public long[] Category => Value.category;
        public string[] Label => Value.label;
        public bool UnionMarketSwitch => Value.union_market_switch;
        public string PlayablePageMaterialId => Value.playable_page_material_id;
        public Model.VideoEndPage VideoEndPage => this.ToVideoEndPage(Value.video_end_page);
        public bool FeedsVideoCommentSwitch => Value.feeds_video_comment_switch;
        public string WebviewUrl => Value.webview_url;
        public string SimpleCanvasSubType => Value.simple_canvas_sub_type;
        public Model.FloatingZone FloatingZone => this.ToFloatingZone(Value.floating_zone);
        public string MarketingPendantImageId => Value.marketing_pendant_image_id;
        public bool CountdownSwitch => Value.countdown_switch;

        /// <summary>
        /// Builds a new IdeaTenInfo on each call by reading every property once, so all the enum
        /// parsing and spec conversions run here rather than at construction.
        /// </summary>
        public Model.IdeaTenInfo ToModel() => new Model.IdeaTenInfo
        {
            PlanId = this.PlanId,
            IdeaId = this.IdeaId,
            IdeaName = this.IdeaName,
            IdeaTemplateId = this.IdeaTemplateId,
            AdcreativeElements = this.AdcreativeElements,
            LinkPageType = this.LinkPageType,
            LinkNameType = this.LinkNameType,
            LinkPageSpec = this.LinkPageSpec,
            ConversionDataType = this.ConversionDataType,
            ConversionTargetType = this.ConversionTargetType,
            QqMiniGameTrackingQueryString = this.QqMiniGameTrackingQueryString,
            DeepLinkUrl = this.DeepLinkUrl,
            AndroidDeepLinkAppId = this.AndroidDeepLinkAppId,
            IosDeepLinkAppId = this.IosDeepLinkAppId,
            UniversalLinkUrl = this.UniversalLinkUrl,
            SiteSet = this.SiteSet,
            AutomaticSiteEnabled = this.AutomaticSiteEnabled,
            PromotedObjectType = this.PromotedObjectType,
            PromotedObjectId = this.PromotedObjectId,
            ProfileId = this.ProfileId,
            CreatedTime = this.CreatedTime,
            LastModifiedTime = this.LastModifiedTime,
            ShareContentSpec = this.ShareContentSpec,
            PageType = this.PageType,
            PageSpec = this.PageSpec,
            DynamicAdcreativeSpec = this.DynamicAdcreativeSpec,
            IsDeleted = this.IsDeleted,
            IsDynamicCreative = this.IsDynamicCreative,
            MultiShareOptimizationEnabled = this.MultiShareOptimizationEnabled,
            ComponentId = this.ComponentId,
            OnlineEnabled = this.OnlineEnabled,
            RevisedAdcreativeSpec = this.RevisedAdcreativeSpec,
            Category = this.Category,
            Label = this.Label,
            UnionMarketSwitch = this.UnionMarketSwitch,
            PlayablePageMaterialId = this.PlayablePageMaterialId,
            VideoEndPage = this.VideoEndPage,
            FeedsVideoCommentSwitch = this.FeedsVideoCommentSwitch,
            WebviewUrl = this.WebviewUrl,
            SimpleCanvasSubType = this.SimpleCanvasSubType,
            FloatingZone = this.FloatingZone,
            MarketingPendantImageId = this.MarketingPendantImageId,
            CountdownSwitch = this.CountdownSwitch
        };

        /// <summary>
        /// Builds the create request from an edit model. PlanId, MultiShareOptimizationEnabled and
        /// CountdownSwitch are read through .Value, so the caller must supply them. The int-valued
        /// fields, such as PromotedObjectType, PageType and the link and conversion types, are sent
        /// as their ToString text. Nested specs go through the Get* helpers, and the remaining
        /// optional fields pass through as given.
        /// </summary>
        internal static Api.AdcreativesService.AdcreativeType_add _Add(Model.IdeaTenEdit value) => new Api.AdcreativesService.AdcreativeType_add
        {
            campaign_id = value.PlanId.Value,
            adcreative_name = value.IdeaName,
            adcreative_template_id = value.IdeaTemplateId,
            adcreative_elements = value.AdcreativeElements,
            promoted_object_type = value.PromotedObjectType.ToString(),
            page_type = value.PageType.ToString(),
            automatic_site_enabled = value.AutomaticSiteEnabled,
            site_set = value.SiteSet,
            page_spec = GetPageSpecType(value.PageSpec),
            link_page_type = value.LinkPageType.ToString(),
            link_name_type = value.LinkNameType.ToString(),
            link_page_spec = GetLinkPageSpec(value.LinkPageSpec),
            conversion_data_type = value.ConversionDataType.ToString(),
            conversion_target_type = value.ConversionTargetType.ToString(),
            qq_mini_game_tracking_query_string = value.QqMiniGameTrackingQueryString,
            deep_link_url = value.DeepLinkUrl,
            android_deep_link_app_id = value.AndroidDeepLinkAppId,
            ios_deep_link_app_id = value.IosDeepLinkAppId,
            universal_link_url = value.UniversalLinkUrl,
            promoted_object_id = value.PromotedObjectId,
            profile_id = value.ProfileId,
            share_content_spec = GetShareContentSpecType(value.ShareContentSpec),
            dynamic_adcreative_spec = GetDynamicAdcreativeSpecType(value.DynamicAdcreativeSpec),
            multi_share_optimization_enabled = value.MultiShareOptimizationEnabled.Value,
            component_id = value.ComponentId,
            category = value.Category,
            label = value.Label,
            union_market_switch = value.UnionMarketSwitch,
            playable_page_material_id = value.PlayablePageMaterialId,
            video_end_page = GetVideoEndPage(value.VideoEndPage),
            feeds_video_comment_switch = value.FeedsVideoCommentSwitch,
            webview_url = value.WebviewUrl,
            simple_canvas_sub_type = value.SimpleCanvasSubType,
            floating_zone = GetFloatingZone(value.FloatingZone),
            marketing_pendant_image_id = value.MarketingPendantImageId,
            countdown_switch = value.CountdownSwitch.Value,
        };

        /// <summary>
        /// Builds the edit request for an existing creative identified by IdeaId. Unlike _Add, it
        /// sends no plan id, template id, promoted object fields, site set or automatic site flag,
        /// and it adds online_enabled and revised_adcreative_spec. IdeaId,
        /// MultiShareOptimizationEnabled, OnlineEnabled, UnionMarketSwitch, FeedsVideoCommentSwitch
        /// and CountdownSwitch are all read through .Value, so each must be set by the caller.
        /// </summary>
        internal static Api.AdcreativesService.AdcreativeType_update _Update(Model.IdeaTenEdit value) => new Api.AdcreativesService.AdcreativeType_update
        {
            adcreative_id = value.IdeaId.Value,
            adcreative_name = value.IdeaName,
            adcreative_elements = value.AdcreativeElements,
            page_type = value.PageType.ToString(),
            page_spec = GetPageSpecType(value.PageSpec),
            link_page_type = value.LinkPageType.ToString(),
            link_name_type = value.LinkNameType.ToString(),
            link_page_spec = GetLinkPageSpec(value.LinkPageSpec),
            conversion_data_type = value.ConversionDataType.ToString(),
            conversion_target_type = value.ConversionTargetType.ToString(),
            qq_mini_game_tracking_query_string = value.QqMiniGameTrackingQueryString,
            deep_link_url = value.DeepLinkUrl,
            android_deep_link_app_id = value.AndroidDeepLinkAppId,
            ios_deep_link_app_id = value.IosDeepLinkAppId,
            universal_link_url = value.UniversalLinkUrl,
            profile_id = value.ProfileId,
            share_content_spec = GetShareContentSpecType(value.ShareContentSpec),
            dynamic_adcreative_spec = GetDynamicAdcreativeSpecType(value.DynamicAdcreativeSpec),
            multi_share_optimization_enabled = value.MultiShareOptimizationEnabled.Value,
            component_id = value.ComponentId,
            online_enabled = value.OnlineEnabled.Value,
            revised_adcreative_spec = GetRevisedAdcreativeSpec(value.RevisedAdcreativeSpec),
            category = value.Category,
            label = value.Label,
            union_market_switch = value.UnionMarketSwitch.Value,
            playable_page_material_id = value.PlayablePageMaterialId,
            video_end_page = GetVideoEndPage(value.VideoEndPage),
            feeds_video_comment_switch = value.FeedsVideoCommentSwitch.Value,
            webview_url = value.WebviewUrl,
            simple_canvas_sub_type = value.SimpleCanvasSubType,
            floating_zone = GetFloatingZone(value.FloatingZone),
            marketing_pendant_image_id = value.MarketingPendantImageId,
            countdown_switch = value.CountdownSwitch.Value,
        };
    }
}
