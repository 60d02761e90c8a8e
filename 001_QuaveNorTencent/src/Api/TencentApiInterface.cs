using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 行为兴趣定向
    /// </summary>
    public class behavior_enum
    {
        /// <summary>
        /// 定向人群ID列表。可以通过intention/targeting_tags_suggestions.get接口，获取推荐词对应的定向人群ID。
        /// </summary>
        public string[] targeting_tags { get; set; }
        /// <summary>
        /// 热门橱窗ID列表，具体分类表见“附录/行为兴趣/行为兴趣定向词包”部分
        /// </summary>
        public long[] category_id_list { get; set; }
        /// <summary>
        /// 关键词，和category_id_list取并集
        /// </summary>
        public string[] keyword_list { get; set; }
        /// <summary>
        /// 近30天行为特征。该字段并未下线，但不推荐使用，推荐使用wechat_ad_behavior定向指标
        /// Available values: AD_BROWSE_CLICK
        /// </summary>
        public string[] scene { get; set; }
        /// <summary>
        /// 时间周期。该字段并未下线，但不推荐使用，推荐使用wechat_ad_behavior定向指标
        /// Available values: RECENT_MONTH
        /// </summary>
        public string time_window { get; set; }
        /// <summary>
        /// 行为兴趣强度，该字段并未下线，但不推荐使用，推荐使用wechat_ad_behavior定向指标
        /// Available values: INTENSITY_MULTIPLE,INTENSITY_SINGLE
        /// </summary>
        public string[] intensity { get; set; }
    }

    /// <summary>
    /// 用户兴趣定向接口。兴趣定向包含微信兴趣定向词包和兴趣点定向。行为兴趣定向和兴趣定向互斥。
    /// </summary>
    public class interest
    {
        /// <summary>
        /// 定向人群ID列表。可以通过intention/targeting_tags_suggestions.get接口，获取推荐词对应的定向人群ID。
        /// </summary>
        [JsonProperty("targeting_tags")]
        public string[] inttargeting_tagserest { get; set; }
        /// <summary>
        /// 热门橱窗ID列表，具体分类表见“附录/行为兴趣/”行为兴趣定向词包”部分
        /// </summary>
        public long[] category_id_list { get; set; }
        /// <summary>
        /// 关键词，和category_id_list取并集
        /// </summary>
        public string[] keyword_list { get; set; }
    }

    /// <summary>
    /// 行为特征定向接口。行为特征不兼容行为兴趣（ behavior_enum ）和兴趣（ interest ）定向方式， 即 wechat_ad_behavior 不能和 behavior_enum 或 interest 同时使用。
    /// </summary>
    public class wechat_ad_behavior
    {
        /// <summary>
        /// wechat_ad_behavior.actions包含的行为类型指标，如 [“ITEM_AD_VIEW”]，
        /// 则表明：近30天广告浏览超过10次的行为特征用户
        /// Available values: ITEM_AD_VIEW
        /// </summary>
        public string[] actions { get; set; }
        /// <summary>
        /// 不包含在行为特征定向内的行为指标，如
        /// [“ITEM_AD_VIEW”]，则表明：排除近30天广告浏览超过10次的行为特征用户不包含在内
        /// Available values: ITEM_AD_VIEW
        /// </summary>
        public string[] excluded_actions { get; set; }
    }
    /// <summary>
    /// 小区价格定向
    /// </summary>
    public class residential_community_price
    {
        /// <summary>
        /// 最低价格，必须大于等于0，小于等于max。（单位：元/平方米）
        /// </summary>
        public long min { get; set; }
        /// <summary>
        /// 最高价格，必须大于min，小于等于100000。（单位：元/平方米）
        /// </summary>
        public long max { get; set; }
    }

    /// <summary>
    /// 用户设备品牌型号定向
    /// </summary>
    public class device_brand_model
    {
        /// <summary>
        /// 手机型号ID列表。可以通过/tools/targeting/devices/brand_models.get 接口返回的device_brand_model_mapping 对象获取设备型号 ID。
        /// </summary>
        public long[] included_list { get; set; }
        /// <summary>
        /// 学历资格证书ID列表。 可以通过/tools/targeting/education.get 接口获取 ID。说明：此处暂无用
        /// </summary>
        public long[] latitude { get; set; }
    }
    /// <summary>
    /// 定向指标-温度
    /// 定向温度，经纬度对应的低温和高温
    /// </summary>
    public class temperature
    {
        /// <summary>
        /// 低温范围
        /// </summary>
        public long min { get; set; }
        /// <summary>
        /// 高温范围
        /// </summary>
        public long max { get; set; }
    }
    /// <summary>
    /// 定向指标-地理定位
    /// 地理定位
    /// </summary>
    public class geo_location
    {
        /// <summary>
        /// 定向的多个地理位置类型的列表。取值：
        /// HOME（常驻地）
        /// BUSINESS_DISTRICT（出差地）
        /// AROUND_DATUM（标记点周边）
        /// TEMPORARY（旅游/途经地）
        /// 必须指定至少 1 个地理位置
        /// geo_location.location_types与其他的定向字段都是或的关系
        /// 当指定location_types 为 BUSINESS_DISTRICT 或 AROUND_DATUM 时候，需要指定business_districts 或 custom_locations 中的任意一种或者两种字段
        /// </summary>
        public string[] location_types { get; set; }
        /// <summary>
        /// 广州市天河区
        /// 详见 郡县ID列表
        /// </summary>
        public long[] regions { get; set; }
        /// <summary>
        /// 天河商圈
        /// 详见 商圈 ID
        /// </summary>
        public long[] business_districts { get; set; }
        /// <summary>
        /// Each entry is a point plus radius; per the location_types rule above, this or
        /// business_districts must be set when BUSINESS_DISTRICT or AROUND_DATUM is chosen. Entries
        /// carry float coordinates, which hold only about seven significant digits in total, so a
        /// longitude such as 113.3245678 cannot keep all seven decimals the server allows; the
        /// radius must stay within 500 to 50000 metres. Nothing here checks the longitude range of
        /// -180 to 180, the latitude range of -90 to 90 or the radius, so out-of-range values are
        /// sent as they are. The location types listed are combined with the other targeting fields
        /// by OR, not AND, so adding regions widens rather than narrows the audience. At least one
        /// location type is required, and an empty or null array leaves the request without one.
        /// Like min and max in the price and temperature classes, the numeric fields are
        /// non-nullable, so an unset value goes out as zero rather than being left out.
        /// </summary>
        public custom_locations[] custom_locations { get; set; }
    }
    /// <summary>
    /// 自定位区域定向
    /// </summary>
    public class custom_locations
    {
        /// <summary>
        /// 经度，取值范围为[-180, 180]。小数点后最大支持 7 位有效数字。
        /// </summary>
        public float longitude { get; set; }
        /// <summary>
        /// 纬度，取值范围为[-90,90]。小数点后最大支持7位有效数字。
        /// </summary>
        public float latitude { get; set; }
        /// <summary>
        /// 以标记点为中心的定向半径，取值范围为[500, 50000]，单位为米。
        /// </summary>
        public long radius { get; set; }
    }
}
