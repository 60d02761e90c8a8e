/*
 * Describes one channel upgrade package for an Android app, deserialized from JSON as an element
 * of AndroidAppInfo.ChannelPackages. Every property is nullable, so absent keys stay null.
 * ChannelApkId, PackageKey and ApkVersionCode pass through Int64Converter, while ChannelId stays a
 * string.
 */
using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia.Model
{
    public class ChannelPackage
    {
        [JsonProperty(PropertyName = "channelApkId")]
        [ChineseModelProperty(Description = "渠道apkId")]
        [JsonConverter(typeof(Int64Converter))]
        public long? ChannelApkId { get; set; }
        [JsonProperty(PropertyName = "packageKey")]
        [ChineseModelProperty(Description = "升级包id")]
        [JsonConverter(typeof(Int64Converter))]
        public long? PackageKey { get; set; }
        /// <summary>
        /// A dotted version text such as "1.0.1", kept apart from the numeric ApkVersionCode, so
        /// the two must be compared separately.
        /// </summary>
        [JsonProperty(PropertyName = "packageVersion")]
        [ChineseModelProperty(Description = "升级包的版本，如：1.0.1")]
        public string PackageVersion { get; set; }
        [JsonProperty(PropertyName = "channelName")]
        [ChineseModelProperty(Description = "渠道名称")]
        public string ChannelName { get; set; }
        [JsonProperty(PropertyName = "channelId")]
        [ChineseModelProperty(Description = "渠道id")]
        public string ChannelId { get; set; }
        [JsonProperty(PropertyName = "targetUrl")]
        [ChineseModelProperty(Description = "目标地址链接")]
        public string TargetUrl { get; set; }
        [JsonProperty(PropertyName = "androidTargetUrl")]
        [ChineseModelProperty(Description = "android目标地址链接")]
        public string AndroidTargetUrl { get; set; }
        [JsonProperty(PropertyName = "androidDownloadUrl")]
        [ChineseModelProperty(Description = "android c端下载地址")]
        public string AndroidDownloadUrl { get; set; }
        [JsonProperty(PropertyName = "apkVersionCode")]
        [ChineseModelProperty(Description = "apkVersionCode")]
        [JsonConverter(typeof(Int64Converter))]
        public long? ApkVersionCode { get; set; }
        /// <summary>
        /// The description gives 0 for unknown, 1 for an app and 2 for a game, the reverse of
        /// AndroidAppInfo.AppType, so the two codes cannot be compared directly.
        /// </summary>
        [JsonProperty(PropertyName = "cpType")]
        [ChineseModelProperty(Description = "升级包类型:0未知1应用2游戏")]
        public int? CpType { get; set; }
    }
}
