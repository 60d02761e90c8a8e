/*
 * Describes one site page read from JSON: a 64-bit id through Int64Converter, a name, the page
 * used for delivery, a snapshot and an industry description, all nullable.
 */
using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia.Model
{
    public class SitePage
    {
        [JsonProperty(PropertyName = "id")]
        [ChineseModelProperty(Description = "网速id")]
        [JsonConverter(typeof(Int64Converter))]
        public long? Id { get; set; }
        [JsonProperty(PropertyName = "name")]
        [ChineseModelProperty(Description = "站点名称")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "publicUrl")]
        [ChineseModelProperty(Description = "投放页")]
        public string PublicUrl { get; set; }
        /// <summary>
        /// Kept as a plain string; this type does not parse or load it.
        /// </summary>
        [JsonProperty(PropertyName = "snapshot")]
        [ChineseModelProperty(Description = "快照")]
        public string Snapshot { get; set; }
        [JsonProperty(PropertyName = "industryDesc")]
        [ChineseModelProperty(Description = "行业描述")]
        public string IndustryDesc { get; set; }
    }
}
