namespace QuaveNor.Model
{
    /// <summary>
    /// Custom conversation statistics for one plan and city: the same counts as
    /// ConvCustomPlanHourReport, keyed by region instead of hour.
    /// </summary>
    public class ConvCustomPlanCityReport : DatalinkPlanCityBaseReport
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
        /// 客服首次回复时长30秒未回复数
        /// </summary>
        public int KfConv1 { get; set; }
        /// <summary>
        /// 客服首次回复时长1分钟未回复数
        /// </summary>
        public int KfConv2 { get; set; }
        /// <summary>
        /// 客服首次回复时长3分钟未回复数
        /// </summary>
        public int KfConv3 { get; set; }
        /// <summary>
        /// 客服回复时长5分钟未回复数
        /// </summary>
        public int KfConv4 { get; set; }
    }
}
