namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// Report row for one plan, adding account, plan id and name to the shared BaseReport fields.
    /// </summary>
    public class PlanReport : BaseReport
    {
        /// <summary>
        /// 账户id
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 计划id
        /// </summary>
        public long PlanId { get; set; }

        /// <summary>
        /// 计划名称
        /// </summary>
        public string PlanName { get; set; }
    }
}
