/*
 * Groups one account id with an array of updatedailybudgetspec items, the type keyed by ad group
 * id. It is not updateDailyBudgetSpec, which differs only in letter case and is keyed by campaign
 * id.
 */
namespace QuaveNor.Tencent.Api
{
    public class adgroupsUpdateDailyBudget
    {
        private long _accountId;

        private updatedailybudgetspec[] _updateDailyBudgetSpec;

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

        public updatedailybudgetspec[] update_daily_budget_spec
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
