/*
 * Declares integer-coded enumerations and pairs each one with a ToDesc extension method that turns
 * a value into a fixed string. A caller holds an enum value, often cast from an integer received
 * or stored elsewhere, and calls value.ToDesc(). The switch compares the underlying int against
 * the named members and returns the string literal of the matching case. C# lets any int be cast
 * to an enum without a check, so each method ends in a default branch for numbers that have no
 * named member. The methods are static and keep no state, so they can be called in any order.
 */
using System.Runtime.CompilerServices;

namespace QuaveNor.Lanmenia
{
    /// <summary>
    /// 暂停枚举
    /// </summary>
    public enum EPaused
    {

        /// <summary>
        /// 启用
        /// </summary>
        Enabled = 0,

        /// <summary>
        /// 暂停
        /// </summary>
        Paused = 1
    }

    /// <summary>
    /// 自定义转化类型
    /// </summary>
    public enum EConvertType
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,

        /// <summary>
        /// 激活
        /// </summary>
        Acctive = 100010,

        /// <summary>
        /// 下载
        /// </summary>
        Downloaded = 100020,

        /// <summary>
        /// 浏览
        /// </summary>
        ViewContent = 20010,

        /// <summary>
        /// 搜索
        /// </summary>
        Search = 20020,

        /// <summary>
        /// 表单提交
        /// </summary>
        FormSubmit = 40020,

        /// <summary>
        /// 一句话电话
        /// </summary>
        Phone = 40030,

        /// <summary>
        /// Download has an explicit number, like every member here. The members are not listed in
        /// ascending order, so moving a line is harmless. Changing a number, though, changes which
        /// stored or received integer maps to this member and which ToDesc case fires.
        /// </summary>
        Download = 40040,

        /// <summary>
        /// 添加购物车
        /// </summary>
        AddToCart = 30010,

        /// <summary>
        /// 添加到愿望单
        /// </summary>
        AddToWishlist = 30020,

        /// <summary>
        /// 开始结算
        /// </summary>
        InitiateCheckout = 30030,

        /// <summary>
        /// "购买"
        /// </summary>
        Purchase = 30040,

        /// <summary>
        /// 完成注册
        /// </summary>
        CompleteRegistration = 60010,

        /// <summary>
        /// "申请
        /// </summary>
        Consult = 60020,

        /// <summary>
        /// 前端表单注册
        /// </summary>
        Regist = 60030,

        /// <summary>
        /// Pay follows Regist (60030) in the same block. C# allows two members with one number, but
        /// ToDesc would then stop compiling, because a switch cannot hold two case labels with the
        /// same constant value.
        /// </summary>
        Pay = 60040,

