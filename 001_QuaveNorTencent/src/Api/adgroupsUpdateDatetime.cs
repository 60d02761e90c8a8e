/*
 * Groups one account id with an array of update_datetime_spec items, each giving an ad group id
 * with begin date, end date and time series strings kept as raw text.
 */
namespace QuaveNor.Tencent.Api
{
    public class adgroupsUpdateDatetime
    {
        private long _accountId;

        private update_datetime_spec[] _updateDatetimeSpec;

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

        public update_datetime_spec[] update_datetime_spec
        {
            get
            {
                return _updateDatetimeSpec;
            }
            set
            {
                _updateDatetimeSpec = value;
            }
        }
    }
}
