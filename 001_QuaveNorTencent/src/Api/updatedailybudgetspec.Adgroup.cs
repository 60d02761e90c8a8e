/*
 * Carries an ad group id and a daily budget as two long values behind plain read/write properties,
 * whose setters store any value unchanged, including zero or negative.
 */
namespace QuaveNor.Tencent.Api
{
    public class updatedailybudgetspec
    {
        private long _adgroupId;

        private long _dailyBudget;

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

        /// <summary>
        /// Reads and writes _dailyBudget, which stays zero until set.
        /// </summary>
        public long daily_budget
        {
            get
            {
                return _dailyBudget;
            }
            set
            {
                _dailyBudget = value;
            }
        }
    }
}
