/*
 * Declares the numeric codes that the feed code uses for statuses, tracking and conversion types,
 * targeting choices, bidding and ad styles. Several enums come in pairs that share the same
 * numbers, one with Chinese member names and one with English names, so a value can be cast from
 * one to the other. Where AttachBinderData from Prilarix.Common is applied, it attaches a text
 * label to a member. Some enums use powers of two so that values can be combined.
 */
using Prilarix.Common;
namespace QuaveNor.Feed.Lanmenia
{

    public enum EAnxtStatus
    {
        NoSupport = 0,
        EnsureUpToStandard = 1,
        EnsureOverflowt = 2,
        SettlementBa = 3,
        SettlementArrival = 4,
        SettlementEnd = 5
    }
    public enum ECTMode
    {
        未设置 = 0,
        锦帆建站 = -2,
        下载数据 = -1,
        代码监测 = 1,
        网页路径监测 = 2,
        网页API = 3,
        激活API = 4,
        SDK = 5
    }
    /// <summary>
    /// The numbers match ECTMode member for member, from -2 to 5. WebpageApi and ActiveApi carry
    /// the same label, so the label alone cannot tell them apart. The None, JfSite and DownLoadData
    /// members have no label.
    /// </summary>
    public enum ETrackMode
    {
        None = 0,
        JfSite = -2,
        DownLoadData = -1,
        [AttachBinderData("代码监测")]
        CodeMonitoring = 1,
        [AttachBinderData("路径监测")]
        PathMonitoring = 2,
        [AttachBinderData("API")]
        WebpageApi = 3,
        [AttachBinderData("API")]
        ActiveApi = 4,
        [AttachBinderData("SDK")]
        AppDownloadSDK = 5
    }
    public enum ECobject
    {
        网页 = 0,
        IOS应用 = 1,
        Android应用 = 10
    }
    public enum EBehavior
    {
        Click = 1,
        Conv = 2
    }
    public enum EPrecision
    {
        General = 1,
        High = 2,
        Intention = 3
    }
    /// <summary>
    /// Values combine bitwise from Region 1, Gender 2 and Age 4. For example, RegionAndAge is 1 | 4
    /// = 5 and RegionAndGenderAndAge is 1 | 2 | 4 = 7. No Flags attribute is applied.
    /// </summary>
    public enum EAutoExpand
    {
        Region = 1,
        Gender = 2,
        RegionAndGender = 3,
        Age = 4,
        RegionAndAge = 5,
        GenderAndAge = 6,
        RegionAndGenderAndAge = 7
    }
    /// <summary>
    /// Unlimited is 1 and ProvAndCity is 0, so an unset field or default(ERegionType) reads as
    /// ProvAndCity, not Unlimited.
    /// </summary>
    public enum ERegionType
    {
        Unlimited = 1,
        ProvAndCity = 0,
        Country = 2
    }
    /// <summary>
    /// Woman is 0, so an unset value reads as Woman, while Unlimited is -1.
    /// </summary>
    public enum EGender
    {
        Unlimited = -1,
        Man = 1,
        Woman = 0
    }
    /// <summary>
    /// No member is 0, so default(EAge) is not a named value.
    /// </summary>
    public enum EAge
    {
        Unlimited = -1,
        Btw19And24 = 1,
        Btw25And29 = 2,
        Btw30And39 = 3,
        Btw40And49 = 4,
        Than50 = 5
    }
    public enum ERegionPeople
    {
        All = 0,
        Resident = 1
    }
    /// <summary>
    /// Members without a number count on from the one before, so ExcludeUser is 2 and
    /// AudienceAndExcludeUser is 3.
    /// </summary>
    public enum EAudienceTargeting
    {
        Unlimited = -1,
        AudienceUser = 1,
        ExcludeUser,
        AudienceAndExcludeUser
    }
    /// <summary>
    /// AdAudience, IndustryIntention and CombinatorialOperation count on from 1 as 2, 3 and 4, and
    /// 5 has no name.
    /// </summary>
    public enum EAudiencePackageType
    {
        PhoneNumberFile = 1,
        AdAudience,
        IndustryIntention,
        CombinatorialOperation,
        SimilarityExtension = 6
    }
    public enum ECType
    {
        [AttachBinderData("--")]
        无转化 = 0,
        [AttachBinderData("激活")]
        激活 = 1,
        [AttachBinderData("下载完成")]
        下载完成 = 2,
        [AttachBinderData("浏览")]
        浏览 = 3,
        [AttachBinderData("搜索")]
        搜索 = 4,
        [AttachBinderData("表单提交")]
        表单提交 = 5,
        [AttachBinderData("电话拨打")]
        电话拨打 = 6,
        [AttachBinderData("开始下载")]
        开始下载 = 7,
        [AttachBinderData("加入购物车")]
        加入购物车 = 8,
        [AttachBinderData("加入心愿单")]
        加入心愿单 = 9,
        [AttachBinderData("发起结账")]
        发起结账 = 10,
        [AttachBinderData("下单购买")]
        下单购买 = 11,
        [AttachBinderData("注册")]
        注册 = 12,
        [AttachBinderData("在线咨询")]
        在线咨询 = 13,
        [AttachBinderData("其他")]
        其他 = 14,
        /// <summary>
        /// This member (27) carries the same label as 注册 (12), so mapping a label back to a value
        /// has two answers.
        /// </summary>
        [AttachBinderData("注册")]
        填写信息 = 27,
        [AttachBinderData("付费")]
        付费 = 1000,
        [AttachBinderData("次日留存")]
        次日留存 = 1001
    }
    /// <summary>
    /// The numbers and labels match ECType member for member, so a value casts between the two
    /// unchanged. Regist (27) shares its label with CompleteRegistration (12).
    /// </summary>
    public enum EConvertType
    {
        [AttachBinderData("-")]
        None = 0,
        [AttachBinderData("激活")]
        Acctive = 1,
        [AttachBinderData("下载完成")]
        Downloaded = 2,
        [AttachBinderData("浏览")]
        ViewContent = 3,
        [AttachBinderData("搜索")]
        Search = 4,
        [AttachBinderData("表单提交")]
        FormSubmit = 5,
        [AttachBinderData("电话拨打")]
        Phone = 6,
        [AttachBinderData("开始下载")]
        Download = 7,
        [AttachBinderData("加入购物车")]
        AddToCart = 8,
        [AttachBinderData("加入心愿单")]
        AddToWishlist = 9,
        [AttachBinderData("发起结账")]
        InitiateCheckout = 10,
        [AttachBinderData("下单购买")]
        Purchase = 11,
        [AttachBinderData("注册")]
        CompleteRegistration = 12,
        [AttachBinderData("在线咨询")]
        Consult = 13,
        [AttachBinderData("其他")]
        Other = 14,
        [AttachBinderData("注册")]
        Regist = 27,
        [AttachBinderData("付费")]
        Pay = 1000,
        [AttachBinderData("次日留存")]
        AcctiveNextDay = 1001
    }
    /// <summary>
    /// Free is 1000 and the other named values run from 1002 to 1007, matching EDCType number for
    /// number.
    /// </summary>
    public enum EDeepConvertType
    {
        [AttachBinderData("-")]
        None = 0,
        [AttachBinderData("有效咨询")]
        ValidAsk = 1002,
        [AttachBinderData("用户名片")]
        UserIdcCard = 1003,
        [AttachBinderData("有效电话")]
        ValidPhone = 1004,
        [AttachBinderData("申请完件")]
        ApplicationComplete = 1005,
        [AttachBinderData("预授信")]
        Pre_Approval = 1006,
        [AttachBinderData("付费")]
        Free = 1000,
        [AttachBinderData("授信")]
        Approval = 1007
    }
    /// <summary>
    /// With no explicit numbers, Enabled is 0 and Paused is 1, so an unset value reads as Enabled.
    /// </summary>
    public enum EPaused
    {
        Enabled,
        Paused
    }
    public enum ECStatus
    {
        通过,
        未通过
    }
    /// <summary>
    /// Audited through Other are 0 to 3 and DisAudit jumps to 5, leaving 4 unnamed. An unset value
    /// reads as Audited.
    /// </summary>
    public enum EAuditStatus
    {
        Audited,
        Auditing,
        AuditReject,
        Other,
        DisAudit = 5
    }
    public enum EPlanStatus
    {
        Enable = 0,
        Pause = 1,
        BudgetInf = 2,
        NotInSchedule = 3,
        Auditing = 4,
        AuditReject = 5,
        SoonUnderBudget = 7
    }
    /// <summary>
    /// Same codes as EPlanStatus, plus StyleOffline at 6, which EPlanStatus leaves unnamed.
    /// </summary>
    public enum EIdeaStatus
    {
        Enable = 0,
        Pause = 1,
        BudgetInf = 2,
        NotInSchedule = 3,
        Auditing = 4,
        AuditReject = 5,
        StyleOffline = 6,
        SoonUnderBudget = 7
    }
    /// <summary>
    /// Each style is a distinct power of two from 1 to 32, so several can be OR-ed into one value,
    /// e.g. BigPic | Gif = 9.
    /// </summary>
    public enum EIdeaStyle
    {
        BigPic = 1,
        SmallPic = 2,
        ThreePic = 4,
        Gif = 8,
        HorizontalVideo = 16,
        VerticalVideo = 32
    }
    public enum EFinanceStatus
    {
        Normal,
        BudgetCollision,
        BalanceIsZero,
        BalanceIsZeroAndBudgetCollision
    }
    public enum EIntelliTargeting
    {
        Close = 0,
        Open = 500
    }
    public enum EMatchType
    {
        contain,
        equal,
        multi_contain
    }
    public enum EChargeType
    {
        CPC = 1,
        CPM
    }
    public enum EDelivery
    {
        Uniform,
        SpeedUp,
        LaunchFirst,
        EqLaunch,
        CostFirst
    }
    /// <summary>
    /// Also powers of two, so LandingPage | AndroidApp is 5.
    /// </summary>
    public enum EObjectiveType
    {
        LandingPage = 1,
        IOSApp = 2,
        AndroidApp = 4,
        Goods = 8
    }
    public enum EOptTarget
    {
        Click = 1,
        Show = 2,
        Conv = 3
    }
    public enum EBidStage
    {
        BidStage1 = 1,
        BidStage2 = 2,
        BidDeep = 3
    }
    public enum EDCType
    {
        无 = 0,
        有效咨询 = 1002,
        用户名片 = 1003,
        有效电话 = 1004,
        申请完件 = 1005,
        预授信 = 1006,
        付费 = 1000,
        授信 = 1007
    }
    public enum EAppPlatform
    {
        IOS = 1,
        Android = 2,
        Other = 4
    }
    public enum ENet
    {
        WIFI = 1,
        MobileNet
    }
    public enum EKeywordTimeDelta
    {
        days_7,
        days_30,
        days_90
    }
    public enum EConvertFilter
    {
        None = 0,
        Account = 1,
        Group = 2,
        Plan = 3,
        Com = 5
    }
    public enum ERecType
    {
        app,
        word,
        url
    }
    /// <summary>
    /// Unnumbered members follow the previous value: IMEI is 2 through IDFA_MD5 at 6, and OAID_MD5
    /// follows OAID as 10, leaving 7 and 8 unnamed.
    /// </summary>
    public enum ECodeType
    {
        PhoneNumber = 1,
        IMEI,
        IDFA,
        PhoneNumber_MD5,
        IMEI_MD5,
        IDFA_MD5,
        OAID = 9,
        OAID_MD5
    }
}
