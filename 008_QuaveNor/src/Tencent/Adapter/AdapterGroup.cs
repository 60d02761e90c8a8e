/*
 * Wraps one ad group record from the ads API and converts it in both directions. The record is
 * handed to the base adapter and read back through Value, and each read-only property converts one
 * raw field every time it is read. Amounts in fen are divided by 100 into yuan, goal and status
 * strings are parsed into enum values and returned as ints, second counts become DateTime through
 * MyConvert, and nested structures go through the To... helpers. ToModel collects those properties
 * into a GroupTenInfo. The two internal static methods do the reverse, building add and update
 * requests from a GroupTenEdit and turning yuan back into rounded fen.
 */
using System;
using QuaveNor.Tencent;
using QuaveNor.Tencent.Api;
using static QuaveNor.Tencent.Api.AdgroupsService;
using QuaveNor.Model;
using Prilarix.Common;

namespace QuaveNor.Tencent.Adapter
{
    /// <summary>
    /// 广告组
    /// </summary>
    public class AdapterGroup : BasicAdapterTencent<adgroupType_get>, global::QuaveNor.Interface.ISDKModel<GroupTenInfo>
    {
        /// <summary>
        /// 广告组
        /// </summary>
        /// <param name="value"></param>
        public AdapterGroup(adgroupType_get value) : base(value)
        {
        }
        /// 
        /// 计划ID
        /// 
        public long PlanId { get { return Value.campaign_id; } }

        /// 
        /// 组ID
        /// 
        public long GroupId { get { return Value.adgroup_id; } }

        /// 
        /// 推广组名称，需要在App的全部广告组（包括处于非上线状态）中保持唯一
        /// 
        public string GroupName { get { return Value.adgroup_name; } }

        /// 
        /// 禁用版位的枚举值列表
        /// 
        public string[] SiteSet { get { return Value.site_set; } }

        /// 
        /// 是否自动匹配定向优化
        /// 可以帮助广告接受更大范围的流量，以帮助广告获取更多的流量并达成更低的转化成本
        /// 开启后如达成效果，将会持续获取流量，而无需手动更新定向条件；若广告需要更精准的定向条件时，建议谨慎打开
        /// 详细说明可参考文档 => （http://qq.com/doc?id=1115）
        /// 
        public bool AutomaticSiteEnabled { get { return Value.automatic_site_enabled; } }

        /// 
        /// 优化目标
        /// 
        public int OptimizationGoal { get { return (int)QuaveNor.EnumHelper.Parse<EOptimizationGoal>(Value.optimization_goal); } }

        /// 
        /// 付费方式
        /// 
        public int BillingEvent { get { return (int)QuaveNor.EnumHelper.Parse<EBillingEvent>(Value.billing_event); } }

        /// 
        /// 出价，单位为分。如果 automatic_site_enabled 为 true，则此字段为必填。
        /// 
        public double MaxPrice { get { return (double)Value.bid_amount / 100; } }

        /// 
        /// 日预算，单位为分
        /// 
        public double Budget { get { return (double)Value.daily_budget / 100; } }

        /// 
        /// 推广目标的类型
        /// 
        public int PromotedObjectType { get { return (int)QuaveNor.EnumHelper.Parse<EPromotedObject_Type>(Value.promoted_object_type); } }

        /// 
        /// 推广目标的值
        /// 当 promoted_object_type = `LINK` 时，推广目标为网页
        /// 当 promoted_object_type = `WECHAT_OFFICIAL_ACCOUNT` 时，推广目标为微信公众号
        /// 当 promoted_object_type = `MOBILE_APP` 时，推广目标为 App，此时该字段需要传递包名，例如 Google Play
        /// 当 promoted_object_type = `APP_ANDROID` 时，推广目标为安卓 App，此时该字段需要传递包名，例如 Android 平台上的 QQ
        /// 当 promoted_object_type = `APP_IOS` 时，推广目标为 iOS App，此时该字段需要传递 app id，例如 iOS 平台上的 QQ 的 app id 是 444934666
        /// 当 promoted_object_type = `PERSONAl_WECHAT` 时，推广目标为微信个号，此时该字段需要传递微信个号id
        /// 
        public string PromotedObjectId { get { return Value.promoted_object_id; } }

