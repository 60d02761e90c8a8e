/*
 * Describes one creative-industry node from JSON. Children nests the same type for recursive
 * walks. ParentId is a separate 64-bit field read through Int64Converter, while Value is only an
 * int.
 */
using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia.Model
{
    public class CreativeIndustryTree
    {
        [JsonProperty(PropertyName = "value")]
        [ChineseModelProperty(Description = "创意行业(android)标识符")]
        public int? Value { get; set; }
        [JsonProperty(PropertyName = "name")]
        [ChineseModelProperty(Description = "创意行业(android)名称")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "children")]
        [ChineseModelProperty(Description = "子类目")]
        public CreativeIndustryTree[] Children { get; set; }
        [JsonProperty(PropertyName = "parentId")]
        [ChineseModelProperty(Description = "parent id")]
        [JsonConverter(typeof(Int64Converter))]
        public long? ParentId { get; set; }
    }
}
