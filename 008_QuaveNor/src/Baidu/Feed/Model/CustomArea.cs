using Newtonsoft.Json;
using System;

namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// 点定位
    /// </summary>
    public class CustomArea
    {
        /// <summary>
        /// 经度信息 在 area 类型为 1的情况下为必填
        /// </summary>
        [JsonProperty("x", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Double? X { get; set; }
        /// <summary>
        /// 纬度信息  在 area 类型为 1的情况下为必填
        /// </summary>
        [JsonProperty("y", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Double? Y { get; set; }
        /// <summary>
        /// 范围半径，单位为千米  在 area类型为 1的情况下为必填
        /// </summary>
        [JsonProperty("r", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Double? R { get; set; }
        /// <summary>
        /// 定位名称，代表实际的城市或小区，默认为"未知"
        /// </summary>
        [JsonProperty("location_name", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public String LocationName { get; set; }
        /// <summary>
        /// 定点定向对应的cid值。(0 未知 1 北京市 2 上海市 3 广州市 4 深圳市)
        /// </summary>
        [JsonProperty("cid", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Int64 Cid { get; set; }
        /// <summary>
        /// 城市名称，默认"未知"
        /// </summary>
        [JsonProperty("city_name", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public String CityName { get; set; }
    }
}
