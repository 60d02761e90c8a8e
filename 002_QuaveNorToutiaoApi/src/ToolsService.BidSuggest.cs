using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 工具服务
    /// </summary>
    public partial class ToolsService : serviceBaisc
    {
        /// <summary>
        /// 广告推荐出价建议请求
        /// </summary>
        public partial class ToolsBidSuggestReq
        {
            /// <summary>
            /// 指定账户的ID
            /// </summary>
            public long advertiser_id { get { return advertiserId; } set { advertiserId = value; } }
            /// <summary>
            /// 对详情页进行预估出价
            /// </summary>
            public string pricing { get { return pricing2; } set { pricing2 = value; } }
            /// <summary>
            /// 广告组ID
            /// </summary>
            public int? campaign_id { get { return campaignIdValue; } set { campaignIdValue = value; } }
            private int? campaignIdValue;
            /// <summary>
            /// 广告计划ID
            /// </summary>
            public int? ad_id { get { return adId; } set { adId = value; } }
            /// <summary>
            /// 根据广告状态获取出价建议"BID_MODE_CREATE": 创建编辑计划场景，较保守的出价区间；BID_MODE_MANAGE": 管理计划场景，较激进的出价区间
            /// </summary>
            public string bid_mode { get { return bidMode; } set { bidMode = value; } }
            /// <summary>
            /// 广告组预算："BUDGET_MODE_INFINITE": 不限; "BUDGET_MODE_DAY": 日预算
            /// </summary>
            public string budget_mode { get { return bidStrategy; } set { bidStrategy = value; } }
            /// <summary>
            /// 预算，当 budget_mode=="BUDGET_MODE_DAY"时必选。
            /// </summary>
            public double? budget { get { return bidAmount; } set { bidAmount = value; } }
            /// <summary>
            /// 投放时段：SCHEDULE_FROM_NOW": 长期投放; "SCHEDULE_START_END": 设置开始和结束时间
            /// </summary>
            public string schedule_type { get { return bidUnit; } set { bidUnit = value; } }
            /// <summary>
            /// 成本控制方式:"FLOW_CONTROL_MODE_FAST": 均匀投放; "FLOW_CONTROL_MODE_BALANCE": 匀速投放;当 pricing=="PRICING_OCPM" 时必选
            /// </summary>
            public string flow_control_mode { get { return bidTarget; } set { bidTarget = value; } }
            /// <summary>
            /// 转化目标id，当 pricing == "PRICING_OCPM"时必选
            /// </summary>
            public long? convert_id { get { return budget6; } set { budget6 = value; } }
            /// <summary>
            /// 定向方式 NONE 无定向；SMART_RETARGETING 系统智能定向；PEOPLE 人群定向
            /// </summary>
            public string retargeting_type { get { return optimizeGoal; } set { optimizeGoal = value; } }
            /// <summary>
            /// 目标客户,当 retargeting_type != "NONE" 时为必选。
            /// </summary>
            public List<long> retargeting_tags { get { return cityIds; } set { cityIds = value; } }
            /// <summary>
            /// 自定义受众;
            /// </summary>
            public List<long> retargeting_tags_include { get { return districtIds; } set { districtIds = value; } }
            /// <summary>
            /// 排除的定向人群
            /// </summary>
            public List<long> retargeting_tags_exclude { get { return adTagIds; } set { adTagIds = value; } }
            /// <summary>
            /// 性别
            /// </summary>
            public string gender { get { return deliveryMode; } set { deliveryMode = value; } }
            /// <summary>
            /// 年龄段性区间
            /// </summary>
            public List<string> age { get { return age8; } set { age8 = value; } }
            /// <summary>
            /// android 操作系统版本
            /// </summary>
            public string android_osv { get { return androidOsv; } set { androidOsv = value; } }
            /// <summary>
            /// IOS操作系统版本
            /// </summary>
            public string ios_osv { get { return deviceModel; } set { deviceModel = value; } }
            /// <summary>
            /// 运营商
            /// </summary>
            public List<string> carrier { get { return carrier7; } set { carrier7 = value; } }

            /// <summary>
            /// 联网方式
            /// </summary>
            public List<string> ac { get { return ac2; } set { ac2 = value; } }

            /// <summary>
            /// 机型
            /// </summary>
            public List<string> device_brand { get { return activateTypes; } set { activateTypes = value; } }

            /// <summary>
            /// 文章分类
            /// </summary>
            public List<string> article_category { get { return accessChannels; } set { accessChannels = value; } }

            /// <summary>
            /// 激活状态
            /// </summary>
            public List<string> activate_type { get { return activateType; } set { activateType = value; } }

            /// <summary>
            /// 广告投放平台
            /// </summary>
            public List<string> platform { get { return interestTagNames; } set { interestTagNames = value; } }

            /// <summary>
            /// 城市(使用 /2/tools/region/get/获取)
            /// </summary>
            public List<long> city { get { return cityValue; } set { cityValue = value; } }
            private List<long> cityValue;

            /// <summary>
            /// 区域
            /// </summary>
            public List<string> district { get { return district9; } set { district9 = value; } }

            /// <summary>
            /// 商圈(使用 /2/tools/region/get/获取),当 district == "BUSINESS_DISTRICT"时必选
            /// </summary>
            public List<long> business_ids { get { return appIds; } set { appIds = value; } }

            /// <summary>
            /// 投放范围 ALL: 不限, DISTRICT: 按区域投放, BUSINESS_DISTRICT: 按商圈投放
            /// </summary>
            public string location_type { get { return appBehaviorType; } set { appBehaviorType = value; } }

            /// <summary>
            /// 广告标签
            /// </summary>
            public List<long> ad_tag { get { return adTag; } set { adTag = value; } }

            /// <summary>
            /// 兴趣分类
            /// </summary>
            public List<long> interest_tags { get { return excludedCityIds; } set { excludedCityIds = value; } }

            /// <summary>
            /// 行为目标
            /// </summary>
            public string app_behavior_target { get { return appBehaviorTarget; } set { appBehaviorTarget = value; } }

            /// <summary>
            /// 应用分类
            /// </summary>
            public List<long> app_category { get { return appCategory; } set { appCategory = value; } }

            /// <summary>
            /// 行为目标应用
            /// </summary>
            public List<long> app_ids { get { return appIds2; } set { appIds2 = value; } }
            /// <summary>
            /// 关键词流量拓展
            /// </summary>
            public string superior_popularity_type { get { return superiorPopularityType; } set { superiorPopularityType = value; } }
            /// <summary>
            /// 流量包
            /// </summary>
            public List<long> flow_package { get { return flowPackage; } set { flowPackage = value; } }
            /// <summary>
            /// 排除流量包
            /// </summary>
            public List<long> exclude_flow_package { get { return excludeFlowPackage; } set { excludeFlowPackage = value; } }
            /// <summary>
            /// 定向自定义行为
            /// </summary>
            public List<IncludeCustomActionsItem> include_custom_actions { get { return includeCustomActions; } set { includeCustomActions = value; } }
            /// <summary>
            /// 排除自定义行为
            /// </summary>
            public List<IncludeCustomActionsItem> exclude_custom_actions { get { return excludeCustomActions; } set { excludeCustomActions = value; } }
        }

        /// <summary>
        /// 广告推荐出价建议响应
        /// </summary>
        public class ToolsBidSuggestRsp
        {
            /// <summary>
            /// 建议出价
            /// </summary>
            public double suggested_bid { get; set; }
            /// <summary>
            /// 投放待优化3-7天的广告平均出价的前50%
            /// </summary>
            public double bid_high_50 { get; set; }
            /// <summary>
            /// 投放待优化3-7天的广告平均出价的前90%
            /// </summary>
            public double bid_high_90 { get; set; }
            /// <summary>
            /// 智能预算建议值
            /// </summary>
            public long smart_bid_suggest_budget { get; set; }
            /// <summary>
            /// 智能预算建议范围
            /// </summary>
            public List<long> smart_budget_range { get; set; }
            /// <summary>
            /// 智能出价建议范围
            /// </summary>
            public string smart_bid_range { get; set; }
        }
        /// <summary>
        /// 广告质量度请求
        /// </summary>
        public class ToolsAdQualityGetReq
        {
            /// <summary>
            /// 指定账户的ID
            /// </summary>
            public long advertiser_id {get;set;}
            /// <summary>
            /// 指定账户ID下的广告ID
            /// </summary>
            public List<long> ad_ids {get;set;}
        }

        /// <summary>
        /// 广告质量度响应
        /// </summary>
        public class ToolsAdQualityGetRsp
        {

            /// <summary>
            /// 广告质量度列表
            /// </summary>
            public List<ToolsAdQualityGetItem> list { get; set; }
        }
        /// <summary>
        /// 广告质量度
        /// </summary>
        public class ToolsAdQualityGetItem
        {
            /// <summary>
            /// 对应应用的 ID
            /// </summary>
            public long app_id { get; set; }
            /// <summary>
            /// 应用质量分
            /// </summary>
            public double quality_score { get; set; }
            /// <summary>
            /// 应用的点击率质量分
            /// </summary>
            public double ctr_score { get; set; }
            /// <summary>
            /// 应用落地页质量分
            /// </summary>
           public double web_score { get; set; }
            /// <summary>
            /// 应用转化率质量分
            /// </summary>
            public double cvr_score { get; set; }
            }
        /// <summary>
        /// 行业列表请求
        /// </summary>
        public partial class ToolsAdIndustryGetReq
        {
            /// <summary>
            /// 行业一级分类id，不传即获取该账户权限下的全部一级分类
            /// </summary>
            private int? industryId;
            /// <summary>
            ///  搜索关键词，支持模糊搜索
            /// </summary>
            private string industryKeyword;
        }
    }
}
