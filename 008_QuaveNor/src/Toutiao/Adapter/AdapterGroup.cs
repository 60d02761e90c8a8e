/*
 * Wraps one AdItem record and exposes its raw fields as typed properties, turning text codes into
 * enums with EnumHelper.Parse and time text into DateTime with MyConvert. Each property reads the
 * wrapped Value on every access and caches nothing, so ToModel, which reads them all, builds a
 * GroupTtInfo snapshot of the record as it stands at that call. The reverse direction runs through
 * two static methods: ToCreateItem and ToUpdateItem map a GroupTtEdit onto the create and update
 * request types, writing enums back as text. The class declares no fields of its own; all data
 * comes from the Value held by the base adapter.
 */
using Prilarix.Common;
using QuaveNor.Model;
using static QuaveNor.Toutiao.Api.AdService;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Toutiao.Adapter
{
    using AudienceItem = QuaveNor.Model.AudienceItem;
    /// <summary>
    /// 头条广告组
    /// </summary>
    public class AdapterGroup : BasicAdapterToutiao<AdItem>, IAdaptee<GroupTtInfo>
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public AdapterGroup(AdItem value)
            : base(value)
        {

        }

        /// <summary>
        /// 账户Id
        /// </summary>
        public long? AccountId
        {
            get
            {
                // Passed through unchanged, null included; ToModel copies it into
                // GroupTtInfo.AccountId.
                return Value.advertiser_id;
            }
        }

        /// <summary>
        /// 广告计划Id
        /// </summary>
        public long? PlanId
        {
            get
            {
                // PlanId is the record's own id. ToUpdateItem sends the edit model's PlanId as
                // ad_id, so on update the caller's PlanId refers to this id.
                return Value.id;
            }
        }

        /// <summary>
        /// 广告组Id
        /// </summary>
        public long? GroupId
        {
            get
            {
                // GroupId maps to campaign_id, not to id: the record's own id is exposed as
                // PlanId, and ToCreateItem writes the edit model's GroupId back into campaign_id.
                return Value.campaign_id;
            }
        }

        /// <summary>
        /// 广告计划名称
        /// </summary>
        public string PlanName
        {
            get
            {
                // ToModel stores this as GroupName, and both request builders read
                // GroupTtEdit.GroupName into name, so the plan name here and the group name on the
                // models are the same field.
                return Value.name;
            }
        }

        /// <summary>
        /// 投放形式
        /// </summary>
        public ELaunchRange DeliveryRange
        {
            get
            {
                // EnumHelper.Parse runs on every read because nothing is cached; what this returns
                // for null or unknown text is decided by EnumHelper.Parse. The same holds for
                // every enum property below.
                return EnumHelper.Parse<ELaunchRange>(Value.delivery_range);
            }
        }

        /// <summary>
        /// 视频类型
        /// </summary>
        public EFlowVideoIdeaType UnionVideoType
        {
            get
            {
                // Only ToCreateItem writes union_video_type back; ToUpdateItem has no such field.
                return EnumHelper.Parse<EFlowVideoIdeaType>(Value.union_video_type);
            }
        }

        /// <summary>
        /// 日预算/总预算
        /// </summary>
        public EBudgetType BudgetMode
        {
            get
            {
                // ToCreateItem writes budget_mode with ApiName() rather than ToString(), so this
                // enum's text form is produced differently from the other enums here; ToUpdateItem
                // sends no budget mode.
                return EnumHelper.Parse<EBudgetType>(Value.budget_mode);
            }
        }

        /// <summary>
        /// 预算
        /// </summary>
        public double? Budget
        {
            get
            {
                return Value.budget;
            }
        }

        /// <summary>
        /// 出价
        /// </summary>
        public double? Bid
        {
            get
            {
                return Value.bid;
            }
        }

        /// <summary>
        /// Parsed from the pricing text; only ToCreateItem writes pricing, so the update payload
        /// has no way to change it.
        /// </summary>
        public EGroupBidType Pricing
        {
            get
            {
                return EnumHelper.Parse<EGroupBidType>(Value.pricing);
            }
        }

        public double? CpaBid
        {
            get
            {
                // Raw value, null included; both request builders send GroupTtEdit.CpaBid as
                // cpa_bid.
                return Value.cpa_bid;
            }
        }

        /// <summary>
        /// 智能投放方式
        /// </summary>
        public EAutoBidType SmartBidType
        {
            get
            {
                // Only ToCreateItem writes smart_bid_type back, as the enum's ToString() text.
                return EnumHelper.Parse<EAutoBidType>(Value.smart_bid_type);
            }
        }

        /// <summary>
        /// 调整 CPA
        /// </summary>
        public double? AdjustCpa
        {
            get
            {
                // Raw value; adjust_cpa appears in the create payload only.
                return Value.adjust_cpa;
            }
        }

        /// <summary>
        /// ROI 系数
        /// </summary>
        public double? RoiGoal
        {
            get
            {
                // Raw value; both request builders send GroupTtEdit.RoiGoal as roi_goal.
                return Value.roi_goal;
            }
        }

        /// <summary>
        /// 修改时间
        /// </summary>
        public string ModifyTime
        {
            get
            {
                // Kept as the raw text, not parsed like AdModifyTime; ToUpdateItem sends
                // GroupTtEdit.ModifyTime as modify_time, so a value read here can be passed back
                // as is.
                return Value.modify_time;
            }
        }

        /// <summary>
        /// 广告计划修改时间
        /// </summary>
        public DateTime? AdModifyTime
        {
            get
            {
                // MyConvert.ToDateTime turns the raw text into a nullable DateTime; its result for
                // empty or unreadable text depends on MyConvert.
                return MyConvert.ToDateTime(Value.ad_modify_time);
            }
        }

        /// <summary>
        /// 广告计划创建时间
        /// </summary>
        public DateTime? AdCreateTime
        {
            get
            {
                // Converted the same way as AdModifyTime, through MyConvert.ToDateTime.
                return MyConvert.ToDateTime(Value.ad_create_time);
            }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            get
            {
                // Left as raw text, unlike OptStatus, which is parsed into an enum and then a
                // number.
                return Value.status;
            }
        }

        /// <summary>
        /// 广告新启动期
        /// </summary>
        public int? LearningPhase
        {
            get
            {
                // The parsed enum is cast to int, so whenever this getter returns, it returns a
                // number, never null, even though the property type is int?.
                return (int)(EnumHelper.Parse<ELearningPhase>(Value.learning_phase));
            }
        }

        /// <summary>
        /// 过滤已转化用户
        /// </summary>
        public EFilterConvUserType HideIfConverted
        {
            get
            {
                // Both request builders write this back with ?.ToString(), so an unset value on
                // the edit model becomes null in the payload.
                return EnumHelper.Parse<EFilterConvUserType>(Value.hide_if_converted);
            }
        }

        /// <summary>
        /// 过滤已安装
        /// </summary>
        public int? HideIfExists
        {
            get
            {
                // Raw nullable int, passed through; both builders copy GroupTtEdit.HideIfExists
                // unchanged.
                return Value.hide_if_exists;
            }
        }

        /// <summary>
        /// 操作状态
        /// </summary>
        public int? OptStatus
        {
            get
            {
                // Same pattern as LearningPhase: the parsed enum is cast to int, so a returned
                // value is always a number.
                return (int)EnumHelper.Parse<EGroupOperateStatus>(Value.opt_status);
            }
        }

        /// <summary>
        /// 投放速度
        /// </summary>
        public EGroupPutInSpeedType FlowControlMode
        {
            get
            {
                // ToCreateItem writes this with a plain ToString(), while ToUpdateItem uses
                // ?.ToString(), letting an unset value stay null on update.
                return EnumHelper.Parse<EGroupPutInSpeedType>(Value.flow_control_mode);
            }
        }

        /// <summary>
        /// 投放场景
        /// </summary>
        public int[] InventoryType
        {
            get
            {
                // ToArray is called directly on inventory_type, so it must not be null here;
                // ToModel reads this property, so the same precondition holds for ToModel. Each
                // parsed member is then cast to int by the selector, giving an int array.
                return EnumHelper.Parse<EInventoryType>(Value.inventory_type.ToArray(), m => (int)m);
            }
        }

        public List<EConvType> ExternalActions
        {
            get
            {
                // Uses the list overload of EnumHelper.Parse; on the way back, ToCreateItem copies
                // GroupTtEdit.ExternalActions as is, and ToUpdateItem sends no external_actions.
                return EnumHelper.Parse<EConvType>(Value.external_actions);
            }
        }

        /// <summary>
        /// 门店ID
        /// </summary>
        public List<int> AdvertiserStoreIds
        {
            get
            {
                // Returned as the record's list; advertiser_store_ids is part of the create
                // payload only.
                return Value.advertiser_store_ids;
            }
        }

        public string OpenUrl
        {
            get
            {
                // Raw text; both builders send GroupTtEdit.OpenUrl as open_url, and OpenUrlParams
                // carries its parameters separately.
                return Value.open_url;
            }
        }

        /// <summary>
        /// 下载方式
        /// </summary>
        public EDownloadType DownloadType
        {
            get
            {
                // On create the edit value is written with ToString(); on update with
                // ?.ToString().
                return EnumHelper.Parse<EDownloadType>(Value.download_type);
            }
        }

        public string ExternalUrl
        {
            get
            {
                // Raw text; external_url_params is a separate field, exposed as ExternalUrlParams.
                return Value.external_url;
            }
        }

        /// <summary>
        /// 地址
        /// </summary>
        public string DownloadUrl
        {
            get
            {
                return Value.download_url;
            }
        }

        /// <summary>
        /// 下载类型
        /// </summary>
        public EGroupAppDownloadType AppType
        {
            get
            {
                // Parsed from app_type; ToUpdateItem writes the edit value with ?.ToString(),
                // ToCreateItem with a plain ToString().
                return EnumHelper.Parse<EGroupAppDownloadType>(Value.app_type);
            }
        }

        public string AdvancedCreativeType
        {
            get
            {
                return Value.advanced_creative_type;
            }
        }

        /// <summary>
        /// 下载安装方式
        /// </summary>
        public EDownloadMode DownloadMode
        {
            get
            {
                // Both builders write download_mode with ?.ToString(), so an unset mode stays null
                // in either payload.
                return EnumHelper.Parse<EDownloadMode>(Value.download_mode);
            }
        }

        /// <summary>
        /// 推广商品库ID
        /// </summary>
        public long? ProductPlatFormId
        {
            get
            {
                // ToModel copies this into ProductPlatformId, whose capitalisation differs;
                // product_platform_id is sent on create only.
                return Value.product_platform_id;
            }
        }

        public List<EDPAAdType> DpaAdtype
        {
            get
            {
                // Parsed with the list overload, like ExternalActions; dpa_adtype is part of the
                // create payload only.
                return EnumHelper.Parse<EDPAAdType>(Value.dpa_adtype);
            }
        }

        /// <summary>
        /// 落地页url
        /// </summary>
        public List<string> DpaExternalUrls
        {
            get
            {
                return Value.dpa_external_urls;
            }
        }

        /// <summary>
        /// 原生落地页
        /// </summary>
        public List<string> DpaOpenUrls
        {
            get
            {
                return Value.dpa_open_urls;
            }
        }

        /// <summary>
        /// 选品类型
        /// </summary>
        public ECategoryType CategoryType
        {
            get
            {
                // Parsed from category_type; ToUpdateItem writes it with ?.ToString(),
                // ToCreateItem with a plain ToString().
                return EnumHelper.Parse<ECategoryType>(Value.category_type);
            }
        }

        /// <summary>
        /// 商品分类ID
        /// </summary>
        public List<int> DpaCategories
        {
            get
            {
                return Value.dpa_categories;
            }
        }

        /// <summary>
        /// 商品ID
        /// </summary>
        public List<int> DpaProducts
        {
            get
            {
                return Value.dpa_products;
            }
        }

        /// <summary>
        /// 落地页地址参数
        /// </summary>
        public string ExternalUrlParams
        {
            get
            {
                return Value.external_url_params;
            }
        }

        /// <summary>
        /// 落地页原生地址参数
        /// </summary>
        public string OpenUrlParams
        {
            get
            {
                return Value.open_url_params;
            }
        }

        /// <summary>
        /// 自定义唯一标识
        /// </summary>
        public string UniqueFk
        {
            get
            {
                // unique_fk is sent by ToCreateItem only; the update payload has no such field.
                return Value.unique_fk;
            }
        }

        public string AudiencePackageId
        {
            get
            {
                // Kept as text; both builders pass GroupTtEdit.AudiencePackageId through
                // unchanged.
                return Value.audience_package_id;
            }
        }

        /// <summary>
        /// 定向标签
        /// </summary>
        public AudienceItem Audience
        {
            get
            {
                // Runs ToAudienceItem on each read, so repeated reads convert the raw audience
                // again.
                return ToAudienceItem(Value.audience);
            }
        }

        public PageInfo PageInfo
        {
            get
            {
                return Value.page_info;
            }
        }

        /// <summary>
        /// 转换成模型
        /// </summary>
        public GroupTtInfo ToModel()
        {
            // Reads each property that the initializer lists exactly once, so any getter that
            // throws, such as InventoryType on a null inventory_type, stops the whole conversion.
            // Names differ in two places: PlanName lands in GroupName and ProductPlatFormId in
            // ProductPlatformId. PlanId carries the record's own id and GroupId its campaign_id.
            var value = new GroupTtInfo
            {
                AccountId = this.AccountId,
                GroupId = this.GroupId,
                PlanId = this.PlanId,
                GroupName = this.PlanName,
                DeliveryRange = this.DeliveryRange,
                UnionVideoType = this.UnionVideoType,
                BudgetMode = this.BudgetMode,
                Budget = this.Budget,
                Pricing = this.Pricing,
                Bid = this.Bid,
                CpaBid = this.CpaBid,
                SmartBidType = this.SmartBidType,
                AdjustCpa = this.AdjustCpa,
                RoiGoal = this.RoiGoal,
                ModifyTime = this.ModifyTime,
                AdModifyTime = this.AdModifyTime,
                AdCreateTime = this.AdCreateTime,
                Status = this.Status,
                LearningPhase = this.LearningPhase,
                HideIfConverted = this.HideIfConverted,
                HideIfExists = this.HideIfExists,
                OptStatus = this.OptStatus,
                FlowControlMode = this.FlowControlMode,
                InventoryType = this.InventoryType,
                ExternalActions = this.ExternalActions,
                AdvertiserStoreIds = this.AdvertiserStoreIds,
                OpenUrl = this.OpenUrl,
                DownloadType = this.DownloadType,
                ExternalUrl = this.ExternalUrl,
                DownloadUrl = this.DownloadUrl,
                AppType = this.AppType,
                DownloadMode = this.DownloadMode,
                DpaAdtype = this.DpaAdtype,
                DpaExternalUrls = this.DpaExternalUrls,
                DpaOpenUrls = this.DpaOpenUrls,
                CategoryType = this.CategoryType,
                DpaCategories = this.DpaCategories,
                DpaProducts = this.DpaProducts,
                ExternalUrlParams = this.ExternalUrlParams,
                OpenUrlParams = this.OpenUrlParams,
                UniqueFk = this.UniqueFk,
                AudiencePackageId = this.AudiencePackageId,
                Audience = this.Audience,
                PageInfo = this.PageInfo,
                ProductPlatformId = this.ProductPlatFormId
            };
            return value;
        }

        /// <summary>
        /// Static and independent of any adapter instance. AccountId and GroupId are read with
        /// .Value, so both must be set, or a nullable one throws InvalidOperationException. City is
        /// passed to Select without ?., so it must not be null either. Each region value that
        /// GetRegionTarget returns is turned into a long by Convert.ToInt64, so it must be numeric
        /// or numeric text. The same helper, GetIncludeCustomActionsItem, builds both
        /// include_custom_actions and exclude_custom_actions.
        /// </summary>
        internal static AdCreateItem ToCreateItem(GroupTtEdit item)
        {
            // Single enums become their ToString() text; several of them (DeliveryRange, Pricing,
            // FlowControlMode, SmartBidType, AppType, Gender, District) have no ?. here, unlike on
            // update. Enum lists go through ?.Select, so a null list stays null and a set list
            // becomes a list of names. For android_osv, ios_osv and each ac entry, a leading
            // underscore is trimmed and the remaining underscores become dots: a member named _5_0
            // is sent as 5.0, and one without underscores is sent as its name.
            AdCreateItem value = new AdCreateItem
            {
                advertiser_id = item.AccountId.Value,
                campaign_id = item.GroupId.Value,
                name = item.GroupName,
                operation = item.Operation,
                delivery_range = item.DeliveryRange.ToString(),
                union_video_type = item.UnionVideoType.ToString(),
                budget_mode = item.BudgetMode.ApiName(),
                budget = item.Budget,
                start_time = item.StartTime,
                end_time = item.EndTime,
                schedule_type = item.ScheduleType.ToString(),
                schedule_time = item.ScheduleTime,
                pricing = item.Pricing.ToString(),
                bid = item.Bid,
                cpa_bid = item.CpaBid,
                flow_control_mode = item.FlowControlMode.ToString(),
                convert_id = item.ConvertId,
                deep_bid_type = item.DeepBidType?.ToString(),
                deep_cpabid = item.DeepCpabid,
                hide_if_converted = item.HideIfConverted?.ToString(),
                hide_if_exists = item.HideIfExists,
                smart_bid_type = item.SmartBidType.ToString(),
                adjust_cpa = item.AdjustCpa,
                unique_fk = item.UniqueFk,
                roi_goal = item.RoiGoal,
                audience_package_id = item.AudiencePackageId,
                open_url = item.OpenUrl,
                external_url = item.ExternalUrl,
                aweme_fan_accounts = item.AwemeFanAccounts,
                aweme_fan_categories = item.AwemeFanCategories,
                aweme_fan_behaviors = item.AwemeFanBehaviors?.Select(m => m.ToString()).ToList(),
                download_type = item.DownloadType.ToString(),
                download_url = item.DownloadUrl,
                app_type = item.AppType.ToString(),
                package = item.Package,
                android_osv = item.AndroidOsv?.ToString().TrimStart('_').Replace('_', '.'),
                ios_osv = item.IosOsv?.ToString().TrimStart('_').Replace('_', '.'),
                platform = item.Platform?.Select(m => m.ToString()).ToList(),
                app_behavior_target = item.AppBehaviorTarget?.ToString(),
                app_category = item.AppCategory,
                app_ids = item.AppIds,
                download_mode = item.DownloadMode?.ToString(),
                product_platform_id = item.ProductPlatformId,
                category_type = item.CategoryType.ToString(),
                dpa_categories = item.DpaCategories,
                dpa_products = item.DpaProducts,
                dpa_adtype = item.DpaAdtype.ToString(),
                params_type = item.ParamsType?.ToString(),
                dpa_external_urls = item.DpaExternalUrls,
                dpa_external_url_field = item.DpaExternalUrlField,
                dpa_open_url_type = item.DpaOpenUrlType?.ToString(),
                dpa_open_urls = item.DpaOpenUrls,
                dpa_open_url_field = item.DpaOpenUrlField,
                dpa_product_target = GetDpaProductTarget(item.DpaProductTarget),
                dpa_local_audience = item.DpaLocalAudience,
                dpa_lbs = item.DpaLbs,
                dpa_city = item.DpaCity,
                dpa_province = item.DpaProvince,
                external_url_params = item.ExternalUrlParams,
                open_url_params = item.OpenUrlParams,
                include_custom_actions = GetIncludeCustomActionsItem(item.IncludeCustomActions),
                exclude_custom_actions = GetIncludeCustomActionsItem(item.ExcludeCustomActions),
                storepro_unit = item.StoreproUnit,
                store_type = item.StoreType,
                advertiser_store_ids = item.AdvertiserStoreIds,
                storepro_pack_id = item.StoreproPackId,
                external_actions = item.ExternalActions,
                retargeting_tags_include = item.RetargetingTagsInclude,
                retargeting_tags_exclude = item.RetargetingTagsExclude,
                gender = item.Gender.ToString(),
                age = item.Age?.Select(m => m.ToString()).ToList(),
                carrier = item.Carrier?.Select(m => m.ToString()).ToList(),
                ac = item.Ac?.Select(m => m.ToString().TrimStart('_').Replace('_', '.')).ToList(),
                device_brand = item.DeviceBrand?.Select(m => m.ToString()).ToList(),
                article_category = item.ArticleCategory?.Select(m => m.ToString()).ToList(),
                activate_type = item.ActivateType?.Select(m => m.ToString()).ToList(),
                district = item.District.ToString(),
                city = GetRegionTarget(item.District, item.City.Select(m => m).ToArray()).Select(m => Convert.ToInt64(m)).ToList(),
                business_ids = item.BusinessIds,
                location_type = item.LocationType,
                ad_tag = item.AdTagS,
                interest_tags = item.InterestTags,
                superior_popularity_type = item.SuperiorPopularityType?.ToString(),
                flow_package = item.FlowPackage,
                exclude_flow_package = item.ExcludeFlowPackage,
                device_type = item.DeviceType?.Select(m => m.ToString()).ToList(),
                auto_extend_enabled = item.AutoExtendEnabled,
                auto_extend_targets = item.AutoExtendTargets?.Select(m => m.ToString()).ToList(),
                launch_price = item.LaunchPrice,
                interest_action_mode = item.InterestActionMode?.ToString(),
                action_scene = item.ActionScene?.Select(m => m.ToString()).ToList(),
                action_days = item.ActionDays,
                action_categories = item.ActionCategories,
                action_words = item.ActionWords,
                interest_categories = item.InterestCategories,
                interest_words = item.InterestWords,
                geolocation = GetGeoLocationItem(item.Geolocation),
                aweme_fans_numbers = item.AwemeFansNumbers,
                filter_aweme_abnormal_active = item.FilterAwemeAbnormalActive,
                filter_aweme_fans_count = item.FilterAwemeFansCount,
                filter_own_aweme_fans = item.FilterOwnAwemeFans
            };
            // Returned as built; no field is checked here against any other, so combinations are
            // not validated by this method.
            return value;
        }

        /// <summary>
        /// Builds the update payload. Unlike create, most enum fields here go through ?., so an
        /// unset value stays null and can be dropped from the request. ConvertId and DeepCpabid
        /// fall back to 0 instead of null. City is sent as null when it is not set, unless the
        /// district is ChinaWide.
        /// </summary>
        internal static AdUpateItem ToUpdateItem(GroupTtEdit item)
        {
            // Compared with ToCreateItem, this payload adds ad_id, modify_time and
            // dpa_recommend_type, and leaves out campaign_id, operation, delivery_range,
            // union_video_type, budget_mode, pricing, smart_bid_type, adjust_cpa, unique_fk,
            // product_platform_id, dpa_adtype, dpa_product_target, the store fields and
            // external_actions, so those are set only on create. advertiser_id takes AccountId
            // without .Value, so a null account id does not throw here. The OS version and ac
            // conversion works as on create.
            AdUpateItem value = new AdUpateItem
            {
                ad_id = item.PlanId,
                advertiser_id = item.AccountId,
                name = item.GroupName,
                modify_time = item.ModifyTime,
                budget = item.Budget,
                start_time = item.StartTime,
                end_time = item.EndTime,
                schedule_type = item.ScheduleType.ToString(),
                schedule_time = item.ScheduleTime,
                bid = item.Bid,
                cpa_bid = item.CpaBid,
                flow_control_mode = item.FlowControlMode?.ToString(),
                convert_id = item.ConvertId ?? 0,
                deep_bid_type = item.DeepBidType?.ToString(),
                deep_cpabid = item.DeepCpabid ?? 0,
                hide_if_converted = item.HideIfConverted?.ToString(),
                hide_if_exists = item.HideIfExists,
                roi_goal = item.RoiGoal,
                open_url = item.OpenUrl,
                audience_package_id = item.AudiencePackageId,
                external_url = item.ExternalUrl,
                aweme_fan_accounts = item.AwemeFanAccounts,
                aweme_fan_categories = item.AwemeFanCategories,
                aweme_fan_behaviors = item.AwemeFanBehaviors?.Select(m => m.ToString()).ToList(),
                download_url = item.DownloadUrl,
                app_type = item.AppType?.ToString(),
                package = item.Package,
                android_osv = item.AndroidOsv?.ToString().TrimStart('_').Replace('_', '.'),
                ios_osv = item.IosOsv?.ToString().TrimStart('_').Replace('_', '.'),
                platform = item.Platform?.Select(m => m.ToString()).ToList(),
                app_behavior_target = item.AppBehaviorTarget?.ToString(),
                app_category = item.AppCategory,
                app_ids = item.AppIds,
                download_mode = item.DownloadMode?.ToString(),
                download_type = item.DownloadType?.ToString(),
                category_type = item.CategoryType?.ToString(),
                dpa_categories = item.DpaCategories,
                dpa_products = item.DpaProducts,
                params_type = item.ParamsType?.ToString(),
                dpa_external_urls = item.DpaExternalUrls,
                dpa_external_url_field = item.DpaExternalUrlField,
                dpa_open_url_type = item.DpaOpenUrlType?.ToString(),
                dpa_open_urls = item.DpaOpenUrls,
                dpa_open_url_field = item.DpaOpenUrlField,
                dpa_recommend_type = item.DpaRecommendType,
                dpa_local_audience = item.DpaLocalAudience,
                dpa_lbs = item.DpaLbs,
                dpa_city = item.DpaCity,
                dpa_province = item.DpaProvince,
                external_url_params = item.ExternalUrlParams,
                open_url_params = item.OpenUrlParams,
                include_custom_actions = GetIncludeCustomActionsItem(item.IncludeCustomActions),
                exclude_custom_actions = GetIncludeCustomActionsItem(item.ExcludeCustomActions),
                retargeting_tags_include = item.RetargetingTagsInclude,
                retargeting_tags_exclude = item.RetargetingTagsExclude,
                gender = item.Gender?.ToString(),
                age = item.Age?.Select(m => m.ToString()).ToList(),
                carrier = item.Carrier?.Select(m => m.ToString()).ToList(),
                ac = item.Ac?.Select(m => m.ToString().TrimStart('_').Replace('_', '.')).ToList(),
                device_brand = item.DeviceBrand?.Select(m => m.ToString()).ToList(),
                article_category = item.ArticleCategory?.Select(m => m.ToString()).ToList(),
                activate_type = item.ActivateType?.Select(m => m.ToString()).ToList(),
                district = item.District.ToString(),
                city = GetRegionTarget(item.District, item.City?.Select(m => m).ToArray())?.Select(m => Convert.ToInt64(m)).ToList(),
                business_ids = item.BusinessIds,
                location_type = item.LocationType,
                ad_tag = item.AdTagS,
                interest_tags = item.InterestTags,
                superior_popularity_type = item.SuperiorPopularityType?.ToString(),
                flow_package = item.FlowPackage,
                exclude_flow_package = item.ExcludeFlowPackage,
                device_type = item.DeviceType?.Select(m => m.ToString()).ToList(),
                auto_extend_enabled = item.AutoExtendEnabled,
                auto_extend_targets = item.AutoExtendTargets?.Select(m => m.ToString()).ToList(),
                launch_price = item.LaunchPrice,
                interest_action_mode = item.InterestActionMode?.ToString(),
                action_scene = item.ActionScene?.Select(m => m.ToString()).ToList(),
                action_days = item.ActionDays,
                action_categories = item.ActionCategories,
                action_words = item.ActionWords,
                interest_categories = item.InterestCategories,
                interest_words = item.InterestWords,
                geolocation = GetGeoLocationItem(item.Geolocation),
                aweme_fans_numbers = item.AwemeFansNumbers,
                filter_aweme_abnormal_active = item.FilterAwemeAbnormalActive,
                filter_aweme_fans_count = item.FilterAwemeFansCount,
                filter_own_aweme_fans = item.FilterOwnAwemeFans

            };
            // For city, a null City passes null into GetRegionTarget, and the ?.Select on its
            // result lets a null return through as null instead of throwing; when there is a
            // result, each entry is converted with Convert.ToInt64 as on create. district is still
            // written with a plain ToString() on update.
            return value;
        }
    }
}
