using Newtonsoft.Json;
using System;

namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// 意向标签信息
    /// </summary>
    public class IntentTag
    {
        /// <summary>
        /// 意向标签名
        /// </summary>
        [JsonProperty("name",DefaultValueHandling = DefaultValueHandling.Ignore)]
        public String Name { get; set; }
        /// <summary>
        /// 意向标签所属行业
        /// </summary>
        [JsonProperty("industry", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public String Industry { get; set; }
    }
}
