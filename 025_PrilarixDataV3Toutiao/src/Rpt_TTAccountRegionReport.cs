/*
 * Pairs a city-level account region report table with a statistics type that queries it. The
 * report exposes account ID, city region code, city name and province name columns. The statistics
 * type mirrors them and overrides ExecuteSelect. That method converts the requested start and end
 * to day values and records them with the device in SelectDate. It then calls OnSelect with the
 * report instance from Prilarix.Data.V3.TouTiao, four of its columns and the database index.
 */
namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 地域报表（市）
    /// </summary>
    public class AccountRegionReport : TableReport
    {
        private readonly Prilarix.Data.V3.Column _accountId;
        private readonly Prilarix.Data.V3.Column _regionCode;
        private readonly Prilarix.Data.V3.Column _cityName;
        private readonly Prilarix.Data.V3.Column _provinceName;
        /// <summary>
        /// 账户ID
        /// </summary>
        public Prilarix.Data.V3.Column AccountId
        {
            get
            {
                return _accountId;
                }
        }
        /// <summary>
        /// 市区划ID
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
        /// 所属省名
        /// </summary>
        public Prilarix.Data.V3.Column ProvinceName
        {
            get
            {
                return _provinceName;
                }
        }
    }
    /// <summary>
    /// 地域报表（省、市、账户维度）统计
    /// </summary>
    public class AccountRegionReportStatis : TableReportStatis
    {
        /// <summary>
        /// These mirror the report's columns, but ExecuteSelect sends the report instance's columns
        /// to OnSelect, not these fields.
        /// </summary>
        private readonly Prilarix.Data.V3.Column _accountId;
        private readonly Prilarix.Data.V3.Column _regionCode;
        private readonly Prilarix.Data.V3.Column _cityName;
        private readonly Prilarix.Data.V3.Column _provinceName;
        /// <summary>
        /// 账户ID
        /// </summary>
        public Prilarix.Data.V3.Column AccountId
        {
            get
            {
                return _accountId;
                }
        }
        /// <summary>
        /// 市区划ID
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
        /// 所属省名
        /// </summary>
        public Prilarix.Data.V3.Column ProvinceName
        {
            get
            {
                return _provinceName;
                }
        }
        /// <summary>
        /// 执行选择
        /// </summary>
        public override Prilarix.Data.V3.SelectState ExecuteSelect(int device,System.DateTime dtStartDate,System.DateTime dtEndDate,Prilarix.Data.V3.DBIndex dBIndex)
        {
            // Start and end go through the same GetDay conversion, so both bounds share one day
            // form instead of raw DateTime values.
            var dayStart = Prilarix.Common.DateTimeHelper.GetDay(dtStartDate);
            var dayEnd = Prilarix.Common.DateTimeHelper.GetDay(dtEndDate);
            // The previous-period bounds copy the current ones. For a range whose start and end
            // fall on the same day, all four day fields hold one value.
            this.SelectDate=new Prilarix.Data.V3.Toutiao.TableReportStatis.MDateInfo{ Device=device,DayStart=dayStart,DayEnd=dayEnd,DayLastStart=dayStart,DayLastEnd=dayEnd};
            // The column array runs region code, province name, account ID, city name, which is
            // not the order the properties are declared in. Keep this order unless OnSelect is
            // known not to depend on it.
            return this.OnSelect(Prilarix.Data.V3.TouTiao.AccountRegionReport,new Prilarix.Data.V3.SqlColumn[]{ Prilarix.Data.V3.TouTiao.AccountRegionReport.RegionCode,Prilarix.Data.V3.TouTiao.AccountRegionReport.ProvinceName,Prilarix.Data.V3.TouTiao.AccountRegionReport.AccountId,Prilarix.Data.V3.TouTiao.AccountRegionReport.CityName},dBIndex);
        }
    }
}