        /// 
        /// 推广目标为 Android App 的渠道包 ID，promoted_object_type = `APP_ANDROID` 时有效，此时 promoted_object_id <br/> 为包名，该字段为空代表使用主渠道包 ID
        /// 
        public string AppAndroidChannelPackageId { get { return Value.app_android_channel_package_id; } }

        /// 
        /// 定向条件 ID
        /// 
        public long TargetingId { get { return Value.targeting_id; } }

        /// 
        /// 定向条件
        /// 备注：定向条件中涉及地理位置的属性时，传参中请按优先顺序提供相应的值（如GEO_LOCATION=4，city里面有10号，则取customized_geo_location.city=[10,...,4]，其余属性以此类推）
        /// 
        public Targeting Targeting { get { return ToTargeting(Value.targeting); } }

        /// 
        /// 定向条件
        /// 
        public string TargetingTranslation { get { return Value.targeting_translation; } }

        /// 
        /// 是否包含不支持的定向
        /// 
        public bool IsIncludeUnsupportedTargeting { get { return Value.is_include_unsupported_targeting; } }

        /// 
        /// 版位，创建时暂时只支持填写 array(“SCENE_QQ_FeedsVideo”)
        /// QQ导流中的组件视频，创建组件视频加粉计划的广告组时需要填写 SCENE_FLOW_COMPONENT_SHORT_VIDEO ，该场景广告组不支持智能放量
        /// 
        public SceneSpec SceneSpec { get { return ToSceneSpec(Value.scene_spec); } }

        /// 
        /// 开始投放时间，格式形如 yyyy-mm-dd
        /// 
        public DateTime BeginDate { get { return Value.begin_date.ToDateTime(); } }

        /// 
        /// 首日投放开始时间 http://qq.com/doc?id=805
        /// 
        public string FirstDayBeginTime { get { return Value.first_day_begin_time; } }

        /// 
        /// 结束投放时间，格式形如 yyyy-mm-dd。结束时间大于等于开始时间， 结束时间-开始时间不超过 1 年。不填的结果是 2036-01-01
        /// 
        public DateTime EndDate { get { return Value.end_date.ToDateTime(); } }

        /// 
        /// 时间段设置，设置规则详见 time_series
        /// 
        public PlanSchedule[] TimeSeries { get { return ToSchedule(Value.time_series); } }

        /// 
        /// 配置状态
        /// 
        public string ConfiguredStatus { get { return Value.configured_status; } }

        /// 
        /// 行业类目
        /// 
        public string[] CustomizedCategory { get { return ToArray(Value.customized_category); } }

        /// 
        /// 创建时间
        /// 
        public DateTime CreatedTime { get { return MyConvert.ToDateTimeBySecond((int)Value.created_time); } }

        /// 
        /// 修改时间
        /// 
        public DateTime LastModifiedTime { get { return MyConvert.ToDateTimeBySecond((int)Value.last_modified_time); } }

        /// 
        /// 广告个数
        /// 
        public long AdCount { get { return Value.ad_count; } }

        /// 
        /// 动态创意相关字段
        /// 
        public DynamicAdSpecType DynamicAdSpec { get { return ToDynamicAdSpecType(Value.dynamic_ad_spec); } }

