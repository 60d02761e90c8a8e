
/*
 * Holds the fields of a plan edit request and turns them into a PlanInfo, which has nullable ids
 * and more fields.
 */
namespace QuaveNor.Feed.Kuaishou.Model
{
    public class PlanEdit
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

        /// <summary>
        /// 计划日预算，单位元，最小100.0元。每种计划的最低预算不同，可以接口查询
        /// </summary>
        public double? DayBudget { get; set; }

        /// <summary>
        /// 计划日预算分时折扣，包括24个时段的折扣值，保留一位小数，比如 [1.0, 1.0, 0.8, ..., 0.9, 1.0, 1.1]，
        /// 0-1点折扣因子为1.0，1-2点折扣因子为1.0，2-3点折扣因子为0.8...23-24点折扣因子为1.0，1.1。
        /// 注意，此折扣因子仅针对23点前生效，24点不一定会消耗计划日预算，取决于23点现状。该分时折扣生效后，
        /// 起调日较大概率会超预算，需要把控好折扣因子。折扣可填为0，但不可填为负数。时间以用户时区为准。
        /// </summary>
        public double[] DayBudgetSchedule { get; set; }

        /// <summary>
        /// 计划类型：1-视频推广计划，2-磁力推广计划，3-转化推广计划，4-视频号小店推广计划，5-灵犀推广计划，6-视频号联盟推广计划
        /// </summary>
        public int? PlanType { get; set; }

        /// <summary>
        /// AccountId and PlanId widen from long to long?, so they are never null here, even when
        /// left at 0.
        /// </summary>
        public PlanInfo ToInfo()
        {
            // The schedule array is passed by reference, so both objects share it; Status, Pause
            // and the other unset fields stay null.
            return new PlanInfo() { AccountId = AccountId, PlanId = PlanId, PlanName = PlanName, DayBudget = DayBudget, DayBudgetSchedule = DayBudgetSchedule, PlanType = PlanType };
        }
    }
}
