/*
 * Describes one conversion-monitoring type read from JSON as an id, name, lanKey and category. All
 * fields are nullable.
 */
using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia.Model
{
    public class ConvertMonitorType
    {
        [JsonProperty(PropertyName = "id")]
        [ChineseModelProperty(Description = "转化监测类型标识符")]
        public int? Id { get; set; }
        [JsonProperty(PropertyName = "name")]
        [ChineseModelProperty(Description = "转化跟踪监测类型名称")]
        public string Name { get; set; }
        /// <summary>
        /// The description gives 1 for online and 2 for offline monitoring; other values pass
        /// through unchecked.
        /// </summary>
        [JsonProperty(PropertyName = "objType")]
        [ChineseModelProperty(Description = "监测类型类别：1.线上监测 2.线下监测")]
        public int? ObjType { get; set; }
        [JsonProperty(PropertyName = "lanKey")]
        [ChineseModelProperty(Description = "lanKey")]
        public string LanKey { get; set; }
    }
}