        /// 
        /// 用户行为类转化数据源设置
        /// 不能赋空数组[]，如用户行为类转化目的的广告都暂停，请将configured_status置为 AD_STATUS_SUSPEND，而不能通过user_action_sets赋空值
        /// 关联关系：通过设置user_action_sets/user_action_set_id，关联到广告组的官方唯一数据源
        /// 仅下列营销场景支持关联数据源：
        /// API能力可在推广计划下所有广告组设置用户行为数据源。
        /// 若无官方唯一数据源，则通过API进行设置操作，不会对当前已关联的数据源有影响。
        /// 
        public AdgroupUserActionSetsType[] UserActionSets { get { return ToAdgroupUserActionSetsType(Value.user_action_sets); } }

        /// 
        /// 该广告组内所有广告默认应用的追加数据源
        /// 该列表中的第1个追加数据源是该广告组内所有广告默认应用的第1个追加数据源；
        /// 该列表中的第2个追加数据源是该广告组内所有广告默认应用的第2个追加数据源，以此类推
        /// 
        public AdgroupUserActionSets[] AdditionalUserActionSets { get { return ToAdgroupUserActionSets(Value.additional_user_action_sets); } }

        /// 
        /// 是否删除
        /// 
        public bool IsDeleted { get { return Value.is_deleted; } }

        /// 
        /// 动态创意ID
        /// 
        public long DynamicCreativeId { get { return Value.dynamic_creative_id; } }

        /// 
        /// 是否在计划的推广投放广告中选择“短视频广告”
        /// 
        public bool IsRewardedVideoAd { get { return Value.is_rewarded_video_ad; } }

        /// 
        /// 成本保障通知
        /// 
        public string CostGuaranteeMessage { get { return Value.cost_guarantee_message; } }

        /// 
        /// 成本保障状态
        /// ELIGIBLE:投放中，INELIGIBLE:文案创意不满足投放中，UNAVAILABLE:未达到成本保障条件之一，EXPIRED:成本保障效果时长已超7天
        /// 
        public string CostGuaranteeStatus { get { return Value.cost_guarantee_status; } }

        /// 
        /// 出价类型
        /// '高于模型预估', '略高于模型预估', '略低于模型预估', '低于模型预估'不能与cpa_bid同时设置，请参考商家页文档
        /// 备注 若传值为空则关闭cpa/cpc多目标设置
        /// 
        public string BidStrategy { get { return Value.bid_strategy; } }

        /// 
        /// 冷启动人群包
        /// 
        public long[] ColdStartAudience { get { return Value.cold_start_audience; } }

        /// 
        /// 自动选择相似用户
        /// 
        public bool AutoAudience { get { return Value.auto_audience; } }

        /// 
        /// 优质自动扩量：直接通过智能模型学习历史投放结果，自动找出与定向条件全局更相似的人群并进行投放，适合需要平衡流量规模与转化效果的广告主（注：关闭定向扩展前，需自行确认历史投放情况良好，否则不建议）
        /// 定向扩展：在前期定向用户不足时，自动放宽定向条件，打开流量，提升消耗效率；当效果最优时，启用投放方案 ;将采集历史投放结果，自动找出投放效果佳的相似用户，并将缩小定向范围减少流量，提升效果。若单账户下有多计划使用该功能，则可能存在流量争抢，导致投放效果不理想的情况。
        /// 
        public bool ExpandEnabled { get { return Value.expand_enabled; } }

