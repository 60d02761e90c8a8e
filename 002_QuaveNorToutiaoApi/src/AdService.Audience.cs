using System;
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class AdService: serviceBaisc
    {
    	#region 定向
        public partial class AudienceItem
        {
        	/// <summary>
			/// 地域位置
			/// </summary>
			public List<GeoLocationItem> geolocation{get { return geoLocationItems; } set { geoLocationItems = value; }}
			
			/// <summary>
			/// 达人粉丝量
			/// </summary>
			public List<long> aweme_fans_numbers{get { return fansNumberList; } set { fansNumberList = value; }}
			
			/// <summary>
			/// 达人类型
			/// </summary>
			public int? filter_aweme_abnormal_active{get { return abnormalActiveFilter; } set { abnormalActiveFilter = value; }}
			
			/// <summary>
			/// 抖音达人粉丝数量过滤
			/// </summary>
			public int? filter_aweme_fans_count{get { return fansCountFilter; } set { fansCountFilter = value; }}
			
			/// <summary>
			/// 是否过滤抖音达人粉丝
			/// </summary>
			public int? filter_own_aweme_fans{get { return ownFansFilter; } set { ownFansFilter = value; }}
			
			/// <summary>
			/// 发布数量
			/// </summary>
			public int? own_aweme_number{get { return ownAwemeCount; } set { ownAwemeCount = value; }}
			
			/// <summary>
			/// 定向人群包 - 选择人群
			/// </summary>
			public List<long> retargeting_tags_include{get { return includedTagIds; } set { includedTagIds = value; }}
			
			/// <summary>
			/// 定向人群包 - 排除人群
			/// </summary>
			public List<long> retargeting_tags_exclude{get { return excludedTagIds; } set { excludedTagIds = value; }}
			
			/// <summary>
			/// 性别
			/// </summary>
			public string gender{get { return genderCode; } set { genderCode = value; }}
			
			/// <summary>
			/// 年龄
			/// </summary>
			public List<string> age{get { return ageRanges; } set { ageRanges = value; }}
			
			/// <summary>
			/// Android系统版本
			/// </summary>
			public string android_osv{get { return androidVersion; } set { androidVersion = value; }}
			
			/// <summary>
			/// iOS系统版本
			/// </summary>
			public string ios_osv{get { return iosVersion; } set { iosVersion = value; }}
			
			/// <summary>
			/// 网络连接类型
			/// </summary>
			public List<string> ac{get { return accessTypes; } set { accessTypes = value; }}
			
			/// <summary>
			/// 品牌机型
			/// </summary>
			public List<string> device_brand{get { return deviceBrands; } set { deviceBrands = value; }}
			
			/// <summary>
			/// 内容类型
			/// </summary>
			public List<string> article_category{get { return articleCategories; } set { articleCategories = value; }}
			
			/// <summary>
			/// 投放平台
			/// </summary>
			public List<string> platform{get { return platforms; } set { platforms = value; }}
			
			/// <summary>
			/// 运营商
			/// </summary>
			public List<string> carrier{get { return carrierNames; } set { carrierNames = value; }}
			
			/// <summary>
			/// 广告标签
			/// </summary>
			public List<long> ad_tag{get { return adTagIds; } set { adTagIds = value; }}
			
			/// <summary>
			/// 人群行为
			/// </summary>
			public List<string> activate_type{get { return activateTypeNames; } set { activateTypeNames = value; }}
			
			/// <summary>
			/// 兴趣标签
			/// </summary>
			public List<long> interest_tags{get { return interestTagIds; } set { interestTagIds = value; }}
			
			/// <summary>
			/// 位置偏好
			/// </summary>
			public string location_type{get { return locationKind; } set { locationKind = value; }}
			
			/// <summary>
			/// 区县
			/// </summary>
			public String district{get { return districtCode; } set { districtCode = value; }}
			
			/// <summary>
			/// 地域
			/// </summary>
			public int[] city{get { return cityCodes; } set { cityCodes = value; }}
			
			/// <summary>
			/// 商圈
			/// </summary>
			public List<long> business_ids{get { return businessIdList; } set { businessIdList = value; }}
			
			/// <summary>
			/// 应用下载后行为定向
			/// </summary>
			public String app_behavior_target{get { return appBehaviorGoal; } set { appBehaviorGoal = value; }}
			
			/// <summary>
			/// App分类
			/// </summary>
			public List<long> app_category{get { return appCategoryIds; } set { appCategoryIds = value; }}
			
			/// <summary>
			/// App
			/// </summary>
			public List<long> app_ids{get { return appIdList; } set { appIdList = value; }}
			
			/// <summary>
			/// 门店推广定向类型
			/// </summary>
			public int? dpa_local_audience{get { return localAudienceFlag; } set { localAudienceFlag = value; }}
			
			/// <summary>
			/// 拓展人群
			/// </summary>
			public List<IncludeCustomActionsItem> include_custom_actions{get { return includeActionList; } set { includeActionList = value; }}
			
			/// <summary>
			/// 排除人群
			/// </summary>
			public List<IncludeCustomActionsItem> exclude_custom_actions{get { return excludeActionList; } set { excludeActionList = value; }}
			
			/// <summary>
			/// 定向拓展方式
			/// </summary>
			public string superior_popularity_type{get { return popularityType; } set { popularityType = value; }}
			
			/// <summary>
			/// 放量套餐
			/// </summary>
			public List<long> flow_package{get { return flowPackageIds; } set { flowPackageIds = value; }}
			
			/// <summary>
			/// 排除的放量套餐
			/// </summary>
			public List<long> exclude_flow_package{get { return excludedFlowIds; } set { excludedFlowIds = value; }}
			
			/// <summary>
			/// 设备类型
			/// </summary>
			public List<string> device_type{get { return deviceTypeNames; } set { deviceTypeNames = value; }}
			
			/// <summary>
			/// 优质视频自动扩量开关
			/// </summary>
			public int? auto_extend_enabled{get { return autoExtendFlag; } set { autoExtendFlag = value; }}
			
			/// <summary>
			/// 优质视频自动扩量标签
			/// </summary>
			public List<string> auto_extend_targets{get { return autoExtendTargetNames; } set { autoExtendTargetNames = value; }}
			
			/// <summary>
			/// 自定义达人
			/// </summary>
			public List<long> aweme_fan_accounts{get { return fanAccountIds; } set { fanAccountIds = value; }}
			
			/// <summary>
			/// 自定义达人互动行为
			/// </summary>
			public List<String> aweme_fan_behaviors{get { return fanBehaviorNames; } set { fanBehaviorNames = value; }}
			
			/// <summary>
			/// 转化时长
			/// </summary>
			public String converted_time_duration{get { return durationText; } set { durationText = value; }}
        }

        /// <summary>
        /// Every member is nullable or a reference type, so a new instance holds null in all four
        /// until set. That lets a caller tell "not chosen" apart from an empty list or a zero day
        /// count. action_categories and action_words hold numeric ids rather than text, while
        /// action_scene holds names as strings.
        /// </summary>
        public class ActionItem
        {
        	/// <summary>
			/// 兴趣行为关键词的类型
			/// </summary>
			public List<String> action_scene{get;set;}
			
			/// <summary>
			/// 涉及的天数
			/// </summary>
			public int? action_days{get;set;}
			
			/// <summary>
			/// 类别
			/// </summary>
			public List<long> action_categories{get;set;}
			
			
			/// <summary>
			/// 关键词
			/// </summary>
			public List<long> action_words{get;set;}
        }

        /// <summary>
        /// One entry in AudienceItem.geolocation, describing a point on the map plus its address
        /// parts. Every member can be null, and nothing here checks that the coordinates, radius
        /// and address fields agree with one another.
        /// </summary>
        public class GeoLocationItem
        {
        	/// <summary>
			/// 自定义半径
			/// </summary>
			public long? radius { get; set; }
			
			/// <summary>
			/// 地域名称
			/// </summary>
			public string name { get; set; }
			
			/// <summary>
			/// 经度
			/// </summary>
			public double? @long { get; set; }
			
			/// <summary>
			/// 纬度
			/// </summary>
			public double? lat { get; set; }
			
			/// <summary>
			/// 市
			/// </summary>
			public string city { get; set; }
			
			/// <summary>
			/// 街道号
			/// </summary>
			public string street_number { get; set; }
			
			/// <summary>
			/// 街道
			/// </summary>
			public string street { get; set; }
			
			/// <summary>
			/// 区县
			/// </summary>
			public string district { get; set; }
			
			/// <summary>
			/// 省
			/// </summary>
			public string province { get; set; }
        }
        
        public partial class IncludeCustomActionsItem
        {
        	/// <summary>
        	/// Backing field for days. It is nullable so that "no day limit given" (null) stays
        	/// distinct from an explicit 0. The setter stores any int unchanged, including zero,
        	/// negative values or very large counts, so range rules must be applied by the caller.
        	/// </summary>
        	private int? dayLimit;
        	/// <summary>
        	/// Nullable like dayLimit, so an unset id stays null rather than becoming 0.
        	/// </summary>
        	private long? actionIdValue;

        	/// <summary>
			/// app用户行为天数
			/// </summary>
			public int? days { get { return dayLimit; } set { dayLimit = value; } }
        }
    	#endregion
    }
}
