/*
 * Pairs a campaign id with a configured status string; campaignsUpdateDailyBudgets carries an
 * array of these under a property with the same name as this class.
 */
namespace QuaveNor.Tencent.Api
{
    public class update_configured_status_spec
    {
        private long _campaignId;

        private string _configuredStatus;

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
