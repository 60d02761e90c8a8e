namespace QuaveNor.Model
{
    /// <summary>
    /// Hourly conversation statistics for one custom plan. Totals are long while the KfConv1 to
    /// KfConv6 message-count buckets are int, so bucket sums can overflow int even when Dialogue
    /// does not. The bucket ranges in the existing comments both contain 10, so a conversation
    /// count cannot be placed in exactly one bucket from those comments alone.
    /// </summary>
    public class ConvCustomPlanHourReport : DatalinkPlanHourBaseReport
    {
        /// <summary>
        /// 会话总数
        /// </summary>
        public long Dialogue { get; set; }
        /// <summary>
        /// 独立会话数
        /// </summary>
        public long TotalDialogue { get; set; }
        /// <summary>
        /// 询盘数
        /// </summary>
        public long Guest { get; set; }
        /// <summary>
        /// 独立询盘数
        /// </summary>
        public long TotalGuest { get; set; }
        /// <summary>
        /// 留电数
        /// </summary>
        public long Fleave { get; set; }
        /// <summary>
        /// 独立留电数
        /// </summary>
        public long TotalLeave { get; set; }
        /// <summary>
        /// 有效对话数
        /// </summary>
        public long DeepConv { get; set; }
        /// <summary>
        /// 无效对话数
        /// </summary>
        public long InvalidConv { get; set; }
        /// <summary>
        /// 0-1条消息
        /// </summary>
        public int KfConv1 { get; set; }
        /// <summary>
        /// 2-4条消息
        /// </summary>
        public int KfConv2 { get; set; }
        /// <summary>
        /// 5-7条消息
        /// </summary>
        public int KfConv3 { get; set; }
        /// <summary>
        /// 8-10条消息
        /// </summary>
        public int KfConv4 { get; set; }
        /// <summary>
        /// 10-15条消息
        /// </summary>
        public int KfConv5 { get; set; }
        /// <summary>
        /// >15条以上消息
        /// </summary>
        public int KfConv6 { get; set; }
    }
}
