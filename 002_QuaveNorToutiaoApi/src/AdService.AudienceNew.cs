using System;
using System.Collections.Generic;
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Api;

namespace QuaveNor.Toutiao.Api
{
    public partial class AdService: serviceBaisc
    {
        public partial class AdItemNew
        {
            /// <summary>
            /// 成本转化开关，ENABLE-打开；DISABLE-关闭（默认）
            /// </summary>
            public string adjust_cpa { get { return adjustCpa; } set { adjustCpa = value; } }
            /// <summary>
            /// 用来设置计划的流控模式，该设置暂时无法修改(计划暂时均为匀速投放)
            /// NORMAL-标准投放
            /// FAST_THEN_SLOW-均匀投放
            /// 该设置目前无法修改
            /// </summary>
            public string flow_control_mode { get { return extraText35; } set { extraText35 = value; } }
            /// <summary>
            /// 用来设置预算，BUDGET_MODE_INFINITE 无限预算，BUDGET_MODE_DAY 日预算
            /// </summary>
            public string budget_mode { get { return budgetMode; } set { budgetMode = value; } }
            /// <summary>
            /// 用来设置预算,budget_mode(BUDGET_MODE_DAY) 时必填
            /// </summary>
            public double? budget { get { return budget4; } set { budget4 = value; } }
            /// <summary>
            /// 投放时间类型
            /// </summary>
            public string schedule_type { get { return extraText37; } set { extraText37 = value; } }
            /// <summary>
            /// 用于设置投放时间，半小时为粒度；表示投放时间的字符串，给定从周一0点开始（表示周一0点-0点半），0代表不投放，1代表投放(schedule_time: '111111111111 111000000000 111000000000 111000000000 111000000000 111000000000 111000000000')，长度为7*24*2=336，每个一半小时期间不投放返回为0，投放返回为1
            /// </summary>
            public string schedule_time { get { return extraText38; } set { extraText38 = value; } }
            /// <summary>
            /// 计划投放开始时间。格式：%Y-%m-%d %H:%M:%S，2022-01-01 00:00:00
            /// </summary>
            public DateTime? start_time { get { return extraDate1; } set { extraDate1 = value; } }
            /// <summary>
            /// 计划投放结束时间。格式：%Y-%m-%d %H:%M:%S，2100-12-31 12:59:59
            /// </summary>
            public DateTime? end_time { get { return endTimeField; } set { endTimeField = value; } }
            /// <summary>
            /// 出价(当pricing(投放方式)为PRICING_CPC/PRICING_CPM时)
            /// </summary>
            public double? bid { get { return bidValue; } set { bidValue = value; } }
            /// <summary>
            /// (投放方式)/北京老版,北京新版,上海新版:推荐CPV:PRICING_OCPC,北京老版,上海新版:推荐CPC/CPM:PRICING_OCPM,福建:推荐CPV：PRICING_CPV，CPC：PRICING_CPC，CPM：PRICING_CPM
            /// </summary>
            public string pricing { get { return extraText39; } set { extraText39 = value; } }
            /// <summary>
            /// 计划优化目标(转化出价)(当pricing(投放方式)为PRICING_OCPC/PRICING_OCPM时)
            /// </summary>
            public double? cpa_bid { get { return cpaBid; } set { cpaBid = value; } }
            /// <summary>
            /// 当计划选择深度转化时，设置深度转化类型("AD_CONVERT_TYPE_FIRST_PURCHASE"首次下单，"AD_CONVERT_TYPE_CART"添加到购物车，"AD_CONVERT_TYPE_PURCHASE"下单)
            /// </summary>
            public string deep_bid_type { get { return deepBidType; } set { deepBidType = value; } }
            /// <summary>
            /// 当计划选择深度转化下获取cpa_bid(转化出价)，设置值为建议出价范围[low_price, high_price]的low_price ~ high_price内的数值
            /// </summary>
            public double? deep_cpabid { get { return deepCpaBid; } set { deepCpaBid = value; } }
            /// <summary>
            /// 巨量广告目标投放ROI系数
            /// </summary>
            public double? luban_roi_goal { get { return extraDouble5; } set { extraDouble5 = value; } }
            /// <summary>
            /// 广告组计划优化目标ROI系数，自动出价时roi_goal值域范围为[0.01, 0.95]，手动调价时roi_goal值域范围为[roi2_min, roi2_max]，如下所示…    = start =    单个二级目标最低投放ROI  roi2_min：    巨量-应用内-小游戏：1.1       应用内-其他：1.1      巨量-非应用内：1.5    单个二级目标最高投放ROI  roi2_max：    巨量 - 应用内 - 小游戏：20倍    应用内 - 其他：10倍     巨量 - 非应用内：10倍=live=
            /// </summary>
            public double? roi_goal { get { return extraDouble6; } set { extraDouble6 = value; } }