        /// 
        /// 扩量黑名单，expand_enabled为true时填写，取值有：
        /// AGE Ⅰ年龄
        /// GENDER Ⅰ性别
        /// CITY Ⅰ常住地，仅支持EXPAND_TARGETING_BY_PROVINCE
        /// ChINESE_ETHNIC Ⅰ民族
        /// EDUCATION Ⅰ学历
        /// VIP_INFO Ⅰ会员类型
        /// COLLEGE_STUDENT_ONLY Ⅰ限定大学生
        /// HOMETOWN Ⅰ籍贯
        /// CONSTELLATION Ⅰ星座
        /// STUDENT_ONLY Ⅰ限定学生
        /// ZODIAC Ⅰ生肖
        /// INDUSTRY_INTEREST Ⅰ行业兴趣
        /// CAREER Ⅰ职业
        /// OPERATION_INTEREST Ⅰ运营商
        /// RETARGETING_CUSTOMER_LIST Ⅰ重定向【客户名单】，仅支持EXPAND_TARGETING_BY_CUSTOMER_LIST_PLATFORM_RETARGETING、EXPAND_TARGETING_BY_CUSTOMER_LIST
        /// RETARGETING_ACQUISITION_H5_URL Ⅰ重定向【获客链接行为人群包】仅支持EXPAND_TARGETING_BY_ACQUISITION_H5_URL
        /// RETARGETING_WECHAT_OPEN_ID_XTAG Ⅰ重定向【微信模板消息】，仅支持EXPAND_TARGETING_BY_WECHAT_OPEN_ID_XTAG
        /// LAL_LOOK_ACTION Ⅰ回流人群【潜在客户回流】，仅支持EXPAND_TARGETING_BY_ALIKE_LOOK_ACTION
        /// LAL_CHANNEL_RELATION_LIST Ⅰ回流人群【优质客资回流】，仅支持EXPAND_TARGETING_BY_ALIKE_CHANNEL
        /// USER_INTEREST_CATEGORY_V2 Ⅰ腾讯用户兴趣标签
        /// PAYMENT_ABILITY Ⅰ消费能力
        /// CONSUME_LEVEL Ⅰ消费层级
        /// EVALUATE_AREA Ⅰ激活能力
        /// RETARGETING_ACTION_BEHAVIOR_XTAG Ⅰ重定向【用户行为数据源人群包】，仅支持 EXPAND_TARGETING_BY_ACTION_BEHAVIOR_XTAG
        /// RETARGETING_DATA_COLLECTION_PACKLIST Ⅰ重定向【自动化数据采集】，仅支持 EXPAND_TARGETING_BY_DATA_COLLECTION_PACKLIST
        /// RETARGETING_PLAY_VIDEO Ⅰ重定向【视频看过定向】，仅支持 EXPAND_TARGETING_BY_PLAY_VIDEO
        /// RETARGETING_PROMOTION_AREA_ENGAGE Ⅰ重定向【创意互动行为】，仅支持 EXPAND_TARGETING_BY_PROMOTION_AREA_ENGAGE
        /// RETARGETING_GAME_BEHAVIOR Ⅰ重定向【游戏行为】，仅支持 EXPAND_TARGETING_BY_GAME_BEHAVIOR
        /// REOTARGETING_CONVERSION_DATA Ⅰ回流人群【转化数据源回流】，仅支持 EXPAND_TARGETING_BY_CONVERSION_DATA
        /// RETARGETING_CONVERSION_TEMPLATE_MESSAGE Ⅰ重定向【使用转化数据源的微信模板消息】，仅支持EXPAND_TARGETING_BY_CONVERSION_WECHAT_TEMPLATE_MESSAGE
        /// 备注 1 若传null/空值则使用历史投放数据
        /// 2 使用此功能后需通过获取扩量黑/白名单接口查看具体的扩量方向，若发现明显与定向条件不相关，可通过该字段对相应方向进行黑/白名单设置，提升效果的可控性
        /// 
        public string[] ExpandTargeting { get { return Value.expand_targeting; } }

        /// 
        /// 成本保障优化目标
        /// 
        public DeePconversionSpec DeepConversionSpec { get { return ToDeePconversionSpec(Value.deep_conversion_spec); } }

        /// 
        /// 成本保障优化目标
        /// 
        public int DeepOptimizationActionType { get { return (int)QuaveNor.EnumHelper.Parse<EOptimization_action_type>(Value.deep_optimization_action_type); } }

        /// 
        /// 转化Id，与conversions_service/get接口返回的conversion_id相同
        /// 转化归因窗口参考文档：http://qidian.qq.com/doc?id=782
        /// 
        public long ConversionId { get { return Value.conversion_id; } }

