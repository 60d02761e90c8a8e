/*
 * Holds a batch of daily budget updates, where each spec pairs an account_id with its
 * daily_budget.
 */
namespace QuaveNor.Tencent.Api
{
    public class advertiserUpdateDailyBudget
    {
        public update_daily_budget_spec[] update_daily_budget_spec { get; set; }
    }

    public class update_daily_budget_spec
    {
        public long account_id { get; set; }
        public long daily_budget { get; set; }
    }
}
