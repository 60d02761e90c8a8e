/*
 * Describes one app-store category node from JSON. Children nests the same type, so the tree is
 * walked recursively, and a leaf may carry null or empty Children.
 */
using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia.Model
{
    public class AppCategoryType
    {
        [JsonProperty(PropertyName = "value")]
        [ChineseModelProperty(Description = "应用商店类目标识符")]
        public int? Value { get; set; }
        [JsonProperty(PropertyName = "name")]
        [ChineseModelProperty(Description = "应用商店类目名称")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "children")]
        [ChineseModelProperty(Description = "子类目")]
        public AppCategoryType[] Children { get; set; }
    }
}
