using System;
using Prilarix.Common;

namespace QuaveNor.Lanmenia
{
    /// <summary>
    /// 6 is skipped here, while EIdeaStatus defines 6 as StyleOffline; the two are not
    /// interchangeable past 5.
    /// </summary>
    public enum EPlanStatus : int
    {
        /// <summary>
        /// 正常=0
        /// </summary>
        Enable =0,

        /// <summary>
        /// 暂停=1
        /// </summary>
        Pause =1,

        /// <summary>
        /// 预算不足=2
        /// </summary>
        BudgetInf =2,

        /// <summary>
        /// 不在推广时段=3
        /// </summary>
        NotInSchedule = 3,

        /// <summary>
        /// 审核中=4
        /// </summary>
        Auditing = 4,

        /// <summary>
        /// 未通过=5
        /// </summary>
        AuditReject = 5,

        /// <summary>
        /// 即将预算不足
        /// </summary>
        SoonUnderBudget =7
    }

    /// <summary>
    /// Shares codes 0 to 5 and 7 with EPlanStatus and adds 6.
    /// </summary>
    public enum EIdeaStatus : int
    {
        /// <summary>
        /// 正常=0
        /// </summary>
        Enable =0,

        /// <summary>
        /// 暂停=1
        /// </summary>
        Pause =1,

        /// <summary>
        /// 预算不足=2
        /// </summary>
        BudgetInf =2,

        /// <summary>
        /// 不在推广时段=3
        /// </summary>
        NotInSchedule = 3,

        /// <summary>
        /// 审核中=4
        /// </summary>
        Auditing = 4,

        /// <summary>
        /// 未通过=5
        /// </summary>
        AuditReject = 5,

        /// <summary>
        /// 风格不可用=6
        /// </summary>
        StyleOffline =6,

        /// <summary>
        /// 即将预算不足=7
        /// </summary>
        SoonUnderBudget =7 
    }
    /// <summary>
    /// 通用的
    /// </summary>
    public enum EPaused : int
    {
        /// <summary>
        /// 启用
        /// </summary>
        Enabled=0,
        /// <summary>
        /// 暂停
        /// </summary>
        Paused=1
    }


    /// <summary>
    /// 目标跳转网页的地址的推广类型，默认为1--网页 [对网页和应用推广都适用]，值范围如下：
    ///1：网页；2：iOS应用；4：Android应用；8：商品
    /// </summary>
    public enum EObjectiveType : int
    {
        /// <summary>
        /// 1：网页
        /// </summary>
        LandingPage = 1,

        /// <summary>
        /// 2：iOS 应用
        /// </summary>
        IOSApp = 2,

        /// <summary>
        /// 4：Android 应用
        /// </summary>
        AndroidApp = 4,

        /// <summary>
        /// 8:商品
        /// </summary>
        Goods=8
    }

    /// <summary>
    /// 投放操作系统限定
    /// </summary>
    [Flags]
    public enum EAppPlatform : int
    {
        /// <summary>
        /// IOS
        /// </summary>
        IOS=1,
        /// <summary>
        /// Android
        /// </summary>
        Android=2,
        /// <summary>
        /// 其他
        /// </summary>
        Other=4
    }

    /// <summary>
    /// Values are single bits, so groups can be ORed, e.g. NoPayMent|Near5Days = 129. Without
    /// [Flags], ToString on such a mix shows just the number.
    /// </summary>
    public enum EUserGroup : int 
    {
        /// <summary>
        /// Each member is a single bit, so members can be ORed together.
        /// </summary>
        NoPayMent=1,
        HavePaiment=2,
        PayMentUp20=4,
        PayMentUp100=8,
        Near30Days=16,
        Near15To30Days=32,
        Near15Days=64,
        Near5Days=128,
        Near2Days=256,
        Near2YearsUser=512,
        NoMachIntelli=1024,
        Merchant=2048
    }

