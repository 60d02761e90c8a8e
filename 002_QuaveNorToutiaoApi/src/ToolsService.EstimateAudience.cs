using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class ToolsService:serviceBaisc
    {
        #region 建议受众规模
        /// <summary>
        /// 建议受众规模
        /// </summary>
        public partial class ToolsEstimateAudienceReq
        {
            /// <summary>
            /// ios系統版本<br/>"10.0"、"10.0 and below"<br/>"10.1"、"10.1 and below"<br/>"10.2"、"10.2 and below"<br/>"10.3"、"10.3 and below"<br/>"11.0"、"11.0 and below"<br/>"11.1"、"11.1 and below"<br/>"11.2"、"11.2 and below"<br/>"11.3"、"11.3 and below"<br/>"11.4"、"11.4 and below"<br/>"12.0"、"12.0 and below"<br/>"12.1"、"12.1 and below"<br/>"12.2"、"12.2 and below"<br/>"13.0"、"13.0 and below"<br/>"13.1"、"13.1 and below"<br/>"13.2"、"13.2 and below"<br/>"13.3"、"13.3 and below"<br/>"13.4"、"13.4 and below"<br/>"13.5"、"13.5 and below"<br/>"13.6"、"13.6 and below"<br/>"14.0"、"14.0 and below"
            /// </summary>
            public string ios_osv { get; set; }
            /// <summary>
            /// 联网方式<br/>WIFI<br/>CELL（如果投放平台含火山引擎，无法选择“2/3/4/5G”）<br/>2/3/4/5G
            /// </summary>
            public List<string> carrier { get; set; }
            /// <summary>
            /// 联网方式的选择方式：<br/>AUTO：系统自动选择（作为默认值）<br/>UNLIMITED：联网方式不限<br/>CUSTOM：联网方式自定义，可选值：≥4G、≥3G
            /// </summary>
            public List<string> ac { get; set; }
            /// <summary>
            /// 设备品牌
            /// </summary>
            public List<string> device_brand { get; set; }
            /// <summary>
            /// 其他依赖参数，具体到算法层面的参数，不建议用户直接使用
            /// </summary>
            public List<string> article_category { get; set; }
            /// <summary>
            /// 版本类型：<br/>ACTIVATE：新激活<br/>ACTIVATE_AGAIN：再次激活<br/>ACTIVATE_AVAILABLE：有激活可用
            /// </summary>
            public List<string> activate_type { get; set; }
            /// <summary>
            /// 投放平台：<br/>"ANDROID", "IOS", "BUYTRAFFIC", "QQ"
            /// </summary>
            public List<string> platform { get; set; }
            /// <summary>
            /// 城市id
            /// </summary>
            public List<long> city { get; set; }
            /// <summary>
            /// 县区
            /// </summary>
            public List<string> district { get; set; }
            /// <summary>
            /// 商圈id
            /// </summary>
            public List<long> business_ids { get; set; }
            /// <summary>
            /// 地域类型：<br/>CITY/COUNTRY/STREET/BUSINESS_ZONE
            /// </summary>
            public string location_type { get; set; }
            /// <summary>
            /// 标签id
            /// </summary>
            public List<long> ad_tag { get; set; }
            /// <summary>
            /// 兴趣标签
            /// </summary>
            public List<long> interest_tags { get; set; }
            /// <summary>
            /// 投放目标：<br/>REGISTRATION/PURCHASE
            /// </summary>
            public string app_behavior_target { get; set; }
            /// <summary>
            /// 应用分类，可传入「行为-应用行为-app分类」接口返回结果中任一值
            /// </summary>
            public List<long> app_category { get; set; }
            /// <summary>
            /// 应用表id
            /// </summary>
            public List<long> app_ids { get; set; }
            /// <summary>
            /// 达人类型定向：<br/>NONE：不限，不传时默认<br/>OFFICIAL：官方账号<br/>POPULAR：抖音-热门达人
            /// </summary>
            public string superior_popularity_type { get; set; }
            /// <summary>
            /// 流量包<br/>火山引擎流量包定向额外参数：定向火山引擎流量包时传入，固定传入120150000000000，不支持其他取值
            /// </summary>
            public List<long> flow_package { get; set; }
            /// <summary>
            /// 排除火山引擎流量包。定向火山引擎流量包时可选传入，固定传入120150000000000
            /// </summary>
            public List<long> exclude_flow_package { get; set; }
            /// <summary>
            /// 转化目标类型：<br/>DYNAMIC：动态出价目标（当具有该标签，且暂停优化师设置的目标行为、深度转化行为、回传时间、动态出价目标，则只要满足其中一个方案即为符合条件）<br/>CUSTOMIZED：自定义目标
            /// </summary>
            public List<IncludeCustomActionsItem> include_custom_actions { get; set; }
            /// <summary>
            /// 排除转化目标类别：<br/>DYNAMIC：动态出价目标（当具有该标签，且暂停优化师设置的目标行为、深度转化行为、回传时间、动态出价目标，则只要满足其中一个方案即为不符合条件）<br/>CUSTOMIZED：自定义目标
            /// </summary>
            public List<IncludeCustomActionsItem> exclude_custom_actions { get; set; }
        }

        /// <summary>
        /// Element type shared by include_custom_actions and exclude_custom_actions, and by the
        /// matching includeCustomActions and excludeCustomActions fields of the bid request, so a
        /// change to its shape changes both requests. Both members are nullable, so a property left
        /// unset stays null rather than becoming zero; days and code apply to the CUSTOMIZED target
        /// kind.
        /// </summary>
        public class IncludeCustomActionsItem
        {
            /// <summary>
            /// 行为转化周期，  CUSTOMIZED：自定义目标时
            /// </summary>
            public int? days { get; set; }
            /// <summary>
            /// 行为编码。CUSTOMIZED：自定义目标时，可选；行为编码：可传入「定向-行为-行为类别」接口返回的behavior_id字段。
            /// </summary>
            public long? code { get; set; }
        }

        /// <summary>
        /// 受众规模返回
        /// </summary>
        public class Coverage
        {
            /// <summary>
            /// 受众规模
            /// </summary>
            public long num { get; set; }
        }

        /// <summary>
        /// 建议受众规模
        /// </summary>
        public class ToolsEstimateAudienceRsp
        {
            /// <summary>
            /// 头条受众规模
            /// </summary>
            public Coverage toutiao { get; set; }
            /// <summary>
            /// 抖音受众规模
            /// </summary>
            public Coverage aweme { get; set; }
            /// <summary>
            /// 西瓜视频受众规模
            /// </summary>
            public Coverage video { get; set; }
            /// <summary>
            /// 火山受众规模
            /// </summary>
            public Coverage hotsoon { get; set; }
        }
        #endregion

        #region 应用搜索
        /// <summary>
        /// 应用搜索
        /// </summary>
        public class ToolsAppSearchReq
        {
            /// <summary>
            /// 广告主id
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 搜索方式：<br/>APP_ID：ID搜索<br/>GUIDE：引导页搜索（缺省值为此项）<br/>EX_AD：代投广告<br/>URL：URL下载链接搜素<br/>ALIAS：应用市场自定义ALIAS搜索
            /// </summary>
            public string search_by { get; set; }
            /// <summary>
            /// 应用名称，search_by为URL且app_id为空时传入
            /// </summary>
            public string app_name { get; set; }
            /// <summary>
            /// 应用id，search_by为URL且app_name为空时传入
            /// </summary>
            public long? app_id { get; set; }
        }

        /// <summary>
        /// 应用搜索返回
        /// </summary>
        public class ToolsAppSearchRsp
        {
            /// <summary>
            /// 应用id
            /// </summary>
            public long app_id { get; set; }
            /// <summary>
            /// 应用名称
            /// </summary>
            public string app_name { get; set; }
        }
        #endregion

        #region 推广卡片
        /// <summary>
        /// 推广卡片
        /// </summary>
        public class ToolsPromotionCardReq
        {
            /// <summary>
            /// 广告主id
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 文本类型：<br/>AD：建议推荐语<br/>VIDEO：建议视频标题<br/>VEHICLE_AD_LANGUAGE：建议推荐语（视频稿件）<br/>VEHICLE_VIDEO_TITLE：建议视频标题（视频稿件）
            /// </summary>
            public string text_type { get; set; }
            /// <summary>
            /// 广告计划id
            /// </summary>
            public long? ad_id { get; set; }
            /// <summary>
            /// 二级行业
            /// </summary>
            public long? industry_id { get; set; }
            /// <summary>
            /// 落地页；推广网站 必传
            /// </summary>
            public string external_url { get; set; }
            /// <summary>
            /// 广告类型：<br/>AD_MATERIAL_CONTENT_TEXT：建议推荐语<br/>AD_MATERIAL_CONTENT_VIDEO：建议标题<br/>AD_MATERIAL_CONTENT_VIDEO_TEXT：建议推荐语和视频标题
            /// </summary>
            public string content_type { get; set; }
        }

        /// <summary>
        /// 推广卡片返回
        /// </summary>
        public class ToolsPromotionCardRsp
        {
            /// <summary>
            /// 文案备选
            /// </summary>
            public List<string> list { get; set; }
        }
        #endregion

        #region 建议出价
        /// <summary>
        /// 建议出价
        /// </summary>
        public partial class ToolsBidSuggestReq
        {
            /// <summary>
            /// The bid request holds its settings only in private fields, with no properties or
            /// constructor in this part of the class. Any reader or writer must therefore live in
            /// another part of the partial class, and a serializer that reads public properties
            /// will not see these fields on their own, so renaming one affects only code inside the
            /// class.
            /// </summary>
            private long advertiserId;
            /// <summary>
            /// Names ending in a digit, such as pricing2, budget6, carrier7, age8 and district9,
            /// are used as they stand. Keep them in step with whatever other part of the class
            /// refers to them.
            /// </summary>
            private string pricing2;
            private int? externalAction;
            /// <summary>
            /// adId is a nullable int here, whereas ad_id on ToolsPromotionCardReq is a nullable
            /// long. Values copied from that request have to be narrowed, and any that fall outside
            /// the int range cannot be stored.
            /// </summary>
            private int? adId;
            private string bidMode;
            private string bidStrategy;
            private double? bidAmount;
            private string bidUnit;
            private string bidTarget;
            /// <summary>
            /// budget6 is a nullable long while bidAmount is a nullable double. Each one stays null
            /// until it is set, which keeps a setting left out apart from one set to zero.
            /// </summary>
            private long? budget6;
            private string optimizeGoal;
            private List<long> cityIds;
            private List<long> districtIds;
            private List<long> adTagIds;
            private string deliveryMode;
            private List<string> age8;
            private string androidOsv;
            private string deviceModel;
            private List<string> carrier7;
            private List<string> ac2;
            private List<string> activateTypes;
            private List<string> accessChannels;
            /// <summary>
            /// activateType and activateTypes are separate fields of the same type. Setting one
            /// leaves the other unchanged, so code that fills this request must choose which one it
            /// means.
            /// </summary>
            private List<string> activateType;
            private List<string> interestTagNames;
            private List<long> interestTags;
            private List<string> district9;
            /// <summary>
            /// appIds and appIds2 are two separate lists of ids. The estimate request has a single
            /// app_ids list, so a value copied from it reaches only the field it is assigned to.
            /// </summary>
            private List<long> appIds;
            private string appBehaviorType;
            private List<long> adTag;
            private List<long> excludedCityIds;
            private string appBehaviorTarget;
            private List<long> appCategory;
            private List<long> appIds2;
            private string superiorPopularityType;
            private List<long> flowPackage;
            private List<long> excludeFlowPackage;
            private List<IncludeCustomActionsItem> includeCustomActions;
            private List<IncludeCustomActionsItem> excludeCustomActions;
        }
        #endregion
    }
}
