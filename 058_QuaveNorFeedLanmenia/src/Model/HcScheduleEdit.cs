namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 批量更新日程预算
    /// </summary>
    public class HcScheduleEdit
    {
        /// <summary>
        /// 计划ID列表(目前只支持一个计划)
        /// </summary>
        public long[] Ids { get; set; } = new long[0];
        /// <summary>
        /// One schedule value is applied to the plans listed in Ids.
        /// </summary>
        public ScheduleType Schedule { get; set; }
    }
}
