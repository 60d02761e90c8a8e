/*
 * Groups one account id with an array of update_configured_status_spec items, each a campaign id
 * and a configured status string. The array property shares its name with its element type, which
 * C# permits.
 */
namespace QuaveNor.Tencent.Api
{
    public class campaignsUpdateDailyBudgets
    {
        private long _accountId;

        private update_configured_status_spec[] _updateConfiguredStatusSpec;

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

        public update_configured_status_spec[] update_configured_status_spec
        {
            get
            {
                return _updateConfiguredStatusSpec;
            }
            set
            {
                _updateConfiguredStatusSpec = value;
            }
        }
    }
}
