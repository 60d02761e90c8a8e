/*
 * Pairs a campaign id with a daily budget, both long; campaignsUpdateDailyBudget holds an array of
 * these, while updatedailybudgetspec is a separate type keyed by ad group id.
 */
namespace QuaveNor.Tencent.Api
{
    public class updateDailyBudgetSpec
    {
        private long _campaignId;

        private long _dailyBudget;

        public long campaign_id
        {
            get
            {
                return _campaignId;
            }
            set
            {
                _campaignId = value;
            }
        }

        public long daily_budget
        {
            get
            {
                return _dailyBudget;
            }
            set
            {
                _dailyBudget = value;
            }
        }
    }
}