    /// <summary>
    /// api name:ExpectCostRatio期望消耗比
    /// </summary>
    public enum EDelivery : int 
    {
        /// <summary>
        /// 均匀
        /// </summary>
        Uniform=0,
        /// <summary>
        /// 加速
        /// </summary>
        SpeedUp=1,
        /// <summary>
        /// 效果优先
        /// </summary>
        LaunchFirst=2,
        /// <summary>
        /// 默认
        /// </summary>
        EqLaunch=3,
        /// <summary>
        /// 费用优先
        /// </summary>
        CostFirst=4
    }

    public enum EBehavior : int
    {
        Click=1,
        Conv=2
    }

    /// <summary>
    /// 优化目标
    /// </summary>
    public enum EOptTarget : int
    {
        /// <summary>
        /// 点击
        /// </summary>
        Click=1,
        /// <summary>
        /// 展示
        /// </summary>
        Show=2,
        /// <summary>
        /// 转化
        /// </summary>
        Conv=3
    }

    /// <summary>
    /// The combined members are bit sums of Region=1, Gender=2 and Age=4, e.g. RegionAndAge = 1|4 =
    /// 5, and all three = 7; keep these sums in step if a base value changes.
    /// </summary>
    public enum EAutoExpand : int
    {
        /// <summary>
        /// Region is the 1 bit used in the combined members.
        /// </summary>
        Region=1,
        Gender=2,
        RegionAndGender=3,
        Age=4,
        RegionAndAge=5,
        GenderAndAge=6,
        RegionAndGenderAndAge=7
    }
    /// <summary>
    /// 定向实效模式
    /// </summary>
    [Flags]
    public enum EIntelliTargeting : int
    {
        /// <summary>
        /// 关闭
        /// </summary>
        Close=0,
        /// <summary>
        /// 开启
        /// </summary>
        Open=500
    }

    /// <summary>
    /// 时间维度
    /// </summary>
    [Flags]
    public enum EKeywordTimeDelta : int
    {
         /// <summary>
         /// 近7天
         /// </summary>
         days_7=0,
         /// <summary>
         /// 近30天
         /// </summary>
         days_30=1,
         /// <summary>
         /// 近90天
         /// </summary>
         days_90=2
    }

    /// <summary>
    /// 关键词匹配方式
    /// </summary>
    [Flags]
    public enum EMatchType : int
    {
         /// <summary>
         /// 包含
         /// </summary>
        contain = 0,
         /// <summary>
         /// 完全匹配
         /// </summary>
        equal = 1,
         /// <summary>
         /// 多词包含
         /// </summary>
        multi_contain = 2
    }

    public enum ERecType : int
    {
        /// <summary>
        /// 网页app关键词
        /// </summary>
        app=0,
        /// <summary>
        /// 网页相关关键词
        /// </summary>
        word=1,
        /// <summary>
        /// 网页相关页面
        /// </summary>
        url=2
    }

    /// <summary>
    /// 财务状态
    /// </summary>
    public enum EFinanceStatus : int
    {
       Normal=0,
       /// <summary>
       /// BalanceIsZeroAndBudgetCollision is 3 = 1|2, the two single conditions together.
       /// </summary>
       BudgetCollision=1,
       BalanceIsZero=2,
       BalanceIsZeroAndBudgetCollision=3
    }


    /// <summary>
    /// 投放网络环境
    /// </summary>
    [Flags]
    public enum ENet : int
    {
        /// <summary>
        /// WiFi
        /// </summary>
        WIFI=1,
        /// <summary>
        /// 移动网络
        /// </summary>
        MobileNet=2
    }

    /// <summary>
    /// 收费方式
    /// </summary>
    [Flags]
    public enum EChargeType : int
    {
        /// <summary>
        /// CPC
        /// </summary>
        CPC=1,
        /// <summary>
        /// CPM
        /// </summary>
        CPM=2
    }


    /// <summary>
    /// ProvAndCity is 0, so HasFlag(ProvAndCity) is true for every value; compare with == instead.
    /// </summary>
    [Flags]
    public enum ERegionType : int
    {
        /// <summary>
        /// 不限
        /// </summary>
        Unlimited=1,
        /// <summary>
        /// 省市
        /// </summary>
        ProvAndCity=0,
        /// <summary>
        /// 国家
        /// </summary>
        Country=2
    }

