/*
 * Groups one account id with an array of ads items, each an ad id and a configured status string,
 * so several ads are described under one account.
 */
namespace QuaveNor.Tencent.Api
{
    public class adsUpdateConfiguredStaus
    {
        private long _accountId;

        private ads[] _updateConfiguredStatusSpec;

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

        public ads[] update_configured_status_spec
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
