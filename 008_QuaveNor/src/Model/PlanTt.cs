using System;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    [Serializable]
    public class PlanTtBidEdit
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long? AccountId { get; set; }
        /// <summary>
        /// 计划ID
        /// </summary>
        public long? PlanId { get; set; }
        /// <summary>
        /// 出价
        /// </summary>
        public double? Bid { get; set; }
        /// <summary>
        /// 出价方式 (065 PlanControl's bid edit sets it from the plan's pricing).
        /// </summary>
        public EPlanBidType? Pricing { get; set; }
        /// <summary>
        /// 转换为信息类
        /// </summary>
        /// <returns></returns>
        public PlanTtInfo ToInfo()
        {
            // Only the account, plan and bid are copied; every other field of the info record
            // keeps its default, so the update carries just the bid.
            return new PlanTtInfo { AccountId = this.AccountId, PlanId = this.PlanId, Bid = this.Bid };
        }
    }
    [Serializable]
    public class PlanTtBudgetEdit
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long? AccountId { get; set; }
        /// <summary>
        /// 计划ID
        /// </summary>
        public long? PlanId { get; set; }
        /// <summary>
        /// 预算
        /// </summary>
        public double? Budget { get; set; }
        /// <summary>
        /// 转换为信息类
        /// </summary>
        /// <returns></returns>
        public PlanTtInfo ToInfo()
        {
            // Only the account, plan and budget are copied; every other field of the info record
            // keeps its default, so the update carries just the budget.
            return new PlanTtInfo { AccountId = this.AccountId, PlanId = this.PlanId, Budget = this.Budget };
        }
    }
}
