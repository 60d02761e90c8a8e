/*
 * Pairs an ad id with a configured status string; adsUpdateConfiguredStaus carries these as an
 * array, and no value is checked when set.
 */
namespace QuaveNor.Tencent.Api
{
    public class ads
    {
        private long _adId;

        private string _configuredStatus;

        public long ad_id
        {
            get
            {
                return _adId;
            }
            set
            {
                _adId = value;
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
