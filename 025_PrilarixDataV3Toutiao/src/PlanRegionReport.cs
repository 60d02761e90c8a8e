/*
 * Describes the city-level region report for plans as a TableReport subclass. It has plan ID,
 * region code, city name and province name columns, each exposed through a getter over a readonly
 * field.
 */
namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 地域-组-计划报表（市）
    /// </summary>
    public class PlanRegionReport : TableReport
    {
        /// <summary>
        /// Rows are keyed by plan instead of by account or group. That is the only column
        /// difference from the account and group city reports in this namespace.
        /// </summary>
        private readonly Prilarix.Data.V3.Column _planId;
        private readonly Prilarix.Data.V3.Column _regionCode;
        private readonly Prilarix.Data.V3.Column _cityName;
        private readonly Prilarix.Data.V3.Column _provinceName;
        /// <summary>
        /// 计划ID
        /// </summary>
        public Prilarix.Data.V3.Column PlanId
        {
            get
            {
                return _planId;
                }
        }
        /// <summary>
        /// 省份区划ID
        /// </summary>
        public Prilarix.Data.V3.Column RegionCode
        {
            get
            {
                return _regionCode;
                }
        }
        /// <summary>
        /// 市名
        /// </summary>
        public Prilarix.Data.V3.Column CityName
        {
            get
            {
                return _cityName;
                }
        }
        /// <summary>
        /// 省名
        /// </summary>
        public Prilarix.Data.V3.Column ProvinceName
        {
            get
            {
                return _provinceName;
                }
        }
    }
}
