/*
 * Groups one account id with an array of updateDailyBudgetSpec items, each a campaign id and a
 * long daily budget; compare updatedailybudgetspec, the form keyed by ad group id.
 */
namespace QuaveNor.Tencent.Api
{
    public class campaignsUpdateDailyBudget
    {
        private long _accountId;

        private updateDailyBudgetSpec[] _updateDailyBudgetSpec;

        public long account_id
        {
            get
            {
                return _accountId;
            }
            set
            {
                _accountId = value;
            }
        }

        public updateDailyBudgetSpec[] update_daily_budget_spec
        {
            get
            {
                return _updateDailyBudgetSpec;
            }
            set
            {
                _updateDailyBudgetSpec = value;
            }
        }
    }
}
