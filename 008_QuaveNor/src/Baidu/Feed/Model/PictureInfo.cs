/*
 * Picture entry mapped to snake_case JSON keys through Newtonsoft attributes.
 */
using Newtonsoft.Json;
using System;

namespace QuaveNor.Baidu.Feed.Model
{
     public class PictureInfo
    {
        [JsonProperty("image")]
        public String Image { get; set; }
        [JsonProperty("url")]
        public String Url { get; set; }
        [JsonProperty("desc1")]
        public String Desc1 { get; set; }
        [JsonProperty("desc2")]
        public String Desc2 { get; set; }
        /// <summary>
        /// Nothing here skips defaults, so an unset Width or Height is written as 0 and unset
        /// strings as null.
        /// </summary>
        [JsonProperty("width")]
        public Double Width { get; set; }

        [JsonProperty("height")]
        public Double Height { get; set; }
        [JsonProperty("na_url")]
        public String NaUrl { get; set; }
    }
}