            private string adjustCpa;
            private string extraText35;
            private string budgetMode;
            private double? budget4;
            private string extraText37;
            private string extraText38;
            private DateTime? extraDate1;
            private DateTime? endTimeField;
            private double? bidValue;
            private string extraText39;
            private double? cpaBid;
            private string deepBidType;
            private double? deepCpaBid;
            private double? extraDouble5;
            private double? extraDouble6;
        }

        public partial class AudienceItemNew
        {
            /// <summary>
            /// These list fields have no initializer, so each starts as null rather than as an
            /// empty list. Any code that reads them must treat null as "not set" and must not
            /// assume it can call Add or Count right away.
            /// </summary>
            private List<string> carrier5;
            private List<string> articleCategory;
            private List<string> activateType;
            private List<string> deviceBrand;
            /// <summary>
            /// Unlike the double? bid fields on AdItemNew, these price values are whole ints, so a
            /// fractional price cannot be held here without rounding or scaling first.
            /// </summary>
            private List<int> launchPrice;
            /// <summary>
            /// Nullable so that "not given" (null) stays distinct from an explicit 0. A plain int
            /// would always hold a value, and "not set" would become 0.
            /// </summary>
            private int? autoExtendEnabled;
            /// <summary>
            /// Kept apart from autoExtendEnabled. Setting one does not change the other, so the two
            /// have to be kept consistent by whoever fills them in.
            /// </summary>
            private List<string> autoExtendTargets;

