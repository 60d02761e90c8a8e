using Newtonsoft.Json;
namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// Acts only as a namespace-like container: every request and response shape for campaigns and
    /// ad groups is nested here, so callers refer to them as AdvertisingManagementServices.X. None
    /// of the nested types holds behaviour; each exists only to map C# properties to the JSON field
    /// names in its JsonProperty attributes.
    /// </summary>
    public class AdvertisingManagementServices
    {
        /// <summary>
        /// 推广计划的ADD参数定义
        /// </summary>
        public class CampaignType_add
        {
            /// <summary>
            /// 用户账户 Id，必填
            /// </summary>
            [JsonProperty("account_id")]
            public long account_id { get; set; }
            /// <summary>
            /// 推广计划名称，必填；取值长度不超过 30 个字符
            /// </summary>
            [JsonProperty("campaign_name")]
            public string campaign_name { get; set; }
            /// <summary>
            /// 推广目的类型，必填
            /// </summary>
            [JsonProperty("campaign_type")]
            public string campaign_type { get; set; }
            /// <summary>
            /// 推广目标类型，必填
            /// </summary>
            [JsonProperty("promoted_object_type")]
            public string promoted_object_type { get; set; }
            /// <summary>
            /// 日预算，单位“分”，大于0的值；
            /// 如果推广计划不限日预算，请使用“-1”标识；
            /// 不填默认为 -1，标识不限日预算
            /// </summary>
            [JsonProperty("daily_budget")]
            public long? daily_budget { get; set; }
            /// <summary>
            /// 推广计划状态：
            /// CAMPAIGN_STATUS_ADD 新增
            /// CAMPAIGN_STATUS_SUSPEND 暂停
            /// 不填为默认暂停
            /// </summary>
            [JsonProperty("configured_status")]
            public string configured_status { get; set; }
            /// <summary>
            /// 投放速度类型(该类型为加速类型，仅支持日预算投放)：
            /// FASTEST（极速版）
            /// STANDARD（标准版）
            /// 不填默认为标准版
            /// </summary>
            [JsonProperty("speed_mode")]
            public string speed_mode { get; set; }
        }
        /// <summary>
        /// Response body of a campaign create or update call, which carries back only the campaign
        /// id. Keep the JSON name campaign_id unchanged, because deserialization matches on that
        /// name and a renamed attribute would leave the property at 0.
        /// </summary>
        public class CampaignType_updateRsp
        {
            /// <summary>
            /// 推广计划id
            /// </summary>
            [JsonProperty("campaign_id")]
            public long campaign_id { get; set; }
        }
        /// <summary>
        /// Update request for a campaign. Every optional field here is nullable (long?, string) so
        /// that an unset field can be told apart from a real value. If a field became non-nullable,
        /// an unset value would carry the type default (0 or false) instead.
        /// </summary>
        public class CampaignType_update
        {
            /// <summary>
            /// 用户账户 Id，注意不是微信账户 Id，必填
            /// </summary>
            [JsonProperty("account_id")]
            public long account_id { get; set; }
            /// <summary>
            /// 推广计划id，必填
            /// </summary>
            [JsonProperty("campaign_id")]
            public long campaign_id { get; set; }
            /// <summary>
            /// 推广计划名称，取值长度不超过 30 个字符
            /// </summary>
            [JsonProperty("campaign_name")]
            public string campaign_name { get; set; }
            /// <summary>
            /// 推广目的类型，可选值参考“枚举值”
            /// </summary>
            [JsonProperty("campaign_type")]
            public string campaign_type { get; set; }
            /// <summary>
            /// 日预算，单位“分”，大于0的值
            /// 如果推广计划不限日预算，请使用“-1”标识
            /// </summary>
            [JsonProperty("daily_budget")]
            public long? daily_budget { get; set; }
            /// <summary>
            /// 推广计划状态：
            /// CAMPAIGN_STATUS_ADD 新增
            /// CAMPAIGN_STATUS_SUSPEND 暂停
            /// </summary>
            [JsonProperty("configured_status")]
            public string configured_status { get; set; }
            /// <summary>
            /// 投放速度类型(该类型为加速类型，仅支持日预算投放)：
            /// FASTEST（极速版）
            /// STANDARD（标准版）
            /// </summary>
            [JsonProperty("speed_mode")]
            public string speed_mode { get; set; }
        }
        /// <summary>
        /// Query shape for listing campaigns. accountId has no JsonProperty attribute, so if this
        /// object is serialized whole, Newtonsoft writes it under the C# name "accountId" rather
        /// than "account_id". Code that builds the request has to treat it separately from the
        /// snake_case fields. page and page_size are nullable so that leaving them unset differs
        /// from sending 0. Per the comments, both range from 1 to 100.
        /// </summary>
        public class CampaignTypeGetInfoRequest
        {
            /// <summary>
            /// 用户账户，注意是【账户id】，不是微信账户id，必填
            /// </summary>
            public long accountId { get; set; }
            /// <summary>
            /// 是否只获取非删除状态的推广计划广告，选填
            /// false：非删除状态的推广计划
            /// true：已删除的推广计划
            /// 不填表示获取所有状态的推广计划
            /// </summary>
            [JsonProperty("is_deleted")]
            public bool? is_deleted { get; set; }
            /// <summary>
            /// 分页数量，取值范围1-100，从1开始，选填
            /// </summary>
            [JsonProperty("page")]
            public int? page { get; set; }
            /// <summary>
            /// 分页大小，取值范围1-100，选填
            /// </summary>
            [JsonProperty("page_size")]
            public int? page_size { get; set; }
            /// <summary>
            ///  每个filter用一个字典表示，先通过”field”选择要过滤的字段，
            ///  再指定”operator“，最后设置”values”字段,一个filter
            ///  中的各个value构成一个OR条件(字段 operator values)；
            ///  不同filter构成‘AND’关系，一次最多支持 10 个 filter 组合
            ///  支持的 operator 有 EQUALS
            ///  filter中目前支持的 field 有
            ///  campaign_id uint64 推广计划 Id
            ///  configured_status enum 推广计划状态，配置状态
            ///  can get from enums/CAMPAIGN_STATUS_XXX
            /// </summary>
            [JsonProperty("filtering")]
            public System.Collections.Generic.List<Filtering> filtering { get; set; }
        }
        /// <summary>
        /// One page of campaign listing results. list holds the items and page_info the paging
        /// state. If the response omits list, Newtonsoft leaves the property null rather than
        /// empty, so callers should check for null before iterating.
        /// </summary>
        public class CampaignType_getInfo
        {
            /// <summary>
            /// 推广计划列表
            /// </summary>
            [JsonProperty("list")]
            public System.Collections.Generic.List<AdvertisingManagementServices.CampaignType_get> list { get; set; }
            /// <summary>
            /// 分页信息
            /// </summary>
            [JsonProperty("page_info")]
            public PageInfo page_info { get; set; }
        }
        /// <summary>
        /// One campaign as returned by a listing. Unlike the request types, most fields here are
        /// non-nullable, so a field missing from the response reads as 0 or false. daily_budget is
        /// in cents: 5000 means 50.00, and -1 means no daily limit, so treat it as a sentinel and
        /// not as an amount. campaign_type, promoted_object_type and speed_mode are typed as enums,
        /// so the strings the platform returns must map onto those enum members during
        /// deserialization.
        /// </summary>
        public class CampaignType_get
        {
            /// <summary>
            /// 推广计划 Id
            /// </summary>
            [JsonProperty("campaign_id")]
            public long campaign_id { get; set; }
            /// <summary>
            /// 推广计划名称
            /// </summary>
            [JsonProperty("campaign_name")]
            public string campaign_name { get; set; }
            /// <summary>
            /// 推广计划状态：
            /// CAMPAIGN_STATUS_ADD 新建
            /// CAMPAIGN_STATUS_SUSPEND 暂停
            /// CAMPAIGN_STATUS_APPROVE_ON 推广中
            /// </summary>
            [JsonProperty("configured_status")]
            public string configured_status { get; set; }
            /// <summary>
            /// 推广目的类型：
            /// CAMPAIGN_TYPE_PRODUCT 商品推广
            /// CAMPAIGN_TYPE_WECHAT_OFFICIAL_ACCOUNT 公众号推广
            /// CAMPAIGN_TYPE_MOBILE_APP 应用推广
            /// CAMPAIGN_TYPE_SITE 网站推广
            /// CAMPAIGN_TYPE_LOCAL_LIFE 本地生活推广
            /// </summary>
            [JsonProperty("campaign_type")]
            public ECampaign_Type campaign_type { get; set; }
            /// <summary>
            /// 推广目标类型：
            /// PROMOTED_OBJECT_TYPE_PRODUCT 商品
            /// PROMOTED_OBJECT_TYPE_WECHAT_OFFICIAL_ACCOUNT 公众号
            /// PROMOTED_OBJECT_TYPE_MOBILE_APP 应用
            /// PROMOTED_OBJECT_TYPE_SITE 网站
            /// </summary>
            [JsonProperty("promoted_object_type")]
            public EPromotedObject_Type promoted_object_type { get; set; }
            /// <summary>
            /// 日预算，单位“分”，大于0的值
            /// 如果推广计划不限日预算，请使用“-1”标识
            /// </summary>
            [JsonProperty("daily_budget")]
            public long daily_budget { get; set; }
            /// <summary>
            /// 下一天预算生效日期(格式YYYYMMDD），
            /// 可用于预算调整后的系统通知
            /// </summary>
            [JsonProperty("budget_reach_date")]
            public long budget_reach_date { get; set; }
            /// <summary>
            /// 推广计划创建时间（单位：秒）
            /// </summary>
            [JsonProperty("created_time")]
            public long created_time { get; set; }
            /// <summary>
            /// 推广计划的修改时间（单位：秒）
            /// </summary>
            [JsonProperty("last_modified_time")]
            public long last_modified_time { get; set; }
            /// <summary>
            /// 投放速度类型(该类型为加速类型，仅支持日预算投放)：
            /// FASTEST（极速版）
            /// STANDARD（标准版）
            /// </summary>
            [JsonProperty("speed_mode")]
            public ESpeedMode speed_mode { get; set; }
            /// <summary>
            /// 是否已经被删除：
            /// true 删除
            /// false 未删除
            /// </summary>
            [JsonProperty("is_deleted")]
            public bool is_deleted { get; set; }
        }
        /// <summary>
        /// Body for deleting one campaign. Both ids are non-nullable longs, so an unset id is sent
        /// as 0 and not left out.
        /// </summary>
        public class CampaignType_delete
        {
            /// <summary>
            /// 用户账户 Id，注意不是微信账户 Id，必填
            /// </summary>
            [JsonProperty("account_id")]
            public long account_id { get; set; }
            /// <summary>
            /// 推广计划id，必填
            /// </summary>
            [JsonProperty("campaign_id")]
            public long campaign_id { get; set; }
        }
        /// <summary>
        /// Carries only campaign_id, with no account_id, unlike CampaignType_delete. Use it only
        /// where the account is supplied some other way.
        /// </summary>
        public class delete
        {
            /// <summary>
            /// 要删除的推广计划 Id，必填
            /// </summary>
            [JsonProperty("campaign_id")]
            public long campaign_id { get; set; }
        }
        /// <summary>
        /// Response body of an ad group create or update call, which carries back only adgroup_id.
        /// </summary>
        public class AdgroupType_updateRsp
        {
            /// <summary>
            /// 广告组id
            /// </summary>
            [JsonProperty("adgroup_id")]
            public long adgroup_id { get; set; }
        }
        /// <summary>
        /// 广告组的ADD参数定义
        /// </summary>
        public class AdgroupType_add
        {
            /// <summary>
            /// 投放场景选项。枚举值：
            /// TRUE：打开“自动并入朋友圈流量”（需确保所推广商品属于微信公众平台类目范围内）；
            /// FALSE：关闭“自动并入朋友圈流量”。
            /// </summary>
            [JsonProperty("auto_acquisition_switch")]
            public bool? auto_acquisition_switch { get; set; }
            /// <summary>
            /// 用户账户 Id，注意不是微信账户 Id，必填
            /// </summary>
            [JsonProperty("account_id")]
            public long account_id { get; set; }
            /// <summary>
            /// 推广计划 Id，必填
            /// </summary>
            [JsonProperty("campaign_id")]
            public long campaign_id { get; set; }
            /// <summary>
            /// 广告组名称，必填，限制31个字符
            /// </summary>
            [JsonProperty("adgroup_name")]
            public string adgroup_name { get; set; }
            /// <summary>
            /// 推广目标类型，不同推广目的对应选择的推广目标类型不同，关系可参考【推广计划、推广目的、推广目标关系】，
            /// 对脚本营销等多数暂未开放的推广目标类型，采买时会返回错误码
            /// </summary>
            [JsonProperty("promoted_object_type")]
            public string promoted_object_type { get; set; }
            /// <summary>
            /// 开始日期，格式yyyy-MM-dd，必填
            /// </summary>
            [JsonProperty("begin_date")]
            public string begin_date { get; set; }
            /// <summary>
            /// 首日开始时间，格式 HH:mm:ss，且必须是整点，如09:00:00，选填
            /// </summary>
            [JsonProperty("first_day_begin_time")]
            public string first_day_begin_time { get; set; }
            /// <summary>
            /// 结束日期，格式yyyy-MM-dd，选填
            /// 0表示长投放，用于不设置结束日期的场景
            /// 不填默认为0，表示长投放
            /// </summary>
            [JsonProperty("end_date")]
            public string end_date { get; set; }
            /// <summary>
            /// 用户的转化行为像对应OCPC类型。
            /// 枚举值：
            /// BILLING_EVENT_OCPC_APP_ACTION 应用推广-oCPA出价
            /// BILLING_EVENT_OCPC_SITE_ACTION 网站推广-oCPA出价
            /// 新建推广计划，需提交此字段，且字段必须和广告组中bidding子结构中type字段保持一
            /// 致
            /// </summary>
            [JsonProperty("billing_event")]
            public string billing_event { get; set; }
            /// <summary>
            /// 广告出价金额，单位为【分】。
            /// 商品推广场景下，bid_amount默认是305，该值也为系统要求最低出价；
            /// 应用推广或网站推广场景下，需要根据实际采买策略填写出价
            /// </summary>
            [JsonProperty("bid_amount")]
            public long? bid_amount { get; set; }
            /// <summary>
            /// 优化目标。枚举值包括：
            /// OPTIMIZATIONGOAL_CLICK 点击
            /// OPTIMIZATIONGOAL_EV_QUOTE 商机成交
            /// OPTIMIZATIONGOAL_SALES 销量
            /// </summary>
            [JsonProperty("optimization_goal")]
            public string optimization_goal { get; set; }
            /// <summary>
            /// 是否自动扩量（废弃），选填
            /// </summary>
            [JsonProperty("automatic_site_enabled")]
            public bool? automatic_site_enabled { get; set; }
            /// <summary>
            /// 版位包, 选填
            /// 推广目的类型为公众号推广：
            /// SITE_SET_WECHAT_CHANNELS 微信视频号
            /// SITE_SET_WECHAT_OFFICIAL_ACCOUNT 微信公众号
            /// 推广目的类型为应用推广：
            /// SITE_SET_MOBILE_UNION 移动应用
            /// 推广目的类型为网站推广：
            /// SITE_SET_MOBILE_UNION 移动媒体
            /// SITE_SET_MOBILE_UNION,SITE_SET_WECHAT_CHANNELS 移动媒体+微信视频号
            /// 推广目的类型为商品推广：
            /// SITE_SET_WECHAT 微信
            /// SITE_SET_TENCENT_NEWS 腾讯新闻
            /// SITE_SET_TENCENT_VIDEO 腾讯视频
            /// SITE_SET_TENCENT_NEWS,SITE_SET_TENCENT_VIDEO 腾讯新闻,腾讯视频
            /// SITE_SET_WECHAT,SITE_SET_TENCENT_NEWS,SITE_SET_TENCENT_VIDEO 微信,腾讯新闻,腾讯视频
            /// </summary>
            [JsonProperty("site_set")]
            public string[] site_set { get; set; }
            /// <summary>
            /// 日预算，单位“分”，大于0的值。
            /// 如果广告组不限日预算，使用 -1 标识；
            /// 不填默认为 -1，标识不限日预算
            /// </summary>
            [JsonProperty("daily_budget")]
            public long? daily_budget { get; set; }
            /// <summary>
            /// 推广目标对象 Id，根据 promoted_object_type 生成相应的推广目的对象 Id，建议不填写，由系统根据其他参数自动生成；
            /// 如果此值不符合预期，请 input 核对 promoted_object_type 的取值及其他参数的取值，
            /// 如果不填，或者传入的 id 不符合预期，OCPC+商品推广的时候如果不填写此值，会导致投放未优化
            /// </summary>
            [JsonProperty("promoted_object_id")]
            public string promoted_object_id { get; set; }
            /// <summary>
            /// 渠道 ID，仅当推广目的类型为应用推广时(MOBILE_APP_ANDROID)，需要传入此值
            /// </summary>
            [JsonProperty("app_android_channel_package_id")]
            public string app_android_channel_package_id { get; set; }
            /// <summary>
            /// 定向ID，如果有此ID，则广告组将关联此ID，仅支持动态计算完成且无冲突的定向
            /// 先调用更新广告组定向接口/v1.3/targetings/update生成，并传入targeting_id更新
            /// 如targeting_id已经被关联, 则必须传入targeting参数，targeting参数为其他定向参数集合，
            /// 此时会重新生成targeting_id并更新，旧的targeting_id关联关系解除
            /// 注意：已经被广告组关联的targeting_id不能被其他广告组使用，否则会不符合预期-系统不能识别或自动修复此类情况；
            /// 不填默认为0；如果不为0，则相应的targeting字段应该要与targeting_id一致，否则会被改掉
            /// </summary>
            [JsonProperty("targeting_id")]
            public long? targeting_id { get; set; }
            /// <summary>
            /// 定向条件，建议使用此参数填写定向
            /// </summary>
            [JsonProperty("targeting")]
            public QuaveNor.Tencent.Api.targeting targeting { get; set; }
            /// <summary>
            /// 时间段，用24位二进制位表示每天7天的时间设定，二进制中1位标识30分钟，
            /// 1和0表示投放不投放，从高位逐天表示，定向时段以系统中周一至周日时间为准，
            /// 废弃时，表示投放时段不受限，不填默认不设置投放时段
            /// </summary>
            [JsonProperty("time_series")]
            public string time_series { get; set; }
            /// <summary>
            /// 定向包状态：
            /// ADGROUP_STATUS_SUSPEND 暂停
            /// ADGROUP_STATUS_APPROVE_ON 推广中
            /// 不填默认为暂停
            /// </summary>
            [JsonProperty("configured_status")]
            public string configured_status { get; set; }
            /// <summary>
            /// 用户自定义分类。如果确定新建的广告组需要并入朋友圈流量 建议传入FEEDS-WECHAT-ADGROUP-FILTER-BY-USER，
            /// 推广目的类型为商品推广的情况传此值才可以并入朋友圈，
            /// 确保投放优化数据的准确性，不填此值则不并入朋友圈
            /// </summary>
            [JsonProperty("customized_category")]
            public string customized_category { get; set; }
            /// <summary>
            /// 创意实现方式为搭配式创意时待搭配的创意元素，除转化组件信息；
            /// 当定向中含有动态创意创建参数时该字段必填；
            /// 当定向中含有动态创意创建参数时包括以下链接（米大师链接、直达链接、落地页链接）
            /// </summary>
            [JsonProperty("dynamic_ad_spec")]
            public AdvertisingManagementServices.Dynamic_Ad_SpecType dynamic_ad_spec { get; set; }
            /// <summary>
            /// 曝光上限，例如某个计划下N个广告5秒内被同一用户看到超过1次，则系统自动过滤掉N-1次发送，
            /// 单位为秒，选填，设置时与“频次”参数成对出现，设置后，不填返回“参数校验有误”错误码
            /// </summary>
            [JsonProperty("frequency_capping")]
            public long? frequency_capping { get; set; }
            /// <summary>
            /// 推广场景相关参数
            /// 目前支持以下场景
            /// 腾讯视频首页开屏
            /// </summary>
            [JsonProperty("scene_spec")]
            public AdvertisingManagementServices.scene_spec scene_spec { get; set; }
            /// <summary>
            /// 用户行为数据源集合，当观察数据源集合达到 100 条时投放
            /// </summary>
            [JsonProperty("additional_user_action_sets")]
            public AdvertisingManagementServices.Adgroup_user_action_sets[] additional_user_action_sets { get; set; }
            /// <summary>
            /// 用户行为数据源集合，当观察数据源集合达到 1000 条时投放
            /// </summary>
            [JsonProperty("user_action_sets")]
            public AdvertisingManagementServices.Adgroup_User_Action_SetsType[] user_action_sets { get; set; }
            /// <summary>
            /// 动态创意 Id
            /// </summary>
            [JsonProperty("dynamic_creative_id")]
            public long? dynamic_creative_id { get; set; }
            /// <summary>
            /// 是否是激励视频广告
            /// </summary>
            [JsonProperty("is_rewarded_video_ad")]
            public bool? is_rewarded_video_ad { get; set; }
            /// <summary>
            /// 广告竞价策略枚举值，[旧]BID_STRATEGY_XXX已废弃
            /// SALE_FIRST 优先销售额
            /// AR_VALUE_FIRST 优先转化率*客单价（公式预估）
            /// AR_FIRST 优先转化率（机器预估）
            /// AR_AND_VALUE 优先转化率*客单价+价值续费（公式预估）
            /// BALANCE 均衡
            /// BALANCE_MULCONV 均衡（多转化）
            /// </summary>
            [JsonProperty("bid_strategy")]
            public string bid_strategy { get; set; }
            /// <summary>
            /// 冷启动人群id, 目前仅支持oCPM模型场景投放使用
            /// </summary>
            [JsonProperty("cold_start_audience")]
            public long[] cold_start_audience { get; set; }
            /// <summary>
            /// 是否开启自动增加定向人群包（该人群包为智能抽样生成，非精准人群），
            /// 生效建立在冷投放人群小于2W情况下
            /// </summary>
            [JsonProperty("auto_audience")]
            public bool? auto_audience { get; set; }
            /// <summary>
            /// 放宽原定向开关，参考“扩展定向枚举值说明”
            /// </summary>
            [JsonProperty("expand_enabled")]
            public bool? expand_enabled { get; set; }
            /// <summary>
            /// 放宽原定向枚举值
            /// </summary>
            [JsonProperty("expand_targeting")]
            public string[] expand_targeting { get; set; }
            /// <summary>
            /// 深度转化参数
            /// </summary>
            [JsonProperty("deep_conversion_spec")]
            public AdvertisingManagementServices.deePconversionSpec deep_conversion_spec { get; set; }
            /// <summary>
            /// 深度转化类型
            /// </summary>
            [JsonProperty("deep_optimization_action_type")]
            public string deep_optimization_action_type { get; set; }
            /// <summary>
            /// 转化目标Id
            /// </summary>
            [JsonProperty("conversion_id")]
            public long? conversion_id { get; set; }
            /// <summary>
            /// 深度转化行为出价，该值为选定某个深度转化行为时的竞价底价，旨在保证成本整体可控。
            /// 账号下有深度转化price变动机会时，该字段才会生效
            /// </summary>
            [JsonProperty("deep_conversion_behavior_bid")]
            public long? deep_conversion_behavior_bid { get; set; }
            /// <summary>
            /// 深度转化预估转化价值均线ROI比值，主要用于oCPM+和ROI目标
            /// </summary>
            [JsonProperty("deep_conversion_worth_rate")]
            public float? deep_conversion_worth_rate { get; set; }
            /// <summary>
            /// 控成本方式，取值范围：OCPC_MODE_NORMAL|OCPC_MODE_FIXED_PRICE，默认为OCPC_MODE_NORMAL，
            /// OCPC_MODE_NORMAL-优先控平均转化成本不超过目标成本出价；OCPC_MODE_FIXED_PRICE-优先控点击成本不超过出价，再控量
            /// </summary>
            [JsonProperty("bid_mode")]
            public string bid_mode { get; set; }
            /// <summary>
            /// 分坑位竞价系数，可独立设置支持坑位的系数值进行价格调节，如下对满足条件的坑位进行排序：
            /// site_set 版位包 枚举值
            /// bid_coefficient 常规转化系数
            /// deep_bid_coefficient 深度转化系数
            /// </summary>
            [JsonProperty("bid_adjustment")]
            public AdvertisingManagementServices.bidAdjustment bid_adjustment { get; set; }
            /// <summary>
            /// 是否开启自动获量
            /// 也用作投放增益
            /// </summary>
            [JsonProperty("auto_acquisition_enabled")]
            public bool? auto_acquisition_enabled { get; set; }
            /// <summary>
            /// 自动获量-暂存额度
            /// 该值会在自动获量任务初始化时生效
            /// 小于等于推广计划预算
            /// </summary>
            [JsonProperty("auto_acquisition_budget")]
            public long? auto_acquisition_budget { get; set; }
        }
        /// <summary>
        /// 分坑位竞价系数包结构体
        /// </summary>
        public class bidAdjustment
        {
            /// <summary>
            /// siteSetPackage
            /// </summary>
            [JsonProperty("site_set_package")]
            public AdvertisingManagementServices.siteSetPackage[] site_set_package { get; set; }
        }
        /// <summary>
        /// One placement-specific bid coefficient entry inside bid_adjustment. The two coefficients
        /// are plain float, not float?, so an entry whose coefficient was never set still carries
        /// 0, unless the serializer is set to skip default values. site_set lists the placements
        /// this entry applies to.
        /// </summary>
        public class siteSetPackage
        {
            /// <summary>
            /// site_set 选填
            /// </summary>
            [JsonProperty("site_set")]
            public string[] site_set { get; set; }
            /// <summary>
            /// 常规转化系数
            /// bid_coefficient 选填
            /// </summary>
            [JsonProperty("bid_coefficient")]
            public float bid_coefficient { get; set; }
            /// <summary>
            /// 深度转化系数
            /// deep_bid_coefficient 选填
            /// </summary>
            [JsonProperty("deep_bid_coefficient")]
            public float deep_bid_coefficient { get; set; }
        }
        /// <summary>
        /// 深度转化结构体
        /// </summary>
        public class deePconversionSpec
        {
            /// <summary>
            /// 深度转化类型，选填
            /// 枚举值:
            /// DEEP_CONVERSION_TYPE_DEEP_CONVERSION_BEHAVIOR 深度转化行为
            /// DEEP_CONVERSION_TYPE_DEEP_CONVERSION_WORTH 深度转化价值
            /// </summary>
            [JsonProperty("deep_conversion_type")]
            public string deep_conversion_type { get; set; }
            /// <summary>
            /// deep_conversion_behavior_spec
            /// </summary>
            [JsonProperty("deep_conversion_behavior_spec")]
            public AdvertisingManagementServices.deepConversionBehaviorSpec deep_conversion_behavior_spec { get; set; }
            /// <summary>
            /// deep_conversion_worth_spec
            /// </summary>
            [JsonProperty("deep_conversion_worth_spec")]
            public AdvertisingManagementServices.deepConversionWorthSpec deep_conversion_worth_spec { get; set; }
        }
        /// <summary>
        /// Bid settings for the deep-conversion behaviour goal. bid_amount is a non-nullable long
        /// in cents, so leaving it unset yields 0 and not an absent field. goal takes one of the
        /// DEEP_CONVERSION_GOAL_OPTIMIZE_* strings.
        /// </summary>
        public class deepConversionBehaviorSpec
        {
            /// <summary>
            /// 深度转化目标优化类型，选填
            /// 枚举值:
            /// DEEP_CONVERSION_GOAL_OPTIMIZE_RETENTION 留存
            /// DEEP_CONVERSION_GOAL_OPTIMIZE_AR 付费
            /// DEEP_CONVERSION_GOAL_OPTIMIZE_LTV 复购
            /// DEEP_CONVERSION_GOAL_OPTIMIZE_CPA 深度转化成本
            /// </summary>
            [JsonProperty("goal")]
            public string goal { get; set; }
            /// <summary>
            /// 深度转化行为出价，该值为选定某个深度转化行为时的竞价底价，旨在保证成本整体可控。
            /// 账号下有深度转化price变动机会时，该字段才会生效
            /// 选填
            /// </summary>
            [JsonProperty("bid_amount")]
            public long bid_amount { get; set; }
        }
        /// <summary>
        /// Value-based deep-conversion settings, the counterpart of deepConversionBehaviorSpec.
        /// expected_roi is a non-nullable float, so an unset value is 0. It lives in
        /// deep_conversion_spec.deep_conversion_worth_spec, while the ad group classes also carry
        /// their own deep_conversion_worth_rate at the top level.
        /// </summary>
        public class deepConversionWorthSpec
        {
            /// <summary>
            /// 深度转化目标优化类型，选填
            /// 枚举值:
            /// DEEP_CONVERSION_GOAL_OPTIMIZE_RETENTION 留存
            /// DEEP_CONVERSION_GOAL_OPTIMIZE_AR 付费
            /// DEEP_CONVERSION_GOAL_OPTIMIZE_LTV 复购
            /// DEEP_CONVERSION_GOAL_OPTIMIZE_CPA 广深度转化成本
            /// </summary>
            [JsonProperty("goal")]
            public string goal { get; set; }
            /// <summary>
            /// 深度转化预估转化价值均线ROI比值，主要用于oCPM+和ROI目标
            /// 选填
            /// </summary>
            [JsonProperty("expected_roi")]
            public float expected_roi { get; set; }
        }
        /// <summary>
        /// 广告组场景
        /// </summary>
        public class scene_spec
        {
            /// <summary> 移动联盟场景 </summary>
            [JsonProperty("mobile_union")]
            public string[] mobile_union { get; set; }
            /// <summary> 排除的移动联盟场景 </summary>
            [JsonProperty("exclude_mobile_union")]
            public string[] exclude_mobile_union { get; set; }
            /// <summary>
            /// Industry filter for the mobile union scene, sent as string codes.
            /// </summary>
            [JsonProperty("mobile_union_industry")]
            public string[] mobile_union_industry { get; set; }
            /// <summary>
            /// Union placement package ids, numeric unlike the string lists around them.
            /// </summary>
            [JsonProperty("union_position_package")]
            public long[] union_position_package { get; set; }
            /// <summary>
            /// Placement package ids to exclude, the counterpart of union_position_package.
            /// </summary>
            [JsonProperty("exclude_union_position_package")]
            public long[] exclude_union_position_package { get; set; }
            /// <summary>
            /// Scene codes for the Tencent News placement.
            /// </summary>
            [JsonProperty("tencent_news")]
            public string[] tencent_news { get; set; }

            /// <summary>
            /// Display scene codes. Like every array in scene_spec, a null array leaves the scene
            /// unrestricted on that dimension only if the serializer omits nulls.
            /// </summary>
            [JsonProperty("display_scene")]
            public string[] display_scene { get; set; }
        }
        /// <summary>
        /// 广告组用户行为数据源集合
        /// </summary>
        public class Adgroup_user_action_sets
        {
            /// <summary>
            /// 数据源类型，目前只支持枚举 CUSTOMER，表示用户数据库自有数据源；
            /// type 字段值为 CUSTOMER 时，id 表示自有数据源 ID；
            /// 数据源集合的含义为：这些数据源包含用户行为，在满足 user_action_sets 中
            /// 数据源跟广告看到数据源相同的用户训练出转化模型，让模型预估潜在的转化可能性
            /// （不同的转化行为时间权重不一样，建议更多使用close和durationtype中效果更好的
            /// 激活、付费、人均1小时等）
            /// 这些数据源包含的用户会根据转化率分档训练转化模型，一般设置数据集合中的peak
            /// （历史峰值活跃）、pvcnt（pv数）、week_day（各种时段）这三个标签一起，模型效
            /// 果最好；如果数据源过少，可以添加更多数据集合（广告主自己的数据源如active、
            /// rsat_buyuv、akc_active_1810、akc_recharge都尽量加进去，各行业广告主自己的数据
            /// 表也是一样，这些数据源不需要加检测量，添加越多，模型转化效果越好）
            /// 注意：
            /// 广告主自己的数据源类型也要按照用户行为数据源加进去，这样模型会特别偏向这
            /// 类人群，广告主自己的数据源如active、akc_active、akc_active_1810、akc_recharge等
            /// （单账号可以传入多个用户行为数据源集合，不需要刻意区分当前新建广告组适用）
            /// </summary>
            [JsonProperty("type")]
            public string type { get; set; }
            /// <summary>
            /// 数据源 ID
            /// </summary>
            [JsonProperty("id")]
            public long id { get; set; }
        }
        /// <summary>
        /// 广告组用户行为数据源集合
        /// </summary>
        public class Adgroup_User_Action_SetsType
        {
            /// <summary>
            /// 数据源类型，目前只支持枚举 CUSTOMER，表示用户数据库自有数据源；
            /// type 字段值为 CUSTOMER 时，id 表示自有数据源 ID；
            /// 数据源集合的含义为：这些数据源包含用户行为，在满足 user_action_sets 中
            /// 数据源跟广告看到数据源相同的用户训练出转化模型，让模型预估潜在的转化可能性
            /// （不同的转化行为时间权重不一样，建议更多使用close和durationtype中效果更好的
            /// 激活、付费、人均1小时等）
            /// 这些数据源包含的用户会根据转化率分档训练转化模型，一般设置数据集合中的peak
            /// （历史峰值活跃）、pvcnt（pv数）、week_day（各种时段）这三个标签一起，模型效
            /// 果最好；如果数据源过少，可以添加更多数据集合（广告主自己的数据源如active、
            /// rsat_buyuv、akc_active_1810、akc_recharge都尽量加进去，各行业广告主自己的数据
            /// 表也是一样，这些数据源不需要加检测量，添加越多，模型转化效果越好）
            /// 注意：
            /// 广告主自己的数据源类型也要按照用户行为数据源加进去，这样模型会特别偏向这
            /// 类人群，广告主自己的数据源如active、akc_active、akc_active_1810、akc_recharge等
            /// （单账号可以传入多个用户行为数据源集合，不需要刻意区分当前新建广告组适用）
            /// </summary>
            [JsonProperty("type")]
            public string type { get; set; }
            /// <summary>
            /// 数据源 ID
            /// </summary>
            [JsonProperty("id")]
            public long id { get; set; }
        }
        /// <summary>
        /// 广告组-动态创意创建参数
        /// </summary>
        public class Dynamic_Ad_SpecType
        {
            /// <summary>
            /// 商品目录id
            /// </summary>
            [JsonProperty("product_catalog_id")]
            public long product_catalog_id { get; set; }
            /// <summary>
            /// 商品目录模式
            /// </summary>
            [JsonProperty("product_mode")]
            public string product_mode { get; set; }
        }
        /// <summary>
        /// 定向
        /// </summary>
        public class targeting
        {
            /// <summary>
            /// 年龄定向
            /// </summary>
            [JsonProperty("age")]
            public AdvertisingManagementServices.temperature[] age { get; set; }

            /// <summary>
            /// 性别定向
            /// </summary>
            [JsonProperty("gender")]
            public string[] gender { get; set; }

            /// <summary>
            /// 教育程度
            /// </summary>
            [JsonProperty("education")]
            public string[] education { get; set; }

            /// <summary>
            /// 关系状态
            /// </summary>
            [JsonProperty("marital_status")]
            public string[] marital_status { get; set; }

            /// <summary>
            /// 工作状态
            /// </summary>
            [JsonProperty("working_status")]
            public string[] working_status { get; set; }

            /// <summary>
            /// 地理位置定向
            /// </summary>
            [JsonProperty("geo_location")]
            public AdvertisingManagementServices.geo_location geo_location { get; set; }

            /// <summary>
            /// 用户操作系统
            /// </summary>
            [JsonProperty("user_os")]
            public string[] user_os { get; set; }

            /// <summary>
            /// 新设备
            /// </summary>
            [JsonProperty("new_device")]
            public string[] new_device { get; set; }

            /// <summary>
            /// 设备价格
            /// </summary>
            [JsonProperty("device_price")]
            public string[] device_price { get; set; }

            /// <summary>
            /// 设备品牌及型号
            /// </summary>
            [JsonProperty("device_brand_model")]
            public AdvertisingManagementServices.device_brand_model device_brand_model { get; set; }

            /// <summary>
            /// 网络类型
            /// </summary>
            [JsonProperty("network_type")]
            public string[] network_type { get; set; }

            /// <summary>
            /// 网络运营商
            /// </summary>
            [JsonProperty("network_operator")]
            public string[] network_operator { get; set; }

            /// <summary>
            /// 网络场景
            /// </summary>
            [JsonProperty("network_scene")]
            public string[] network_scene { get; set; }

            /// <summary>
            /// 穿衣指数
            /// </summary>
            [JsonProperty("dressing_index")]
            public string[] dressing_index { get; set; }

            /// <summary>
            /// 紫外线指数
            /// </summary>
            [JsonProperty("uv_index")]
            public string[] uv_index { get; set; }

            /// <summary>
            /// 化妆指数
            /// </summary>
            [JsonProperty("makeup_index")]
            public string[] makeup_index { get; set; }

            /// <summary>
            /// 天气
            /// </summary>
            [JsonProperty("climate")]
            public string[] climate { get; set; }

            /// <summary>
            /// 温度定向
            /// </summary>
            [JsonProperty("temperature")]
            public AdvertisingManagementServices.temperature[] temperature { get; set; }

            /// <summary>
            /// 空气质量指数
            /// </summary>
            [JsonProperty("air_quality_index")]
            public string[] air_quality_index { get; set; }

            /// <summary>
            /// app安装状态定向
            /// </summary>
            [JsonProperty("app_install_status")]
            public string[] app_install_status { get; set; }

            /// <summary>
            /// 消费档次定向
            /// </summary>
            [JsonProperty("consumption_status")]
            public string[] consumption_status { get; set; }

            /// <summary>
            /// 游戏消费定向
            /// </summary>
            [JsonProperty("game_consumption_level")]
            public string[] game_consumption_level { get; set; }

            /// <summary>
            /// 小区房价
            /// </summary>
            [JsonProperty("residential_community_price")]
            public AdvertisingManagementServices.residential_community_price[] residential_community_price { get; set; }

            /// <summary>
            /// 财务状况
            /// </summary>
            [JsonProperty("financial_situation")]
            public string[] financial_situation { get; set; }

            /// <summary>
            /// 消费类型
            /// </summary>
            [JsonProperty("consumption_type")]
            public string[] consumption_type { get; set; }

            /// <summary>
            /// 微信广告行为
            /// </summary>
            [JsonProperty("wechat_ad_behavior")]
            public AdvertisingManagementServices.wechat_ad_behavior wechat_ad_behavior { get; set; }

            /// <summary>
            /// 自定义人群, 传入人群包id列表
            /// </summary>
            [JsonProperty("custom_audience")]
            public long[] custom_audience { get; set; }

            /// <summary>
            /// 排除自定义人群, 传入人群包id列表
            /// </summary>
            [JsonProperty("excluded_custom_audience")]
            public long[] excluded_custom_audience { get; set; }

            /// <summary>
            /// 行为兴趣意向导向
            /// </summary>
            [JsonProperty("behavior_or_interest")]
            public AdvertisingManagementServices.behavior_or_interest behavior_or_interest { get; set; }

            /// <summary>
            /// 微信公众号TagID列表
            /// </summary>
            [JsonProperty("wechat_official_account_category")]
            public long[] wechat_official_account_category { get; set; }

            /// <summary>
            /// 移动联盟TagID列表
            /// </summary>
            [JsonProperty("mobile_union_category")]
            public long[] mobile_union_category { get; set; }

            /// <summary>
            /// 行业TagID列表
            /// </summary>
            [JsonProperty("business_interest")]
            public long[] business_interest { get; set; }

            /// <summary>
            /// 关键词
            /// </summary>
            [JsonProperty("keyword")]
            public AdvertisingManagementServices.keyword keyword { get; set; }

            /// <summary>
            /// App行为
            /// 特别注意：仅支持iOS平台，定向设备平台需要为ios
            /// </summary>
            [JsonProperty("app_behavior")]
            public AdvertisingManagementServices.appBehavior app_behavior { get; set; }

            /// <summary>
            /// 是否付费用户
            /// </summary>
            [JsonProperty("paid_user")]
            public string[] paid_user { get; set; }

            /// <summary>
            /// DEPRECATED_定制人群
            /// </summary>
            [JsonProperty("deprecated_custom_audience")]
            public long[] deprecated_custom_audience { get; set; }

            /// <summary>
            /// DEPRECATED_排除的定制人群, 参考deprecated_custom_audience参数
            /// </summary>
            [JsonProperty("deprecated_excluded_custom_audience")]
            public long[] deprecated_excluded_custom_audience { get; set; }

            /// <summary>
            /// DEPRECATED_地域
            /// </summary>
            [JsonProperty("deprecated_region")]
            public long[] deprecated_region { get; set; }

            /// <summary>
            /// 小游戏用户所在QQ环境，可选值：
            /// MINI_GAME_QQ_IN_COMMUNITY
            /// MINI_GAME_QQ_NOT_IN_COMMUNITY
            /// </summary>
            [JsonProperty("mini_game_qq_status")]
            public string[] mini_game_qq_status { get; set; }

            /// <summary>
            /// 排除已转化人群
            /// </summary>
            [JsonProperty("excluded_converted_audience")]
            public AdvertisingManagementServices.excluded_converted_audience excluded_converted_audience { get; set; }
        }
        /// <summary>
        /// App behaviour targeting. The comment on targeting.app_behavior limits it to iOS, so the
        /// device OS targeting must be iOS as well. time_window is a long here, while
        /// behavior_enum.time_window is a string, so values cannot be copied between the two shapes
        /// without converting them.
        /// </summary>
        public class appBehavior
        {
            /// <summary>
            /// 对象类型
            /// </summary>
            [JsonProperty("object_type")]
            public string object_type { get; set; }
            /// <summary>
            /// 对象 Id 列表
            /// </summary>
            [JsonProperty("object_id_list")]
            public long[] object_id_list { get; set; }
            /// <summary>
            /// 时间窗口
            /// </summary>
            [JsonProperty("time_window")]
            public long time_window { get; set; }
            /// <summary>
            /// 行为 Id 列表
            /// </summary>
            [JsonProperty("act_id_list")]
            public string[] act_id_list { get; set; }
        }
        /// <summary>
        /// 广告主关键词列表
        /// </summary>
        public class keyword
        {
            /// <summary>
            /// 关键词列表
            /// </summary>
            [JsonProperty("words")]
            public string[] words { get; set; }
        }
        /// <summary>
        /// 排除转化受众参数
        /// </summary>
        public class excluded_converted_audience
        {
            /// <summary>
            /// 排除的维度
            /// </summary>
            [JsonProperty("excluded_dimension")]
            public string excluded_dimension { get; set; }
            /// <summary>
            /// 转化行为列表
            /// </summary>
            [JsonProperty("conversion_behavior_list")]
            public string[] conversion_behavior_list { get; set; }
        }
        /// <summary>
        /// 行为/兴趣/意向定向
        /// </summary>
        public class behavior_or_interest
        {
            /// <summary>
            /// 兴趣定向
            /// </summary>
            [JsonProperty("interest")]
            public AdvertisingManagementServices.interest interest { get; set; }

            /// <summary>
            /// 行为定向
            /// </summary>
            [JsonProperty("behavior")]
            public AdvertisingManagementServices.behavior_enum[] behavior { get; set; }

            /// <summary>
            /// 意向定向
            /// </summary>
            [JsonProperty("intention")]
            public AdvertisingManagementServices.intention intention { get; set; }
        }
        /// <summary>
        /// 兴趣定向
        /// </summary>
        public class interest
        {
            /// <summary>
            /// 标签列表
            /// </summary>
            [JsonProperty("targeting_tags")]
            public string[] inttargeting_tagserest { get; set; }
            /// <summary>
            /// 类目 Id 列表
            /// </summary>
            [JsonProperty("category_id_list")]
            public long[] category_id_list { get; set; }

            /// <summary>
            /// 关键词列表
            /// </summary>
            [JsonProperty("keyword_list")]
            public string[] keyword_list { get; set; }
        }
        /// <summary>
        /// 行为定向
        /// </summary>
        public class behavior_enum
        {
            /// <summary>
            /// 标签列表
            /// </summary>
            [JsonProperty("targeting_tags")]
            public string[] targeting_tags { get; set; }
            /// <summary>
            /// 类目 Id 列表
            /// </summary>
            [JsonProperty("category_id_list")]
            public long[] category_id_list { get; set; }

            /// <summary>
            /// 关键词列表
            /// </summary>
            [JsonProperty("keyword_list")]
            public string[] keyword_list { get; set; }

            /// <summary>
            /// 行为场景
            /// </summary>
            [JsonProperty("scene")]
            public string[] scene { get; set; }

            /// <summary>
            /// 时间窗口
            /// </summary>
            [JsonProperty("time_window")]
            public string time_window { get; set; }

            /// <summary>
            /// 行为强度
            /// </summary>
            [JsonProperty("intensity")]
            public string[] intensity { get; set; }
        }
        /// <summary>
        /// 意图定向
        /// </summary>
        public class intention
        {
            /// <summary>
            /// Intention tags are numeric ids, while behavior_enum.targeting_tags holds strings.
            /// The two lists are not interchangeable.
            /// </summary>
            [JsonProperty("targeting_tags")]
            public long[] targeting_tags { get; set; }
        }
        /// <summary>
        /// 微信广告行为定向
        /// </summary>
        public class wechat_ad_behavior
        {
            /// <summary>
            /// 广告互动行为
            /// </summary>
            [JsonProperty("actions")]
            public string[] actions { get; set; }
            /// <summary>
            /// 排除的广告互动行为
            /// </summary>
            [JsonProperty("excluded_actions")]
            public string[] excluded_actions { get; set; }
        }
        /// <summary>
        /// A house-price range for residential_community_price. min and max are non-nullable longs,
        /// so an unset bound is 0. A range meant to be open at the top still needs an explicit max.
        /// </summary>
        public class residential_community_price
        {
            [JsonProperty("min")]
            public long min { get; set; }
            [JsonProperty("max")]
            public long max { get; set; }
        }
        /// <summary>
        /// Location targeting. regions, business_districts and custom_locations are separate lists,
        /// and location_types sets which kind of user location they are matched against.
        /// </summary>
        public class geo_location
        {
            /// <summary>
            /// 地点类型
            /// </summary>
            [JsonProperty("location_types")]
            public string[] location_types { get; set; }
            /// <summary>
            /// Region ids as numeric codes.
            /// </summary>
            [JsonProperty("regions")]
            public long[] regions { get; set; }

            /// <summary>
            /// 商圈
            /// </summary>
            [JsonProperty("business_districts")]
            public long[] business_districts { get; set; }

            /// <summary>
            /// 自定义地理位置
            /// </summary>
            [JsonProperty("custom_locations")]
            public AdvertisingManagementServices.custom_locations[] custom_locations { get; set; }
        }
        /// <summary>
        /// A min/max pair shared by targeting.temperature and targeting.age, so changing this type
        /// changes both. Both bounds are non-nullable longs: an age range of 18 to 30 is min=18,
        /// max=30, and an unset bound is 0.
        /// </summary>
        public class temperature
        {
            [JsonProperty("min")]
            public long min { get; set; }
            [JsonProperty("max")]
            public long max { get; set; }
        }
        /// <summary>
        /// One point-and-radius location. longitude and latitude are float, which holds about 7
        /// significant digits: 116.397128 is kept to roughly five decimal places, a precision of
        /// about a metre. radius is a whole number.
        /// </summary>
        public class custom_locations
        {
            /// <summary>
            /// Longitude of the centre point.
            /// </summary>
            [JsonProperty("longitude")]
            public float longitude { get; set; }

            /// <summary>
            /// Latitude of the centre point.
            /// </summary>
            [JsonProperty("latitude")]
            public float latitude { get; set; }

            /// <summary>
            /// Radius around the point, as an integer.
            /// </summary>
            [JsonProperty("radius")]
            public long radius { get; set; }
        }
        /// <summary>
        /// Device model targeting. included_list holds model ids.
        /// </summary>
        public class device_brand_model
        {
            /// <summary>
            /// 机型列表
            /// </summary>
            [JsonProperty("included_list")]
            public long[] included_list { get; set; }

            /// <summary>
            /// This property is mapped to the JSON name "latitude" and holds a long array. It is
            /// kept as it stands.
            /// </summary>
            [JsonProperty("latitude")]
            public long[] latitude { get; set; }
        }
        /// <summary>
        /// 广告组Update的定义
        /// </summary>
        public class AdgroupType_update
        {
            /// <summary>
            /// 用户账户Id
            /// </summary>
            [JsonProperty("account_id")]
            public long account_id { get; set; }

            /// <summary>
            /// 广告组Id
            /// </summary>
            [JsonProperty("adgroup_id")]
            public long adgroup_id { get; set; }

            /// <summary>
            /// 广告组名称
            /// </summary>
            [JsonProperty("adgroup_name")]
            public string adgroup_name { get; set; }

            /// <summary>
            /// 首日开始时间，格式为 HH:mm:ss
            /// </summary>
            [JsonProperty("first_day_begin_time")]
            public string first_day_begin_time { get; set; }

            /// <summary>
            /// 转化目标Id
            /// </summary>
            [JsonProperty("conversion_id")]
            public long? conversion_id { get; set; }

            /// <summary>
            /// 优化目标，枚举值包括：
            /// OPTIMIZATIONGOAL_CLICK 点击
            /// OPTIMIZATIONGOAL_EV_QUOTE 商机成交
            /// OPTIMIZATIONGOAL_SALES 销量
            /// </summary>
            [JsonProperty("optimization_goal")]
            public string optimization_goal { get; set; }

            /// <summary>
            /// 出价金额(竞价广告)，单位为【分】
            /// </summary>
            [JsonProperty("bid_amount")]
            public long? bid_amount { get; set; }

            /// <summary>
            /// 日预算，单位分，大于0的值
            /// </summary>
            [JsonProperty("daily_budget")]
            public long? daily_budget { get; set; }

            /// <summary>
            /// android 渠道id
            /// </summary>
            [JsonProperty("app_android_channel_package_id")]
            public string app_android_channel_package_id { get; set; }

            /// <summary>
            /// 定向id
            /// </summary>
            [JsonProperty("targeting_id")]
            public long? targeting_id { get; set; }

            /// <summary>
            /// 推广场景相关参数
            /// </summary>
            [JsonProperty("scene_spec")]
            public AdvertisingManagementServices.scene_spec scene_spec { get; set; }

            /// <summary>
            /// 定向条件
            /// </summary>
            [JsonProperty("targeting")]
            public AdvertisingManagementServices.targeting targeting { get; set; }

            /// <summary>
            /// 开始日期，格式yyyy-MM-dd
            /// </summary>
            [JsonProperty("begin_date")]
            public string begin_date { get; set; }

            /// <summary>
            /// 结束日期，格式yyyy-MM-dd，0表示长投放
            /// </summary>
            [JsonProperty("end_date")]
            public string end_date { get; set; }

            /// <summary>
            /// 时间段，用二进制位表示每周7天的投放时段设定，1和0表示投放与不投放
            /// </summary>
            [JsonProperty("time_series")]
            public string time_series { get; set; }

            /// <summary>
            /// 广告组状态，状态包括：
            /// ADGROUP_STATUS_ADD 新增
            /// ADGROUP_STATUS_SUSPEND 暂停
            /// ADGROUP_STATUS_APPROVE_ON 推广中
            /// </summary>
            [JsonProperty("configured_status")]
            public string configured_status { get; set; }

            /// <summary>
            /// 用户自定义分类
            /// </summary>
            [JsonProperty("customized_category")]
            public string customized_category { get; set; }

            /// <summary>
            /// 用户行为数据源集合
            /// </summary>
            [JsonProperty("additional_user_action_sets")]
            public AdvertisingManagementServices.Adgroup_user_action_sets[] additional_user_action_sets { get; set; }

            /// <summary>
            /// 竞价策略
            /// SALE_FIRST： 优先销售额
            /// AR_VALUE_FIRST：优先转化率*客单价（公式预估）
            /// AR_FIRST：优先转化率（机器预估）
            /// AR_AND_VALUE：优先转化率*客单价+价值续费（公式预估）
            /// BALANCE：均衡
            /// BALANCE_MULCONV：均衡（多转化）
            /// </summary>
            [JsonProperty("bid_strategy")]
            public string bid_strategy { get; set; }

            /// <summary>
            /// 冷启动人群id
            /// </summary>
            [JsonProperty("cold_start_audience")]
            public long[] cold_start_audience { get; set; }

            /// <summary>
            /// 是否开启自动增加定向人群包
            /// </summary>
            [JsonProperty("auto_audience")]
            public bool? auto_audience { get; set; }

            /// <summary>
            /// 放宽原定向开关，参考扩展定向枚举值说明
            /// </summary>
            [JsonProperty("expand_enabled")]
            public bool? expand_enabled { get; set; }

            /// <summary>
            /// 放宽原定向枚举值
            /// </summary>
            [JsonProperty("expand_targeting")]
            public string[] expand_targeting { get; set; }

            /// <summary>
            /// 深度转化参数
            /// </summary>
            [JsonProperty("deep_conversion_spec")]
            public AdvertisingManagementServices.deePconversionSpec deep_conversion_spec { get; set; }

            /// <summary>
            /// 深度转化行为出价，该值为选定某个深度转化行为时的竞价底价，旨在保证成本整体可控。账号下有深度转化 price 变动机会时，该字段才会生效
            /// </summary>
            [JsonProperty("deep_conversion_behavior_bid")]
            public long? deep_conversion_behavior_bid { get; set; }

            /// <summary>
            /// 深度转化预估转化价值均线ROI比值，主要用于oCPM+和ROI目标
            /// </summary>
            [JsonProperty("deep_conversion_worth_rate")]
            public float? deep_conversion_worth_rate { get; set; }

            /// <summary>
            /// 控成本方式，默认为 OCPC_MODE_NORMAL-优先控平均转化成本不超过目标成本出价取值范围：OCPC_MODE_NORMAL|OCPC_MODE_FIXED_PRICE-优先控点击成本不超过出价，再控量
            /// </summary>
            [JsonProperty("bid_mode")]
            public string bid_mode { get; set; }

            /// <summary>
            /// 分坑位竞价系数，可独立设置支持坑位的系数值进行价格调节
            /// </summary>
            [JsonProperty("bid_adjustment")]
            public AdvertisingManagementServices.bidAdjustment bid_adjustment { get; set; }

            /// <summary>
            /// 是否开启自动获量
            /// 也用作投放增益
            /// </summary>
            [JsonProperty("auto_acquisition_enabled")]
            public bool? auto_acquisition_enabled { get; set; }

            /// <summary>
            /// 自动获量-暂存额度
            /// 该值会在自动获量任务初始化时生效
            /// 小于等于推广计划预算
            /// </summary>
            [JsonProperty("auto_acquisition_budget")]
            public long? auto_acquisition_budget { get; set; }
        }
        /// <summary>
        /// 广告组GetInfo的返回结果
        /// </summary>
        public class AdgroupType_getInfo
        {
            /// <summary>
            /// 广告列表
            /// </summary>
            [JsonProperty("list")]
            public System.Collections.Generic.List<AdvertisingManagementServices.adgroupType_get> list { get; set; }
            /// <summary>
            /// 分页信息
            /// </summary>
            [JsonProperty("page_info")]
            public PageInfo page_info { get; set; }
        }
        /// <summary>
        /// One ad group as returned by a listing. Most fields are non-nullable, so a field missing
        /// from the response reads as 0, false or null. That makes targeting_id 0, conversion_id 0
        /// and daily_budget 0 indistinguishable from real zeros. daily_budget and bid_amount are in
        /// cents, and daily_budget -1 means unlimited. end_date "0" means the ad group runs with no
        /// end date. configured_status is the state the advertiser set, while status and
        /// system_status are reported by the platform, so they can differ.
        /// </summary>
        public class adgroupType_get
        {
            /// <summary>
            /// 推广计划 Id
            /// </summary>
            [JsonProperty("campaign_id")]
            public long campaign_id { get; set; }
            /// <summary>
            /// 广告组 Id
            /// </summary>
            [JsonProperty("adgroup_id")]
            public long adgroup_id { get; set; }
            /// <summary>
            /// 广告组名称
            /// </summary>
            [JsonProperty("adgroup_name")]
            public string adgroup_name { get; set; }
            /// <summary>
            /// 广告投放版位,推广目的类型为公众号推广：
            /// SITE_SET_WECHAT_CHANNELS 微信视频号；
            /// SITE_SET_WECHAT_OFFICIAL_ACCOUNT 微信公众号；
            /// 推广目的类型为应用推广：
            /// SITE_SET_MOBILE_UNION 移动应用；
            /// 推广目的类型为网站推广：
            /// SITE_SET_MOBILE_UNION 移动媒体；
            /// SITE_SET_MOBILE_UNION,SITE_SET_WECHAT_CHANNELS 移动媒体+微信视频号；
            /// 推广目的类型为商品推广：
            /// SITE_SET_WECHAT 微信；
            /// SITE_SET_TENCENT_NEWS 腾讯新闻；
            /// SITE_SET_TENCENT_VIDEO 腾讯视频；
            /// SITE_SET_TENCENT_NEWS,SITE_SET_TENCENT_VIDEO 腾讯新闻,腾讯视频；
            /// SITE_SET_WECHAT,SITE_SET_TENCENT_NEWS,SITE_SET_TENCENT_VIDEO 微信,腾讯新闻,腾讯视频
            /// </summary>
            [JsonProperty("site_set")]
            public string[] site_set { get; set; }

            /// <summary>
            /// 是否自动扩量
            /// </summary>
            [JsonProperty("automatic_site_enabled")]
            public bool automatic_site_enabled { get; set; }

            /// <summary>
            /// 优化目标。枚举值包括：
            /// OPTIMIZATIONGOAL_CLICK 点击；
            /// OPTIMIZATIONGOAL_EV_QUOTE 商机成交；
            /// OPTIMIZATIONGOAL_SALES 销量
            /// </summary>
            [JsonProperty("optimization_goal")]
            public string optimization_goal { get; set; }

            /// <summary>
            /// 计费类型。枚举值包括：
            /// BILLING_EVENT_OCPC_APP_ACTION 应用推广-oCPA出价；
            /// BILLING_EVENT_OCPC_SITE_ACTION 网站推广-oCPA出价
            /// </summary>
            [JsonProperty("billing_event")]
            public string billing_event { get; set; }

            /// <summary>
            /// 广告出价（如果是oCPX场景的话是目标转化成本），单位为【分】
            /// </summary>
            [JsonProperty("bid_amount")]
            public long bid_amount { get; set; }

            /// <summary>
            /// 日预算，单位“分”，大于0的值；如果广告组不限日预算， 使用 -1 标识
            /// </summary>
            [JsonProperty("daily_budget")]
            public long daily_budget { get; set; }

            /// <summary>
            /// 推广目标类型：
            /// PROMOTED_OBJECT_TYPE_PRODUCT 商品；
            /// PROMOTED_OBJECT_TYPE_WECHAT_OFFICIAL_ACCOUNT 公众号；
            /// PROMOTED_OBJECT_TYPE_MOBILE_APP 应用；
            /// PROMOTED_OBJECT_TYPE_SITE 网站
            /// </summary>
            [JsonProperty("promoted_object_type")]
            public string promoted_object_type { get; set; }

            /// <summary>
            /// 推广目标 Id，根据 promoted_object_type 生成相应的推广目标对象 Id
            /// </summary>
            [JsonProperty("promoted_object_id")]
            public string promoted_object_id { get; set; }

            /// <summary>
            /// 应用推广时投放的安卓渠道包 Id
            /// </summary>
            [JsonProperty("app_android_channel_package_id")]
            public string app_android_channel_package_id { get; set; }

            /// <summary>
            /// 定向ID
            /// </summary>
            [JsonProperty("targeting_id")]
            public long targeting_id { get; set; }

            /// <summary>
            /// 定向条件
            /// </summary>
            [JsonProperty("targeting")]
            public AdvertisingManagementServices.targeting targeting { get; set; }

            /// <summary>
            /// 当前定向的翻译信息
            /// </summary>
            [JsonProperty("targeting_translation")]
            public string targeting_translation { get; set; }

            /// <summary>
            /// 是否包含不支持的定向信息
            /// </summary>
            [JsonProperty("is_include_unsupported_targeting")]
            public bool is_include_unsupported_targeting { get; set; }

            /// <summary>
            /// 推广场景相关参数
            /// </summary>
            [JsonProperty("scene_spec")]
            public AdvertisingManagementServices.scene_spec scene_spec { get; set; }

            /// <summary>
            /// 开始投放日期，格式为yyyy-MM-dd
            /// </summary>
            [JsonProperty("begin_date")]
            public string begin_date { get; set; }

            /// <summary>
            /// 首日开始时间，格式为 HH:mm:ss
            /// </summary>
            [JsonProperty("first_day_begin_time")]
            public string first_day_begin_time { get; set; }

            /// <summary>
            /// 投放结束日期，格式为YYYY-MM-DD，0表示长投放，用于不设置结束日期的场景
            /// </summary>
            [JsonProperty("end_date")]
            public string end_date { get; set; }

            /// <summary>
            /// 投放时段按星期以及小时划分。
            /// </summary>
            [JsonProperty("time_series")]
            public string time_series { get; set; }

            /// <summary>
            /// 广告组状态：
            /// ADGROUP_STATUS_ADD 新增；
            /// ADGROUP_STATUS_SUSPEND 暂停；
            /// ADGROUP_STATUS_APPROVE_ON 推广中
            /// </summary>
            [JsonProperty("configured_status")]
            public string configured_status { get; set; }

            /// <summary>
            /// 用户自定义分类
            /// </summary>
            [JsonProperty("customized_category")]
            public string customized_category { get; set; }

            /// <summary>
            /// 广告组创建时间（单位：秒）
            /// </summary>
            [JsonProperty("created_time")]
            public long created_time { get; set; }

            /// <summary>
            /// 广告组的修改时间（单位：秒）
            /// </summary>
            [JsonProperty("last_modified_time")]
            public long last_modified_time { get; set; }

            /// <summary>
            /// 广告组的广告个数
            /// </summary>
            [JsonProperty("ad_count")]
            public long ad_count { get; set; }

            /// <summary>
            /// 动态创意创建参数
            /// </summary>
            [JsonProperty("dynamic_ad_spec")]
            public AdvertisingManagementServices.Dynamic_Ad_SpecType dynamic_ad_spec { get; set; }

            /// <summary>
            /// 用户行为数据源集合
            /// </summary>
            [JsonProperty("user_action_sets")]
            public AdvertisingManagementServices.Adgroup_User_Action_SetsType[] user_action_sets { get; set; }

            /// <summary>
            /// 附加用户行为数据源集合
            /// </summary>
            [JsonProperty("additional_user_action_sets")]
            public AdvertisingManagementServices.Adgroup_user_action_sets[] additional_user_action_sets { get; set; }

            /// <summary>
            /// 广告组是否被删除
            /// </summary>
            [JsonProperty("is_deleted")]
            public bool is_deleted { get; set; }

            /// <summary>
            /// 动态创意 Id
            /// </summary>
            [JsonProperty("dynamic_creative_id")]
            public long dynamic_creative_id { get; set; }

            /// <summary>
            /// 是否是激励视频广告
            /// </summary>
            [JsonProperty("is_rewarded_video_ad")]
            public bool is_rewarded_video_ad { get; set; }

            /// <summary>
            /// 成本保障通知
            /// </summary>
            [JsonProperty("cost_guarantee_message")]
            public string cost_guarantee_message { get; set; }

            /// <summary>
            /// 成本保障状态
            /// </summary>
            [JsonProperty("cost_guarantee_status")]
            public string cost_guarantee_status { get; set; }

            /// <summary>
            /// 广告竞价策略枚举值，[旧]BID_STRATEGY_XXX已废弃
            /// SALE_FIRST 优先销售额
            /// AR_VALUE_FIRST 优先转化率*客单价（公式预估）
            /// AR_FIRST 优先转化率（机器预估）
            /// AR_AND_VALUE 优先转化率*客单价+价值续费（公式预估）
            /// BALANCE 均衡
            /// BALANCE_MULCONV 均衡（多转化）
            /// </summary>
            [JsonProperty("bid_strategy")]
            public string bid_strategy { get; set; }

            /// <summary>
            /// 冷启动人群id, 目前仅支持oCPM模型场景投放使用
            /// </summary>
            [JsonProperty("cold_start_audience")]
            public long[] cold_start_audience { get; set; }

            /// <summary>
            /// 是否开启自动增加定向人群包
            /// </summary>
            [JsonProperty("auto_audience")]
            public bool auto_audience { get; set; }

            /// <summary>
            /// 放宽原定向开关
            /// </summary>
            [JsonProperty("expand_enabled")]
            public bool expand_enabled { get; set; }

            /// <summary>
            /// 放宽原定向枚举值
            /// </summary>
            [JsonProperty("expand_targeting")]
            public string[] expand_targeting { get; set; }

            /// <summary>
            /// 深度转化参数
            /// </summary>
            [JsonProperty("deep_conversion_spec")]
            public AdvertisingManagementServices.deePconversionSpec deep_conversion_spec { get; set; }

            /// <summary>
            /// 深度转化类型
            /// </summary>
            [JsonProperty("deep_optimization_action_type")]
            public string deep_optimization_action_type { get; set; }

            /// <summary>
            /// 转换跟踪的id
            /// </summary>
            [JsonProperty("conversion_id")]
            public long conversion_id { get; set; }

            /// <summary>
            /// 深度转化行为出价，该值为选定某个深度转化行为时的竞价底价，旨在保证成本整体可控。账号下有深度转化 price 变动机会时，该字段才会生效
            /// </summary>
            [JsonProperty("deep_conversion_behavior_bid")]
            public long deep_conversion_behavior_bid { get; set; }

            /// <summary>
            /// 深度转化预估转化价值均线ROI比值，主要用于oCPM+和ROI目标
            /// </summary>
            [JsonProperty("deep_conversion_worth_rate")]
            public float deep_conversion_worth_rate { get; set; }

            /// <summary>
            /// 安卓渠道包审核状态文案
            /// </summary>
            [JsonProperty("android_channel_package_audit_message")]
            public string android_channel_package_audit_message { get; set; }

            /// <summary>
            /// 系统内部状态信息
            /// </summary>
            [JsonProperty("system_status")]
            public string system_status { get; set; }

            /// <summary>
            /// 控成本方式，默认为 OCPC_MODE_NORMAL-优先控平均转化成本不超过目标成本出价取值范围：OCPC_MODE_NORMAL|OCPC_MODE_FIXED_PRICE-优先控点击成本不超过出价，再控量
            /// </summary>
            [JsonProperty("bid_mode")]
            public string bid_mode { get; set; }

            /// <summary>
            /// 广告组状态
            /// </summary>
            [JsonProperty("status")]
            public string status { get; set; }

            /// <summary>
            /// 分坑位竞价系数，可独立设置支持坑位的系数值进行价格调节
            /// </summary>
            [JsonProperty("bid_adjustment")]
            public AdvertisingManagementServices.bidAdjustment bid_adjustment { get; set; }

            /// <summary>
            /// 是否开启自动获量
            /// 也用作投放增益
            /// </summary>
            [JsonProperty("auto_acquisition_enabled")]
            public bool auto_acquisition_enabled { get; set; }

            /// <summary>
            /// 自动获量-暂存额度
            /// 该值会在自动获量任务初始化时生效
            /// 小于等于推广计划预算
            /// </summary>
            [JsonProperty("auto_acquisition_budget")]
            public long auto_acquisition_budget { get; set; }
        }
        /// <summary>
        /// 广告组查询的结构体定义
        /// </summary>
        public class AdgroupTypeGetInfoRequest
        {
            /// <summary>
            /// 用户账户 Id，注意不是微信账户 Id，必填
            /// </summary>
            public long accountId { get; set; }

            /// <summary>
            /// 是否只获取非删除状态的广告组，选填
            /// false：非删除状态的广告组
            /// true：已删除的广告组
            /// 不填表示获取所有状态的广告组
            /// </summary>
            [JsonProperty("is_deleted")]
            public bool? is_deleted { get; set; }

            /// <summary>
            /// 分页数量，取值范围1-100，从1开始，选填
            /// </summary>
            [JsonProperty("page")]
            public int? page { get; set; }

            /// <summary>
            /// 分页大小，取值范围1-100，选填
            /// </summary>
            [JsonProperty("page_size")]
            public int? page_size { get; set; }
            /// <summary>
            ///  每个filter用一个字典表示，先通过”field”选择要过滤的字段，
            ///  再指定”operator“，最后设置”values”字段,一个filter
            ///  中的各个value构成一个OR条件(字段 operator values)；
            ///  不同filter构成‘AND’关系，一次最多支持 10 个 filter 组合
            ///  支持的 operator 有 EQUALS
            ///  filter中目前支持的 field 有
            ///  campaign_id uint64 推广计划 Id
            ///  adgroup_id uint64 广告组 Id
            ///  configured_status enum 广告组状态，配置状态
            ///  can get from enums/ADGROUP_STATUS_XXX
            /// </summary>
            [JsonProperty("filtering")]
            public System.Collections.Generic.List<Filtering> filtering { get; set; }
        }
        /// <summary>
        /// 广告组删除类型
        /// </summary>
        public class AdgroupTypeDelete
        {
            /// <summary>
            /// 用户账户 Id，注意不是微信账户 Id，必填
            /// </summary>
            [JsonProperty("account_id")]
            public long account_id { get; set; }

            /// <summary>
            /// 广告组id，必填
            /// </summary>
            [JsonProperty("adgroup_id")]
            public long adgroup_id { get; set; }
        }
    }
}
