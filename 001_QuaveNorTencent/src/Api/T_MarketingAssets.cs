using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// Each property name is used verbatim as the JSON key by Newtonsoft.Json, since no
    /// JsonProperty attributes rename them, so renaming a property changes the payload the platform
    /// receives. Most criteria are arrays of string codes or long IDs; reference types left unset
    /// stay null.
    /// </summary>
    public class targeting
    {
        /// <summary>
        /// 年龄定向，范围13-99
        /// </summary>
        public temperature[] age { get; set; }
        /// <summary>
        /// 性别定向 
        /// </summary>
        public string[] gender { get; set; }
        /// <summary>
        /// 学历定向 
        /// </summary>
        public string[] education { get; set; }
        /// <summary>
        /// 婚恋状态定向 
        /// </summary>
        public string[] marital_status { get; set; }
        /// <summary>
        /// 工作状态定向 
        /// </summary>
        public string[] working_status { get; set; }
        /// <summary>
        /// 地域定向，可用地域列表可通过TargetingTags.getRegions获取
        /// </summary>
        public geo_location geo_location { get; set; }
        /// <summary>
        /// 操作系统定向。user_os后添加“ALL_PHONE”，可作为全量使用 
        /// </summary>
        public string[] user_os { get; set; }
        /// <summary>
        /// 是否去除当日已安装用户。需要开通优量汇流量匹配状态，可联系优量汇服务人员开通 
        /// </summary>
        public string[] new_device { get; set; }
        /// <summary>
        /// 手机价格
        /// </summary>
        public string[] device_price { get; set; }
        /// <summary>
        /// 品牌机型定向，可用品牌机型列表可通过TargetingTags.getDictionary获取 
        /// </summary>
        public device_brand_model device_brand_model { get; set; }
        /// <summary>
        /// 网络类型定向 
        /// </summary>
        public string[] network_type { get; set; }
        /// <summary>
        /// 运营商定向 
        /// </summary>
        public string[] network_operator { get; set; }
        /// <summary>
        /// 网络使用场景定向 
        /// </summary>
        public string[] network_scene { get; set; }
        /// <summary>
        /// 穿衣指数定向 
        /// </summary>
        public string[] dressing_index { get; set; }
        /// <summary>
        /// 紫外线指数定向 
        /// </summary>
        public string[] uv_index { get; set; }
        /// <summary>
        /// 化妆指数定向 
        /// </summary>
        public string[] makeup_index { get; set; }
        /// <summary>
        /// 天气状况定向 
        /// </summary>
        public string[] climate { get; set; }
        /// <summary>
        /// 温度定向 
        /// </summary>
        public temperature[] temperature { get; set; }
        /// <summary>
        /// 空气质量指数定向 
        /// </summary>
        public string[] air_quality_index { get; set; }
        /// <summary>
        /// APP安装状态定向 
        /// </summary>
        public string[] app_install_status { get; set; }
        /// <summary>
        /// 消费状态定向 
        /// </summary>
        public string[] consumption_status { get; set; }
        /// <summary>
        /// 游戏消费层级定向 
        /// </summary>
        public string[] game_consumption_level { get; set; }
        /// <summary>
        /// 小区均价定向 
        /// </summary>
        public residential_community_price[] residential_community_price { get; set; }
        /// <summary>
        /// 财务状态定向 
        /// </summary>
        public string[] financial_situation { get; set; }
        /// <summary>
        /// 消费类型定向 
        /// </summary>
        public string[] consumption_type { get; set; }
        /// <summary>
        /// 微信行为定向
        /// </summary>
        public wechat_ad_behavior wechat_ad_behavior { get; set; }
        /// <summary>
        /// 自定义人群定向 
        /// </summary>
        public long[] custom_audience { get; set; }
        /// <summary>
        /// 排除的自定义人群 
        /// </summary>
        public long[] excluded_custom_audience { get; set; }
        /// <summary>
        /// 行为兴趣点定向 
        /// </summary>
        public behavior_or_interest behavior_or_interest { get; set; }
        /// <summary>
        /// 微信公众账号类目定向 
        /// </summary>
        public long[] wechat_official_account_category { get; set; }
        /// <summary>
        /// 移动联盟类目定向 
        /// </summary>
        public long[] mobile_union_category { get; set; }
        /// <summary>
        /// 商业兴趣定向 
        /// </summary>
        public long[] business_interest { get; set; }
        /// <summary>
        /// 关键词定向 
        /// </summary>
        public keyword keyword { get; set; }
        /// <summary>
        /// App行为定向 
        /// </summary>
        public appBehavior app_behavior { get; set; }
        /// <summary>
        /// 付费用户定向 
        /// </summary>
        public string[] paid_user { get; set; }
        /// <summary>
        /// 已废弃的自定义人群定向
        /// </summary>
        public long[] deprecated_custom_audience { get; set; }
        /// <summary>
        /// 已废弃的排除自定义人群定向
        /// </summary>
        public long[] deprecated_excluded_custom_audience { get; set; }
        /// <summary>
        /// 已废弃的地域定向，请使用geo_location
        /// </summary>
        public long[] deprecated_region { get; set; }
        /// <summary>
        /// 小游戏QQ号关联状态定向 
        /// </summary>
        public string[] mini_game_qq_status { get; set; }
        /// <summary>
        /// 排除已转化用户 
        /// </summary>
        public AdgroupsService.excluded_converted_audience excluded_converted_audience { get; set; }
    }
    /// <summary>
    /// App behaviour criterion: which apps (object_id_list) and which actions (act_id_list) to
    /// match, over a time window.
    /// </summary>
    public class appBehavior
    {
        /// <summary>
        /// 投放应用行为对象类型
        /// </summary>
        public string object_type { get; set; }
        /// <summary>
        /// 投放应用行为APPID列表
        /// </summary>
        public long[] object_id_list { get; set; }
        /// <summary>
        /// 投放应用行为事件范围（分钟级/天级）
        /// </summary>
        public long time_window { get; set; }
        /// <summary>
        /// 投放应用行为ID列表
        /// </summary>
        public string[] act_id_list { get; set; }
    }
    /// <summary>
    /// Keyword criterion, wrapped in an object so the words array serializes under a nested "words"
    /// key instead of as a bare array.
    /// </summary>
    public class keyword
    {
        /// <summary>
        /// 关键词列表
        /// </summary>
        public string[] words { get; set; }
    }
    /// <summary>
    /// Groups interest, behaviour and intention criteria under a single behavior_or_interest key.
    /// Of the three, only behavior is an array, of behavior_enum; interest and intention are single
    /// objects.
    /// </summary>
    public class behavior_or_interest
    {
        /// <summary>
        /// 互动兴趣-类型1
        /// </summary>
        public interest interest { get; set; }
        /// <summary>
        /// 用户行为
        /// </summary>
        public behavior_enum[] behavior { get; set; }
        /// <summary>
        /// 互动兴趣-类型2
        /// </summary>
        public intention intention { get; set; }
    }
}