            /// <summary>
            /// 省市区。三级省市区支持到区，二级支持到市，一级支持到省。当广告版位为【抖音feeds】时，区的取值可通过ad/preview/district工具获取, 如: ["12", "120309"]  表示选中天津市北辰区, 该接口仅返回区的数据, 省市数据可根据区的取值准备详细映射关系, 参考: https://open.oceanengine.com/doc?id=6624c9044df9830232245d70#7.30.%E8%A1%94%E4%BA%91%E5%B9%BF%E5%91%8A%E5%9F%8E%E5%B8%82%E8%A1%A8［广告投放地域（city）］
            /// </summary>
            public string district { get; set; }
            /// <summary>
            /// 用来设置省市区
            /// </summary>
            public int[] city { get; set; }
            /// <summary>
            /// 参数需要从 service.ad.streamvideo.industry/get 接口获取到 level = 5 的行业数据中，取其对应的 business_ids 做筛选
            /// </summary>
            public List<long> business_ids { get; set; }
            /// <summary>
            /// 按商圈订向投放参数
            /// </summary>
            public List<GeoLocationItem> geolocation { get; set; }
            /// <summary>
            /// 地域类型（枚举）
            /// LOCATION_TYPE_ALL = 投放地域（默认全部，仅支持上传该枚举值及以下枚举值）
            /// LOCATION_TYPE_HOME = 临时居住地（此字段预计将于近期不支持上传，建议仅上传：LOCATION_TYPE_ALL）
            /// </summary>
            public string location_type { get; set; }
            /// <summary>
            /// 性别
            /// </summary>
            public string gender { get; set; }
            /// <summary>
            /// 年龄段
            /// </summary>
            public List<string> age { get; set; }
            /// <summary>
            /// 定向人群包，广告组层级使用时，一个包含id，一个包含id列表；参考：service.ad.retargeting_tag.tag/list获取人群包类型及其包含id（枚举）
            /// ALL = 全部
            /// WEBSITE = 网站
            /// GAMECENTER = 游戏中心
            /// MIP_WEBSITE = mip核心页
            /// BROWSER = 浏览器
            /// VIDEO = 视频
            /// LIAOJIE = 聊街
            /// 聊很嗨 = 聊很嗨
            /// NOVEL = 小说
            /// APP = 应用
            /// PURCHASE = 商城
            /// 凯叔讲故事 = 凯叔讲故事
            /// YOUTH_MODE = 是否青少年
            /// </summary>
            public List<long> retargeting_tags_include { get; set; }
            /// <summary>
            /// 同上
            /// </summary>
            public List<long> retargeting_tags_exclude { get; set; }
            /// <summary>
            /// P兴趣关键词扣量
            /// HIDDEN = 隐藏广告。当没有客户自定义添加的定向时，效果为隐藏
            /// PREFER = 扣量优化
            /// PRECISION = 精准定向
            /// </summary>
            public string interest_action_mode { get; set; }
            /// <summary>
            /// P 受众优化方式
            /// </summary>
            public ActionItem action { get; set; }
            /// <summary>
            /// 定向兴趣类目，从service.interest.category/get接口获取兴趣类目id(枚举)
            /// </summary>
            public List<long> interest_categories { get; set; }
            /// <summary>
            /// 定向兴趣关键词，从service.interest.word/get接口获取兴趣关键词id(枚举)
            /// </summary>
            public List<long> interest_words { get; set; }
            /// <summary>
            /// 广告标签，从service.adtag.get接口获取广告标签id(枚举)
            /// </summary>
            public List<long> ad_tag { get; set; }
            /// <summary>
            /// 定向行为意图图谱, 从service.marketing_goal.intentions/get接口获取(枚举)
            /// </summary>
            public List<long> interest_tags { get; set; }
            /// <summary>
            /// 用户定向APP行为，以APP应用市场为基准，可在service.app.category/get接口获取app_category取值，service.app.identify/search接口获取app_id取值
            /// </summary>
            public string app_behavior_target { get; set; }
            /// <summary>
            /// 应用分类（三级类目），可在service.app.category/get获取分类列表取值内容
            /// </summary>
            public List<long> app_category { get; set; }
            /// <summary>
            /// 应用，可在service.app.identify/search接口获取应用包名与运营台推广的应用信息取值内容
            /// </summary>
            public List<long> app_ids { get; set; }
            /// <summary>
            /// 抖音号定向参数，查询id方法，service.aweme/search
            /// </summary>
            public List<long> aweme_fan_accounts { get; set; }
            /// <summary>
            /// 抖音粉丝定向参数
            /// </summary>
            public List<string> aweme_fan_behaviors { get; set; }
            /// <summary>
            /// 抖音定向类型级别
            /// </summary>
            public List<long> aweme_fans_numbers { get; set; }
            /// <summary>
            /// 抖音粉丝时间定向参数
            /// </summary>
            public string aweme_fan_time_scope { get; set; }
            /// <summary>
            /// 抖音分类定向，查询接口：service.aweme.category/list
            /// </summary>
            public List<long> aweme_fan_categories { get; set; }
            /// <summary>
            /// 过滤不活跃抖音号，0-不过滤，不填默认不过滤
            /// </summary>
            public int? filter_aweme_abnormal_active { get; set; }
            /// <summary>
            /// 设置打包定向抖音号
            /// </summary>
            public int? filter_aweme_fans_count { get; set; }
            /// <summary>
            /// 仅投放给已添加的抖音号，0-不仅投，1-仅投（填该字段时aweme_fan_accounts必须添加一个抖音号）
            /// </summary>
            public int? filter_own_aweme_fans { get; set; }
            /// <summary>
            /// 高级流量类型:DO_NOT_EXTEND : 不扩定向，IN_SAME_PACKAGE_ONLY: 仅同业务包，ACROSS_PACKAGE : 扩定向
            /// </summary>
            public string superior_popularity_type { get; set; }
            /// <summary>
            /// 优先投放的流量包，具体流量包可查阅7.91 流量包说明（数值）
            /// </summary>
            public List<long> flow_package { get; set; }
            /// <summary>
            /// 不允许投放的流量包，具体流量包可查阅 7.91 流量包说明（数值）
            /// </summary>
            public List<long> exclude_flow_package { get; set; }
            /// <summary>
            /// 操作系统（枚举）
            /// </summary>
            public List<string> platform { get; set; }
            /// <summary>
            /// 针对设备Android机型，此定向优先级低于Pro：exclude_android_osv_versions，以操作系统主版本为单位投放( 8、 9、 10等 )，传参为 AUTO_UPDATE 时，投放给当前或更高版本的操作系统设备；传参具体系统版本时，投放给此版本系统
            /// </summary>
            public string android_osv { get; set; }
            /// <summary>
            /// 针对设备iOS机型
            /// </summary>
            public string ios_osv { get; set; }
            /// <summary>
            /// 设备类型（枚举）
            /// </summary>
            public List<string> device_type { get; set; }
            /// <summary>
            /// 网络条件（枚举）
            /// </summary>
            public List<string> ac { get; set; }
        }
    }

}
