/*
 * Groups one account id with an array of adgroups items, each an ad group id and a configured
 * status string, exposed under the update_configured_status_spec property.
 */
namespace QuaveNor.Tencent.Api
{
    public class adgroupsUpdateDailyBudgets
    {
        private long _accountId;

        /// <summary>
        /// The array is stored as given, null or empty included.
        /// </summary>
        private adgroups[] _updateConfiguredStatusSpec;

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

        public adgroups[] update_configured_status_spec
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
