/*
 * Describes one interest category node from JSON. Children nests the same type, so a walk
 * recurses, and a leaf may carry null or empty Children.
 */
using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia.Model
{
    public class InterestType
    {
        [JsonProperty(PropertyName = "value")]
        [ChineseModelProperty(Description = "兴趣类目标识符")]
        public int? Value { get; set; }
        [JsonProperty(PropertyName = "name")]
        [ChineseModelProperty(Description = "兴趣类目名称")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "children")]
        [ChineseModelProperty(Description = "子类目")]
        public InterestType[] Children { get; set; }
    }
}