        /// <summary>
        /// 次日激活
        /// </summary>
        AcctiveNextDay = 100030
    }

    /// <summary>
    /// 出价阶段
    /// </summary>
    public enum EBidStage
    {
        /// <summary>
        /// 出价第1阶段
        /// </summary>
        BidStage1 = 31,
        /// <summary>
        /// 出价第2阶段
        /// </summary>
        BidStage2 = 37,
        /// <summary>
        /// 出价智能深度优化出价
        /// </summary>
        BidDeep = 40,
    }

    /// <summary>
    /// 推广状态
    /// </summary>
    public enum EAuditStatus
    {
        /// <summary>
        /// 审核通过
        /// </summary>
        Audited = 0,
        /// <summary>
        /// 审核中
        /// </summary>
        Auditing = 1,
        /// <summary>
        /// 放审
        /// </summary>
        DisAudit = 2,
        /// <summary>
        /// 审核不通过
        /// </summary>
        AuditReject = 4,
        /// <summary>
        /// 其他
        /// </summary>
        Other = 99,

    }
    /// <summary>
    /// 计费类型
    /// </summary>
    public enum EChargeType
    {
        /// <summary>
        /// CPC
        /// </summary>
        CPC = 0,
        /// <summary>
        /// CPM
        /// </summary>
        CPM = 1
    }
    /// <summary>
    /// 账户状态
    /// </summary>
    public enum EPlanStatus
    {
        /// <summary>
        /// 账户有效
        /// </summary>
        Enable = 0,
        /// <summary>
        /// 账户暂停
        /// </summary>
        Pause = 1,
        /// <summary>
        /// 账户预算不足
        /// </summary>
        BudgetInf = 6,
        /// <summary>
        /// 不在推广时段
        /// </summary>
        NotInSchedule = 7,
        /// <summary>
        /// 账户审核中
        /// </summary>
        Auditing = 12,
        /// <summary>
        /// 账户审核不通过
        /// </summary>
        AuditReject = 13,
        /// <summary>
        /// 账户预算即将不足
        /// </summary>
        SoonUnderBudget = 15
    }
    /// <summary>
    /// 创意状态
    /// </summary>
    public enum EIdeaStatus
    {
        /// <summary>
        /// 创意有效
        /// </summary>
        Enable = 0,
        /// <summary>
        /// 账户暂停
        /// </summary>
        Pause = 2,
        /// <summary>
        /// 创意预算不足
        /// </summary>
        BudgetInf = 6,
        /// <summary>
        /// 不在推广时段
        /// </summary>
        NotInSchedule = 7,
        /// <summary>
        /// 创意审核中
        /// </summary>
        Auditing = 12,
        /// <summary>
        /// 创意审核不通过
        /// </summary>
        AuditReject = 13,
        /// <summary>
        /// 样式已下线
        /// </summary>
        StyleOffline = 15,
        /// <summary>
        /// 账户预算即将不足
        /// </summary>
        SoonUnderBudget = 18
    }
    /// <summary>
    /// 创意样式
    /// </summary>
    public enum EIdeaStyle
    {
        /// <summary>
        /// 大图广告
        /// </summary>
        BigPic = 1,
        /// <summary>
        /// 小图广告
        /// </summary>
        SmallPic = 2,
        /// <summary>
        /// 三图广告
        /// </summary>
        ThreePic = 3,
        /// <summary>
        /// gif
        /// </summary>
        Gif = 4,
        /// <summary>
        /// 横版视频
        /// </summary>
        HorizontalVideo = 5,
        /// <summary>
        /// 竖版视频
        /// </summary>
        VerticalVideo = 6
    }
    /// <summary>
    /// 账户缴费状态
    /// </summary>
    public enum EFinanceStatus
    {
        /// <summary>
        /// 正常
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 预算冲突
        /// </summary>
        BudgetCollision = 2,
        /// <summary>
        /// 余额为0
        /// </summary>
        BalanceIsZero = 3,
        /// <summary>
        /// 余额为0且预算冲突
        /// </summary>
        BalanceIsZeroAndBudgetCollision = 6,
    }
    /// <summary>
    /// 推广目标类型
    /// </summary>
    public enum EObjectiveType
    {
        /// <summary>
        /// 网页
        /// </summary>
        LandingPage = 3,
        /// <summary>
        /// IOSApp
        /// </summary>
        IOSApp = 13,
        /// <summary>
        /// AndroidApp
        /// </summary>
        AndroidApp = 15,
        /// <summary>
        /// 商品
        /// </summary>
        Goods = 33,
    }
    /// <summary>
    /// 优化目标
    /// </summary>
    public enum EOptTarget
    {
        /// <summary>
        /// 点击最大化
        /// </summary>
        Click = 30,
        /// <summary>
        /// 展现最大化
        /// </summary>
        Show = 329,
        /// <summary>
        /// 转化最大化
        /// </summary>
        Conv = 999
    }
    /// <summary>
    /// 投放速度类型
    /// </summary>
    public enum EDelivery
    {
        /// <summary>
        /// 匀速投放
        /// </summary>
        Uniform = 0,
        /// <summary>
        /// 测试期加速投放
        /// </summary>
        SpeedUp = 1,
        /// <summary>
        /// 匀速投放优先于消耗
        /// </summary>
        LaunchFirst = 2,
        /// <summary>
        /// 匀速投放优先于平滑消耗
        /// </summary>
        EqLaunch = 3,
        /// <summary>
        /// 消耗优先于匀速投放
        /// </summary>
        CostFirst = 4
    }
    /// <summary>
    /// 定向包类型
    /// </summary>
    public enum EAudienceTargeting
    {
        /// <summary>
        /// 不限
        /// </summary>
        Unlimited = 0,
        /// <summary>
        /// 包含人群包
        /// </summary>
        AudienceUser = 1,
        /// <summary>
        /// 排除人群包
        /// </summary>
        ExcludeUser = 2,
        /// <summary>
        /// Audience And Exclude User
        /// </summary>
        AudienceAndExcludeUser = 3
    }
    /// <summary>
    /// 地域类型
    /// </summary>
    public enum ERegionType
    {
        /// <summary>
        /// 不限
        /// </summary>
        Unlimited = 0,
        /// <summary>
        /// 按省市投放
        /// </summary>
        ProvAndCity = 1,
        /// <summary>
        /// 按国家投放
        /// </summary>
        Country = 2
    }
    /// <summary>
    /// 性别类型
    /// </summary>
    public enum EGender
    {
        /// <summary>
        /// 不限
        /// </summary>
        Unlimited = 0,
        /// <summary>
        /// 男性
        /// </summary>
        Man = 1,
        /// <summary>
        /// 女性
        /// </summary>
        Woman = 2
    }
    /// <summary>
    /// 智能定向状态
    /// </summary>
    public enum EIntelliTargeting
    {
        /// <summary>
        /// 关闭
        /// </summary>
        Close = 0,
        /// <summary>
        /// 开启
        /// </summary>
        Open = 1
    }
    /// <summary>
    /// 拓展方式
    /// </summary>
    public enum EAutoExpand
    {
        /// <summary>
        /// 区域
        /// </summary>
        Region = 1,
        /// <summary>
        /// 性别
        /// </summary>
        Gender = 2,
        /// <summary>
        /// 区域和性别
        /// </summary>
        RegionAndGender = 3,
        /// <summary>
        /// 年龄
        /// </summary>
        Age = 4,
        /// <summary>
        /// 区域和年龄
        /// </summary>
        RegionAndAge = 5,
        /// <summary>
        /// 性别和年龄
        /// </summary>
        GenderAndAge = 6,
        /// <summary>
        /// 区域和性别和年龄
        /// </summary>
        RegionAndGenderAndAge = 7
    }
    /// <summary>
    /// 详情类型
    /// </summary>
    public enum EConvertFilter
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,
        /// <summary>
        /// 账户
        /// </summary>
        Account = 1,
        /// <summary>
        /// 推广组
        /// </summary>
        Group = 2,
        /// <summary>
        /// 推广计划
        /// </summary>
        Plan = 3
    }
    /// <summary>
    /// 设别类型
    /// </summary>
    public enum EAppPlatform
    {
        /// <summary>
        /// IOS
        /// </summary>
        IOS = 1,
        /// <summary>
        /// Android
        /// </summary>
        Android = 2,
        /// <summary>
        /// 其他
        /// </summary>
        Other = 3
    }
    /// <summary>
    /// 设别类型
    /// </summary>
    public enum ECodeType
    {
        /// <summary>
        /// 手机号
        /// </summary>
        PhoneNumber = 1,
        /// <summary>
        /// IMEI
        /// </summary>
        IMEI = 2,
        /// <summary>
        /// IDFA
        /// </summary>
        IDFA = 3,
        /// <summary>
        /// 手机号_MD5
        /// </summary>
        PhoneNumber_MD5 = 4,
        /// <summary>
        /// IMEI_MD5
        /// </summary>
        IMEI_MD5 = 5,
        /// <summary>
        /// IDFA_MD5
        /// </summary>
        IDFA_MD5 = 6,
        /// <summary>
        /// OAID
        /// </summary>
        OAID = 9,
        /// <summary>
        /// OAID_MD5
        /// </summary>
        OAID_MD5 = 10,
    }
    /// <summary>
    /// 种子词挖掘方式
    /// </summary>
    public enum ERecType
    {
        /// <summary>
        /// 応用
        /// </summary>
        app = 1,
        /// <summary>
        /// 関鍵词
        /// </summary>
        word = 2,
        /// <summary>
        /// 链接
        /// </summary>
        url = 3,
    }
    /// <summary>
    /// 受众包类型
    /// </summary>
    public enum EAudiencePackageType
    {
        /// <summary>
        /// 上传手机号文件
        /// </summary>
        PhoneNumberFile = 1,
        /// <summary>
        /// 按广告受众创建
        /// </summary>
        AdAudience = 2,
        /// <summary>
        /// 按行业意向创建
        /// </summary>
        IndustryIntention = 3,
        /// <summary>
        /// 组合运算
        /// </summary>
        CombinatorialOperation = 4,
        /// <summary>
        /// 相似拓展
        /// </summary>
        SimilarityExtension = 5
    }
    /// <summary>
    ///  人群行为
    /// </summary>
    public enum EBehavior
    {
        /// <summary>
        ///  触达(点击)后激活
        /// </summary>
        Click = 30,
        /// <summary>
        /// 转化
        /// </summary>
        Conv = 999
    }
    /// <summary>
    /// 优化方式
    /// </summary>
    public enum EPrecision
    {
        /// <summary>
        /// 通投
        /// </summary>
        General = 0,
        /// <summary>
        /// 定投
        /// </summary>
        High = 1,
        /// <summary>
        /// 意向包
        /// </summary>
        Intention = 2
    }
    /// <summary>
    /// 种子词匹配方式
    /// </summary>
    public enum EMatchType
    {
        /// <summary>
        /// 模糊包含
        /// </summary>
        contain = 1,
        /// <summary>
        /// 精准匹配
        /// </summary>
        equal = 2,
        /// <summary>
        /// 多词匹配
        /// </summary>
        multi_contain = 3,
    }
    /// <summary>
    /// 关键词当日出价相对同流量包内平均出价涨跌幅
    /// </summary>
    public enum EKeywordTimeDelta
    {
        /// <summary>
        /// 过去7日平均对比同受众包内平均出价涨跌幅
        /// </summary>
        days_7 = 1,
        /// <summary>
        /// 过去30日平均对比同受众包内平均出价涨跌幅
        /// </summary>
        days_30 = 2,
        /// <summary>
        /// 过去90日平均对比同受众包内平均出价涨跌幅
        /// </summary>
        days_90 = 3,
    }
    /// <summary>
    /// 订单状态变化
    /// </summary>
    public enum EAnxtStatus
    {
        /// <summary>
        /// 账户不支持
        /// </summary>
        NoSupport = 0,
        /// <summary>
        /// 入驻达标 - 回传联盟免审核订单
        /// </summary>
        EnsureUpToStandard = 1,
        /// <summary>
        ///  入驻超出 - 入驻超出，联盟免审核订单，提交后可马上获得的佣金
        /// </summary>
        EnsureOverflowt = 2,
        /// <summary>
        ///  结算传达标 - 回传达标次日结算联盟审核通过订单
        /// </summary>
        SettlementBa = 5,
        /// <summary>
        /// 结算传到达 - 回传到达次月结算联盟审核通过订单
        /// </summary>
        SettlementArrival = 6,
        /// <summary>
        /// 自动审核通过 - 批量将订单设置为审核通过状态
        /// </summary>
        SettlementEnd = 7
    }
    /// <summary>
    /// 转化追踪方式
    /// </summary>
    public enum ETrackMode
    {
        /// <summary>
        /// 转化监测脚本
        /// </summary>
        JfSite = 1,
        /// <summary>
        /// 下载类转化数据
        /// </summary>
        DownLoadData = 2,
        /// <summary>
        /// 无
        /// </summary>
        None = 3,
        /// <summary>
        /// 转化监测代码
        /// </summary>
        CodeMonitoring = 4,
        /// <summary>
        /// 转化监测链接
        /// </summary>
        PathMonitoring = 5,
        /// <summary>
        /// 网页转化API
        /// </summary>
        WebpageApi = 6,
        /// <summary>
        /// 应用转化API
        /// </summary>
        ActiveApi = 7,
        /// <summary>
        /// 转化追踪SDK
        /// </summary>
        AppDownloadSDK = 8,
    }

    /// <summary>
    /// 枚举描述扩展
    /// </summary>
    public static class HuichuanEnumnExtensions
    {
        /// <summary>
        /// Maps the two pause states through a switch. Enabled is 0, so an unset EPaused field
        /// (default value 0) lands on the Enabled case rather than the default branch. Only a cast
        /// such as (EPaused)2 reaches default.
        /// </summary>
        public static string ToDesc(this EPaused data)
        {
            // The switch is on the enum type itself, so each case label must name a member of
            // EPaused; a label from another enum would not compile.
            switch (data)
            {
                case EPaused.Enabled:
                    return "";
                case EPaused.Paused:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Matches the seventeen named conversion codes. The members are grouped in numeric blocks
        /// rather than in declared order, but the switch compares values, so the order of the cases
        /// has no effect.
        /// </summary>
        public static string ToDesc(this EConvertType data)
        {
            switch (data)
            {
                case EConvertType.None:
                    return "";
                case EConvertType.Acctive:
                    return "";
                case EConvertType.Downloaded:
                    return "";
                case EConvertType.ViewContent:
                    return "";
                case EConvertType.Search:
                    return "";
                case EConvertType.FormSubmit:
                    return "";
                case EConvertType.Phone:
                    return "";
                case EConvertType.Download:
                    return "";
                case EConvertType.AddToCart:
                    return "";
                case EConvertType.AddToWishlist:
                    return "";
                case EConvertType.InitiateCheckout:
                    return "";
                case EConvertType.Purchase:
                    return "";
                case EConvertType.CompleteRegistration:
                    return "";
                case EConvertType.Consult:
                    return "";
                case EConvertType.Regist:
                    return "";
                case EConvertType.Pay:
                    return "";
                case EConvertType.AcctiveNextDay:
                    return "";
                default:
                    // Unlike the other ToDesc overloads, this fallback keeps the raw code.
                    // (EConvertType)70010 has no named member, so it returns the prefix literal,
                    // then "70010" from the int cast, then the suffix literal. Unknown conversion
                    // types therefore stay distinguishable from one another.
                    return "" + ((int)data).ToString() + "";
            }
        }

        /// <summary>
        /// EBidStage has no member with value 0. A default-initialized EBidStage (0) matches none
        /// of the cases 31, 37 or 40 and returns the default branch's literal. The same holds for
        /// values between stages, such as (EBidStage)35.
        /// </summary>
        public static string ToDesc(this EBidStage data)
        {
            switch (data)
            {
                case EBidStage.BidStage1:
                    return "";
                case EBidStage.BidStage2:
                    return "";
                case EBidStage.BidDeep:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// DisAudit is listed last, but constant case labels are matched by value, not by position.
        /// Value 3 sits in the gap between DisAudit (2) and AuditReject (4), so (EAuditStatus)3
        /// goes to default, as does anything above 4 other than 99.
        /// </summary>
        public static string ToDesc(this EAuditStatus data)
        {
            switch (data)
            {
                case EAuditStatus.Audited:
                    return "";
                case EAuditStatus.Auditing:
                    return "";
                case EAuditStatus.AuditReject:
                    return "";
                case EAuditStatus.Other:
                    return "";
                case EAuditStatus.DisAudit:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// A two-member switch over 0 and 1. Any other integer cast to EChargeType, for instance 2,
        /// falls through to the default literal instead of throwing.
        /// </summary>
        public static string ToDesc(this EChargeType data)
        {
            switch (data)
            {
                case EChargeType.CPC:
                    return "";
                case EChargeType.CPM:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// EPlanStatus and EIdeaStatus share the numbers 0, 6, 7, 12 and 13 but map 15 differently:
        /// SoonUnderBudget here, StyleOffline there. Extension methods bind by the compile-time
        /// type, so the same 15 yields different text depending on which enum it is cast to. An
        /// integer must be cast to the enum of the object it came from.
        /// </summary>
        public static string ToDesc(this EPlanStatus data)
        {
            switch (data)
            {
                case EPlanStatus.Enable:
                    return "";
                case EPlanStatus.Pause:
                    return "";
                case EPlanStatus.BudgetInf:
                    return "";
                case EPlanStatus.NotInSchedule:
                    return "";
                case EPlanStatus.Auditing:
                    return "";
                case EPlanStatus.AuditReject:
                    return "";
                case EPlanStatus.SoonUnderBudget:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Pause is 2 here, not 1 as in EPlanStatus, so (EIdeaStatus)1 has no case and returns the
        /// default literal. SoonUnderBudget is 18, which leaves 16 and 17 unmatched as well.
        /// </summary>
        public static string ToDesc(this EIdeaStatus data)
        {
            switch (data)
            {
                case EIdeaStatus.Enable:
                    return "";
                case EIdeaStatus.Pause:
                    return "";
                case EIdeaStatus.BudgetInf:
                    return "";
                case EIdeaStatus.NotInSchedule:
                    return "";
                case EIdeaStatus.Auditing:
                    return "";
                case EIdeaStatus.AuditReject:
                    return "";
                case EIdeaStatus.StyleOffline:
                    return "";
                case EIdeaStatus.SoonUnderBudget:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The numbers run from 1 to 6 without gaps, but there is no 0 member. An unassigned
        /// EIdeaStyle field therefore reaches the default branch, as does 7 or anything higher.
        /// </summary>
        public static string ToDesc(this EIdeaStyle data)
        {
            switch (data)
            {
                case EIdeaStyle.BigPic:
                    return "";
                case EIdeaStyle.SmallPic:
                    return "";
                case EIdeaStyle.ThreePic:
                    return "";
                case EIdeaStyle.Gif:
                    return "";
                case EIdeaStyle.HorizontalVideo:
                    return "";
                case EIdeaStyle.VerticalVideo:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Value 6 is its own named member and is matched as a single case; the switch does not
        /// split it into other statuses. Values 1, 4 and 5 have no member and fall to default.
        /// </summary>
        public static string ToDesc(this EFinanceStatus data)
        {
            switch (data)
            {
                case EFinanceStatus.Normal:
                    return "";
                case EFinanceStatus.BudgetCollision:
                    return "";
                case EFinanceStatus.BalanceIsZero:
                    return "";
                case EFinanceStatus.BalanceIsZeroAndBudgetCollision:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Only the four sparse values 3, 13, 15 and 33 have cases. Every other integer, including
        /// the 0 of an unset field, returns the default literal.
        /// </summary>
        public static string ToDesc(this EObjectiveType data)
        {
            switch (data)
            {
                case EObjectiveType.LandingPage:
                    return "";
                case EObjectiveType.IOSApp:
                    return "";
                case EObjectiveType.AndroidApp:
                    return "";
                case EObjectiveType.Goods:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// EOptTarget and EBehavior both use 30 and 999. Which ToDesc runs depends only on the
        /// compile-time enum type, so (EOptTarget)30 and (EBehavior)30 go through different
        /// switches. Show at 329 exists only in this enum.
        /// </summary>
        public static string ToDesc(this EOptTarget data)
        {
            switch (data)
            {
                case EOptTarget.Click:
                    return "";
                case EOptTarget.Show:
                    return "";
                case EOptTarget.Conv:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Five contiguous values from 0 to 4. Uniform is 0, so a default-initialized EDelivery
        /// selects the Uniform case. A cast of 5, or of a negative number, selects default.
        /// </summary>
        public static string ToDesc(this EDelivery data)
        {
            switch (data)
            {
                case EDelivery.Uniform:
                    return "";
                case EDelivery.SpeedUp:
                    return "";
                case EDelivery.LaunchFirst:
                    return "";
                case EDelivery.EqLaunch:
                    return "";
                case EDelivery.CostFirst:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// AudienceAndExcludeUser is 3, which equals AudienceUser (1) OR ExcludeUser (2). The enum
        /// has no Flags attribute, however, and the switch matches exact values only. So 3 hits its
        /// own case, while a combination such as 7 falls to default.
        /// </summary>
        public static string ToDesc(this EAudienceTargeting data)
        {
            switch (data)
            {
                case EAudienceTargeting.Unlimited:
                    return "";
                case EAudienceTargeting.AudienceUser:
                    return "";
                case EAudienceTargeting.ExcludeUser:
                    return "";
                case EAudienceTargeting.AudienceAndExcludeUser:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// A three-way switch over 0, 1 and 2. Unlimited is 0, so it is the case an unset
        /// ERegionType field reaches.
        /// </summary>
        public static string ToDesc(this ERegionType data)
        {
            switch (data)
            {
                case ERegionType.Unlimited:
                    return "";
                case ERegionType.ProvAndCity:
                    return "";
                case ERegionType.Country:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Same shape as ERegionType: 0 is Unlimited and catches default-initialized values, 1 and
        /// 2 have their own cases, and any other cast integer returns the default literal.
        /// </summary>
        public static string ToDesc(this EGender data)
        {
            switch (data)
            {
                case EGender.Unlimited:
                    return "";
                case EGender.Man:
                    return "";
                case EGender.Woman:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Close is 0 and Open is 1. An integer such as 2 is not coerced to either value; it goes
        /// to the default branch. Callers converting other values must therefore pass exactly 0 or
        /// 1.
        /// </summary>
        public static string ToDesc(this EIntelliTargeting data)
        {
            switch (data)
            {
                case EIntelliTargeting.Close:
                    return "";
                case EIntelliTargeting.Open:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The members cover every nonzero combination of Region 1, Gender 2 and Age 4, giving
        /// seven cases for the values 1 through 7. A value of 0, including an unset field, and any
        /// value of 8 or more have no member and reach default.
        /// </summary>
        public static string ToDesc(this EAutoExpand data)
        {
            switch (data)
            {
                case EAutoExpand.Region:
                    return "";
                case EAutoExpand.Gender:
                    return "";
                case EAutoExpand.RegionAndGender:
                    return "";
                case EAutoExpand.Age:
                    return "";
                case EAutoExpand.RegionAndAge:
                    return "";
                case EAutoExpand.GenderAndAge:
                    return "";
                case EAutoExpand.RegionAndGenderAndAge:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// None is 0, so it is the case an unset EConvertFilter selects. Account, Group and Plan
        /// take 1 to 3, and any higher cast goes to the default literal.
        /// </summary>
        public static string ToDesc(this EConvertFilter data)
        {
            switch (data)
            {
                case EConvertFilter.None:
                    return "";
                case EConvertFilter.Account:
                    return "";
                case EConvertFilter.Group:
                    return "";
                case EConvertFilter.Plan:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The values start at 1, and Other (3) is a named member with its own case. It is distinct
        /// from the switch default, which is reached only by integers outside 1 to 3, including an
        /// unset 0.
        /// </summary>
        public static string ToDesc(this EAppPlatform data)
        {
            switch (data)
            {
                case EAppPlatform.IOS:
                    return "";
                case EAppPlatform.Android:
                    return "";
                case EAppPlatform.Other:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Values 7 and 8 are unused, so the numbering jumps from IDFA_MD5 (6) to OAID (9). Casts
        /// of 7, 8, 0 or anything above 10 fall to default.
        /// </summary>
        public static string ToDesc(this ECodeType data)
        {
            switch (data)
            {
                case ECodeType.PhoneNumber:
                    return "";
                case ECodeType.IMEI:
                    return "";
                case ECodeType.IDFA:
                    return "";
                case ECodeType.PhoneNumber_MD5:
                    return "";
                case ECodeType.IMEI_MD5:
                    return "";
                case ECodeType.IDFA_MD5:
                    return "";
                case ECodeType.OAID:
                    return "";
                case ECodeType.OAID_MD5:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The lower-case member names are ordinary identifiers. The switch matches 1, 2 and 3. An
        /// unset field (0) goes to default, because no member holds zero.
        /// </summary>
        public static string ToDesc(this ERecType data)
        {
            switch (data)
            {
                case ERecType.app:
                    return "";
                case ERecType.word:
                    return "";
                case ERecType.url:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Contiguous values from 1 to 5, with one case each. A value of 0, or anything above 5,
        /// lands in default.
        /// </summary>
        public static string ToDesc(this EAudiencePackageType data)
        {
            switch (data)
            {
                case EAudiencePackageType.PhoneNumberFile:
                    return "";
                case EAudiencePackageType.AdAudience:
                    return "";
                case EAudiencePackageType.IndustryIntention:
                    return "";
                case EAudiencePackageType.CombinatorialOperation:
                    return "";
                case EAudiencePackageType.SimilarityExtension:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Only 30 and 999 are matched. Values in between, such as 329, have no EBehavior member
        /// even though EOptTarget names 329, so they return the default literal.
        /// </summary>
        public static string ToDesc(this EBehavior data)
        {
            switch (data)
            {
                case EBehavior.Click:
                    return "";
                case EBehavior.Conv:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// General is 0 and catches unset values. High (1) and Intention (2) follow, and 3 or more
        /// selects default.
        /// </summary>
        public static string ToDesc(this EPrecision data)
        {
            switch (data)
            {
                case EPrecision.General:
                    return "";
                case EPrecision.High:
                    return "";
                case EPrecision.Intention:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The cases cover 1 to 3. A value of 0 reaches default, since no member holds it.
        /// </summary>
        public static string ToDesc(this EMatchType data)
        {
            switch (data)
            {
                case EMatchType.contain:
                    return "";
                case EMatchType.equal:
                    return "";
                case EMatchType.multi_contain:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The member names carry day counts, but the underlying values are 1, 2 and 3. A caller
        /// holding 7, 30 or 90 must map it to the matching member rather than cast it.
        /// (EKeywordTimeDelta)7 matches no case and returns default.
        /// </summary>
        public static string ToDesc(this EKeywordTimeDelta data)
        {
            switch (data)
            {
                case EKeywordTimeDelta.days_7:
                    return "";
                case EKeywordTimeDelta.days_30:
                    return "";
                case EKeywordTimeDelta.days_90:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Values 3 and 4 are skipped between EnsureOverflowt (2) and SettlementBa (5), so casts of
        /// those land in default. Value 0 is the named NoSupport case.
        /// </summary>
        public static string ToDesc(this EAnxtStatus data)
        {
            switch (data)
            {
                case EAnxtStatus.NoSupport:
                    return "";
                case EAnxtStatus.EnsureUpToStandard:
                    return "";
                case EAnxtStatus.EnsureOverflowt:
                    return "";
                case EAnxtStatus.SettlementBa:
                    return "";
                case EAnxtStatus.SettlementArrival:
                    return "";
                case EAnxtStatus.SettlementEnd:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// None is a named member with value 3, not 0. An unset ETrackMode (0) therefore does not
        /// reach the None case but the default branch. The cases cover 1 to 8.
        /// </summary>
        public static string ToDesc(this ETrackMode data)
        {
            switch (data)
            {
                case ETrackMode.JfSite:
                    return "";
                case ETrackMode.DownLoadData:
                    return "";
                case ETrackMode.None:
                    return "";
                case ETrackMode.CodeMonitoring:
                    return "";
                case ETrackMode.PathMonitoring:
                    return "";
                case ETrackMode.WebpageApi:
                    return "";
                case ETrackMode.ActiveApi:
                    return "";
                case ETrackMode.AppDownloadSDK:
                    return "";
                default:
                    return "";
            }
        }
    }
}
