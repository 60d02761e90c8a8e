/*
 * Holds the settings for creating an ad as plain data, with no logic of its own. The nested
 * AdCreateItem pairs public auto-properties (advertiser, group, budget, schedule, bid, conversion
 * and download settings) with a block of private fields of nullable, string and list types.
 * IncludeCustomActionsItem exposes one value, code. Every member here only stores what a caller
 * assigns, so an instance is built by setting properties one by one. Nullable value types and null
 * lists let a setting stay absent rather than be sent as zero or empty.
 */
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 广告API相关
    /// </summary>
    public partial class AdService : serviceBaisc
    {
        public partial class AdCreateItem
        {
            /// <summary>
            /// androidOsv and iosOsv are separate strings, one per platform; like every
            /// reference-type field here they start as null until assigned.
            /// </summary>
            private string androidOsv;
            private string iosOsv;
            /// <summary>
            /// keywords starts as null, not as an empty list, so code that reads it must check for
            /// null before iterating or calling Add.
            /// </summary>
            private List<string> keywords;
            private string appBehaviorTarget;
            /// <summary>
            /// appCategory and appIds hold long elements, while dpaCategories and dpaProducts below
            /// hold int, so an id copied from one kind of list to the other needs a cast that only
            /// works if the value fits in int.
            /// </summary>
            private List<long> appCategory;
            private List<long> appIds;
            private string creativeMaterialMode;
            /// <summary>
            /// productId is long?, so null (not set) stays distinct from a real id of 0.
            /// </summary>
            private long? productId;
            private string categoryType;
            private List<int> dpaCategories;
            private List<int> dpaProducts;
            private string appName;
            private string appId;
            private List<string> dpaExternalUrls;
            /// <summary>
            /// carrier2 is a single string, while carrierList further down holds several; they are
            /// independent fields, and setting one leaves the other as it was.
            /// </summary>
            private string carrier2;
            private string deviceBrand;
            private List<string> dpaOpenUrls;
            private string dpaProductTargetMode;
            /// <summary>
            /// dpaProductTargets is kept next to the dpaProductTargetMode string, but the class
            /// does not link them; each must be assigned on its own.
            /// </summary>
            private List<DpaProductTarget> dpaProductTargets;
            /// <summary>
            /// The four int? fields dpaLocalAudience, dpaLbs, dpaCity and dpaProvince default to
            /// null rather than 0, so an explicit 0 can be told apart from no value.
            /// </summary>
            private int? dpaLocalAudience;
            private int? dpaLbs;
            private int? dpaCity;
            private int? dpaProvince;
            private string dpaSource;
            private string dpaTemplate;
            /// <summary>
            /// includeCustomActions and excludeCustomActions use the same element type,
            /// IncludeCustomActionsItem, defined at the end of this file. Whether an item is
            /// included or excluded depends only on which list holds it.
            /// </summary>
            private List<IncludeCustomActionsItem> includeCustomActions;
            private List<IncludeCustomActionsItem> excludeCustomActions;
            private string pixelId;
            private string pixelEvent;
            private List<int> advertiserStoreIds;
            /// <summary>
            /// dayparting is one int? value, while schedule_time below is a string; the two are
            /// stored separately and neither is derived from the other.
            /// </summary>
            private int? dayparting;
            private List<string> externalActionList;
            private List<long> districtIds;
            /// <summary>
            /// cityIds2 and the later cityIds are distinct List&lt;long&gt; fields, so filling one
            /// leaves the other null; the same holds for gender2, district2 and action2 against
            /// similarly named members.
            /// </summary>
            private List<long> cityIds2;
            private string gender2;
            private List<string> ageList;
            private List<string> carrierList;
            private List<string> includeActionTypes;
            private List<string> retargetingTypes;
            private List<string> articleCategory;
            private List<string> activateType;
            private string district2;
            private List<long> cityIds;
            private List<long> businessIds;
            private string dataSource;
            private List<long> adTagIds;
            /// <summary>
            /// excludedDistrictIds is a separate list from districtIds, and nothing here stops the
            /// same id from appearing in both.
            /// </summary>
            private List<long> excludedDistrictIds;
            private string storeName;
            private List<long> excludedAudienceIds;
            private List<long> audienceIds;
            private List<string> deviceTypes;
            private int? autoExtendEnabled;
            private List<string> audienceTags;
            /// <summary>
            /// launchPrice holds int values, whereas bid and cpa_bid are double?. Casting a price
            /// such as 1.5 into this list truncates it to 1.
            /// </summary>
            private List<int> launchPrice;
            private string interestActionMode;
            /// <summary>
            /// action2 holds a single ActionItem reference that starts as null, so no member can be
            /// read through it until an instance is assigned.
            /// </summary>
            private ActionItem action2;
            private List<string> actionScene;
            private int? actionDays;
            private List<long> actionCategories;
            private List<long> actionWords;
            private List<long> excludedStoreIds;
            private List<long> interestWords;
            private List<GeoLocationItem> geoLocations;
            private List<long> awemeFansNumbers;
            /// <summary>
            /// The three filter…Value fields are int? and each stays null until set, which keeps
            /// "not set" distinct from 0.
            /// </summary>
            private int? filterAwemeAbnormalActiveValue;
            private int? filterAwemeFansCountValue;
            private int? filterOwnAwemeFansValue;
            private string creativeTitle;
            private string creativeImage;
            /// <summary>
            /// gamePackageBatchIdValue is long?, matching the width of the other id fields, so
            /// large ids fit without narrowing.
            /// </summary>
            private long? gamePackageBatchIdValue;
            private List<string> creativeIds;
            private int? dpaRecommendTypeValue;
            /// <summary>
            /// advancedCreativeTypeText is the last private field and, like the other strings, is
            /// null until a value is assigned.
            /// </summary>
            private string advancedCreativeTypeText;

            /// <summary>
            /// 	广告主ID
            /// </summary>
            public long? advertiser_id { get; set; }

            /// <summary>
            /// 	广告组ID
            /// </summary>
            public long? campaign_id { get; set; }

            /// <summary>
            /// 	广告组名称
            /// </summary>
            public string name { get; set; }

            /// <summary>
            /// 	操作状态
            /// </summary>
            public string operation { get; set; }

            /// <summary>
            /// 	发布范围
            /// </summary>
            public string delivery_range { get; set; }

            //共享视频 (联盟视频只支持”COPY”):”SHARE”: http://e.oceanengine.com/help?byte_auto_id=20000191&id=23746 “COPY”: http://e.oceanengine.com/help?byte_auto_id=20000191&id=23747
            public string union_video_type { get; set; }

            /// <summary>
            /// 	预算类型
            /// </summary>
            public string budget_mode { get; set; }

            /// <summary>
            /// 	预算。如果预算为“分天预算”, 那么预算不能少于300。如果预算为“不限”，可以可以设置为0（单位：人民币）
            /// </summary>
            public double? budget { get; set; }

            /// <summary>
            /// 	★广告投放时间 
            /// </summary>
            public string start_time { get; set; }

            /// <summary>
            /// 	★投放结束时间 
            /// </summary>
            public string end_time { get; set; }

            /// <summary>
            /// 	投放时段
            /// </summary>
            public string schedule_type { get; set; }

            /// <summary>
            /// 	投放时间段。
            /// </summary>
            public string schedule_time { get; set; }

            /// <summary>
            /// 	出价方式
            /// </summary>
            public string pricing { get; set; }

            /// <summary>
            /// 	出价（单位：人民币）。
            /// </summary>
            public double? bid { get; set; }

            /// <summary>
            /// 	CPA出价
            /// </summary>
            public double? cpa_bid { get; set; }

            /// <summary>
            /// 	广告预算控制方式
            /// </summary>
            public string flow_control_mode { get; set; }

            /// <summary>
            /// 	★转化目标id
            /// </summary>
            public long? convert_id { get; set; }

            /// <summary>
            /// 	深度优化行为类型
            /// </summary>
            public string deep_bid_type { get; set; }

            /// <summary>
            /// 	深度优化cpa出价
            /// </summary>
            public double? deep_cpabid { get; set; }

            /// <summary>
            /// 	隐藏已转化用户
            /// </summary>
            public string hide_if_converted { get; set; }

            /// <summary>
            /// 	隐藏触点
            /// </summary>
            public int? hide_if_exists { get; set; }

            /// <summary>
            /// 	智能优化方式
            /// </summary>
            public string smart_bid_type { get; set; }

            /// <summary>
            /// 	上浮转化成本
            /// </summary>
            public string adjust_cpa { get; set; }

            /// <summary>
            /// 	关联字段
            /// </summary>
            public string unique_fk { get; set; }

            /// <summary>
            /// 	广告投入产出比目标
            /// </summary>
            public double? roi_goal { get; set; }

            /// <summary>
            /// 	定向包ID（达人相似粉丝定向）
            /// </summary>
            public long? audience_package_id { get; set; }

            /// <summary>
            /// 	★直达链接
            /// </summary>
            public string open_url { get; set; }

            /// <summary>
            /// 	★点击组件链接
            /// </summary>
            public string external_url { get; set; }

            /// <summary>
            /// 	抖音达人ID列表
            /// </summary>
            public List<long> aweme_fan_accounts { get; set; }

            /// <summary>
            /// 	达人相似粉丝定向（达人分类）
            /// </summary>
            public List<long> aweme_fan_categories { get; set; }

            /// <summary>
            /// 	达人相似粉丝定向（达人行为）
            /// </summary>
            public List<string> aweme_fan_behaviors { get; set; }

            /// <summary>
            /// 	★下载方式
            /// </summary>
            public string download_type { get; set; }

            /// <summary>
            /// 	★应用下载链接
            /// </summary>
            public string download_url { get; set; }

            /// <summary>
            /// 	★AppType
            /// </summary>
            public string app_type { get; set; }

            /// <summary>
            /// 	Android应用ID（当文件为apk时要求必填）/iOS应用ID（当文件为ipa时要求为必填）
            /// </summary>
            public string package { get; set; }
        }

        public partial class IncludeCustomActionsItem
        {
            /// <summary>
            /// code is a pass-through property over actionIdValue, so reading or writing either one
            /// sees the same value.
            /// </summary>
            public long? code
            {
                // Returns actionIdValue as stored, so an unset value comes back as null.
                get { return actionIdValue; }
                // Stores the given value unchanged, null included, with no range check or
                // conversion.
                set { actionIdValue = value; }
            }
        }
    }
}
