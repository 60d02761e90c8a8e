using Newtonsoft.Json;
using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// oCPC赔付订单
    /// </summary>
    public class OcpcPaidReport
    {
        /// <summary>
        /// 计划日期
        /// </summary>
        [JsonProperty("日期")]
        public DateTime Date { get; set; }

        /// <summary>
        /// 推广组ID
        /// </summary>
        [JsonProperty("商品推广组ID")]
        public long GroupId { get; set; }

        /// <summary>
        /// 推广组名字
        /// </summary>
        [JsonProperty("商品推广组名称")]
        public string GroupName { get; set; }

        /// <summary>
        /// 计划ID
        /// </summary>
        [JsonProperty("推广计划ID")]
        public long PlanId { get; set; }

        /// <summary>
        /// 计划名字
        /// </summary>
        [JsonProperty("推广计划名称")]
        public string PlanName { get; set; }

        /// <summary>
        /// 赔付时间
        /// </summary>
        [JsonProperty("赔付时间")]
        public string PaidDateRange { get; set; }

        /// <summary>
        /// 7日消耗
        /// </summary>
        [JsonProperty("7日消耗")]
        public double SevenDayConsume { get; set; }

        /// <summary>
        /// 7日转化数
        /// </summary>
        [JsonProperty("7日转化数")]
        public int SevenDayConversion { get; set; }

        /// <summary>
        /// 7日ROI
        /// </summary>
        [JsonProperty("7日ROI")]
        public double SevenDayRatio { get; set; }

        /// <summary>
        /// 7日出价
        /// </summary>
        [JsonProperty("7日出价")]
        public double SevenDayCost { get; set; }

        /// <summary>
        /// 赔付类型
        /// </summary>
        [JsonProperty("赔付类型")]
        public string PaidType { get; set; }

        /// <summary>
        /// 赔付状态
        /// </summary>
        [JsonProperty("赔付状态")]
        public string PaidState { get; set; }

        /// <summary>
        /// 赔付金额
        /// </summary>
        [JsonProperty("赔付金额(元)")]
        public double Amount { get; set; }

        /// <summary>
        /// 赔付订单数
        /// </summary>
        [JsonProperty("赔付订单数")]
        public double PaidRate { get; set; }

        /// <summary>
        /// 赔付原因
        /// </summary>
        [JsonProperty("赔付原因")]
        public string PaidReason { get; set; }

        /// <summary>
        /// 接受金额
        /// </summary>
        [JsonProperty("接受金额(元)")]
        public double AcceptAmount { get; set; }
    }
}