    /// <summary>
    /// 当RegionType=2的时候，该字段有效，表示推广区域人群类型，包括如下：
    /// 0：该国家的所有人群（包括国外游客和国内居民）
    /// 1：仅国内常住人群
    /// </summary>
    [Flags]
    public enum ERegionPeople : int
    {
        /// <summary>
        /// All is 0, so HasFlag(All) is always true; compare with ==.
        /// </summary>
        All = 0,
        Resident = 1
    }

    /// <summary>
    /// 优先投放
    /// </summary>
    [Flags]
    public enum EPrecision : int
    {
        /// <summary>
        /// 普通人群
        /// </summary>
        General=1,
        /// <summary>
        /// 高级人群
        /// </summary>
        High=2,
        /// <summary>
        /// 意向人群
        /// </summary>
        Intention=3
    }


    /// <summary>
    /// Styles are single bits and can be combined, e.g. BigPic|Gif = 9.
    /// </summary>
    [Flags]
    public enum EIdeaStyle : int
    {
        BigPic=1,
        SmallPic=2,
        ThreePic=4,
        Gif=8,
        HorizontalVideo=16,
        VerticalVideo=32
    }

    /// <summary>
    /// 受众定向方式
    /// </summary>
    [Flags]
    public enum EAudienceTargeting : int
    {
        /// <summary>
        /// -1 has every bit set, so HasFlag of any member is true on Unlimited; test for it with ==
        /// first.
        /// </summary>
        Unlimited = -1,
        /// <summary>
        /// 受众定向
        /// </summary>
        AudienceUser = 1,
        /// <summary>
        /// 屏蔽定向
        /// </summary>
        ExcludeUser = 2,
        /// <summary>
        /// 受众定向+屏蔽定向
        /// </summary>
        AudienceAndExcludeUser = 3
    }

    /// <summary>
    /// 受众包类型：1：上传包 2：标签包
    /// </summary>
    [Flags]
    public enum EAudiencePackageType : int
    {
        /// <summary>
        /// These are plain codes with 5 unused, not bits: CombinatorialOperation (4) can't be mixed
        /// with others by OR.
        /// </summary>
        PhoneNumberFile = 1,
        AdAudience = 2,
        IndustryIntention = 3,
        CombinatorialOperation = 4,
        SimilarityExtension = 6
    }

    [Flags]
    public enum EBidStage : int
    {
        /// <summary>
        /// BidDeep is 3, the same as BidStage1|BidStage2, so use == rather than HasFlag.
        /// </summary>
        BidStage1 = 1,
        BidStage2 = 2,
        BidDeep = 3
    }

    [Flags]
    public enum ECodeType : int
    {
        /// <summary>
        /// Codes run 1 to 6, then 9 and 10; they are not bits, so compare with ==.
        /// </summary>
        PhoneNumber=1,
        IMEI =2,
        IDFA =3,
        PhoneNumber_MD5 =4,
        IMEI_MD5 = 5,
        IDFA_MD5 =6,
        OAID = 9,
        OAID_MD5 = 10
    }
    /// <summary>
    /// 审核状态
    /// </summary>
    [Flags]
    public enum EAuditStatus
    {
        /// <summary>
        /// 已审核
        /// </summary>
        Audited = 0,
         /// <summary>
         /// 审核中
         /// </summary>
        Auditing = 1,
        /// <summary>
        /// 审核未通过
        /// </summary>
        AuditReject = 2,
        /// <summary>
        /// 其它
        /// </summary>
        Other = 3,
        /// <summary>
        /// 4 is unused; Audited is 0, so HasFlag(Audited) is always true.
        /// </summary>
        DisAudit = 5
    }

    [Flags]
    public enum EAnxtStatus
    {
        /// <summary>
        /// These are sequential codes; with NoSupport = 0, HasFlag(NoSupport) is always true.
        /// </summary>
        NoSupport=0,
        EnsureUpToStandard=1,
        EnsureOverflowt=2,
        SettlementBa=3,
        SettlementArrival=4,
        SettlementEnd = 5,
        // 008 Model/PlanHcEdit.ToInfo: a plan whose alliance delivery is enabled; no value shows, so numbered after the last.
        Run = 6
    }

