using System;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Report
{
    /// <summary>
    /// 自定义报表包含的维度
    /// </summary>
    public class MCustomRpt
    {
        /// <summary>
        /// 消耗
        /// </summary>
        public double Cost { get; set; }

        /// <summary>
        /// 点击
        /// </summary>
        public long Click { get; set; }

        /// <summary>
        /// 转化数
        /// </summary>
        public long Conversation { get; set; }

        /// <summary>
        /// 转化消耗
        /// </summary>
        public double ConversationCost { get; set; }

        /// <summary>
        /// 转化数（全转化路径，包含一定时间内的来人来电，普通商桥等富媒体和来电归因的转化）
        /// </summary>
        public long SumConversation { get; set; }

        /// <summary>
        /// 全转化消耗
        /// </summary>
        public double SumConversationCost { get; set; }

        /// <summary>
        /// 客户
        /// </summary>
        public long Customer { get; set; }

        /// <summary>
        /// 客户消耗
        /// </summary>
        public double CustomerCost { get; set; }

        /// <summary>
        /// 客户
        /// </summary>
        public long SumCustomer { get; set; }

        /// <summary>
        /// 客户消耗
        /// </summary>
        public double SumCustomerCost { get; set; }

        /// <summary>
        /// 咨询
        /// </summary>
        public long Message { get; set; }

        /// <summary>
        /// 咨询消耗
        /// </summary>
        public double MessageCost { get; set; }

        /// <summary>
        /// 咨询
        /// </summary>
        public long SumMessage { get; set; }

        /// <summary>
        /// 咨询消耗
        /// </summary>
        public double SumMessageCost { get; set; }

        /// <summary>
        /// 咨询回复率（咨询会话中，商家回复的咨询会话的情况。）
        /// </summary>
        public double Itr { get; set; }

        /// <summary>
        /// 询单成功率
        /// </summary>
        public double Car { get; set; }

        /// <summary>
        /// 询单归因率
        /// </summary>
        public double Wsr { get; set; }

        /// <summary>
        /// 转换次数
        /// </summary>
        public long Conv { get; set; }

        /// <summary>
        /// 转换成本
        /// </summary>
        public double ConvCost { get; set; }


        /// <summary>
        /// 报表日期
        /// </summary>
        public DateTime ReportDate { get; set; }
    }

}
