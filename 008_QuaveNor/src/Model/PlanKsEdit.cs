namespace QuaveNor.Model
{
    /// <summary>
    /// 更新快手计划的参数类
    /// </summary>
    public class PlanKsEdit
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 计划ID
        /// </summary>
        public long PlanId { get; set; }
        /// <summary>
        /// 计划名
        /// </summary>
        public string PlanName { get; set; }
        /// <summary>
        /// 预算
        /// </summary>
        public double? DayBudget { get; set; }
        /// <summary>
        /// 分日预算
        /// </summary>
        public double[] DayBudgetSchedule { get; set; }
        /// <summary>
        /// 计划类型
        /// </summary>
        public int? PlanType { get; set; }
        /// <summary>
        /// 转换为信息类
        /// </summary>
        /// <returns></returns>
        public PlanKsInfo ToInfo()
        {
            // AccountId and PlanId are not nullable, so they are always carried, as zero if never
            // assigned. DayBudgetSchedule is the same array instance, not a copy, so changes to it
            // after conversion also show in the info record.
            return new PlanKsInfo
            {
                AccountId = this.AccountId,
                PlanId = this.PlanId,
                PlanName = this.PlanName,
                DayBudget = this.DayBudget,
                DayBudgetSchedule = this.DayBudgetSchedule,
                PlanType = PlanType
            };
        }
    }
}