        /// 
        /// 深度优化行为出价，单位为分。
        /// 
        public double DeepConversionBehaviorBid { get { return (double)Value.deep_conversion_behavior_bid / 100; } }

        /// 
        /// 深度优化行为价值系数，转化广告主指定的潜在价值目标达成的概率
        /// 
        public float DeepConversionWorthRate { get { return Value.deep_conversion_worth_rate; } }

        /// 
        /// 拉新Android推广渠道包审核拒绝原因
        /// 
        public string AndroidChannelPackageAuditMessage { get { return Value.android_channel_package_audit_message; } }

        /// 
        /// 系统状态，仅当status=WITH_STOP_PENALTY时系统状态才有意义
        /// 
        public int SystemStatus { get { return (int)QuaveNor.EnumHelper.Parse<ESystemStatus>(Value.system_status); } }

        /// 
        /// 广告组的出价方式，即不手动设置出价还是自动设置出价。
        /// 可枚举为：手动出价/自动出价
        /// 
        public int BidMode { get { return (int)QuaveNor.EnumHelper.Parse<EBid_mode>(Value.bid_mode); } }

        /// 
        /// 状态码
        /// 
        public int Status { get { return (int)QuaveNor.EnumHelper.Parse<QuaveNor.Tencent.MyEnum.EStaus>(Value.status); } }

        /// 
        /// 智能出价-优质客户扩量功能
        /// 
        public BidAdjustment BidAdjustment { get { return ToBidAdjustment(Value.bid_adjustment); } }

        /// 
        /// 优质客户扩量 true启用 false未启用
        /// 
        public bool AutoAcquisitionEnabled { get { return Value.auto_acquisition_enabled; } }

        /// 
        /// 优质客户扩量费用
        /// 
        public double AutoAcquisitionBudget { get { return (double)Value.auto_acquisition_budget / 100; } }

        /// 
        /// 投放意图洞察
        /// 
        public bool AutoDerivedCreativeEnabled { get { return Value.auto_derived_creative_enabled; } }

        /// 
        /// 需要推加速推广的POI id列表
        ///
        public string[] PoiList { get { return Value.poi_list; } }



        /// <summary>
        /// 转换为模型
        /// </summary>
        /// <returns></returns>
        public GroupTenInfo ToModel()
        {
            // Each property getter runs here, so the conversion work happens in this call and not
            // in the constructor, which only passes the record to the base. That work includes
            // enum parsing, fen-to-yuan division, time conversion and the To... helpers, and any
            // exception they throw comes out of ToModel. For example, a raw bid_amount of 1234 fen
            // becomes MaxPrice 12.34, and a daily_budget of 500000 fen becomes Budget 5000.
            return new GroupTenInfo 
            {					
                PlanId=PlanId,
                GroupId=GroupId,
                GroupName=GroupName,
                SiteSet=SiteSet,
                AutomaticSiteEnabled=AutomaticSiteEnabled,
                OptimizationGoal=OptimizationGoal,
                BillingEvent=BillingEvent,
                MaxPrice=MaxPrice,
                Budget=Budget,
                PromotedObjectType=PromotedObjectType,
                PromotedObjectId=PromotedObjectId,
                AppAndroidChannelPackageId=AppAndroidChannelPackageId,
                TargetingId=TargetingId,
                Targeting=Targeting,
                TargetingTranslation=TargetingTranslation,
                IsIncludeUnsupportedTargeting=IsIncludeUnsupportedTargeting,
                SceneSpec=SceneSpec,
                BeginDate=BeginDate,
                FirstDayBeginTime=FirstDayBeginTime,
                EndDate=EndDate,
                TimeSeries=TimeSeries,
                ConfiguredStatus=ConfiguredStatus,
                CustomizedCategory=CustomizedCategory,
                CreatedTime=CreatedTime,
                LastModifiedTime=LastModifiedTime,
                AdCount=AdCount,
                DynamicAdSpec=DynamicAdSpec,
                UserActionSets=UserActionSets,
                AdditionalUserActionSets=AdditionalUserActionSets,
                IsDeleted=IsDeleted,
                DynamicCreativeId=DynamicCreativeId,
                IsRewardedVideoAd=IsRewardedVideoAd,
                CostGuaranteeMessage=CostGuaranteeMessage,
                CostGuaranteeStatus=CostGuaranteeStatus,
                BidStrategy=BidStrategy,
                ColdStartAudience=ColdStartAudience,
                AutoAudience=AutoAudience,
                ExpandEnabled=ExpandEnabled,
                ExpandTargeting=ExpandTargeting,
                DeepConversionSpec=DeepConversionSpec,
                DeepOptimizationActionType=DeepOptimizationActionType,
                ConversionId=ConversionId,
                DeepConversionBehaviorBid=DeepConversionBehaviorBid,
                DeepConversionWorthRate=DeepConversionWorthRate,
                AndroidChannelPackageAuditMessage=AndroidChannelPackageAuditMessage,
                SystemStatus=SystemStatus,
                BidMode=BidMode,
                Status=Status,
                BidAdjustment=BidAdjustment,
                AutoAcquisitionEnabled=AutoAcquisitionEnabled,
                AutoAcquisitionBudget=AutoAcquisitionBudget,

            };
        }

