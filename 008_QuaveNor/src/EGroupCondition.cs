/*
 * Lists the keys for grouping statistics, numbered 0 to 30 with no gaps, each tagged with an
 * AttachBinderData label. The numbers are written out explicitly, so reordering the lines keeps
 * them unchanged. Renumbering, though, changes what any stored or cast integer means; for example,
 * the integer 8 reads back as STAT_GROUP_BY_TIME_DAY. A field of this type that is never assigned
 * holds STAT_GROUP_BY_FIELD_ID.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EGroupCondition
    {
        /// <summary>
        /// Values 0 to 4 group by an identifier: first a generic ID, then advertiser, campaign, ad
        /// and creative.
        /// </summary>
        [AttachBinderData("按照 ID 分组")]
        STAT_GROUP_BY_FIELD_ID = 0,
        [AttachBinderData("按照广告主分组")]
        STAT_GROUP_BY_ADVERTISER_ID = 1,
        [AttachBinderData("按照广告组分组")]
        STAT_GROUP_BY_CAMPAIGN_ID = 2,
        [AttachBinderData("按照广告计划分组")]
        STAT_GROUP_BY_AD_ID = 3,
        [AttachBinderData("按照创意分组")]
        STAT_GROUP_BY_CREATIVE_ID = 4,
        /// <summary>
        /// Values 5 to 9 group by time: first the general stat-time field, then month, week, day
        /// and hour, from coarsest to finest.
        /// </summary>
        [AttachBinderData("按照时间分组")]
        STAT_GROUP_BY_FIELD_STAT_TIME = 5,
        [AttachBinderData("按照月分组")]
        STAT_GROUP_BY_TIME_MONTH = 6,
        [AttachBinderData("按照周分组")]
        STAT_GROUP_BY_TIME_WEEK = 7,
        [AttachBinderData("按照天分组")]
        STAT_GROUP_BY_TIME_DAY = 8,
        [AttachBinderData("按照小时分组")]
        STAT_GROUP_BY_TIME_HOUR = 9,
        /// <summary>
        /// From 10 onward, the keys group by a delivery or audience dimension instead of an ID or a
        /// time unit.
        /// </summary>
        [AttachBinderData("按照出价类型分组")]
        STAT_GROUP_BY_PRICING = 10,
        [AttachBinderData("按照素材类型分组")]
        STAT_GROUP_BY_IMAGE_MODE = 11,
        [AttachBinderData("按照投放位置分组")]
        STAT_GROUP_BY_INVENTORY = 12,
        [AttachBinderData("按照广告组类型分组")]
        STAT_GROUP_BY_CAMPAIGN_TYPE = 13,
        [AttachBinderData("按照创意类型分组")]
        STAT_GROUP_BY_CREATIVE_MATERIAL_MODE = 14,
        [AttachBinderData("按照转化类型分组")]
        STAT_GROUP_BY_EXTERNAL_ACTION = 15,
        [AttachBinderData("按照推广类型分组")]
        STAT_GROUP_BY_LANDING_TYPE = 16,
        [AttachBinderData("按照广告类型分组")]
        STAT_GROUP_BY_PRICING_CATEGORY = 17,
        [AttachBinderData("按照省份分组")]
        STAT_GROUP_BY_PROVINCE_NAME = 18,
        [AttachBinderData("按照城市分组")]
        STAT_GROUP_BY_CITY_NAME = 19,
        [AttachBinderData("按照性别分组")]
        STAT_GROUP_BY_GENDER = 20,
        [AttachBinderData("按照年龄分组")]
        STAT_GROUP_BY_AGE = 21,
        [AttachBinderData("按照平台分组")]
        STAT_GROUP_BY_PLATFORM = 22,
        [AttachBinderData("按照网络类型分组")]
        STAT_GROUP_BY_AC = 23,
        [AttachBinderData("按照兴趣分类分组")]
        STAT_GROUP_BY_AD_TAG = 24,
        [AttachBinderData("按照兴趣标签分组")]
        STAT_GROUP_BY_INTEREST_TAG = 25,
        /// <summary>
        /// Values 26 to 30 group by search keyword and search query, then by product, product
        /// library and material IDs.
        /// </summary>
        [AttachBinderData("按照关键词分组")]
        STAT_GROUP_BY_BIDWORD_ID = 26,
        [AttachBinderData("按照搜索词分组")]
        STAT_GROUP_BY_QUERY = 27,
        [AttachBinderData("按照商品 ID 分组")]
        STAT_GROUP_BY_PRODUCT_ID = 28,
        [AttachBinderData("按照商品库 ID 分组")]
        STAT_GROUP_BY_PRODUCT_PLATFORM_ID = 29,
        [AttachBinderData("按照素材 ID 分组")]
        STAT_GROUP_BY_MATERIAL_ID = 30,
    }
}
