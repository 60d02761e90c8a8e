using Newtonsoft.Json;
using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 赔付推广计划消耗
    /// </summary>
    public class OcpcPayCostReport
    {
        /// <summary>
        /// 日期
        /// </summary>
        [JsonProperty("日期")]
        public DateTime Date { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        [JsonProperty("用户ID")]
        public long AccountId { get; set; }

        /// <summary>
        /// 赔付推广计划消耗(元)
        /// </summary>
        [JsonProperty("赔付推广计划消耗(元)")]
        public double PaidConsume { get; set; }
    }
}
