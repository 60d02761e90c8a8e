/*
 * Declares the enumerations that name request options and statuses for ad plans, creatives, goods,
 * statistics and inventory. Most members carry a Chinese label string through the AttachBinderData
 * attribute. The types only fix names and integer values, so the rules that matter are how those
 * values are numbered. Members without an initializer count up from the previous one, and many
 * enums add aliases that reuse an existing value. Extra members take explicit numbers past the
 * largest value so they never collide with one already in use.
 */
using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    #region customed type

    /// <summary>
    /// Download or link kinds. Implicit numbering gives DOWNLOAD_URL 0, QUICK_APP_URL 1 and
    /// EXTERNAL_URL 2, so the explicit 3 to 5 below continue the sequence without a gap, and
    /// default(EDownloadType), the value of an unassigned field, is DOWNLOAD_URL.
    /// </summary>
    public enum EDownloadType
    {
        [AttachBinderData("下载链接")]
        DOWNLOAD_URL,
        [AttachBinderData("快应用+下载链接")]
        QUICK_APP_URL,
        [AttachBinderData("落地页链接")]
        EXTERNAL_URL,
        // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
        [AttachBinderData("应用_已投放点击监测")] 应用_已投放点击监测 = 3,
        [AttachBinderData("应用_已投放应用下载")] 应用_已投放应用下载 = 4,
        [AttachBinderData("应用_未投放")] 应用_未投放 = 5,
        // 065 ModuleCopyPlan names the plan without a download (numbered after the largest: a choice).
        NO_DOWNLOAD = 6,
        // 065 SmartAdd's names for the landing-page link: a web page, and the jump of a link landing (aliases).
        [AttachBinderData("落地页链接")] Web = EXTERNAL_URL,
        [AttachBinderData("落地页链接")] JUMP = EXTERNAL_URL,
        // 065 SmartAdd's API, app-jump and window downloads (numbered after the largest: a choice).
        API_DOWNLOAD = 7,
        SKIP_APP = 8,
        WINDOW_DOWNLOAD = 9,
        // 065 PlanCreateControl's quick app and PlanEditControl's app download (aliases); PlanEditControl's
        // phone type numbered after the largest (a choice).
        [AttachBinderData("快应用+下载链接")] 快应用 = QUICK_APP_URL,
        /// <summary>
        /// App repeats DOWNLOAD_URL's label, but the other aliases of 0 below (AppDownload,
        /// AppOnline, Application_download) carry no AttachBinderData of their own. Anything that
        /// reads the attribute from one of those fields therefore finds no label.
        /// </summary>
        [AttachBinderData("下载链接")] App = DOWNLOAD_URL,
        // 065 ModuleConvert's app download and link jump (aliases).
        AppDownload = DOWNLOAD_URL,
        /// <summary>
        /// LinkJump and Website alias 2 without a label, while EXTERNAL_URL, Web and JUMP all carry
        /// the same one.
        /// </summary>
        LinkJump = EXTERNAL_URL,
        /// <summary>
        /// Tel is set explicitly to 10 after the aliases, one past WINDOW_DOWNLOAD at 9, so it does
        /// not reuse any value already taken.
        /// </summary>
        Tel = 10,
        // 065 ModuleConvertBid's download type (numbered after the largest: a choice).
        M_AND_D = 11,
        // 065 ModuleAdConvert's app (download link) and website (landing page) downloads (aliases).
        AppOnline = DOWNLOAD_URL,
        Website = EXTERNAL_URL,
        // 065 BatchAddPreviewItemGridData's app download (alias) and deep link download (numbered after the largest: a choice).
        Application_download = DOWNLOAD_URL,
        /// <summary>
        /// Deeplink at 12 is the largest value in the type, so a further member numbered after the
        /// largest would take 13.
        /// </summary>
        Deeplink = 12
    }
    /// <summary>
    /// Two template kinds numbered 0 and 1 by position, so an unassigned field reads as
    /// DPA_VIDEO_TEMPLATE_SMART.
    /// </summary>
    public enum EDpaVideoTemplateType
    {
        [AttachBinderData("优选商品库视频")]
        DPA_VIDEO_TEMPLATE_SMART,
        [AttachBinderData("自定义商品库视频")]
        DPA_VIDEO_TEMPLATE_CUSTOM,
    }
    /// <summary>
    /// Reasons numbered 0 and 1 by position; the default value 0 is VIDEO_BINDING_EXISTED, not an
    /// absence of failure.
    /// </summary>
    public enum EFailReason
    {
        [AttachBinderData("视频已存在")]
        VIDEO_BINDING_EXISTED,
        [AttachBinderData("图片已存在")]
        IMAGE_BINDING_EXISTED,
    }
    /// <summary>
    /// HAS_OPEN is 0, so an unassigned field reads as the enabled choice rather than DISABLE.
    /// </summary>
    public enum EFeedDeliverySearch
    {
        [AttachBinderData("启用")]
        HAS_OPEN,
        [AttachBinderData("不启用")]
        DISABLE,
    }
    /// <summary>
    /// NO_EXCLUDE through CUSTOMER take 0 to 5 by position, which is why EFilter_New starts at 6.
    /// None of the EFilter_ members carries a label.
    /// </summary>
    public enum EFilterConvUserType
    {
        [AttachBinderData("不过滤")]
        NO_EXCLUDE,
        [AttachBinderData("广告计划")]
        AD,
        [AttachBinderData("广告组")]
        CAMPAIGN,
        [AttachBinderData("广告账户")]
        ADVERTISER,
        [AttachBinderData("APP")]
        APP,
        [AttachBinderData("公司账户")]
        CUSTOMER,
        // The states 065's ModuleHideIfConverted names; no file declared them (numbered after the largest).
        EFilter_New = 6,
        EFilter_Old = 7,
        EFilter_Not_Convert = 8,
        EFilter_No_Filter = 9,
        EFilter_Not_Convert_And_Not_Filter = 10,
    }
    /// <summary>
    /// Time windows numbered by position from 0 (TODAY) to 5 (TWELVE_MONTH). Inserting a member
    /// mid-list would renumber every later one.
    /// </summary>
    public enum EFilterTimeRange
    {
        [AttachBinderData("当天")]
        TODAY,
        [AttachBinderData("7天")]
        SEVEN_DAY,
        [AttachBinderData("1个月")]
        ONE_MONTH,
        [AttachBinderData("3个月")]
        THREE_MONTH,
        [AttachBinderData("6个月")]
        SIX_MONTH,
        [AttachBinderData("12个月")]
        TWELVE_MONTH,
    }
    /// <summary>
    /// Three ranges numbered 0 to 2 by position; WITH_IN_A_MONTH is the default value.
    /// </summary>
    public enum EFirstActive
    {
        [AttachBinderData("一个月以内")]
        WITH_IN_A_MONTH,
        [AttachBinderData("一个月到三个月")]
        ONE_MONTH_2_THREE_MONTH,
        [AttachBinderData("三个月或更早")]
        THREE_MONTH_EAILIER,
    }
    /// <summary>
    /// CUSTOMIZE 0, FEATURED 1, SYSTEM 2 by position.
    /// </summary>
    public enum EFlowPackageType
    {
        [AttachBinderData("自定义")]
        CUSTOMIZE,
        [AttachBinderData("运营推荐")]
        FEATURED,
        [AttachBinderData("系统推荐")]
        SYSTEM,
    }
    /// <summary>
    /// ORIGINAL_VIDEO to SPLASH_VIDEO take 0 to 2 by position. Every member from 3 on has an
    /// explicit number and no label, so only the first three resolve to a label string.
    /// </summary>
    public enum EFlowVideoIdeaType
    {
        [AttachBinderData("原生视频")]
        ORIGINAL_VIDEO,
        [AttachBinderData("激励视频")]
        REWARDED_VIDEO,
        [AttachBinderData("穿山甲开屏")]
        SPLASH_VIDEO,
        // 065 SmartAdd's placement module reports a hidden video type as this (numbered after the largest: a choice).
        EFlowVideoIdeaType_Undefined = 3,
        // 065 SmartAdd's channel-feed and creative-style video types (numbered after the largest: a choice).
        CHANNEL_FEEDS = 4,
        Flat = 5,
        ImageText = 6,
        Rigid = 7,
        VideoCover = 8,
        // 065 ModuleIdeaSelect's vertical-video and video-image-mix types (numbered after the largest: a choice).
        竖版视频 = 9,
        视频图片混加 = 10,
        // 065 PlanCreateControl's scattered native traffic (numbered after the largest: a choice).
        打散原生流量 = 11
    }
    /// <summary>
    /// Sources numbered 0 to 2 by position; BELONG_ADVANCED_CREATIVE is the default.
    /// </summary>
    public enum EFormUrlSource
    {
        [AttachBinderData("附加创意")]
        BELONG_ADVANCED_CREATIVE,
        [AttachBinderData("落地页")]
        BELONG_EXTERNAL_URL,
        [AttachBinderData("小程序")]
        BELONG_MICRO_APP
    }
    /// <summary>
    /// GTE is 0 and LTE is 1, so an unassigned comparison reads as greater-or-equal.
    /// </summary>
    public enum EFrequencyType
    {
        [AttachBinderData("大于等于")]
        GTE,
        [AttachBinderData("小于等于")]
        LTE,
    }
    /// <summary>
    /// NORMAL is 0, so an unassigned scene reads as the normal scene.
    /// </summary>
    public enum EGameScene
    {
        [AttachBinderData("普通场景")]
        NORMAL,
        [AttachBinderData("游戏预约")]
        GAME_SUBSCRIBE,
        [AttachBinderData("游戏大推")]
        GAME_PROMOTION
    }
    /// <summary>
    /// NONE, 不限 and None are all 0, the default of the type, so an unassigned EGender reads as no
    /// restriction. Each alias repeats NONE's label, so any of the three names yields the same
    /// string.
    /// </summary>
    public enum EGender
    {
        [AttachBinderData("不限")]
        NONE,
        [AttachBinderData("男")]
        GENDER_MALE,
        [AttachBinderData("女")]
        GENDER_FEMALE,
        // 065 SmartAddTarget's name for no restriction (an alias).
        [AttachBinderData("不限")]
        不限 = NONE,
        // 065 PlanControl.BatchTargets's name for no restriction (an alias).
        [AttachBinderData("不限")]
        None = NONE
    }
    /// <summary>
    /// LUBAN 0 and ZHIDIAN 1 by position.
    /// </summary>
    public enum EGoodsBusiessType
    {
        [AttachBinderData("鲁班")]
        LUBAN,
        [AttachBinderData("值点")]
        ZHIDIAN
    }
    /// <summary>
    /// Review states numbered 0 to 3 by position, from GOODS_TO_SUBMIT_AUDIT to GOODS_AUDIT_DENY.
    /// </summary>
    public enum EGoodsExamineStatus
    {
        [AttachBinderData("未提审")]
        GOODS_TO_SUBMIT_AUDIT,
        [AttachBinderData("待审核")]
        GOODS_PENDING_AUDIT,
        [AttachBinderData("审核通过")]
        GOODS_AUDIT_SUCCESS,
        [AttachBinderData("驳回")]
        GOODS_AUDIT_DENY
    }
    /// <summary>
    /// CASH_ON_DELIVERY 0, PAY_ONLINE 1, BOTH 2 by position.
    /// </summary>
    public enum EGoodsPayType
    {
        [AttachBinderData("货到付款")]
        CASH_ON_DELIVERY,
        [AttachBinderData("在线支付")]
        PAY_ONLINE,
        [AttachBinderData("货到付款&amp;在线支付")]
        BOTH
    }
    /// <summary>
    /// The three CAMPAIGN_ members take 0 to 2 by position. 不限定, 淘宝 and 京东 continue at 3 to 5, each
    /// labelled with its own name.
    /// </summary>
    public enum EGoodsType
    {
        [AttachBinderData("非 DPA 推广目的")]
        CAMPAIGN_DPA_DEFAULT_NOT,
        [AttachBinderData("DPA 推广目的，SDPA 单商品推广")]
        CAMPAIGN_DPA_SINGLE_DELIVERY,
        [AttachBinderData("DPA 推广目的，DPA 商品推广")]
        CAMPAIGN_DPA_MULTI_DELIVERY,
        // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
        [AttachBinderData("不限定")] 不限定 = 3,
        [AttachBinderData("淘宝")] 淘宝 = 4,
        [AttachBinderData("京东")] 京东 = 5
    }
    /// <summary>
    /// STATUS_ONLINE 0, STATUS_OFFLINE 1, STATUS_DELETE 2 by position.
    /// </summary>
    public enum EGoodsULStatus
    {
        [AttachBinderData("上架")]
        STATUS_ONLINE,
        [AttachBinderData("下架")]
        STATUS_OFFLINE,
        [AttachBinderData("删除")]
        STATUS_DELETE
    }
    /// <summary>
    /// APP_ANDROID 0 and APP_IOS 1 each gather many aliases below, with labels on some and none on
    /// others. Common at 2 is the first new value, and 应用商店 and 小游戏 take 3 and 4.
    /// </summary>
    public enum EGroupAppDownloadType
    {
        [AttachBinderData("Android")]
        APP_ANDROID,
        [AttachBinderData("iOS")]
        APP_IOS,
        // Names 065's download-type and copy screens use (a choice).
        [AttachBinderData("Android")] ANDROID = APP_ANDROID,
        [AttachBinderData("iOS")] IOS = APP_IOS,
        // 065 SmartAddTarget's name (an alias).
        [AttachBinderData("Android")] Android = APP_ANDROID,
        // 065 TargetCommonControl's names (aliases).
        [AttachBinderData("Android")] 应用下载_android = APP_ANDROID,
        [AttachBinderData("iOS")] 应用下载_iOS = APP_IOS,
        // 065 BatchAddTargetEdit's names (aliases).
        EGroupAndroid = APP_ANDROID,
        EGroupIOS = APP_IOS,
        Common = 2,
        // 065 PlanCreateControl's app types: the app store and the mini game (numbered after the largest: a choice).
        应用商店 = 3,
        小游戏 = 4,
        // 065 ModuleConvert's store download (as 应用商店) and Android download (as APP_ANDROID) (aliases).
        AppStoreDownload = 应用商店,
        AppDownload = APP_ANDROID,
        // 065 ModuleConvertBid's Android-and-iOS download (numbered after the largest: a choice).
        ANDROID_AND_IOS = 5,
        // 065 ModuleAdConvert's iOS and Android store types (aliases).
        IosStore = APP_IOS,
        /// <summary>
        /// IosStore and AndroidStore are 1 and 0 with no labels of their own.
        /// </summary>
        AndroidStore = APP_ANDROID
    }
    /// <summary>
    /// Bid types numbered by position from PRICING_CPC 0 to PRICING_CPA 5.
    /// </summary>
    public enum EGroupBidType
    {
        [AttachBinderData("CPC出价")]
        PRICING_CPC,
        [AttachBinderData("CPM出价")]
        PRICING_CPM,
        [AttachBinderData("OCPC")]
        PRICING_OCPC,
        [AttachBinderData("OCPM出价")]
        PRICING_OCPM,
        [AttachBinderData("CPV出价")]
        PRICING_CPV,
        [AttachBinderData("CPA")]
        PRICING_CPA,
    }
    /// <summary>
    /// Thirty-one grouping keys, numbered purely by position from 0 (STAT_GROUP_BY_FIELD_ID) to 30
    /// (STAT_GROUP_BY_MATERIAL_ID). Reordering or inserting changes the number of every member
    /// after the change for any code that compares or keeps the numeric value.
    /// </summary>
    public enum EGroupCondition
    {
        [AttachBinderData("按照 ID 分组")]
        STAT_GROUP_BY_FIELD_ID,
        [AttachBinderData("按照广告主分组")]
        STAT_GROUP_BY_ADVERTISER_ID,
        [AttachBinderData("按照广告组分组")]
        STAT_GROUP_BY_CAMPAIGN_ID,
        [AttachBinderData("按照广告计划分组")]
        STAT_GROUP_BY_AD_ID,
        [AttachBinderData("按照创意分组")]
        STAT_GROUP_BY_CREATIVE_ID,
        [AttachBinderData("按照时间分组")]
        STAT_GROUP_BY_FIELD_STAT_TIME,
        [AttachBinderData("按照月分组")]
        STAT_GROUP_BY_TIME_MONTH,
        [AttachBinderData("按照周分组")]
        STAT_GROUP_BY_TIME_WEEK,
        [AttachBinderData("按照天分组")]
        STAT_GROUP_BY_TIME_DAY,
        [AttachBinderData("按照小时分组")]
        STAT_GROUP_BY_TIME_HOUR,
        [AttachBinderData("按照出价类型分组")]
        STAT_GROUP_BY_PRICING,
        [AttachBinderData("按照素材类型分组")]
        STAT_GROUP_BY_IMAGE_MODE,
        [AttachBinderData("按照投放位置分组")]
        STAT_GROUP_BY_INVENTORY,
        [AttachBinderData("按照广告组类型分组")]
        STAT_GROUP_BY_CAMPAIGN_TYPE,
        [AttachBinderData("按照创意类型分组")]
        STAT_GROUP_BY_CREATIVE_MATERIAL_MODE,
        [AttachBinderData("按照转化类型分组")]
        STAT_GROUP_BY_EXTERNAL_ACTION,
        [AttachBinderData("按照推广类型分组")]
        STAT_GROUP_BY_LANDING_TYPE,
        [AttachBinderData("按照广告类型分组")]
        STAT_GROUP_BY_PRICING_CATEGORY,
        [AttachBinderData("按照省份分组")]
        STAT_GROUP_BY_PROVINCE_NAME,
        [AttachBinderData("按照城市分组")]
        STAT_GROUP_BY_CITY_NAME,
        [AttachBinderData("按照性别分组")]
        STAT_GROUP_BY_GENDER,
        [AttachBinderData("按照年龄分组")]
        STAT_GROUP_BY_AGE,
        [AttachBinderData("按照平台分组")]
        STAT_GROUP_BY_PLATFORM,
        [AttachBinderData("按照网络类型分组")]
        STAT_GROUP_BY_AC,
        [AttachBinderData("按照兴趣分类分组")]
        STAT_GROUP_BY_AD_TAG,
        [AttachBinderData("按照兴趣标签分组")]
        STAT_GROUP_BY_INTEREST_TAG,
        [AttachBinderData("按照关键词分组")]
        STAT_GROUP_BY_BIDWORD_ID,
        [AttachBinderData("按照搜索词分组")]
        STAT_GROUP_BY_QUERY,
        [AttachBinderData("按照商品 ID 分组")]
        STAT_GROUP_BY_PRODUCT_ID,
        [AttachBinderData("按照商品库 ID 分组")]
        STAT_GROUP_BY_PRODUCT_PLATFORM_ID,
        [AttachBinderData("按照素材 ID 分组")]
        STAT_GROUP_BY_MATERIAL_ID,
    }
    /// <summary>
    /// The three FLOW_CONTROL_MODE members take 0 to 2 by position, and the labelled pacing members
    /// below continue explicitly at 3 to 6.
    /// </summary>
    public enum EGroupPutInSpeedType
    {
        [AttachBinderData("优先跑量（对应CPC的加速投放）")]
        FLOW_CONTROL_MODE_FAST,
        [AttachBinderData("优先低成本（对应CPC的标准投放）")]
        FLOW_CONTROL_MODE_SMOOTH,
        [AttachBinderData("均衡投放（新增字段）")]
        FLOW_CONTROL_MODE_BALANCE,
        // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
        [AttachBinderData("正常投放")] 正常投放 = 3,
        [AttachBinderData("匀速投放")] 匀速投放 = 4,
        [AttachBinderData("分时段20_匀速投放")] 分时段20_匀速投放 = 5,
        [AttachBinderData("分时段10_匀速投放")] 分时段10_匀速投放 = 6,
        // 065 SmartAddPlanItem's default pace: the standard (smooth) flow control the request takes (an alias).
        [AttachBinderData("优先低成本（对应CPC的标准投放）")] SlowDelivery = FLOW_CONTROL_MODE_SMOOTH,
        // 065 PlanCreateControl's fast pace that takes more traffic first (an alias).
        [AttachBinderData("优先跑量（对应CPC的加速投放）")] 快速型_优先获取更多流量 = FLOW_CONTROL_MODE_FAST,
        // 065 BatchAddPolicy's pace when its accelerate box is left unticked (numbered after the largest: a choice).
        不勾选 = 7
    }
    /// <summary>
    /// SCHEDULE_FROM_NOW is 0 and SCHEDULE_START_END is 1. The labelled members below take 2 and 3,
    /// and the explicit CURRENT_DAY and FIXED_SCHEDULING take 4 and 5.
    /// </summary>
    public enum EGroupPutInTimeType
    {
        [AttachBinderData("从现在开始一直投放")]
        SCHEDULE_FROM_NOW,
        [AttachBinderData("选择起始时间")]
        SCHEDULE_START_END,
        // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
        [AttachBinderData("表示设置几天投放期")] 表示设置几天投放期 = 2,
        [AttachBinderData("固定")] 固定 = 3,
        // 065 ModuleDate names these (numbered after the largest: a choice).
        CURRENT_DAY = 4,
        FIXED_SCHEDULING = 5,
        // 065 ModuleDeliveryDate's names for the same two choices (aliases).
        [AttachBinderData("从现在开始一直投放")]
        Consistent = SCHEDULE_FROM_NOW,
        /// <summary>
        /// Custom equals SCHEDULE_START_END (1), just as Consistent and DateLimited equal
        /// SCHEDULE_FROM_NOW (0), and each repeats the label of its member.
        /// </summary>
        [AttachBinderData("选择起始时间")]
        Custom = SCHEDULE_START_END,
        // 065 BatchAddPolicyGridItem's name for the open-ended schedule (an alias).
        [AttachBinderData("从现在开始一直投放")]
        DateLimited = SCHEDULE_FROM_NOW
    }
    /// <summary>
    /// Statuses numbered by position from 0 (AD_STATUS_DELIVERY_OK) to 30
    /// (AD_STATUS_PRODUCT_OFFLINE), so the first explicitly numbered member below starts at 31.
    /// Several labels say a value is for displaying a plan's status only and not for status
    /// filtering.
    /// </summary>
    public enum EGroupPutInType
    {
        [AttachBinderData("投放中")]
        AD_STATUS_DELIVERY_OK,
        [AttachBinderData("计划暂停")]
        AD_STATUS_DISABLE,
        [AttachBinderData("新建审核中")]
        AD_STATUS_AUDIT,
        [AttachBinderData("修改审核中")]
        AD_STATUS_REAUDIT,
        [AttachBinderData("已完成（投放达到结束时间）")]
        AD_STATUS_DONE,
        [AttachBinderData("计划新建")]
        AD_STATUS_CREATE,
        [AttachBinderData("审核不通过")]
        AD_STATUS_AUDIT_DENY,
        [AttachBinderData("账户余额不足")]
        AD_STATUS_BALANCE_EXCEED,
        [AttachBinderData("超出预算")]
        AD_STATUS_BUDGET_EXCEED,
        [AttachBinderData("未到达投放时间")]
        AD_STATUS_NOT_START,
        [AttachBinderData("不在投放时段")]
        AD_STATUS_NO_SCHEDULE,
        [AttachBinderData("已被广告组暂停")]
        AD_STATUS_CAMPAIGN_DISABLE,
        [AttachBinderData("广告组超出预算")]
        AD_STATUS_CAMPAIGN_EXCEED,
        [AttachBinderData("已删除")]
        AD_STATUS_DELETE,
        [AttachBinderData("所有包含已删除")]
        AD_STATUS_ALL,
        [AttachBinderData("所有不包含已删除（状态过滤默认值）")]
        AD_STATUS_NOT_DELETE,
        [AttachBinderData("超出广告主日预算")]
        AD_STATUS_ADVERTISER_BUDGET_EXCEED,
        [AttachBinderData("关联直播间不可投放, 该枚举值仅用作广告计划投放状态展示，不可在状态过滤时使用")]
        AD_STATUS_LIVE_CANNOT_LANUCH,
        [AttachBinderData("广告组接近预算, 该枚举值仅用作广告计划投放状态展示，不可在状态过滤时使用")]
        AD_STATUS_CAMPAIGN_PRE_OFFLINE_BUDGET,
        [AttachBinderData("广告接近预算, 该枚举值仅用作广告计划投放状态展示，不可在状态过滤时使用")]
        AD_STATUS_PRE_OFFLINE_BUDGET,
        [AttachBinderData("预上线, 该枚举值仅用作广告计划投放状态展示，不可在状态过滤时使用")]
        AD_STATUS_PRE_ONLINE,
        [AttachBinderData("已被广告计划暂停, 该枚举值仅用作广告计划投放状态展示，不可在状态过滤时使用")]
        AD_STATUS_DSP_AD_DISABLE,
        [AttachBinderData("异常，请联系审核人员, 该枚举值仅用作广告计划投放状态展示，不可在状态过滤时使用")]
        AD_STATUS_AUDIT_STATUS_ERROR,
        [AttachBinderData("草稿, 该枚举值仅用作广告计划投放状态展示，不可在状态过滤时使用")]
        AD_STATUS_DRAFT,
        [AttachBinderData("账户接近预算, 该枚举值仅用作广告计划投放状态展示，不可在状态过滤时使用")]
        AD_STATUS_ADVERTISER_PRE_OFFLINE_BUDGET,
        [AttachBinderData("不可编辑, 该枚举值仅用作广告计划投放状态展示，不可在状态过滤时使用")]
        AD_STATUS_CANNOT_EDIT,
        [AttachBinderData("落地页暂不可用, 该枚举值仅用作广告计划投放状态展示，不可在状态过滤时使用")]
        AD_STATUS_EXTERNAL_URL_DISABLE,
        [AttachBinderData("关联直播间未开播, 该枚举值仅用作广告计划投放状态展示，不可在状态过滤时使用")]
        AD_STATUS_LIVE_ROOM_OFF,
        [AttachBinderData("关联抖音账号封禁不可投放, 该枚举值仅用作广告计划投放状态展示，不可在状态过滤时使用")]
        AD_STATUS_AWEME_ACCOUNT_PUNISHED,
        [AttachBinderData("关联抖音号不可投, 该枚举值仅用作广告计划投放状态展示，不可在状态过滤时使用")]
        AD_STATUS_AWEME_ACCOUNT_DISABLED,
        [AttachBinderData("关联商品不可投, 该枚举值仅用作广告计划投放状态展示，不可在状态过滤时使用")]
        AD_STATUS_PRODUCT_OFFLINE,
        // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
        投放中 = AD_STATUS_DELIVERY_OK,
        /// <summary>
        /// These aliases reuse 7, 6 and 10, and 投放中 reuses 0, all without an AttachBinderData.
        /// Enum.ToString on 7 may yield either AD_STATUS_BALANCE_EXCEED or this name, and a label
        /// looked up by that name would then be missing.
        /// </summary>
        已暂停__账户余额不足 = AD_STATUS_BALANCE_EXCEED,
        已暂停__审核不通过 = AD_STATUS_AUDIT_DENY,
        已暂停__不在投放时段 = AD_STATUS_NO_SCHEDULE,
        /// <summary>
        /// 不限定 at 31 follows AD_STATUS_PRODUCT_OFFLINE at 30. The 已暂停__ members continue from 32 to
        /// 42, each labelled with its own name.
        /// </summary>
        [AttachBinderData("不限定")] 不限定 = 31,
        [AttachBinderData("已暂停__账户待审核")] 已暂停__账户待审核 = 32,
        [AttachBinderData("已暂停__计划预算不足")] 已暂停__计划预算不足 = 33,
        [AttachBinderData("已暂停__暂停审核中")] 已暂停__暂停审核中 = 34,
        [AttachBinderData("已暂停__暂停销售")] 已暂停__暂停销售 = 35,
        [AttachBinderData("已暂停__合同续签")] 已暂停__合同续签 = 36,
        [AttachBinderData("已暂停__创意审核不通过")] 已暂停__创意审核不通过 = 37,
        [AttachBinderData("已暂停__价格过高")] 已暂停__价格过高 = 38,
        [AttachBinderData("已暂停__无标签或创意过审")] 已暂停__无标签或创意过审 = 39,
        [AttachBinderData("已暂停__无价")] 已暂停__无价 = 40,
        [AttachBinderData("已暂停__账户余额0元")] 已暂停__账户余额0元 = 41,
        [AttachBinderData("已暂停__账户余额不足0关闭直投")] 已暂停__账户余额不足0关闭直投 = 42
    }
    /// <summary>
    /// FOLLOWED_USER 0, HOST_IN 1, HOST_OUT 2 by position.
    /// </summary>
    public enum EHostType
    {
        [AttachBinderData("已关注用户")]
        FOLLOWED_USER,
        [AttachBinderData("寄存")]
        HOST_IN,
        [AttachBinderData("未寄存")]
        HOST_OUT
    }
    /// <summary>
    /// Numbering starts at 1, so default(EIdeaOperateStatus), the value of an unassigned field, is
    /// 0 and matches no member. Open aliases 1 and repeats its label.
    /// </summary>
    public enum EIdeaOperateStatus
    {
        [AttachBinderData("启用")]
        CREATIVE_STATUS_ENABLE = 1,
        [AttachBinderData("暂停")]
        CREATIVE_STATUS_DISABLE = 2,
        [AttachBinderData("删除")]
        CREATIVE_STATUS_DELETE = 3,
        // 065 EasyCopyHelper's name for the enabled creative (an alias).
        [AttachBinderData("启用")] Open = CREATIVE_STATUS_ENABLE,
    }
    /// <summary>
    /// Statuses numbered by position from 0 to 21, ending at
    /// CREATIVE_STATUS_ADVERTISER_BUDGET_EXCEED, so the explicit members below start at 22.
    /// </summary>
    public enum EIdeaStatus
    {
        [AttachBinderData("投放中")]
        CREATIVE_STATUS_DELIVERY_OK,
        [AttachBinderData("未到达投放时间")]
        CREATIVE_STATUS_NOT_START,
        [AttachBinderData("不在投放时段")]
        CREATIVE_STATUS_NO_SCHEDULE,
        [AttachBinderData("创意暂停")]
        CREATIVE_STATUS_DISABLE,
        [AttachBinderData("已被广告组暂停")]
        CREATIVE_STATUS_CAMPAIGN_DISABLE,
        [AttachBinderData("广告组超出预算")]
        CREATIVE_STATUS_CAMPAIGN_EXCEED,
        [AttachBinderData("新建审核中")]
        CREATIVE_STATUS_AUDIT,
        [AttachBinderData("修改审核中")]
        CREATIVE_STATUS_REAUDIT,
        [AttachBinderData("已删除")]
        CREATIVE_STATUS_DELETE,
        [AttachBinderData("已完成（投放达到结束时间）")]
        CREATIVE_STATUS_DONE,
        [AttachBinderData("广告计划暂停")]
        CREATIVE_STATUS_AD_DISABLE,
        [AttachBinderData("审核不通过")]
        CREATIVE_STATUS_AUDIT_DENY,
        [AttachBinderData("账户余额不足")]
        CREATIVE_STATUS_BALANCE_EXCEED,
        [AttachBinderData("超出预算")]
        CREATIVE_STATUS_BUDGET_EXCEED,
        [AttachBinderData("数据错误（数据错误时返回，极少出现）")]
        CREATIVE_STATUS_DATA_ERROR,
        [AttachBinderData("预上线")]
        CREATIVE_STATUS_PRE_ONLINE,
        [AttachBinderData("广告计划新建审核中")]
        CREATIVE_STATUS_AD_AUDIT,
        [AttachBinderData("广告计划修改审核中")]
        CREATIVE_STATUS_AD_REAUDIT,
        [AttachBinderData("广告计划审核不通过")]
        CREATIVE_STATUS_AD_AUDIT_DENY,
        [AttachBinderData("所有包含已删除")]
        CREATIVE_STATUS_ALL,
        [AttachBinderData("所有不包含已删除（状态过滤默认值）")]
        CREATIVE_STATUS_NOT_DELETE,
        [AttachBinderData("超出账户日预算")]
        CREATIVE_STATUS_ADVERTISER_BUDGET_EXCEED,
        // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
        创意_审核中 = CREATIVE_STATUS_AUDIT,
        /// <summary>
        /// 创意_审核中 and 创意_审核不通过 alias 6 and 11 without labels of their own. The members from 22 to
        /// 41 are explicit and labelled with their own names.
        /// </summary>
        创意_审核不通过 = CREATIVE_STATUS_AUDIT_DENY,
        [AttachBinderData("创意_过审")] 创意_过审 = 22,
        [AttachBinderData("创意_审核不通过_审核不通过后调账户余额不足或账户余额为0元")] 创意_审核不通过_审核不通过后调账户余额不足或账户余额为0元 = 23,
        [AttachBinderData("创意_审核不通过_合同续签")] 创意_审核不通过_合同续签 = 24,
        [AttachBinderData("创意_审核不通过_暂停审核")] 创意_审核不通过_暂停审核 = 25,
        [AttachBinderData("创意_审核不通过_账户待审核")] 创意_审核不通过_账户待审核 = 26,
        [AttachBinderData("创意_审核不通过_账户余额0元")] 创意_审核不通过_账户余额0元 = 27,
        [AttachBinderData("创意_审核不通过_账户余额不足")] 创意_审核不通过_账户余额不足 = 28,
        [AttachBinderData("创意_审核不通过_过期无效")] 创意_审核不通过_过期无效 = 29,
        [AttachBinderData("创意_审核不通过_非正常创意")] 创意_审核不通过_非正常创意 = 30,
        [AttachBinderData("创意_非正常创意")] 创意_非正常创意 = 31,
        [AttachBinderData("创意_非正常创意_审核不通过")] 创意_非正常创意_审核不通过 = 32,
        [AttachBinderData("创意_非正常创意_合同续签")] 创意_非正常创意_合同续签 = 33,
        [AttachBinderData("创意_非正常创意_暂停投放")] 创意_非正常创意_暂停投放 = 34,
        [AttachBinderData("创意_非正常创意_账户待审核")] 创意_非正常创意_账户待审核 = 35,
        [AttachBinderData("创意_非正常创意_账户余额0元")] 创意_非正常创意_账户余额0元 = 36,
        [AttachBinderData("创意_非正常创意_账户余额不足")] 创意_非正常创意_账户余额不足 = 37,
        [AttachBinderData("创意_非正常创意_判定为非正常状态")] 创意_非正常创意_判定为非正常状态 = 38,
        [AttachBinderData("创意_组件_待审核")] 创意_组件_待审核 = 39,
        [AttachBinderData("创意_组件_审核不通过")] 创意_组件_审核不通过 = 40,
        [AttachBinderData("创意_组件_过审")] 创意_组件_过审 = 41
    }
    /// <summary>
    /// ON is 0, so an unassigned switch reads as on rather than off.
    /// </summary>
    public enum EIntelligentFlowSwitch
    {
        [AttachBinderData("开启")]
        ON,
        [AttachBinderData("关闭")]
        OFF
    }
    /// <summary>
    /// MANUAL 0, SCENE 1, SMART 2 and UNIVERSAL 3 by position. Every later value is explicit,
    /// counting from 4 up to 16, with aliases placed among them.
    /// </summary>
    public enum EInventoryCatalog
    {
        [AttachBinderData("首选媒体")]
        MANUAL,
        [AttachBinderData("场景广告位")]
        SCENE,
        [AttachBinderData("优选广告位")]
        SMART,
        [AttachBinderData("通投智选")]
        UNIVERSAL,
        // The catalog 025 DataMethods.insertOne stores with the single inventory type 头条: the next number.
        [AttachBinderData("金牌联盟")]
        金牌联盟 = 4,
        // 065 ModuleBatchAdd/ModuleBatchAddRule name it (numbered after the largest: a choice).
        GENERAL = 5,
        // 065 TtBatchAddEditor and SmartAddType name these (numbered after the largest: a choice).
        Search = 6,
        EXCHANGE_VOLUME_COLLOCATION = 7,
        AD_STYLE_COLLOCATION = 8,
        // 065 SmartAdd: every placement (universal) and chosen placements (manual) (aliases); the global and live catalogs numbered after the largest.
        [AttachBinderData("通投智选")] ALL = UNIVERSAL,
        [AttachBinderData("首选媒体")] ANY = MANUAL,
        /// <summary>
        /// ALL is 3 and ANY is 0. An implicit member after ANY would take 1 and collide with SCENE,
        /// which GLOBAL_INVENTORY avoids with its explicit 9.
        /// </summary>
        GLOBAL_INVENTORY = 9,
        Live = 10,
        // 065 PlanCreateControl's chosen media (as MANUAL, alias); its playable page and selected alliance, and
        // PlanEditControl's native and spot placements, numbered after the largest (a choice).
        [AttachBinderData("首选媒体")] 媒体 = MANUAL,
        试玩互动体验页 = 11,
        精选联盟 = 12,
        Native = 13,
        SpotAd = 14,
        // 065 ProceduralIdeaEditControl's feed catalog (numbered after the largest: a choice).
        信息流 = 15,
        // 065 BatchAddMain's default catalog (numbered after the largest: a choice); BatchAddPreviewItemGridData's general and
        // smart placements under the members of that meaning (aliases).
        YILIAO = 16,
        GeneralPutIn = GENERAL,
        Smart = SMART
    }
    /// <summary>
    /// Every member has an explicit value from 0 to 12, so reordering the declarations does not
    /// renumber them. The four trailing names alias 2 and 0 without labels.
    /// </summary>
    public enum EInventoryContent
    {
        [AttachBinderData("落地页")]
        EXTERNAL_URL = 0,
        [AttachBinderData("小程序")]
        MICRO_APP = 1,
        [AttachBinderData("下载链接")]
        DOWNLOAD_URL = 2,
        [AttachBinderData("快应用")]
        QUICK_APP_URL = 3,
        [AttachBinderData("商品链接")]
        GOODS_LINK = 4,
        [AttachBinderData("直播间")]
        LIVE_ROOM = 5,
        [AttachBinderData("抖音POI门店")]
        DOUYIN = 6,
        [AttachBinderData("第三方门店")]
        THIRD_PARTY = 7,
        [AttachBinderData("自建门店")]
        NORMAL = 8,
        [AttachBinderData("抖音主页")]
        AWEME_HOME_PAGE = 9,
        [AttachBinderData("电商店铺")]
        SHOP = 10,
        [AttachBinderData("门店")]
        STORE = 11,
        [AttachBinderData("活动")]
        STORE_ACTIVITY = 12,
        // 065 ModuleConvert's app download (by download link) and site (landing page) contents (aliases).
        NativeAppDownload = DOWNLOAD_URL,
        Site = EXTERNAL_URL,
        // 065 ModuleAdConvert's names for the same contents (aliases).
        App = DOWNLOAD_URL,
        WebSite = EXTERNAL_URL
    }
    /// <summary>
    /// DAILY is 0, so an unassigned budget mode reads as the daily budget.
    /// </summary>
    public enum EInventoryMajorBidType
    {
        [AttachBinderData("天预算模式，系统保证每天的消耗不超过天预算。")]
        DAILY = 0,
        [AttachBinderData("总预算模式，在项目投放周期内，自动进行预算分配。")]
        TOTAL = 1
    }
    /// <summary>
    /// MULTI is 0, so an unassigned conversion mode reads as the multi-target mode.
    /// </summary>
    public enum EInventoryMajorConvMode
    {
        [AttachBinderData("多转化目标模式")]
        MULTI = 0,
        [AttachBinderData("单转化目标模式")]
        SINGLE = 1
    }
    /// <summary>
    /// UNSET is 0, so an unassigned field means no deep conversion, and the actual targets run from
    /// 1 to 7.
    /// </summary>
    public enum EInventoryMajorDeepConvTarget
    {
        [AttachBinderData("无深度转化行为")]
        UNSET = 0,
        [AttachBinderData("激活且注册")]
        ACTIVE_REGISTER = 1,
        [AttachBinderData("激活且付费")]
        ACTIVE_PAY = 2,
        [AttachBinderData("激活且次留")]
        NEXT_DAY_OPEN = 3,
        [AttachBinderData("ROI")]
        LTV_ROI = 4,
        [AttachBinderData("关键行为")]
        GAME_ADDICTION = 5,
        [AttachBinderData("有效获客")]
        CUSTOMER_EFFECT = 6,
        [AttachBinderData("首日roi")]
        FIRST_DAY_ROI = 7,
    }
    /// <summary>
    /// BID is 0 and NORMAL is 1, so the default value is BID, not NORMAL.
    /// </summary>
    public enum EInventoryMajorMode
    {
        [AttachBinderData("项目填写目标成本")]
        BID = 0,
        [AttachBinderData("正常")]
        NORMAL = 1
    }
    /// <summary>
    /// DELETED is 0, so a field that is never assigned reads as deleted, not as disabled or
    /// enabled.
    /// </summary>
    public enum EInventoryMajorOperateStatus
    {
        [AttachBinderData("已删除状态")]
        DELETED = 0,
        [AttachBinderData("关闭状态")]
        DISABLED = 1,
        [AttachBinderData("开启状态")]
        ENABLED = 2
    }
    /// <summary>
    /// INEFFECTIVE is 0, the value an unassigned field holds; the states run up to EXPIRED at 3.
    /// </summary>
    public enum EInventoryMajorPauseRuleStatus
    {
        [AttachBinderData("自动暂停不生效")]
        INEFFECTIVE = 0,
        [AttachBinderData("自动暂停规则生效中")]
        EFFECTIVE = 1,
        [AttachBinderData("已自动暂停")]
        STOPPED = 2,
        [AttachBinderData("自动暂停规则已失效")]
        EXPIRED = 3
    }
    /// <summary>
    /// JUDGING and INIT share one label, as do TIMEOUT and PAY_FAILED, so the label string alone
    /// cannot be mapped back to a single member.
    /// </summary>
    public enum EInventoryMajorPayForStatus
    {
        [AttachBinderData("不进行赔付")]
        UNSET = 0,
        [AttachBinderData("历史项目，不进行赔付")]
        HISTORY = 1,
        [AttachBinderData("未确定是否需要赔付，检测中")]
        JUDGING = 2,
        [AttachBinderData("正在检查后验数据,确认是否需要赔付")]
        PAY = 3,
        [AttachBinderData("确定不进行赔付")]
        DONT_PAY = 4,
        [AttachBinderData("未确定是否需要赔付，检测中")]
        INIT = 5,
        [AttachBinderData("赔付失败")]
        TIMEOUT = 6,
        [AttachBinderData("赔付成功")]
        PAYED = 7,
        [AttachBinderData("赔付失败")]
        PAY_FAILED = 8,
        [AttachBinderData("该项目不支持赔付")]
        UNSUPPORTED = 9
    }
    /// <summary>
    /// AUDIT is 0, so an unassigned plan status reads as under review.
    /// </summary>
    public enum EInventoryMajorPlanStatus
    {
        [AttachBinderData("审核中")]
        AUDIT = 0,
        [AttachBinderData("开启")]
        OPEN = 1,
        [AttachBinderData("停投")]
        CLOSED = 2,
        [AttachBinderData("预算不足")]
        OUT_OF_BUDGET = 3
    }
    /// <summary>
    /// ANDROID is 0 while UNLIMITED is 2, so an unassigned platform field reads as Android rather
    /// than as no limit.
    /// </summary>
    public enum EInventoryMajorPlat
    {
        [AttachBinderData("安卓平台")]
        ANDROID = 0,
        [AttachBinderData("iOS平台")]
        IOS = 1,
        [AttachBinderData("不限")]
        UNLIMITED = 2
    }
    /// <summary>
    /// COMMON is 0, so an unassigned scene reads as the general scene; the other scenes take 1 to
    /// 3.
    /// </summary>
    public enum EInventoryMajorScene
    {
        [AttachBinderData("通用场景")]
        COMMON = 0,
        [AttachBinderData("游戏场景")]
        GAME = 1,
        [AttachBinderData("网服场景")]
        INTERNET_SERVICE = 2,
        [AttachBinderData("教育场景")]
        EDUCATION = 3
    }
    #endregion
}
