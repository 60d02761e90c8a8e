using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// App or mini-program targeting. Type is a plain string and Behavior a plain Int32 array, so
    /// values are not checked here. Null List or Behavior is sent as null.
    /// </summary>
    public class App
    {
        /// <summary>
        /// App或小程序类型
        /// </summary>
        [JsonProperty("type")]
        public String Type { get; set; }
        /// <summary>
        /// App或小程序列表
        /// </summary>
        [JsonProperty("list")]
        public AppItem[] List { get; set; }
        /// <summary>
        /// App或小程序其他特殊信息
        /// </summary>
        [JsonProperty("behavior")]
        public Int32[] Behavior { get; set; }
    }

    /// <summary>
    /// OsType is a non-nullable Int32 with no ignore rule, so an unset value is sent as 0.
    /// </summary>
    public class AppItem
    {
        /// <summary>
        /// 应用 ID
        /// </summary>
        [JsonProperty("id")]
        public String Id { get; set; }
        /// <summary>
        /// 应用名称
        /// </summary>
        [JsonProperty("name")]
        public String Name { get; set; }
        /// <summary>
        /// OS 类型
        /// </summary>
        [JsonProperty("os_type")]
        public Int32 OsType { get; set; }
    }
}