    [Flags]
    public enum EAge:int 
    {
        /// <summary>
        /// -1 means no age limit; its bits overlap every member, so check it with == before
        /// anything else.
        /// </summary>
        Unlimited=-1,
        /// <summary>
        /// 19-24
        /// </summary>
        Btw19And24=1,
        /// <summary>
        /// 25-29
        /// </summary>
        Btw25And29=2,
        /// <summary>
        /// 30-39
        /// </summary>
        Btw30And39=3,
        /// <summary>
        /// 40-49
        /// </summary>
        Btw40And49=4,
        /// <summary>
        /// 大于50
        /// </summary>
        Than50=5
    }
    /// <summary>
    /// 性别
    /// </summary>
    [Flags]
    public enum EGender:int 
    {
        /// <summary>
        /// -1 means no limit, and Woman is 0, which is also an unset value.
        /// </summary>
        Unlimited=-1,
        /// <summary>
        /// 女
        /// </summary>
        Woman=0,
        /// <summary>
        /// 男
        /// </summary>
        Man=1
    }

    /// <summary>
    /// 转化跟踪关联方式
    /// </summary>
    public enum EConvertFilter : int 
    {
        /// <summary>
        /// 0 is the unset state: no conversion link.
        /// </summary>
        None=0,
        /// <summary>
        /// 账户级
        /// </summary>
        Account=1,
        /// <summary>
        /// 推广组级
        /// </summary>
        Group = 2,
        /// <summary>
        /// 推广单元级
        /// </summary>
        Plan = 3,
        /// <summary>
        /// 4 is skipped.
        /// </summary>
        Com = 5
    }

    /// <summary>
    /// 转化跟踪方式
    /// </summary>
    public enum ETrackMode : int
    {
        /// <summary>
        /// Negative codes lie below None = 0.
        /// </summary>
        JfSite = -2,
        DownLoadData = -1,
        None = 0,
        CodeMonitoring = 1,
        PathMonitoring = 2,
        WebpageApi = 3,
        ActiveApi = 4,
        AppDownloadSDK = 5
    }

    /// <summary>
    /// 转化类型
    /// </summary>
    public enum EConvertType : int 
    {
         /// <summary>
         /// 0 is the unset state; values after 14 jump to 27, 1000 and 1001, so do not renumber.
         /// </summary>
         None=0,
    /// <summary>
    /// 激活
    /// </summary>
    Acctive = 1,

    /// <summary>
    /// 应用下载
    /// </summary>
    Downloaded = 2,

    /// <summary>
    /// 内容查看
    /// </summary>
    ViewContent = 3,

    /// <summary>
    /// 搜索
    /// </summary>
    Search = 4,

    /// <summary>
    /// 提交表单
    /// </summary>
    FormSubmit = 5,

    /// <summary>
    /// 点击拨打电话
    /// </summary>
    Phone = 6,

    /// <summary>
    /// 下载
    /// </summary>
    Download = 7,

    /// <summary>
    /// 加入购物车
    /// </summary>
    AddToCart = 8,

    /// <summary>
    /// 加入愿望清单
    /// </summary>
    AddToWishlist = 9,

    /// <summary>
    /// 发起订购
    /// </summary>
    InitiateCheckout = 10,

    /// <summary>
    /// 完成购买
    /// </summary>
    Purchase = 11,

    /// <summary>
    /// 完成注册
    /// </summary>
    CompleteRegistration = 12,

    /// <summary>
    /// Has no description, but code 13 is in use and must keep its number.
    /// </summary>
    Consult = 13,

    /// <summary>
    /// 自定义转化行为
    /// </summary>
    Other = 14,

    /// <summary>
    /// 注册
    /// </summary>
    Regist = 27,

    /// <summary>
    /// 付费
    /// </summary>
    Pay = 1000,

    /// <summary>
    /// 次日活跃
    /// </summary>
    AcctiveNextDay = 1001
}
}
