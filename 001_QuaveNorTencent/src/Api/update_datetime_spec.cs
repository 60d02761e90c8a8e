/*
 * Holds an ad group id plus begin date, end date and time series strings; adgroupsUpdateDatetime
 * carries an array of these.
 */
namespace QuaveNor.Tencent.Api
{
    public class update_datetime_spec
    {
        private long _adgroupId;

        /// <summary>
        /// Dates are kept as raw strings: no format is parsed or checked here, and nothing ensures
        /// the begin date comes before the end date.
        /// </summary>
        private string _beginDate;

        private string _endDate;

        private string _timeSeries;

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

        public string begin_date
        {
            get
            {
                return _beginDate;
            }
            set
            {
                _beginDate = value;
            }
        }

        public string end_date
        {
            get
            {
                return _endDate;
            }
            set
            {
                _endDate = value;
            }
        }

        public string time_series
        {
            get
            {
                return _timeSeries;
            }
            set
            {
                _timeSeries = value;
            }
        }
    }
}
