/*
 * Holds the request data for creating an ad plan, as two types nested inside the partial AdService
 * class. AudienceItemNew exposes audience-targeting lists and switches through properties that
 * read and write fields of the same partial class. AdCreateItemNew carries plan settings such as
 * advertiser, campaign, delivery, conversion and geographic targeting. Neither type computes or
 * checks anything. Each property hands back exactly what was last assigned, so null, empty and
 * duplicate entries pass through unchanged, and any rule on allowed values is left to whatever
 * consumes these objects.
 */
using System.Collections.Generic;
using Prilarix.Common;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 广告计划接口
    /// </summary>
    public partial class AdService : serviceBaisc
    {
        /// <summary>
        /// 人群包定向
        /// </summary>
        public partial class AudienceItemNew
        {
            /// <summary>
            /// 运营商
            /// </summary>
            public List<string> carrier
            {
                // The getter returns the stored list reference itself, not a copy, so a caller
                // that adds or removes carriers through it changes this object without going
                // through the setter.
                get { return carrier5; }
                // Assigning stores the caller's list as given; null is kept as null, and later
                // edits the caller makes to that same list show up here because no copy is taken.
                set { carrier5 = value; }
            }
            /// <summary>
            /// 文章分类
            /// </summary>
            public List<string> article_category
            {
                // This is the same pass-through as carrier: the returned list is the live field,
                // so reading it and then mutating it alters this audience item.
                get { return articleCategory; }
                // There is no filtering or deduplication, so a category assigned twice in the list
                // stays twice.
                set { articleCategory = value; }
            }
            /// <summary>
            /// 激活类型
            /// </summary>
            public List<string> activate_type
            {
                // The getter hands back the field's current value, which is whatever was last
                // stored by this setter or by other code writing the field directly.
                get { return activateType; }
                // The setter does no validation, so any strings are accepted, and the meaning of
                // each activation type rests with the consumer.
                set { activateType = value; }
            }
            /// <summary>
            /// 设备品牌
            /// </summary>
            public List<string> device_brand
            {
                // Brands are kept as free strings rather than an enum, so spelling and case are
                // preserved exactly as they were supplied.
                get { return deviceBrand; }
                // The setter replaces the whole list in one step, and there is no merge with
                // brands that were set before.
                set { deviceBrand = value; }
            }
            /// <summary>
            /// 设备价格
            /// </summary>
            public List<int> launch_price
            {
                // Prices are held as whole numbers in a List<int>. Nothing here checks their count
                // or order, so how a pair or range of prices is read is up to the consumer.
                get { return launchPrice; }
                // Because the value is a reference, assigning one list to several audience items
                // makes them share it, and an edit through one is seen by all.
                set { launchPrice = value; }
            }
            /// <summary>
            /// 是否框外投放(0表示框内,1表示框外)
            /// </summary>
            public int? auto_extend_enabled
            {
                // Being int?, the value can be null for "not set", which is distinct from 0, the
                // in-frame case the summary names. Values other than 0 and 1 are not rejected.
                get { return autoExtendEnabled; }
                // The setter stores the number without range checking, so a value such as 2 is
                // kept and passed along.
                set { autoExtendEnabled = value; }
            }
            /// <summary>
            /// 框外投放目标(
            /// AUTO_EXTEND_TARGET_ENUM_ENABLED智能定向扩量,
            /// AUTO_EXTEND_TARGET_ENUM_LAND相似兴趣扩量)
            /// </summary>
            public List<string> auto_extend_targets
            {
                // Entries are expected to be the two enum names listed in the summary, but the
                // getter just returns the stored list.
                get { return autoExtendTargets; }
                // The setter accepts any strings, including misspelled enum names, so a wrong
                // value surfaces only where the list is later used.
                set { autoExtendTargets = value; }
            }
        }


        /// <summary>
        /// 创建广告计划实体类
        /// </summary>
        public partial class AdCreateItemNew
        {
            /// <summary>
            /// Nullable int lets null mean no value was given, which stays distinct from a count of
            /// zero days.
            /// </summary>
            private int? actionDays;
            private List<long> actionCategories;
            private List<long> actionWords;
            private List<long> interestCategories;
            private List<long> excludedKeywordIds;
            private List<string> actionCategories2;
            private string awemeFanTimeScope;
            private List<long> awemeFanCategories;
            private List<long> awemeFanAccounts;
            private int? filterAwemeAbnormalActive;
            /// <summary>
            /// The mode is held as int?, so an unset mode (null) cannot be confused with a mode
            /// whose code is 0.
            /// </summary>
            private int? budgetMode;
            private int? filterOwnAwemeFans;
            private string creativeTitle;
            private List<long> flowPackage;
            private List<long> excludeFlowPackage;
            private List<string> platformList;
            private string androidOsVersion;
            private string dayparting;
            private List<string> deviceTypes;
            private List<string> accessNetworks;
            private List<string> carriers;
            private int? deliveryPace;
            private string convertedTimeDuration;
            private string conversionEvent;
            private List<string> deviceBrands;
            private List<string> articleCategories;
            private List<string> activateTypes;
            private int? autoExtendEnabled;
            private List<string> autoExtendTargets;
            /// <summary>
            /// The hours are stored as plain integers with no bound applied here, so out-of-range
            /// entries are kept as supplied.
            /// </summary>
            private List<int> hourSchedule;
            private string smartBidType;
            private string adjustCpa;
            private string flowControlMode;
            /// <summary>
            /// This mode is a string, unlike the int? mode above, so the two fields carry the value
            /// in different forms and are not kept in sync by anything in this file.
            /// </summary>
            private string budgetMode2;
            /// <summary>
            /// The budget is held as double?, so null separates "no budget given" from an explicit
            /// 0. Being binary floating point, a value like 0.1 is stored only approximately.
            /// </summary>
            private double? budget3;
            private string imageId;
            private string videoId;
            private string coverImageUrl;
            private string landingPageType;
            private string landingPageParams;
            /// <summary>
            /// The bid is held as double? for the same reason: null means unset, and decimal
            /// amounts are not exact in binary floating point.
            /// </summary>
            private double? bid3;
            private double? cpaBid;
            private string bidStrategy;
            private double? dailyBudget;
            /// <summary>
            /// This ROI goal is nullable so that leaving it out stays distinguishable from setting
            /// a goal of 0.
            /// </summary>
            private double? lubanRoiGoal;
            private double? conversionBid;
            private List<string> phoneBrands;
            private List<string> actionTrackUrls;
            private List<string> networkCarriers;
            private List<string> interestLabels;
            private List<string> interestTags;
            /// <summary>
            /// The remark is free text with no length or content check applied here.
            /// </summary>
            private string remark;

            /// <summary>
            /// 广告主ID
            /// </summary>
            public long? advertiser_id { get; set; }

            /// <summary>
            /// 广告组ID
            /// </summary>
            public long? campaign_id { get; set; }

            /// <summary>
            /// 计划名称
            /// </summary>
            public string name { get; set; }

            /// <summary>
            /// 计划投放状态
            /// </summary>
            public string operation { get; set; }

            /// <summary>
            /// 下载类型
            /// </summary>
            public string download_type { get; set; }

            /// <summary>
            /// 下载链接
            /// </summary>
            public string download_url { get; set; }

            /// <summary>
            /// 应用包名
            /// </summary>
            public string package { get; set; }

            /// <summary>
            /// 应用类型
            /// </summary>
            public string app_type { get; set; }

            /// <summary>
            /// 下载方式
            /// </summary>
            public string download_mode { get; set; }

            /// <summary>
            /// 唤起链接地址
            /// </summary>
            public string open_url { get; set; }

            /// <summary>
            /// 投放范围
            /// </summary>
            public string delivery_range { get; set; }

            /// <summary>
            /// 广告位置大类
            /// </summary>
            public string inventory_catalog { get; set; }

            /// <summary>
            /// 投放版位
            /// </summary>
            public List<string> inventory_type { get; set; }

            /// <summary>
            /// 是否优选广告位
            /// </summary>
            public string smart_inventory { get; set; }

            /// <summary>
            /// 场景广告位
            /// </summary>
            public string scene_inventory { get; set; }

            /// <summary>
            /// 视频类型
            /// </summary>
            public string union_video_type { get; set; }

            /// <summary>
            /// 转化目标ID
            /// </summary>
            public long? convert_id { get; set; }

            /// <summary>
            /// 转化目标
            /// </summary>
            public string external_action { get; set; }

            /// <summary>
            /// 深度转化目标
            /// </summary>
            public string deep_external_action { get; set; }

            /// <summary>
            /// 搜索快投
            /// </summary>
            public string feed_delivery_search { get; set; }

            /// <summary>
            /// 定向包ID
            /// </summary>
            public long? audience_package_id { get; set; }

            /// <summary>
            /// 地域类型
            /// </summary>
            public string district { get; set; }

            /// <summary>
            /// 地域定向城市或区县列表
            /// </summary>
            public List<long> city { get; set; }

            /// <summary>
            /// 商圈ID列表
            /// </summary>
            public List<long> business_ids { get; set; }

            /// <summary>
            /// 地理位置
            /// </summary>
            public List<GeoLocationItem> geolocation { get; set; }

            /// <summary>
            /// 位置类型
            /// </summary>
            public string location_type { get; set; }

            /// <summary>
            /// 性别
            /// </summary>
            public string gender { get; set; }

            /// <summary>
            /// 年龄
            /// </summary>
            public List<string> age { get; set; }

            /// <summary>
            /// 职业
            /// </summary>
            public List<string> career { get; set; }

            /// <summary>
            /// 定向人群包
            /// </summary>
            public List<long> retargeting_tags_include { get; set; }

            /// <summary>
            /// 排除人群包
            /// </summary>
            public List<long> retargeting_tags_exclude { get; set; }

            /// <summary>
            /// 行为兴趣
            /// </summary>
            public string interest_action_mode { get; set; }

            /// <summary>
            /// 行为场景
            /// </summary>
            public List<string> action_scene { get; set; }
        }
    }
}
