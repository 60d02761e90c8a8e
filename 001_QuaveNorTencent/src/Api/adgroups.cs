/*
 * Pairs an ad group id with a configured status string; adgroupsUpdateDailyBudgets carries an
 * array of these under its update_configured_status_spec property.
 */
namespace QuaveNor.Tencent.Api
{
    public class adgroups
    {
        private long _adgroupId;

        /// <summary>
        /// Free text: any string, null included, is stored unchecked.
        /// </summary>
        private string _configuredStatus;

        public long adgroup_id
        {
            get
            {
                return _adgroupId;
            }
            set
            {
                _adgroupId = value;
            }
        }

        public string configured_status
        {
            get
            {
                return _configuredStatus;
            }
            set
            {
                _configuredStatus = value;
            }
        }
    }
}
