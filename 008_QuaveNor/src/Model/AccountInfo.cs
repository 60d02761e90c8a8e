using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 账户信息
    /// </summary>
    [Serializable]
    public class AccountInfo : Interface.IAccountInfo
    {
        /// <summary>
        /// 平台类型
        /// </summary>
        public int? PlatId { get; set; }

        /// <summary>
        /// 账户ID
        /// </summary>
        public long? AccountId { get; set; }

        /// <summary>
        /// 余额
        /// </summary>
        public double? Balance { get; set; }


        /// <summary>
        /// 日预算
        /// </summary>
        public double? Budget { get; set; }

        /// <summary>
        /// 开启拓展域名
        /// </summary>
        public string[] OpenDomains { get; set; }

        /// <summary>
        /// 消耗
        /// </summary>
        public double? Cost { get; set; }

        /// <summary>
        /// 请款金额
        /// </summary>
        public double? Payment { get; set; }

        /// <summary>
        /// 定向区域
        /// </summary>
        public int[] RegionTarget { get; set; }

        /// <summary>
        /// 排除IP，排除IP列表（1-100个, 格式：单个IP:1.2.3.4, 掩码：1.2.3.4/16, 范围:1.2.3.4-1.2.3.5）
        /// </summary>
        public string[] ExcludeIp { get; set; }

        /// <summary>
        /// 账户状态，0- 审核中；1- 启用；2- 欠费；3- 冻结；4- 关闭；10 - 待激活。
        /// </summary>
        public int? Status { get; set; }

        /// <summary>
        /// 账户预算方式，0-日预算，1-不限
        /// </summary>
        public int? BudgetType { get; set; }

        /// <summary>
        /// 域名 必传
        /// </summary>
        public string RegDomain { get; set; }

        /// <summary>
        /// 分时折扣设置，格式：weekday_hour_discount(从星期一至星期天，从凌晨到深夜，每小时对应的折扣（10%~300%）)
        ///固定1344位数字
        /// </summary>
        public OfflineTimeType[] BudgetOfflineTime { get; set; }


        /// <summary>
        /// 7位，默认为0
        /// </summary>
        public double[] WeeklyBudget { get; set; }


        /// <summary>
        /// 账户名称 必传
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// PC账户现金余额
        /// </summary>
        public double? PcBalance { get; set; }

        /// <summary>
        /// 移动账户现金
        /// </summary>
        public double? MobileBalance { get; set; }

        /// <summary>
        /// 是否开启推广动态创意程序化创意开关。true开启；false关闭
        /// 1、动态创意标签：程序化，动态创意标签指的是推广创意性别动态、年龄段动态、用户意向动态三个创意标签是否开启，默认为关闭。
        /// 2、动态标题：程序化，动态标题指的是动态标题创意标签是否开启，默认为关闭。
        /// 3、动态落地页：程序化，当动态落地页创意标签开启时，流量更优质的用户会有落地在专业落地页里，有一定概率落地在推广页面，流量较差的用户会落地在推广页面里，默认为关闭。
        /// </summary>
        public bool? IsDynamicCreative { get; set; }

        /// <summary>
        /// 是否开启推广动态标签程序化创意开关。true开启；false关闭；
        /// 1、动态创意标签：程序化，动态创意标签指的是推广创意性别动态、年龄段动态、用户意向动态三个创意标签是否开启，默认为关闭。
        /// </summary>
        public bool? IsDynamicTagSublink { get; set; }

        /// <summary>
        /// 是否开启推广动态标题程序化创意开关。true开启；false关闭；
        /// 2、动态标题：程序化，动态标题指的是动态标题创意标签是否开启，默认为关闭。
        /// </summary>
        public bool? IsDynamicTitle { get; set; }

        /// <summary>
        /// 是否开启推广动态落地页程序化创意开关。true开启；false关闭。
        /// 3、动态落地页：程序化，当动态落地页创意标签开启时，流量更优质的用户会有落地在专业落地页里，有一定概率落地在推广页面，流量较差的用户会落地在推广页面里，默认为关闭。
        /// </summary>
        public bool? IsDynamicHotRedirect { get; set; }

        /// <summary>
        /// 动态创意参数，isDynamicCreative：true，需获取直接从这个参数获取，是否开启动态创意程序化创意开关与动态创意参数相同。
        /// </summary>
        public string DynamicCreativeParam { get; set; }

        /// <summary>
        /// 账户等级：1（极速版）2（标准版）3（ 航海版）4（舰长版）5（指挥官版）
        /// </summary>
        public int? UserLevel { get; set; }

        /// <summary>
        /// 账户类型：1（网盟）2（自主）,3（第三方网盟）
        /// </summary>
        public int? Type { get; set; }

        /// <summary>
        /// 账户分层：1（自动）2（手动）
        /// </summary>
        public int? AccountLevel { get; set; }

        /// <summary>
        /// 排查：单选。账户创建方式:[Object]:（opt = 0时，不能输入）网盟账户创建方式：opt = 1: 父账号登录--自主账户创建，opt 值详见：Enum_UserOpt表 
        /// </summary>
        public OptType Opt { get; set; }

        /// <summary>
        /// 排查：单选。账户创建方式:[Object]:（opt = 0时，不能输入）网盟账户创建方式：opt = 1: 父账号登录--自主账户创建， 邮箱地址mail必填   网盟账户创建方式：opt = 3:父账号登录---第三方网盟账户创建，   userReal、mail、category、companyName、 industry1必填    网盟账户创建方式：opt = 2:子账户登录---自主账户创建，  userReal、password、mail必填
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// 排查：单选。账户创建方式:[Object]:（opt = 0时，不能输入）网盟账户创建方式：opt = 1: 父账号登录--自主账户创建， 邮箱地址mail必填   网盟账户创建方式：opt = 3:父账号登录---第三方网盟账户创建，   userReal、mail、category、companyName、 industry1必填    网盟账户创建方式：opt = 2:子账户登录---自主账户创建，  userReal、password、mail必填
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// 排查：单选。账户创建方式:[Object]:（opt = 0时，不能输入）网盟账户创建方式：opt = 1: 父账号登录--自主账户创建， 邮箱地址mail必填   网盟账户创建方式：opt = 3:父账号登录---第三方网盟账户创建，   userReal、mail、category、companyName、 industry1必填    网盟账户创建方式：opt = 2:子账户登录---自主账户创建，  userReal、password、mail必填
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// 排查：单选。账户创建方式:[Object]:（opt = 0时，不能输入）网盟账户创建方式：opt = 1: 父账号登录--自主账户创建， 邮箱地址mail必填   网盟账户创建方式：opt = 3:父账号登录---第三方网盟账户创建，   userReal、mail、category、companyName、 industry1必填    网盟账户创建方式：opt = 2:子账户登录---自主账户创建，  userReal、password、mail必填
        /// </summary>
        public string Industry1 { get; set; }

        /// <summary>
        /// 行业资质。具体要根据命名规范确定。如果账户暂停推广，需要设置该字段为非null的值，不设置默认为null。
        /// </summary>
        public string Industry2 { get; set; }

        /// <summary>
        /// 平台新增，Feed流预算
        /// </summary>
        public double? MvBudget { get; set; }

        /// <summary>
        /// 平台新增，应用推广预算
        /// </summary>
        public double? AppBudget { get; set; }

        /// <summary>
        /// 潜在风险
        /// </summary>
        public string Resources { get; set; }

        /// <summary>
        /// 投放移动域名
        /// </summary>
        public string[] AllowMobileDomain { get; set; }

        /// <summary>
        /// 是否属于医疗
        /// </summary>
        public int? IsMedical { get; set; }

        /// <summary>
        /// 星级标签
        /// </summary>
        public string StarLevel { get; set; }

        /// <summary>
        /// 来源
        /// </summary>
        public string Agency { get; set; }

        /// <summary>
        /// 投放数字设备限制
        /// </summary>
        public int? AllowDevice { get; set; }

        /// <summary>
        /// 平台
        /// </summary>
        public string PlatType { get; set; }

        /// <summary>
        /// 地域溢价系数 (read by 027 BAccount.EditeRegionFactor)
        /// </summary>
        public Prilarix.Editor.BaiduSEM.Model.RegionPriceFactor[] RegionPriceFactor { get; set; }
    }

    /// <summary>
    /// 客户信息类型
    /// </summary>
    public class CustomerItem
    {
        /// <summary>
        /// 客户id
        /// </summary>
        public long uid { get; set; }

        /// <summary>
        /// 客户账号
        /// </summary>
        public string userName { get; set; }

        /// <summary>
        /// access_token
        /// </summary>
        public string accessToken { get; set; }
    }
}
