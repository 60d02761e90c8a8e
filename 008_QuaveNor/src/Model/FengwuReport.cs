
namespace QuaveNor.Model
{
    /// <summary>
    /// One day of a 360 Fengwu (蜂舞) report: the basic figures plus the Fengwu id, its plan, group
    /// and ad type. Written from its caller (the BllSEM Fengwu builder); the lower-case names are
    /// the ones it reads.
    /// </summary>
    public class FengwuReport : BasicReport
    {
        /// <summary>
        /// 蜂舞id
        /// </summary>
        public long FengwuId { get; set; }
        /// <summary>
        /// 计划id
        /// </summary>
        public long PlanId { get; set; }
        /// <summary>
        /// 组id
        /// </summary>
        public long groupId { get; set; }
        /// <summary>
        /// 广告类型
        /// </summary>
        public int adType { get; set; }
    }
}