        #region internal private
        /// <summary>
        /// Builds a create request from an edited group. Plain values are copied across, and
        /// enum-like values are sent as the text their ToString gives. Nested objects go through
        /// the matching Get... helper, and every money field is turned from yuan into whole fen.
        /// The new group is tied to its parent plan through campaign_id, which the update request
        /// below does not carry.
        /// </summary>
        internal static AdgroupType_add ToTencent(GroupTenEdit item)
        {
            // The request is filled one field at a time, and the method returns it without sending
            // it.
            var value = new AdgroupType_add();
            // AccountId and PlanId must both be set, because reading Value on an empty nullable
            // throws InvalidOperationException before any request exists.
            value.account_id = item.AccountId.Value;
            // PlanId is written as campaign_id, which is how the created group is attached to its
            // plan.
            value.campaign_id  = item.PlanId.Value;
            value.adgroup_name = item.GroupName;

            // The promoted object type is sent as the ToString text of the edit value. The read
            // side turns the same API field back into an enum with EnumHelper.Parse, so both
            // directions depend on the same spelling of the value.
            value.promoted_object_type  = item.PromotedObjectType.ToString();
            // Begin and end dates are sent as their ToString text, and on the read side begin_date
            // and end_date are turned back into DateTime with ToDateTime.
            value.begin_date   = item.BeginDate.ToString();
            // The first-day start time is passed through as a string with no conversion in either
            // direction.
            value.first_day_begin_time  = item.FirstDayBeginTime;
            value.end_date  = item.EndDate.ToString();
            // Billing event and optimization goal go out as text, while the read side parses them
            // into EBillingEvent and EOptimizationGoal and exposes them as ints.
            value.billing_event  = item.BillingEvent.ToString();
            // The bid goes from yuan to fen through Math.Round with no rounding mode, which rounds
            // exact halves to the even neighbour. So 0.125 yuan, exactly 12.5 fen, is sent as 12
            // fen. A null MaxPrice is sent as a null bid.
            value.bid_amount  = item.MaxPrice == null ? null : (long?)Math.Round(item.MaxPrice.Value * 100);
            value.optimization_goal  = item.OptimizationGoal.ToString();
            // The time series is sent as the ToString text of the edit value, while the read side
            // builds PlanSchedule entries from the same field with ToSchedule.
            value.time_series  = item.TimeSeries.ToString();
            value.automatic_site_enabled  = item.AutoAcquisitionEnabled;
            value.site_set  = item.SiteSet;
            // The daily budget is edited in yuan and sent in fen, rounded to the nearest fen, so
            // 0.29 * 100, which gives 28.999999999999996 in binary doubles, is sent as 29 fen.
            // A null Budget is sent as null.
            value.daily_budget  = item.Budget == null ? null : (long?)Math.Round(item.Budget.Value * 100);
            value.promoted_object_id  = item.PromotedObjectId;
            value.app_android_channel_package_id  = item.AppAndroidChannelPackageId;
            // Targeting, scene spec, dynamic ad spec, both action set lists, deep conversion spec
            // and bid adjustment each go through a Get... helper instead of being assigned
            // directly.
            value.targeting  = GetTargeting(item.Targeting);
            value.scene_spec  = GetSceneSpec(item.SceneSpec);
            value.configured_status  = item.ConfiguredStatus;
            // The category is sent as the ToString text of the edit value. The read side turns the
            // same field into a string array with ToArray.
            value.customized_category  = item.CustomizedCategory.ToString();
            value.dynamic_ad_spec = GetDynamicAdSpecType(item.DynamicAdSpec);
            value.user_action_sets  = GetAdgroupUserActionSetsType( item.UserActionSets); 
            value.additional_user_action_sets  = GetAdgroupUserActionSets( item.AdditionalUserActionSets );
            value.dynamic_creative_id  = item.DynamicCreativeId;
            value.is_rewarded_video_ad  = item.IsRewardedVideoAd;
            value.bid_strategy  = item.BidStrategy;
            value.cold_start_audience  = item.ColdStartAudience;
            value.auto_audience  = item.AutoAudience;
            value.expand_enabled  = item.ExpandEnabled;
            value.expand_targeting  = item.ExpandTargeting;
            value.deep_conversion_spec  = GetDeePconversionSpec(item.DeepConversionSpec);
            // The deep optimization action type is sent as text, while the read side parses it
            // into EOptimization_action_type and exposes it as an int.
            value.deep_optimization_action_type = item.DeepOptimizationActionType.ToString();
            value.poi_list  = item.PoiList;
            // The conversion id is passed as is. It is the id that the conversions service's get
            // call returns.
            value.conversion_id = item.ConversionId;
            // Yuan becomes fen with the same rounding as the daily budget: 3.456 becomes 345.6,
            // then 346 fen. A null bid stays null.
            value.deep_conversion_behavior_bid = item.DeepConversionBehaviorBid == null ? null : (long?)Math.Round(item.DeepConversionBehaviorBid.Value * 100);
            // The worth rate is a probability-style coefficient and is passed unchanged. It gets
            // no yuan-to-fen scaling, unlike the bid just above it.
            value.deep_conversion_worth_rate = item.DeepConversionWorthRate;
            // The bid mode goes out as text, while the read side parses it into EBid_mode.
            value.bid_mode  = item.BidMode.ToString();
            value.bid_adjustment  = GetBidAdjustment(item.BidAdjustment);
            // Enabling automatic acquisition and its budget are set together here. The budget on
            // the next line is scaled from yuan to fen like every other amount in this method.
            value.auto_acquisition_enabled  = item.AutoAcquisitionEnabled;
            // Yuan becomes fen with the same rounding rule, so 50.009 becomes 5001 fen.
            value.auto_acquisition_budget = item.AutoAcquisitionBudget == null ? null : (long?)Math.Round(item.AutoAcquisitionBudget.Value * 100);
            // This cast needs AutoDerivedCreativeEnabled to hold a value, so a null here throws.
            // The other flags in this method are assigned without a cast.
            value.auto_derived_creative_enabled = (bool)item.AutoDerivedCreativeEnabled;

            return value;
        }


