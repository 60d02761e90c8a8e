/*
 * Converts ad plan data between the Toutiao API shapes and the QuaveNor model, in both directions.
 * AdapterPlanNew wraps one AdItemNew from the API and exposes each raw field as a typed property,
 * parsing strings into enums and time strings into DateTime; ToModel gathers those properties into
 * a PlanTtInfo. The two static methods go the other way: they read a PlanTtEdit and fill the
 * request objects used to create (AdCreateItemNew) or update (AdUpdateItemNew) a plan, turning
 * enums back into strings. Schedule times pass through ConvertScheduleTimeStrings on both paths,
 * so its read and write formats must stay matched. Both write methods may also store defaults back
 * into the PlanTtEdit they are given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using Prilarix.Common;
using QuaveNor.Model;
using static QuaveNor.Toutiao.Api.AdService;

namespace QuaveNor.Toutiao.Adapter
{
    using AudienceItem = QuaveNor.Model.AudienceItem;
    using DpaProductTarget = QuaveNor.Model.DpaProductTarget;
    using IncludeCustomActionsItem = QuaveNor.Model.IncludeCustomActionsItem;
    // PlanTtInfo/PlanTtEdit hold these as the QuaveNor enums, not the Toutiao ones of the same names.
    using ELaunchRange = QuaveNor.ELaunchRange;
    using EFlowVideoIdeaType = QuaveNor.EFlowVideoIdeaType;
    using EGroupBidType = QuaveNor.EGroupBidType;
    using EGroupPutInType = QuaveNor.EGroupPutInType;
    using EGroupPutInSpeedType = QuaveNor.EGroupPutInSpeedType;
    using EGroupAppDownloadType = QuaveNor.EGroupAppDownloadType;
    using EGroupPutInTimeType = QuaveNor.EGroupPutInTimeType;
    using ESceneInventory = QuaveNor.ESceneInventory;
    using ETrackUrlSendType = QuaveNor.ETrackUrlSendType;
    using EPutInType = QuaveNor.EPutInType;
    using EStoreType = QuaveNor.EStoreType;
    using EParamsType = QuaveNor.EParamsType;
    /// <summary>
    /// Read-side adapter over one AdItemNew. Every property is expression-bodied, so it is
    /// recomputed from Value on each access and nothing is cached. Enum properties re-parse the API
    /// string on every read, and list properties hand out the same list objects held by the wrapped
    /// item.
    /// </summary>
    public class AdapterPlanNew : BasicAdapterToutiao<AdItemNew>, global::QuaveNor.Interface.ISDKModel<PlanTtInfo>
    {
        /// <summary>
        /// The wrapped item is handed to the base adapter, and every property below reads it
        /// through Value.
        /// </summary>
        public AdapterPlanNew(AdItemNew value) : base(value) { }

        public long? AccountId => Value.advertiser_id;

        public long? PlanId => Value.id;

        public long? GroupId => Value.campaign_id;

        public string PlanName => Value.name;

        public string ModifyTime => Value.modify_time;

        /// <summary>
        /// The API sends times as strings; MyConvert.ToDateTime turns them into nullable DateTime
        /// values. AdCreateTime, StartTime and EndTime are read the same way.
        /// </summary>
        public DateTime? AdModifyTime => MyConvert.ToDateTime(Value.ad_modify_time);

        public DateTime? AdCreateTime => MyConvert.ToDateTime(Value.ad_create_time);

        /// <summary>
        /// Status is typed with the QuaveNor EGroupPutInType chosen by the alias above, not the
        /// Toutiao enum of the same name.
        /// </summary>
        public EGroupPutInType Status => EnumHelper.Parse<EGroupPutInType>(Value.status);

        public EPlanOperateStatus OptStatus => EnumHelper.Parse<EPlanOperateStatus>(Value.opt_status);

        public ELaunchRange DeliveryRange => EnumHelper.Parse<ELaunchRange>(Value.delivery_range);

        public EInventoryCatalog InventoryCatalog => EnumHelper.Parse<EInventoryCatalog>(Value.inventory_catalog);

        /// <summary>
        /// Each string in inventory_type is parsed as EInventoryType, and the selector then casts
        /// it to int, so the model holds numeric codes rather than enum values. ToArray is called
        /// on inventory_type directly, so reading this property with a null inventory_type throws.
        /// </summary>
        public int[] InventoryType => EnumHelper.Parse<EInventoryType>(Value.inventory_type.ToArray(), item => (int) item);

        public ESmartInventory? SmartInventory => EnumHelper.Parse<ESmartInventory>(Value.smart_inventory);

        public ESceneInventory? SceneInventory => EnumHelper.Parse<ESceneInventory>(Value.scene_inventory);

        public EFlowVideoIdeaType UnionVideoType => EnumHelper.Parse<EFlowVideoIdeaType>(Value.union_video_type);

        /// <summary>
        /// Returns the wrapped item's own list, so the model and the API object share it: adding to
        /// or removing from one changes the other. The other List properties work the same way.
        /// </summary>
        public List<string> TrackUrl => Value.track_url;

        public List<string> ActionTrackUrl => Value.action_track_url;

        public List<string> VideoPlayEffectiveTrackUrl => Value.video_play_effective_track_url;

        public List<string> VideoPlayDoneTrackUrl => Value.video_play_done_track_url;

        public List<string> VideoPlayTrackUrl => Value.video_play_track_url;

        public ETrackUrlSendType? TrackUrlSendType => EnumHelper.Parse<ETrackUrlSendType>(Value.track_url_send_type);
        
        public EDownloadType? DownloadType => EnumHelper.Parse<EDownloadType>(Value.download_type);

        public string ExternalUrl => Value.external_url;

        public string DownloadUrl => Value.download_url;

        public string QuickAppUrl => Value.quick_app_url;

        public EGroupAppDownloadType? AppType => EnumHelper.Parse<EGroupAppDownloadType>(Value.app_type);

        public EDownloadMode? DownloadMode => EnumHelper.Parse<EDownloadMode>(Value.download_mode);

        public long? ConvertId => Value.convert_id;

        public EConvType? ExternalAction => EnumHelper.Parse<EConvType>(Value.external_action);

        public List<EConvType> ExternalActions => EnumHelper.Parse<EConvType>(Value.external_actions);

        public EConvType DeepExternalAction => EnumHelper.Parse<EConvType>(Value.deep_external_action);

        public EFeedDeliverySearch? FeedDeliverySearch => EnumHelper.Parse<EFeedDeliverySearch>(Value.feed_delivery_search);

        public string OpenUrl => Value.open_url;

        public EAttachIdeaType? AdvancedCreativeType => EnumHelper.Parse<EAttachIdeaType>(Value.advanced_creative_type);

        public long? GamePackageBatchId => Value.game_package_batch_id;

        public string GamePackageDesc => Value.game_package_desc;

        public List<string> GamePackageThumbnailIds => Value.game_package_thumbnail_ids;

        public EPutInType? StoreproUnit => EnumHelper.Parse<EPutInType>(Value.storepro_unit);

        public EStoreType? StoreType => EnumHelper.Parse<EStoreType>(Value.store_type);

        public List<int> AdvertiserStoreIds => Value.advertiser_store_ids;

        public int? StoreproPackId => Value.storepro_pack_id;

        public long? ProductPlatformId => Value.product_platform_id;

        public string ProductId => Value.product_id;

        public long? AssetId => Value.asset_id;

        public ECategoryType? CategoryType => EnumHelper.Parse<ECategoryType>(Value.category_type);

        public List<int> DpaCategories => Value.dpa_categories;

        public List<int> DpaProducts => Value.dpa_products;

        /// <summary>
        /// Converted by a helper into the QuaveNor.Model DpaProductTarget named by the alias, so
        /// the model does not depend on the API type.
        /// </summary>
        public List<DpaProductTarget> DpaProductTarget => ToDpaProductTarget(Value.dpa_product_target);

        public EDPAAdType? DpaAdtype => EnumHelper.Parse<EDPAAdType>(Value.dpa_adtype);

        public EParamsType? ParamsType => EnumHelper.Parse<EParamsType>(Value.params_type);

        public string DpaExternalUrlField => Value.dpa_external_url_field;

        public List<string> DpaExternalUrls => Value.dpa_external_urls;

        public string Package => Value.package;

        public string PromotionType => Value.promotion_type;

        public string AwemeAccount => Value.aweme_account;

        public string SubscribeUrl => Value.subscribe_url;

        public long? FormId => Value.form_id;

        public int? FormIndex => Value.form_index;

        public string AppDesc => Value.app_desc;

        public string AppIntroduction => Value.app_introduction;

        public List<string> AppThumbnails => Value.app_thumbnails;

        public EParamsType? DpaOpenUrlType => EnumHelper.Parse<EParamsType>(Value.dpa_open_url_type);

        public string DpaOpenUrlField => Value.dpa_open_url_field;

        public List<string> DpaOpenUrls => Value.dpa_open_urls;

        public string ExternalUrlParams => Value.external_url_params;

        public string OpenUrlParams => Value.open_url_params;

        public long? AudiencePackageId => Value.audience_package_id;

        /// <summary>
        /// The API audience object is converted into the QuaveNor.Model AudienceItem alias by
        /// ToAudienceItemNew.
        /// </summary>
        public AudienceItem Audience => ToAudienceItemNew(Value.audience);

        public int? HideIfExists => Value.hide_if_exists;

        public EFilterConvUserType HideIfConverted => EnumHelper.Parse<EFilterConvUserType>(Value.hide_if_converted);

        public EFilterTimeRange? ConvertedTimeDuration => EnumHelper.Parse<EFilterTimeRange>(Value.converted_time_duration);

        public int? DpaLbs => Value.dpa_lbs;

        public int? DpaCity => Value.dpa_city;

        public int? DpaProvince => Value.dpa_province;

        public int? DpaLocalAudience => Value.dpa_local_audience;

        /// <summary>
        /// Include and exclude custom actions go through the same converter,
        /// ToIncludeCustomActionsItem, and come out as the same model item type.
        /// </summary>
        public List<IncludeCustomActionsItem> IncludeCustomActions => ToIncludeCustomActionsItem(Value.include_custom_actions);

        public List<IncludeCustomActionsItem> ExcludeCustomActions => ToIncludeCustomActionsItem(Value.exclude_custom_actions);

        public int? DpaRecommendType => Value.dpa_recommend_type;

        public EAutoBidType? SmartBidType => EnumHelper.Parse<EAutoBidType>(Value.smart_bid_type);

        public string AdjustCpa => Value.adjust_cpa;

        public EGroupPutInSpeedType FlowControlMode => EnumHelper.Parse<EGroupPutInSpeedType>(Value.flow_control_mode);

        public EBudgetType BudgetMode => EnumHelper.Parse<EBudgetType>(Value.budget_mode);

        public double? Budget => Value.budget;

        public EGroupPutInTimeType ScheduleType => EnumHelper.Parse<EGroupPutInTimeType>(Value.schedule_type);

        public DateTime? StartTime => MyConvert.ToDateTime(Value.start_time);

        public DateTime? EndTime => MyConvert.ToDateTime(Value.end_time);

        /// <summary>
        /// Parses the API schedule_time string into PlanTtSchedule entries. The write paths turn
        /// these back into a string with ToScheduleTimeString, so a change to one format needs a
        /// matching change to the other.
        /// </summary>
        public PlanTtSchedule[] ScheduleTime => ConvertScheduleTimeStrings.ConvertScheduleTime(Value.schedule_time);

        public EGroupBidType Pricing => EnumHelper.Parse<EGroupBidType>(Value.pricing);

        public double? Bid => Value.bid;

        public double? CpaBid => Value.cpa_bid;

        public EDeepOpt? DeepBidType => EnumHelper.Parse<EDeepOpt>(Value.deep_bid_type);

        public double? DeepCpabid => Value.deep_cpabid;

        public double? LubanRoiGoal => Value.luban_roi_goal;

        public double? RoiGoal => Value.roi_goal;

        /// <summary>
        /// Builds a PlanTtInfo by reading each adapter property once, so every enum parse and date
        /// conversion above runs during this call. Any exception a property throws, such as the one
        /// from InventoryType when its source list is null, comes out of ToModel. The list-valued
        /// fields are shared with the wrapped AdItemNew, not copied.
        /// </summary>
        public PlanTtInfo ToModel()
        {
            return new PlanTtInfo
            {
                AccountId = AccountId,
                GroupId = GroupId,
                PlanId = PlanId,
                PlanName = PlanName,
                DeliveryRange = DeliveryRange,
                UnionVideoType = UnionVideoType,
                BudgetMode = BudgetMode,
                Budget = Budget,
                Bid = Bid,
                Pricing = Pricing,
                CpaBid = CpaBid,
                SmartBidType = SmartBidType,
                AdjustCpa = AdjustCpa,
                RoiGoal = RoiGoal,
                AdModifyTime = AdModifyTime,
                AdCreateTime = AdCreateTime,
                Status = Status,
                HideIfConverted = HideIfConverted,
                HideIfExists = HideIfExists,
                OptStatus = OptStatus,
                FlowControlMode = FlowControlMode,
                InventoryType = InventoryType,
                ExternalActions = ExternalActions,
                AdvertiserStoreIds = AdvertiserStoreIds,
                OpenUrl = OpenUrl,
                DownloadType = DownloadType,
                ExternalUrl = ExternalUrl,
                DownloadUrl = DownloadUrl,
                AppType = AppType,
                DownloadMode = DownloadMode,
                DpaExternalUrls = DpaExternalUrls,
                DpaOpenUrls = DpaOpenUrls,
                CategoryType = CategoryType,
                DpaCategories = DpaCategories,
                DpaProducts = DpaProducts,
                ExternalUrlParams = ExternalUrlParams,
                OpenUrlParams = OpenUrlParams,
                AudiencePackageId = AudiencePackageId,
                Audience = Audience,
                GamePackageBatchId = GamePackageBatchId,
                QuickAppUrl = QuickAppUrl,
                AdvancedCreativeType = AdvancedCreativeType,
                GamePackageDesc = GamePackageDesc,
                GamePackageThumbnailIds = GamePackageThumbnailIds,
                EndTime = EndTime,
                StartTime = StartTime,
                ScheduleType = ScheduleType,
                ScheduleTime = ScheduleTime,
                ConvertId = ConvertId,
                DeepBidType = DeepBidType,
                DeepCpabid = DeepCpabid,
                ModifyTime = ModifyTime,
                InventoryCatalog = InventoryCatalog,
                SmartInventory = SmartInventory,
                SceneInventory = SceneInventory,
                TrackUrl = TrackUrl,
                ActionTrackUrl = ActionTrackUrl,
                VideoPlayEffectiveTrackUrl = VideoPlayEffectiveTrackUrl,
                VideoPlayDoneTrackUrl = VideoPlayDoneTrackUrl,
                VideoPlayTrackUrl = VideoPlayTrackUrl,
                TrackUrlSendType = TrackUrlSendType,
                ExternalAction = ExternalAction,
                DeepExternalAction = DeepExternalAction,
                FeedDeliverySearch = FeedDeliverySearch,
                StoreproUnit = StoreproUnit,
                StoreType = StoreType,
                StoreproPackId = StoreproPackId,
                ProductPlatformId = ProductPlatformId,
                ProductId = ProductId,
                AssetId = AssetId,
                DpaProductTarget = DpaProductTarget,
                DpaAdtype = DpaAdtype,
                ParamsType = ParamsType,
                DpaExternalUrlField = DpaExternalUrlField,
                Package = Package,
                PromotionType = PromotionType,
                AwemeAccount = AwemeAccount,
                SubscribeUrl = SubscribeUrl,
                FormId = FormId,
                FormIndex = FormIndex,
                AppDesc = AppDesc,
                AppIntroduction = AppIntroduction,
                AppThumbnails = AppThumbnails,
                DpaOpenUrlType = DpaOpenUrlType,
                DpaOpenUrlField = DpaOpenUrlField,
                ConvertedTimeDuration = ConvertedTimeDuration,
                DpaLbs = DpaLbs,
                IncludeCustomActions = IncludeCustomActions,
                ExcludeCustomActions = ExcludeCustomActions,
                DpaRecommendType = DpaRecommendType,
                LubanRoiGoal = LubanRoiGoal
            };
        }

        /// <summary>
        /// Fills a create request from the edit model. AccountId and GroupId are read with .Value,
        /// so a null in either throws InvalidOperationException before anything else happens. The
        /// caller's object is changed too: a null SmartInventory, UnionVideoType or
        /// FeedDeliverySearch is replaced by its default in a, as well as in the request.
        /// </summary>
        internal static AdCreateItemNew ToAdCreateItem(PlanTtEdit a)
        {
            var ds = new AdCreateItemNew();
            ds.advertiser_id = a.AccountId.Value;
            ds.campaign_id = a.GroupId.Value;
            ds.name = a.PlanName;
            ds.operation = a.Operation;
            // ToString sends the enum member's name exactly as declared, while ApiName sends
            // whatever that extension returns for the member. Switching a field from one form to
            // the other changes the value sent.
            ds.download_type = (a.DownloadType == null ? null : a.DownloadType.ApiName());
            ds.download_url = a.DownloadUrl;
            ds.package = a.Package;
            ds.app_type = (a.AppType == null ? null : a.AppType.ToString());
            ds.download_mode = (a.DownloadMode == null ? null : a.DownloadMode.ApiName());
            ds.open_url = a.OpenUrl;
            ds.delivery_range = (a.DeliveryRange == null ? null : a.DeliveryRange.ToString());
            ds.inventory_catalog = (a.InventoryCatalog == null ? null : a.InventoryCatalog.ApiName());
            ds.inventory_type = a.InventoryType != null
                ? (from item in a.InventoryType select item.ToString()).ToList()
                : null;
            // The assignment expression stores NORMAL into a.SmartInventory and also gives the
            // value to stringify. For example, a null SmartInventory leaves a.SmartInventory equal
            // to NORMAL and sends "NORMAL".
            ds.smart_inventory = (a.SmartInventory == null
                ? (a.SmartInventory = ESmartInventory.NORMAL).ToString()
                : a.SmartInventory.ToString());
            ds.scene_inventory = (a.SceneInventory == null ? null : a.SceneInventory.Value.ToString());
            // Same pattern as SmartInventory: a null UnionVideoType becomes ORIGINAL_VIDEO both in
            // the request and on the caller's object.
            ds.union_video_type = (a.UnionVideoType == null
                ? (a.UnionVideoType = EFlowVideoIdeaType.ORIGINAL_VIDEO).ToString()
                : a.UnionVideoType.ToString());
            ds.convert_id = (a.ConvertId == null ? null : a.ConvertId);
            ds.external_action = (a.ExternalAction == null ? null : a.ExternalAction.ToString());
            ds.deep_external_action = (a.DeepExternalAction == null ? null : a.DeepExternalAction.ToString());
            // A null FeedDeliverySearch defaults to HAS_OPEN, written back into a. ToAdUpdateItem
            // applies the same default.
            ds.feed_delivery_search = (a.FeedDeliverySearch == null
                ? (a.FeedDeliverySearch = EFeedDeliverySearch.HAS_OPEN).ToString()
                : a.FeedDeliverySearch.ToString());
            ds.audience_package_id = a.AudiencePackageId;
            // ApiName is called twice here. When it returns an empty string, the field is sent as
            // null instead.
            ds.district = a.District.ApiName() == "" ? null : a.District.ApiName();
            // Each city string is turned into a long with MyConvert.ToLong, with 0L passed as its
            // second argument.
            ds.city = a.City == null ? null : (from item in a.City select MyConvert.ToLong(item, 0L)).ToList();
            ds.business_ids = a.BusinessIds == null ? null : a.BusinessIds;
            ds.geolocation = a.Geolocation == null ? null : GetGeoLocationItem(a.Geolocation);
            ds.location_type = a.LocationType == null ? null : a.LocationType.ApiName();
            ds.gender = a.Gender == null ? null : a.Gender.ApiName();
            ds.age = a.Age != null ? (from item in a.Age select item.ToString()).ToList() : null;
            ds.career = a.Career == null ? null : (from item in a.Career select item.ToString()).ToList();
            ds.retargeting_tags_include = a.RetargetingTagsInclude == null ? null : a.RetargetingTagsInclude;
            ds.retargeting_tags_exclude = a.RetargetingTagsExclude == null ? null : a.RetargetingTagsExclude;
            ds.interest_action_mode = a.InterestActionMode == null ? null : a.InterestActionMode.Value.ApiName();
            ds.action_scene = a.ActionScene != null
                ? (from item in a.ActionScene select item.ToString()).ToList()
                : null;
            // The action fields are only filled in when Actions is present.
            if (a.Actions != null)
            {
                ds.action_days = a.Actions.ActionDays;
                ds.action_categories =
                    a.Actions.ActionCategories == null ? null : a.Actions.ActionCategories;
                ds.action_words = a.Actions.ActionWords == null ? null : a.Actions.ActionWords;
            }
            ds.interest_categories = a.InterestCategories == null ? null : a.InterestCategories;
            ds.interest_words = a.InterestWords == null ? null : a.InterestWords;
            ds.aweme_fan_behaviors = a.AwemeFanBehaviors != null
                ? (from item in a.AwemeFanBehaviors select item.ToString()).ToList()
                : null;
            ds.aweme_fan_time_scope =
                a.AwemeFanTimeScope == null ? null : a.AwemeFanTimeScope.ToString();
            ds.aweme_fan_accounts = a.AwemeFanAccounts;
            ds.aweme_fan_categories = a.AwemeFanCategories;
            ds.filter_aweme_abnormal_active = a.FilterAwemeAbnormalActive == null
                ? null
                : a.FilterAwemeAbnormalActive;
            ds.filter_aweme_fans_count = a.FilterAwemeFansCount;
            ds.filter_own_aweme_fans = a.FilterOwnAwemeFans == null ? null : a.FilterOwnAwemeFans;
            ds.superior_popularity_type = a.SuperiorPopularityType == null
                ? null
                : a.SuperiorPopularityType.Value.ApiName();
            ds.flow_package = a.FlowPackage;
            ds.exclude_flow_package = a.ExcludeFlowPackage;
            ds.platform = a.Platform != null
                ? (from item in a.Platform select item.ToString()).ToList()
                : null;
            // The version enum's API name has its leading underscores removed and its remaining
            // underscores turned into dots. For example, a name "_8_0" would be sent as "8.0". The
            // ios_osv and ac fields below use the same conversion on ToString output.
            ds.android_osv = a.AndroidOsv == null
                ? null
                : a.AndroidOsv.ApiName().TrimStart('_').Replace('_', '.');
            ds.ios_osv = a.IosOsv == null ? null : a.IosOsv.Value.ToString().TrimStart('_').Replace('_', '.');
            ds.device_type = a.DeviceType != null
                ? (from item in a.DeviceType select item.ToString()).ToList()
                : null;
            // Each access enum member goes through the same underscore-to-dot conversion, so "_4G"
            // would be sent as "4G".
            ds.ac = a.Ac != null
                ? (from item in a.Ac select item.ToString().TrimStart('_').Replace('_', '.')).ToList()
                : null;
            ds.carrier = a.Carrier != null
                ? (from item in a.Carrier select item.ToString()).ToList()
                : null;
            ds.hide_if_converted =
                a.HideIfConverted == null ? null : a.HideIfConverted.Value.ToString();
            ds.hide_if_exists = a.HideIfExists;
            ds.converted_time_duration = a.ConvertedTimeDuration == null
                ? null
                : a.ConvertedTimeDuration.ToString();
            ds.activate_type = a.ActivateType != null
                ? (from item in a.ActivateType select item.ToString()).ToList()
                : null;
            ds.article_category = a.ArticleCategory != null
                ? (from item in a.ArticleCategory select item.ToString()).ToList()
                : null;
            ds.device_brand = a.DeviceBrand != null
                ? (from item in a.DeviceBrand select item.ApiName()).ToList()
                : null;
            ds.launch_price = a.LaunchPrice == null ? null : a.LaunchPrice;
            ds.auto_extend_enabled = a.AutoExtendEnabled;
            ds.auto_extend_targets = a.AutoExtendTargets != null
                ? (from item in a.AutoExtendTargets select item.ToString()).ToList()
                : null;
            // Bidding fields mix two forms: smart_bid_type and deep_bid_type go through ApiName,
            // while flow_control_mode and pricing use the plain member name.
            ds.smart_bid_type = a.SmartBidType == null ? null : a.SmartBidType.ApiName();
            ds.adjust_cpa = a.AdjustCpa;
            // There is no null check here, unlike most fields, so the member name of
            // FlowControlMode is always sent.
            ds.flow_control_mode = a.FlowControlMode.ToString();
            ds.budget_mode = a.BudgetMode == null ? null : a.BudgetMode.ApiName();
            ds.budget = a.Budget;
            // The fixed pattern gives a 24-hour, zero-padded timestamp. For example, five past
            // nine in the morning comes out with the time part "09:05:00". EndTime uses the same
            // pattern.
            ds.start_time = a.StartTime == null
                ? null
                : a.StartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            ds.end_time = a.EndTime == null
                ? null
                : a.EndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            ds.schedule_type = a.ScheduleType == null ? null : a.ScheduleType.ToString();
            // This is the write-side counterpart of ConvertScheduleTime used by the ScheduleTime
            // property.
            ds.schedule_time = ConvertScheduleTimeStrings.ToScheduleTimeString(a.ScheduleTime);
            ds.pricing = a.Pricing.ToString();
            // The bid and ROI values are copied as they are, nulls included. ToAdUpdateItem
            // instead turns a null DeepCpabid or LubanRoiGoal into 0.0.
            ds.bid = a.Bid;
            ds.cpa_bid = a.CpaBid;
            ds.deep_bid_type = a.DeepBidType == null ? null : a.DeepBidType.Value.ApiName();
            ds.deep_cpabid = a.DeepCpabid;
            ds.luban_roi_goal = a.LubanRoiGoal;
            ds.roi_goal = a.RoiGoal;
            ds.track_url = a.TrackUrl == null ? null : a.TrackUrl;
            ds.action_track_url = a.ActionTrackUrl == null ? null : a.ActionTrackUrl;
            ds.video_play_effective_track_url =
                a.VideoPlayEffectiveTrackUrl == null ? null : a.VideoPlayEffectiveTrackUrl;
            ds.video_play_done_track_url = a.VideoPlayDoneTrackUrl == null ? null : a.VideoPlayDoneTrackUrl;
            ds.video_play_track_url = a.VideoPlayTrackUrl == null ? null : a.VideoPlayTrackUrl;
            ds.track_url_send_type = a.TrackUrlSendType == null ? null : a.TrackUrlSendType.ToString();
            return ds;
        }

        /// <summary>
        /// Fills an update request from the edit model. The ad is identified by PlanId and
        /// AccountId, which are copied as nullable values, so a null does not throw here. This
        /// request carries no download, delivery range, pricing, budget mode or flow control
        /// fields; those are only sent on create. Like create, it writes the HAS_OPEN default into
        /// a.FeedDeliverySearch when that is null.
        /// </summary>
        internal static AdUpdateItemNew ToAdUpdateItem(PlanTtEdit a)
        {
            var result = new AdUpdateItemNew();
            try
            {
                // The whole mapping runs inside one try block. If any step throws, the fields set
                // up to that point stay on the result, and the result is still returned.
                result.ad_id = a.PlanId;
                result.advertiser_id = a.AccountId;
                result.name = a.PlanName;
                result.feed_delivery_search = a.FeedDeliverySearch == null
                    ? (a.FeedDeliverySearch = EFeedDeliverySearch.HAS_OPEN).ToString()
                    : a.FeedDeliverySearch.ToString();
                result.audience_package_id = a.AudiencePackageId;
                result.district = a.District.ApiName() == "" ? null : a.District.ApiName();
                result.city = a.City == null
                    ? null
                    : (from item in a.City select MyConvert.ToLong(item, 0L)).ToList();
                result.business_ids = a.BusinessIds == null ? null : a.BusinessIds;
                result.geolocation = a.Geolocation == null ? null : GetGeoLocationItem(a.Geolocation);
                result.location_type = a.LocationType == null ? null : a.LocationType.ApiName();
                result.gender = a.Gender == null ? null : a.Gender.ApiName();
                result.age = a.Age != null
                    ? (from item in a.Age select item.ToString()).ToList()
                    : null;
                result.career = a.Career == null ? null : (from item in a.Career select item.ToString()).ToList();
                result.retargeting_tags_include = a.RetargetingTagsInclude == null ? null : a.RetargetingTagsInclude;
                result.retargeting_tags_exclude = a.RetargetingTagsExclude == null ? null : a.RetargetingTagsExclude;
                result.interest_action_mode =
                    a.InterestActionMode == null ? null : a.InterestActionMode.Value.ApiName();
                // When Actions is set, ActionScene is converted, and a null ActionScene gives null.
                if (a.Actions != null)
                {
                    result.action_scene = a.ActionScene != null
                        ? (from item in a.ActionScene select item.ToString()).ToList()
                        : null;
                    result.action_days = a.Actions.ActionDays;
                    result.action_categories = a.Actions.ActionCategories;
                    result.action_words = a.Actions.ActionWords;
                }
                else
                {
                    // When Actions is null, action_days stays null and the categories and words
                    // become empty lists. The second Actions check below does not run in that
                    // case, so these values are the ones sent.
                    result.action_scene = new List<string>();
                    result.action_days = null;
                    result.action_categories = new List<long>();
                    result.action_words = new List<long>();
                }

                // action_scene takes its final value here: the converted ActionScene, or null,
                // whatever Actions holds.
                result.action_scene = a.ActionScene != null
                    ? (from item in a.ActionScene select item.ToString()).ToList()
                    : null;
                if (a.Actions != null)
                {
                    result.action_days = a.Actions.ActionDays;
                    result.action_categories =
                        a.Actions.ActionCategories == null ? null : a.Actions.ActionCategories;
                    result.action_words = a.Actions.ActionWords == null ? null : a.Actions.ActionWords;
                }
                result.interest_categories = a.InterestCategories == null ? null : a.InterestCategories;
                result.interest_words = a.InterestWords == null ? null : a.InterestWords;
                result.aweme_fan_behaviors = a.AwemeFanBehaviors != null
                    ? (from item in a.AwemeFanBehaviors select item.ToString()).ToList()
                    : null;
                result.aweme_fan_time_scope =
                    a.AwemeFanTimeScope == null ? null : a.AwemeFanTimeScope.ToString();
                result.aweme_fan_accounts = a.AwemeFanAccounts;
                result.aweme_fan_categories = a.AwemeFanCategories;
                result.filter_aweme_abnormal_active = a.FilterAwemeAbnormalActive == null
                    ? null
                    : a.FilterAwemeAbnormalActive;
                result.filter_aweme_fans_count = a.FilterAwemeFansCount;
                result.filter_own_aweme_fans = a.FilterOwnAwemeFans == null ? null : a.FilterOwnAwemeFans;
                result.superior_popularity_type = a.SuperiorPopularityType == null
                    ? null
                    : a.SuperiorPopularityType.Value.ApiName();
                result.flow_package = a.FlowPackage;
                result.exclude_flow_package = a.ExcludeFlowPackage;
                result.platform = a.Platform != null
                    ? (from item in a.Platform select item.ToString()).ToList()
                    : null;
                result.android_osv = a.AndroidOsv == null
                    ? null
                    : a.AndroidOsv.ApiName().TrimStart('_').Replace('_', '.');
                result.ios_osv = a.IosOsv == null ? null : a.IosOsv.Value.ToString().TrimStart('_').Replace('_', '.');
                result.device_type = a.DeviceType != null
                    ? (from item in a.DeviceType select item.ToString()).ToList()
                    : null;
                result.ac = a.Ac != null
                    ? (from item in a.Ac
                        select item.ToString().TrimStart('_').Replace('_', '.')).ToList()
                    : null;
                result.carrier = a.Carrier != null
                    ? (from item in a.Carrier select item.ToString()).ToList()
                    : null;
                result.hide_if_converted =
                    a.HideIfConverted == null ? null : a.HideIfConverted.Value.ToString();
                result.hide_if_exists = a.HideIfExists;
                result.converted_time_duration = a.ConvertedTimeDuration == null
                    ? null
                    : a.ConvertedTimeDuration.ToString();
                result.activate_type = a.ActivateType != null
                    ? (from item in a.ActivateType select item.ToString()).ToList()
                    : null;
                result.article_category = a.ArticleCategory != null
                    ? (from item in a.ArticleCategory select item.ToString()).ToList()
                    : null;
                result.device_brand = a.DeviceBrand != null
                    ? (from item in a.DeviceBrand select item.ApiName()).ToList()
                    : null;
                result.launch_price = a.LaunchPrice == null ? null : a.LaunchPrice;
                result.auto_extend_enabled = a.AutoExtendEnabled;
                result.auto_extend_targets = a.AutoExtendTargets != null
                    ? (from item in a.AutoExtendTargets select item.ToString()).ToList()
                    : null;
                result.budget = a.Budget;
                // ScheduleType is stringified directly, without the null check used on the create
                // path.
                result.schedule_type = a.ScheduleType.ToString();
                result.start_time = a.StartTime == null
                    ? null
                    : a.StartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                result.end_time = a.EndTime == null
                    ? null
                    : a.EndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                // This uses the same schedule string conversion as the create path.
                result.schedule_time = ConvertScheduleTimeStrings.ToScheduleTimeString(a.ScheduleTime);
                result.bid = a.Bid;
                result.cpa_bid = a.CpaBid;
                result.deep_bid_type = a.DeepBidType == null
                    ? null
                    : a.DeepBidType.Value.ApiName();
                // A missing deep CPA bid is sent as 0.0 rather than left unset. LubanRoiGoal below
                // is handled the same way.
                result.deep_cpabid = a.DeepCpabid.HasValue ? a.DeepCpabid.Value : 0.0;
                result.luban_roi_goal = a.LubanRoiGoal.HasValue ? a.LubanRoiGoal.Value : 0.0;
                result.track_url = a.TrackUrl == null ? null : a.TrackUrl;
                result.action_track_url = a.ActionTrackUrl == null ? null : a.ActionTrackUrl;
                result.video_play_effective_track_url =
                    a.VideoPlayEffectiveTrackUrl == null ? null : a.VideoPlayEffectiveTrackUrl;
                result.video_play_done_track_url =
                    a.VideoPlayDoneTrackUrl == null ? null : a.VideoPlayDoneTrackUrl;
                result.video_play_track_url = a.VideoPlayTrackUrl == null ? null : a.VideoPlayTrackUrl;
            }
            catch (Exception ex)
            {
                // An exception from any mapping step is logged to the named logger and not
                // rethrown. The caller then receives a partly filled request.
                LogManager.GetLogger("追投").Error("解析时间出错", ex);
            }

            return result;
        }
    }
}
