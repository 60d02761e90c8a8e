/*
 * Holds one Android app record read from or written to JSON, mapping each camelCase key to a
 * nullable property so that a key absent from the payload leaves the property null instead of zero
 * or false. The 64-bit AppId and MaxVersionCode pass through Int64Converter, and the app's upgrade
 * packages nest as ChannelPackage entries.
 */
using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia.Model
{
    public class AndroidAppInfo
    {
        [JsonProperty(PropertyName = "appId")]
        [ChineseModelProperty(Description = "应用id")]
        [JsonConverter(typeof(Int64Converter))]
        public long? AppId { get; set; }
        [JsonProperty(PropertyName = "appName")]
        [ChineseModelProperty(Description = "应用名称")]
        public string AppName { get; set; }
        [JsonProperty(PropertyName = "appIcon")]
        [ChineseModelProperty(Description = "应用图标")]
        public string AppIcon { get; set; }
        [JsonProperty(PropertyName = "maxVersionCode")]
        [ChineseModelProperty(Description = "最新包版本号")]
        [JsonConverter(typeof(Int64Converter))]
        public long? MaxVersionCode { get; set; }
        /// <summary>
        /// The description gives 1 for a game and 2 for an app, the reverse of
        /// ChannelPackage.CpType; nothing here checks the value.
        /// </summary>
        [JsonProperty(PropertyName = "appType")]
        [ChineseModelProperty(Description = "应用类型:游戏1/应用2")]
        public int? AppType { get; set; }
        [JsonProperty(PropertyName = "appStoreMsg")]
        [ChineseModelProperty(Description = "应用审核失败的原因")]
        public string AppStoreMsg { get; set; }
        [JsonProperty(PropertyName = "appStoreSelectable")]
        [ChineseModelProperty(Description = "是否可以添加到手机厂商渠道")]
        public bool? AppStoreSelectable { get; set; }
        /// <summary>
        /// Null when the key is absent; an empty JSON array gives an empty array.
        /// </summary>
        [JsonProperty(PropertyName = "channelPackages")]
        [ChineseModelProperty(Description = "升级包列表")]
        public ChannelPackage[] ChannelPackages { get; set; }
        [JsonProperty(PropertyName = "ppState")]
        [ChineseModelProperty(Description = "专区状态")]
        public int? PpState { get; set; }
    }
}
