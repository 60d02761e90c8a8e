/*
 * Wraps a plan record returned by the ad service (AdItem) and exposes its raw fields as typed
 * values: string codes are parsed into enums through EnumHelper.Parse, time strings into DateTime
 * through MyConvert, and schedule strings into PlanTtSchedule arrays. ToModel reads these
 * properties to build a PlanTtInfo. The two static builders run the other way. They turn an edited
 * PlanTtEdit into a create or an update request by writing enums as member names or ApiName
 * strings, formatting times and turning empty strings into null. Both builders share
 * ConvertActionScene, and the instance members derive their values from the wrapped Value on each
 * access, with no caching.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor.Model;
using static QuaveNor.Toutiao.Api.AdService;

namespace QuaveNor.Toutiao.Adapter;
using AudienceItem = QuaveNor.Model.AudienceItem;

/// <summary>
/// Adapts one AdItem. Getters recompute on every read, so reading a property twice parses its
/// source string twice, and any parse failure shows up at the read itself, including inside
/// ToModel.
/// </summary>
public class AdapterPlan : BasicAdapterToutiao<AdItem>
{
    /// <summary>
    /// No work happens here; the item is handed to the base class, which exposes it as Value.
    /// </summary>
    public AdapterPlan(AdItem value) : base(value)
    {
    }

    /// <summary>
    /// The advertiser id is exposed under the model's AccountId name and campaign_id below as
    /// GroupId, so a plan is identified by account, group and its own id.
    /// </summary>
    public long? AccountId => Value.advertiser_id;

    public long? PlanId => Value.id;

    public long? GroupId => Value.campaign_id;

    public string PlanName => Value.name;

    /// <summary>
    /// Parses the delivery_range code into ELaunchRange. ToCreateItem writes it back with ToString,
    /// so the enum member names are what travel on the wire in that direction.
    /// </summary>
    public QuaveNor.ELaunchRange DeliveryRange => EnumHelper.Parse<QuaveNor.ELaunchRange>(Value.delivery_range);

    public QuaveNor.EFlowVideoIdeaType UnionVideoType => EnumHelper.Parse<QuaveNor.EFlowVideoIdeaType>(Value.union_video_type);

    /// <summary>
    /// Read here with Parse, but ToCreateItem writes it back through ApiName rather than ToString,
    /// and ToUpdateItem does not send it at all.
    /// </summary>
    public EBudgetType BudgetMode => EnumHelper.Parse<EBudgetType>(Value.budget_mode);

    public double? Budget => Value.budget;

    public double? Bid => Value.bid;

    public QuaveNor.EGroupBidType Pricing => EnumHelper.Parse<QuaveNor.EGroupBidType>(Value.pricing);

    public double? CpaBid => Value.cpa_bid;
    /// <summary>
    /// Written back with ApiName by ToCreateItem only; the update request carries no smart bid
    /// type.
    /// </summary>
    public EAutoBidType SmartBidType => EnumHelper.Parse<EAutoBidType>(Value.smart_bid_type);
    /// <summary>
    /// Kept as the raw string, with no parsing, and passed through unchanged as adjust_cpa on
    /// create.
    /// </summary>
    public string AdjustCpa => Value.adjust_cpa;

    public double? RoiGoal => Value.roi_goal;

    /// <summary>
    /// Both timestamps go through MyConvert.ToDateTime and stay nullable. They are copied into the
    /// model, but neither builder sends them back.
    /// </summary>
    public DateTime? AdModifyTime => MyConvert.ToDateTime(Value.ad_modify_time);
    public DateTime? AdCreateTime => MyConvert.ToDateTime(Value.ad_create_time);

    public QuaveNor.EGroupPutInType Status => EnumHelper.Parse<QuaveNor.EGroupPutInType>(Value.status);

    /// <summary>
    /// Parses the learning phase into ELearningPhase and then casts it to int?, so the model stores
    /// the enum's numeric value rather than its name.
    /// </summary>
    public int? LearningPhase => (int?)EnumHelper.Parse<ELearningPhase>(Value.learning_phase);

    public EFilterConvUserType HideIfConverted => EnumHelper.Parse<EFilterConvUserType>(Value.hide_if_converted);

    /// <summary>
    /// Passes through as a nullable int with no enum mapping, while HideIfConverted above is
    /// parsed.
    /// </summary>
    public int? HideIfExists => Value.hide_if_exists;

    public EPlanOperateStatus OptStatus => EnumHelper.Parse<EPlanOperateStatus>(Value.opt_status);

    public QuaveNor.EGroupPutInSpeedType FlowControlMode => EnumHelper.Parse<QuaveNor.EGroupPutInSpeedType>(Value.flow_control_mode);

    /// <summary>
    /// Value.inventory_type is turned into an array before parsing, so it must be non-null or this
    /// getter throws, and ToModel with it. The selector then projects each parsed EInventoryType to
    /// its int value.
    /// </summary>
    public int[] InventoryType =>
        EnumHelper.Parse<EInventoryType>(Value.inventory_type.ToArray(), t => (int)t);

    /// <summary>
    /// Unlike InventoryType, the external action codes are parsed into a list that keeps the enum
    /// values.
    /// </summary>
    public List<EConvType> ExternalActions => EnumHelper.Parse<EConvType>(Value.external_actions);

    public List<int> AdvertiserStoreIds => Value.advertiser_store_ids;

    public string OpenUrl => Value.open_url;

    /// <summary>
    /// This is the only property with an explicit fallback. A missing download_type yields
    /// EXTERNAL_URL instead of being handed to Parse, so a plan with no download type reads as an
    /// external-url plan.
    /// </summary>
    public EDownloadType DownloadType =>
        Value.download_type == null ? EDownloadType.EXTERNAL_URL : EnumHelper.Parse<EDownloadType>(Value.download_type);

    public string ExternalUrl => Value.external_url;

    public string DownloadUrl => Value.download_url;

    public QuaveNor.EGroupAppDownloadType? AppType =>
        EnumHelper.Parse<QuaveNor.EGroupAppDownloadType>(Value.app_type);

    public EAttachIdeaType? AdvancedCreativeType => EnumHelper.Parse<EAttachIdeaType>(Value.advanced_creative_type);

    public EDownloadMode DownloadMode =>
        EnumHelper.Parse<EDownloadMode>(Value.download_mode);

    /// <summary>
    /// Spelled ProductPlatFormId here, and ToModel maps it to the model's ProductPlatformId.
    /// </summary>
    public long? ProductPlatFormId => Value.product_platform_id;
    public EDPAAdType DpaAdtype =>
        EnumHelper.Parse<EDPAAdType>(Value.dpa_adtype);

    /// <summary>
    /// The DPA url lists are returned as the same list references Value holds, not as copies made
    /// here.
    /// </summary>
    public List<string> DpaExternalUrls => Value.dpa_external_urls;

    public List<string> DpaOpenUrls => Value.dpa_open_urls;

    //商品类目类型
    public ECategoryType CategoryType => EnumHelper.Parse<ECategoryType>(Value.category_type);
    /// <summary>
    /// Category ids stay raw ints, while CategoryType above says how to read them.
    /// </summary>
    public List<int> DpaCategories => Value.dpa_categories;

    public List<int> DpaProducts => Value.dpa_products;
    public string ExternalUrlParams => Value.external_url_params;
    public string OpenUrlParams => Value.open_url_params;
    /// <summary>
    /// Passes through; ToCreateItem sends it as unique_fk, and ToUpdateItem leaves it out.
    /// </summary>
    public string UniqueFk => Value.unique_fk;

    // 人群包ID
    public long? AudiencePackageId => Value.audience_package_id;

    /// <summary>
    /// ToAudienceItem converts the nested audience object into the model's AudienceItem. That is
    /// the alias declared at the top, which wins over any same-named type brought in by the static
    /// import of AdService.
    /// </summary>
    public AudienceItem Audience => ToAudienceItem(Value.audience);

    public long? GamePackageBatchId => Value.game_package_batch_id;

    public string QuickAppUrl => Value.quick_app_url;

    public string GamePackageDesc => Value.game_package_desc;

    public List<string> GamePackageThumbnailIds => Value.game_package_thumbnail_ids;

    /// <summary>
    /// Passed through with no conversion.
    /// </summary>
    public PageInfo PageInfo => Value.page_info;

    public DateTime? StartTime => MyConvert.ToDateTime(Value.start_time);

    public DateTime? EndTime => MyConvert.ToDateTime(Value.end_time);

    public QuaveNor.EGroupPutInTimeType ScheduleType => EnumHelper.Parse<QuaveNor.EGroupPutInTimeType>(Value.schedule_type);

    /// <summary>
    /// ConvertScheduleTimeStrings.ConvertScheduleTime decodes the schedule string. Both builders
    /// encode with ToScheduleTimeString from the same helper, so the two must stay inverse for an
    /// edited schedule to round trip.
    /// </summary>
    public PlanTtSchedule[] ScheduleTime => ConvertScheduleTimeStrings.ConvertScheduleTime(Value.schedule_time);

    public long? ConvertId => Value.convert_id;

    /// <summary>
    /// Nullable deep bid type; both builders write it through ApiName and send null when it is
    /// absent.
    /// </summary>
    public EDeepOpt? DeepBidType => EnumHelper.Parse<EDeepOpt>(Value.deep_bid_type);

    public double? DeepCpabid => Value.deep_cpabid;

    /// <summary>
    /// Builds a snapshot in which each property is read once, so all parsing for the plan happens
    /// during this call. Calling it again parses afresh and builds a new PlanTtInfo.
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
            LearningPhase = LearningPhase,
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
            DpaAdtype = DpaAdtype,
            DpaExternalUrls = DpaExternalUrls,
            DpaOpenUrls = DpaOpenUrls,
            CategoryType = CategoryType,
            DpaCategories = DpaCategories,
            DpaProducts = DpaProducts,
            ExternalUrlParams = ExternalUrlParams,
            OpenUrlParams = OpenUrlParams,
            UniqueFk = UniqueFk,
            AudiencePackageId = AudiencePackageId,
            Audience = Audience,
            PageInfo = PageInfo,
            ProductPlatformId = ProductPlatFormId,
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
            DeepCpabid = DeepCpabid
        };
    }

    /// <summary>
    /// Builds the create request. entity.AccountId and entity.GroupId are unwrapped with .Value, so
    /// both must be set or Nullable throws InvalidOperationException. entity.Actions is
    /// dereferenced with no check, so it must also be non-null, whereas ToUpdateItem accepts a null
    /// Actions.
    /// </summary>
    internal static AdCreateItem ToCreateItem(PlanTtEdit entity)
    {
        // A nullable input stays null in the request. Enums are written with ToString where the
        // member name is the code and with ApiName elsewhere. Times use "yyyy-MM-dd HH:mm:ss",
        // 24-hour with seconds. OS versions drop leading underscores and turn the rest into dots,
        // so a name like "_8_0" becomes "8.0". Android takes that name from ApiName, iOS from
        // ToString, and each Ac entry uses the same rewrite. Exact "" for open_url, download_url
        // and quick_app_url becomes null, as does an empty district ApiName. Custom actions, the
        // DPA product target and geolocation go through their helpers only when they are non-null.
        var item = new AdCreateItem
        {
            advertiser_id = entity.AccountId.Value,
            campaign_id = entity.GroupId.Value,
            name = entity.PlanName,
            operation = entity.Operation,
            delivery_range = entity.DeliveryRange == null ? null : entity.DeliveryRange.ToString(),
            union_video_type =
                entity.UnionVideoType == null ? null : entity.UnionVideoType.ToString(),
            budget_mode =
                entity.BudgetMode == null ? null : entity.BudgetMode.ApiName(),
            budget = entity.Budget,
            start_time = entity.StartTime == null
                ? null
                : entity.StartTime.Value.ToString("yyyy-MM-dd HH:mm:ss"),
            end_time = entity.EndTime == null
                ? null
                : entity.EndTime.Value.ToString("yyyy-MM-dd HH:mm:ss"),
            schedule_type = entity.ScheduleType == null ? null : entity.ScheduleType.ToString(),
            schedule_time = ConvertScheduleTimeStrings.ToScheduleTimeString(entity.ScheduleTime),
            pricing = entity.Pricing.ToString(),
            bid = entity.Bid,
            cpa_bid = entity.CpaBid,
            flow_control_mode = entity.FlowControlMode.ToString(),
            convert_id = entity.ConvertId,
            deep_bid_type = entity.DeepBidType == null ? null : entity.DeepBidType.Value.ApiName(),
            deep_cpabid = entity.DeepCpabid,
            hide_if_converted = entity.HideIfConverted == null
                ? null
                : entity.HideIfConverted.Value.ToString(),
            hide_if_exists = entity.HideIfExists,
            smart_bid_type = entity.SmartBidType.ApiName(),
            adjust_cpa = entity.AdjustCpa,
            unique_fk = entity.UniqueFk,
            roi_goal = entity.RoiGoal,
            audience_package_id = entity.AudiencePackageId,
            open_url = entity.OpenUrl == "" ? null : entity.OpenUrl,
            external_url = entity.ExternalUrl,
            aweme_fan_accounts = entity.AwemeFanAccounts,
            aweme_fan_categories = entity.AwemeFanCategories,
            aweme_fan_behaviors = entity.AwemeFanBehaviors == null
                ? null
                : entity.AwemeFanBehaviors.Select(t => t.ToString()).ToList(),
            download_type = entity.DownloadType == null ? null : entity.DownloadType.ApiName(),
            download_url = entity.DownloadUrl == "" ? null : entity.DownloadUrl,
            app_type = entity.AppType == null ? null : entity.AppType.ToString(),
            package = entity.Package,
            android_osv = entity.AndroidOsv == null
                ? null
                : entity.AndroidOsv.ApiName().TrimStart('_').Replace('_', '.'),
            ios_osv = entity.IosOsv == null
                ? null
                : entity.IosOsv.Value.ToString().TrimStart('_').Replace('_', '.'),
            platform = entity.Platform == null ? null : entity.Platform.Select(t => t.ToString()).ToList(),
            app_behavior_target = entity.AppBehaviorTarget == null
                ? null
                : entity.AppBehaviorTarget.Value.ToString(),
            app_category = entity.AppCategory,
            app_ids = entity.AppIds,
            download_mode = entity.DownloadMode == null ? null : entity.DownloadMode.Value.ApiName(),
            product_platform_id = entity.ProductPlatformId,
            category_type = entity.CategoryType == null ? null : entity.CategoryType.ToString(),
            dpa_categories = entity.DpaCategories == null ? null : entity.DpaCategories,
            dpa_products = entity.DpaProducts == null ? null : entity.DpaProducts,
            dpa_adtype = entity.DpaAdtype == null ? null : entity.DpaAdtype.ToString(),
            params_type = entity.ParamsType == null ? null : entity.ParamsType.Value.ToString(),
            dpa_external_urls = entity.DpaExternalUrls == null ? null : entity.DpaExternalUrls,
            dpa_external_url_field = entity.DpaExternalUrlField,
            dpa_open_url_type = entity.DpaOpenUrlType == null ? null : entity.DpaOpenUrlType.Value.ToString(),
            dpa_open_urls = entity.DpaOpenUrls == null ? null : entity.DpaOpenUrls,
            dpa_open_url_field = entity.DpaOpenUrlField,
            dpa_product_target = entity.DpaProductTarget == null
                ? null
                : GetDpaProductTarget(entity.DpaProductTarget),
            dpa_local_audience =
                entity.DpaLocalAudience == null ? null : entity.DpaLocalAudience,
            dpa_lbs = entity.DpaLbs == null ? null : entity.DpaLbs,
            dpa_city = entity.DpaCity == null ? null : entity.DpaCity,
            dpa_province = entity.DpaProvince == null ? null : entity.DpaProvince,
            external_url_params = entity.ExternalUrlParams,
            open_url_params = entity.OpenUrlParams,
            include_custom_actions = entity.IncludeCustomActions == null
                ? null
                : GetIncludeCustomActionsItem(entity.IncludeCustomActions),
            exclude_custom_actions = entity.ExcludeCustomActions == null
                ? null
                : GetIncludeCustomActionsItem(entity.ExcludeCustomActions),
            storepro_unit = entity.StoreproUnit == null ? null : entity.StoreproUnit.Value.ToString(),
            store_type = entity.StoreType == null ? null : entity.StoreType.Value.ToString(),
            advertiser_store_ids = entity.AdvertiserStoreIds,
            storepro_pack_id = entity.StoreproPackId,
            external_actions = entity.ExternalActions == null ? null : entity.ExternalActions,
            retargeting_tags_include = entity.RetargetingTagsInclude == null
                ? null
                : entity.RetargetingTagsInclude,
            retargeting_tags_exclude = entity.RetargetingTagsExclude == null
                ? null
                : entity.RetargetingTagsExclude,
            gender = entity.Gender == null ? null : entity.Gender.ApiName(),
            age = entity.Age == null ? null : entity.Age.Select(t => t.ToString()).ToList(),
            carrier = entity.Carrier == null ? null : entity.Carrier.Select(t => t.ToString()).ToList(),
            ac = entity.Ac == null
                ? null
                : entity.Ac.Select(t => t.ToString().TrimStart('_').Replace('_', '.')).ToList(),
            device_brand = entity.DeviceBrand == null
                ? null
                : entity.DeviceBrand.Select(t => t.ApiName()).ToList(),
            article_category = entity.ArticleCategory == null
                ? null
                : entity.ArticleCategory.Select(t => t.ToString()).ToList(),
            activate_type = entity.ActivateType == null
                ? null
                : entity.ActivateType.Select(t => t.ToString()).ToList(),
            district = entity.District.ApiName() == "" ? null : entity.District.ApiName(),
            city = entity.City == null ? null : entity.City.Select(t => MyConvert.ToLong(t, 0)).ToList(),
            business_ids = entity.BusinessIds == null ? null : entity.BusinessIds,
            location_type = entity.LocationType == null ? null : entity.LocationType.ApiName(),
            ad_tag = entity.AdTagS,
            interest_tags = entity.InterestTags,
            superior_popularity_type = entity.SuperiorPopularityType == null
                ? null
                : entity.SuperiorPopularityType.Value.ApiName(),
            flow_package = entity.FlowPackage,
            exclude_flow_package = entity.ExcludeFlowPackage,
            device_type = entity.DeviceType == null
                ? null
                : entity.DeviceType.Select(t => t.ToString()).ToList(),
            auto_extend_enabled = entity.AutoExtendEnabled,
            auto_extend_targets = entity.AutoExtendTargets == null
                ? null
                : entity.AutoExtendTargets.Select(t => t.ToString()).ToList(),
            launch_price = entity.LaunchPrice,
            interest_action_mode =
                entity.InterestActionMode == null ? null : entity.InterestActionMode.Value.ApiName(),
            action_scene = ConvertActionScene(entity.Actions.ActionScene),
            action_days = entity.Actions.ActionDays,
            action_categories = entity.Actions.ActionCategories == null ? null : entity.Actions.ActionCategories,
            action_words = entity.Actions.ActionWords == null ? null : entity.Actions.ActionWords,
            interest_categories = entity.InterestCategories == null ? null : entity.InterestCategories,
            interest_words = entity.InterestWords == null ? null : entity.InterestWords,
            geolocation = entity.Geolocation == null ? null : GetGeoLocationItem(entity.Geolocation),
            aweme_fans_numbers = entity.AwemeFansNumbers == null ? null : entity.AwemeFansNumbers,
            filter_aweme_abnormal_active =
                entity.FilterAwemeAbnormalActive == null ? null : entity.FilterAwemeAbnormalActive,
            filter_aweme_fans_count = entity.FilterAwemeFansCount,
            filter_own_aweme_fans = entity.FilterOwnAwemeFans == null ? null : entity.FilterOwnAwemeFans,
            advanced_creative_type = entity.AdvancedCreativeType == null
                ? null
                : entity.AdvancedCreativeType.Value.ToString(),
            game_package_batch_id = entity.GamePackageBatchId,
            quick_app_url = entity.QuickAppUrl == "" ? null : entity.QuickAppUrl,
            game_package_desc = entity.GamePackageDesc,
            game_package_thumbnail_ids = entity.GamePackageThumbnailIds == null
                ? null
                : entity.GamePackageThumbnailIds
        };
        // No cross-field checks run after assembly; the request is returned as built.
        return item;
    }

    /// <summary>
    /// Builds the update request one assignment at a time inside a try. If a step throws, the
    /// fields before it stay set and the catch returns that partial item instead of throwing.
    /// Unlike ToCreateItem it sets ad_id. It leaves out campaign, operation, delivery range,
    /// pricing, budget mode, smart bid, adjust_cpa, unique_fk, the store fields and some DPA
    /// fields, and it adds dpa_recommend_type.
    /// </summary>
    internal static AdUpateItem ToUpdateItem(PlanTtEdit entity)
    {
        var item = new AdUpateItem();
        try
        {
            // The plan and advertiser ids are assigned as they are, without the .Value unwrapping
            // that ToCreateItem applies, so a missing id does not throw here.
            item.ad_id = entity.PlanId;
            item.advertiser_id = entity.AccountId;
            item.name = entity.PlanName;

            item.budget = entity.Budget;
            item.start_time = entity.StartTime == null
                ? null
                : entity.StartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            item.end_time = entity.EndTime == null
                ? null
                : entity.EndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            // ScheduleType is written with ToString and without the null check that ToCreateItem
            // applies.
            item.schedule_type = entity.ScheduleType.ToString();
            item.schedule_time = ConvertScheduleTimeStrings.ToScheduleTimeString(entity.ScheduleTime);


            item.bid = entity.Bid;

            item.cpa_bid = entity.CpaBid;
            item.flow_control_mode = entity.FlowControlMode == null ? null : entity.FlowControlMode.Value.ToString();
            // A missing convert id is sent as 0 rather than null, whereas ToCreateItem passes the
            // nullable value through.
            item.convert_id = entity.ConvertId == null ? 0 : entity.ConvertId.Value;
            item.deep_bid_type = entity.DeepBidType == null ? null : entity.DeepBidType.Value.ApiName();
            // Same rule as convert_id: a missing deep bid amount becomes 0 here.
            item.deep_cpabid = entity.DeepCpabid == null ? 0 : entity.DeepCpabid.Value;
            item.hide_if_converted =
                entity.HideIfConverted == null ? null : entity.HideIfConverted.Value.ToString();
            item.hide_if_exists = entity.HideIfExists;

            item.roi_goal = entity.RoiGoal;
            // IsNullOrEmpty turns both null and "" into null; download_url below checks only for
            // exact "".
            item.open_url = string.IsNullOrEmpty(entity.OpenUrl) ? null : entity.OpenUrl;
            item.audience_package_id = entity.AudiencePackageId;

            // Null stays null, "" becomes null, and any other text passes through. ToString on a
            // string yields the same text, so this is a plain empty check. ToCreateItem sends
            // external_url with no such check.
            item.external_url = entity.ExternalUrl == null
                ? null
                : (entity.ExternalUrl.ToString() == "" ? null : entity.ExternalUrl);

            item.aweme_fan_accounts = entity.AwemeFanAccounts;
            item.aweme_fan_categories = entity.AwemeFanCategories;
            item.aweme_fan_behaviors = entity.AwemeFanBehaviors == null
                ? null
                : entity.AwemeFanBehaviors.Select(t => t.ToString()).ToList();

            item.download_url = entity.DownloadUrl == "" ? null : entity.DownloadUrl;
            item.app_type = entity.AppType == null ? null : entity.AppType.Value.ToString();

            item.package = entity.Package;
            // Same OS-version rewrite as ToCreateItem, so "_10_0" becomes "10.0"; iOS again uses
            // the enum name instead of ApiName.
            item.android_osv = entity.AndroidOsv == null
                ? null
                : entity.AndroidOsv.ApiName().TrimStart('_').Replace('_', '.');
            item.ios_osv = entity.IosOsv == null
                ? null
                : entity.IosOsv.Value.ToString().TrimStart('_').Replace('_', '.');
         
            item.platform = entity.Platform == null ? null : entity.Platform.Select(t => t.ToString()).ToList();

            item.app_behavior_target =
                entity.AppBehaviorTarget == null ? null : entity.AppBehaviorTarget.Value.ToString();
            item.app_category = entity.AppCategory;
            item.app_ids = entity.AppIds;
            item.download_mode = entity.DownloadMode == null ? null : entity.DownloadMode.Value.ApiName();
            item.download_type = entity.DownloadType == null ? null : entity.DownloadType.Value.ApiName();
            item.category_type = entity.CategoryType == null ? null : entity.CategoryType.Value.ToString();
            item.dpa_categories = entity.DpaCategories;
            item.dpa_products = entity.DpaProducts;
            item.params_type = entity.ParamsType == null ? null : entity.ParamsType.Value.ToString();
            item.dpa_external_urls = entity.DpaExternalUrls;
            item.dpa_external_url_field = entity.DpaExternalUrlField;
            item.dpa_open_url_type = entity.DpaOpenUrlType == null ? null : entity.DpaOpenUrlType.Value.ToString();
            item.dpa_open_urls = entity.DpaOpenUrls;
            item.dpa_open_url_field = entity.DpaOpenUrlField;
            item.dpa_recommend_type = entity.DpaRecommendType;
            item.dpa_local_audience =
                entity.DpaLocalAudience == null ? null : entity.DpaLocalAudience;
            item.dpa_lbs = entity.DpaLbs == null ? null : entity.DpaLbs;
            item.dpa_city = entity.DpaCity == null ? null : entity.DpaCity;
            item.dpa_province = entity.DpaProvince == null ? null : entity.DpaProvince;
            item.external_url_params = entity.ExternalUrlParams;
            item.open_url_params = entity.OpenUrlParams;
            // Here the helper is called even when the custom actions are null, unlike the guarded
            // calls in ToCreateItem.
            item.include_custom_actions = GetIncludeCustomActionsItem(entity.IncludeCustomActions);
            item.exclude_custom_actions = GetIncludeCustomActionsItem(entity.ExcludeCustomActions);

            item.retargeting_tags_include = entity.RetargetingTagsInclude;
            item.retargeting_tags_exclude = entity.RetargetingTagsExclude;
            item.gender = entity.Gender == null ? null : entity.Gender.Value.ApiName();
            item.age = entity.Age == null ? null : entity.Age.Select(t => t.ToString()).ToList();
            item.carrier = entity.Carrier == null ? null : entity.Carrier.Select(t => t.ToString()).ToList();
            item.ac = entity.Ac == null ? null : entity.Ac.Select(t => t.ToString().TrimStart('_').Replace('_', '.')).ToList();
            item.device_brand = entity.DeviceBrand == null
                ? null
                : entity.DeviceBrand.Select(t => t.ApiName()).ToList();
            item.article_category = entity.ArticleCategory == null
                ? null
                : entity.ArticleCategory.Select(t => t.ToString()).ToList();
            item.activate_type = entity.ActivateType == null
                ? null
                : entity.ActivateType.Select(t => t.ToString()).ToList();
            // ApiName is evaluated twice; an empty name sends null instead of "".
            item.district = entity.District.ApiName() == "" ? null : entity.District.ApiName();
            item.city = entity.City == null ? null : entity.City.Select(t => MyConvert.ToLong(t, 0)).ToList();
            item.business_ids = entity.BusinessIds;
            item.location_type = entity.LocationType == null ? null : entity.LocationType.ApiName();
            item.ad_tag = entity.AdTagS;
            item.interest_tags = entity.InterestTags;
            item.superior_popularity_type = entity.SuperiorPopularityType == null
                ? null
                : entity.SuperiorPopularityType.Value.ApiName();
            item.flow_package = entity.FlowPackage;
            item.exclude_flow_package = entity.ExcludeFlowPackage;
            item.device_type = entity.DeviceType == null
                ? null
                : entity.DeviceType.Select(t => t.ToString()).ToList();
            item.auto_extend_enabled = entity.AutoExtendEnabled;
            item.auto_extend_targets = entity.AutoExtendTargets == null
                ? null
                : entity.AutoExtendTargets.Select(t => t.ToString()).ToList();
            item.launch_price = entity.LaunchPrice;
            item.interest_action_mode =
                entity.InterestActionMode == null ? null : entity.InterestActionMode.Value.ApiName();
            // When Actions is missing, the scene, category and word fields get explicit empty
            // lists and action_days is null, instead of keeping whatever the new item held.
            if (entity.Actions != null)
            {
                // ConvertActionScene returns an empty list for null or empty input, so this path
                // gives null only if that helper logs an exception.
                item.action_scene = ConvertActionScene(entity.Actions.ActionScene);
                item.action_days = entity.Actions.ActionDays;
                item.action_categories = entity.Actions.ActionCategories;
                item.action_words = entity.Actions.ActionWords;
            }
            else
            {
                item.action_scene = new List<string>();
                item.action_days = null;
                item.action_categories = new List<long>();
                item.action_words = new List<long>();
            }

            item.interest_categories = entity.InterestCategories;
            item.interest_words = entity.InterestWords;
            // Geolocation is handed to GetGeoLocationItem without the null guard that ToCreateItem
            // uses.
            item.geolocation = GetGeoLocationItem(entity.Geolocation);
            item.aweme_fans_numbers = entity.AwemeFansNumbers;
            item.filter_aweme_abnormal_active =
                entity.FilterAwemeAbnormalActive == null ? null : entity.FilterAwemeAbnormalActive;
            item.filter_aweme_fans_count = entity.FilterAwemeFansCount;
            item.filter_own_aweme_fans = entity.FilterOwnAwemeFans == null ? null : entity.FilterOwnAwemeFans;

            item.game_package_batch_id = entity.GamePackageBatchId;
            // Null and "" both become null, while ToCreateItem checks only for exact "".
            item.quick_app_url = string.IsNullOrEmpty(entity.QuickAppUrl) ? null : entity.QuickAppUrl;
            item.game_package_desc = entity.GamePackageDesc;
            item.game_package_thumbnail_ids = entity.GamePackageThumbnailIds;

            return item;
        }
        catch (Exception ex)
        {
            // Log is reached through ?., so when no logger is set the exception is neither logged
            // nor rethrown.
            LogHelper.Log?.Error("AdapterPlan ToUpdateItem", ex);
            // Returns the partly filled item: assignments made before the failure are kept and the
            // rest keep their initial values.
            return item;
        }
    }

    /// <summary>
    /// Maps each action scene to its request string, keeping the order. For example,
    /// [ACTION_SCENE_UNLIMITED, X] becomes ["ACTION_SCENE_CUSTOM", "X"]. It is public and static,
    /// and both builders call it.
    /// </summary>
    public static List<string> ConvertActionScene(List<EActionScene> actionScene)
    {
        try
        {
            var lst = new List<string>();
            // Null or empty input gives a new empty list, not null, so callers can assign the
            // result directly.
            if (actionScene == null || actionScene.Count <= 0)
            {
                return lst;
            }

            foreach (var item in actionScene)
            {
                // ACTION_SCENE_UNLIMITED is the only member rewritten, to the string
                // "ACTION_SCENE_CUSTOM"; every other scene is sent under its own member name.
                if (item == EActionScene.ACTION_SCENE_UNLIMITED)
                    lst.Add("ACTION_SCENE_CUSTOM");
                else
                    lst.Add(item.ToString());
            }

            return lst;
        }
        catch (Exception ex)
        {
            LogHelper.Log?.Error("convert action value error", ex);
        }

        // Reached only after an exception has been logged. Callers then receive null, and both
        // builders store it in action_scene unchanged.
        return null;
    }
}
