namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// Short plan summary. Its lower-case property names differ from PlanInfo, and status is a raw
    /// string rather than EPlanStatus, so values are not checked against the enum.
    /// </summary>
    public class PlanSimpleInfo
    {
        /// <summary>
        /// 计划ID
        /// </summary>
        public long planId { get; set; }

        /// <summary>
        /// 计划名称
        /// </summary>
        public string planName { get; set; }

        /// <summary>
        /// 是否暂停，true-暂停，false-开启
        /// </summary>
        public bool? pause { get; set; }

        /// <summary>
        /// 计划状态
        /// </summary>
        /// <remarks>AUDIT-审核中, LIVE-有效, DEL-删除, PART_DEL-部分删除</remarks>
        public string status { get; set; }
    }
}