        /// <summary>
        /// Builds an update request for an existing group, which is addressed by GroupId instead of
        /// a plan. Compared with the create request it also sends targeting_id. It leaves out
        /// campaign, promoted object type and id, billing event, site set, dynamic ad spec, user
        /// action sets, dynamic creative id, rewarded-video flag, deep optimization action type and
        /// auto-derived creative flag.
        /// </summary>
        internal static AdgroupType_update ToTencentUpdate(GroupTenEdit item)
        {
            var value = new AdgroupType_update();
            // An update needs both ids, because the explicit casts to long fail when the edit
            // leaves AccountId or GroupId empty.
            value.account_id = (long)item.AccountId;

            // adgroup_id decides which existing group the update applies to.
            value.adgroup_id = (long)item.GroupId;
            value.adgroup_name = item.GroupName;
            value.begin_date = item.BeginDate.ToString();
            value.first_day_begin_time  = item.FirstDayBeginTime;
            value.end_date = item.EndDate.ToString();
            // The bid uses the same yuan-to-fen rounding as on create, with halves going to even:
            // 0.375 yuan is exactly 37.5 fen and is sent as 38. A null MaxPrice stays null.
            value.bid_amount = item.MaxPrice == null ? null : (long?)Math.Round(item.MaxPrice.Value * 100);
            value.conversion_id = item.ConversionId;
            value.optimization_goal = item.OptimizationGoal.ToString();
            // The time series is sent as ToString text, the same as in the create request.
            value.time_series = item.TimeSeries.ToString();
            // The budget goes from yuan to fen, rounded, so 99.999 becomes 10000 fen.
            value.daily_budget = item.Budget == null ? null : (long?)Math.Round(item.Budget.Value * 100);
            value.app_android_channel_package_id = item.AppAndroidChannelPackageId;
            // The update sends both the targeting id and the targeting object built by
            // GetTargeting, whereas the create request sends only the object.
            value.targeting_id = item.TargetingId;
            value.targeting = GetTargeting(item.Targeting);
            value.scene_spec = GetSceneSpec(item.SceneSpec);
            value.configured_status = item.ConfiguredStatus;
            // The customized category is sent as ToString text here too.
            value.customized_category = item.CustomizedCategory.ToString();


            // additional_user_action_sets is the only action-set field this request carries. The
            // plain user_action_sets list is sent only on create.
            value.additional_user_action_sets = GetAdgroupUserActionSets(item.AdditionalUserActionSets);

            value.bid_strategy = item.BidStrategy;
            value.cold_start_audience = item.ColdStartAudience;
            // AutoAudience, ExpandEnabled and AutoAcquisitionEnabled are cast to bool here, so
            // each one must be set for an update. The create request assigns these same flags
            // without a cast.
            value.auto_audience = (bool)item.AutoAudience;
            value.expand_enabled = (bool)item.ExpandEnabled;
            value.expand_targeting = item.ExpandTargeting;
            // The deep conversion spec goes through the same helper as in the create request.
            value.deep_conversion_spec = GetDeePconversionSpec(item.DeepConversionSpec);
            value.poi_list = item.PoiList;
            // Yuan to fen, rounded, the same rule as for the create request.
            value.deep_conversion_behavior_bid = item.DeepConversionBehaviorBid == null ? null : (long?)Math.Round(item.DeepConversionBehaviorBid.Value * 100);
            // The worth rate is passed unchanged, with no scaling.
            value.deep_conversion_worth_rate = item.DeepConversionWorthRate;
            // The bid mode is sent as text, and the bid adjustment goes through GetBidAdjustment,
            // both as in the create request.
            value.bid_mode = item.BidMode.ToString();
            value.bid_adjustment = GetBidAdjustment(item.BidAdjustment);
            value.auto_acquisition_enabled = (bool)item.AutoAcquisitionEnabled;
            
            // Yuan to fen, rounded; a null budget is sent as null.
            value.auto_acquisition_budget = item.AutoAcquisitionBudget == null ? null : (long?)Math.Round(item.AutoAcquisitionBudget.Value * 100);

            // The finished update request is returned to the caller without being sent.
            return value;
        }
        #endregion
    }
}
