/*
 * Pairs a city-level group region report table with a statistics type that queries it. The report
 * exposes feed group ID, region code, city name and province name columns, and the statistics type
 * mirrors them. Its ExecuteSelect converts the requested start and end to day values and records
 * them with the device in SelectDate. It then calls OnSelect with the report instance from
 * Prilarix.Data.V3.TouTiao, all four of its columns and the database index.
 */
namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 地域-组报表（市）
    /// </summary>
    public class GroupRegionReport : TableReport
    {
        private readonly Prilarix.Data.V3.Column _groupId;
        private readonly Prilarix.Data.V3.Column _regionCode;
        private readonly Prilarix.Data.V3.Column _cityName;
        private readonly Prilarix.Data.V3.Column _provinceName;
        /// <summary>
        /// 信息流组ID
        /// </summary>
        public Prilarix.Data.V3.Column GroupId
        {
            get
            {
                return _groupId;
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
    /// <summary>
    /// 地域-组报表（市）统计
    /// </summary>
    public class GroupRegionReportStatis : TableReportStatis
    {
        /// <summary>
        /// These mirror the report's columns, but ExecuteSelect passes the report instance's
        /// columns to OnSelect, not these fields.
        /// </summary>
        private readonly Prilarix.Data.V3.Column _groupId;
        private readonly Prilarix.Data.V3.Column _regionCode;
        private readonly Prilarix.Data.V3.Column _cityName;
        private readonly Prilarix.Data.V3.Column _provinceName;
        /// <summary>
        /// 信息流组ID
        /// </summary>
        public Prilarix.Data.V3.Column GroupId
        {
            get
            {
                return _groupId;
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
        /// <summary>
        /// 执行选择
        /// </summary>
        public override Prilarix.Data.V3.SelectState ExecuteSelect(int device,System.DateTime dtStartDate,System.DateTime dtEndDate,Prilarix.Data.V3.DBIndex dBIndex)
        {
            // The same GetDay conversion is applied to both ends, so the stored bounds share one
            // day form.
            var dayStart = Prilarix.Common.DateTimeHelper.GetDay(dtStartDate);
            var dayEnd = Prilarix.Common.DateTimeHelper.GetDay(dtEndDate);
            // The previous-period bounds reuse the current range. For a single-day request, all
            // four day fields carry the same value.
            this.SelectDate=new Prilarix.Data.V3.Toutiao.TableReportStatis.MDateInfo{ Device=device,DayStart=dayStart,DayEnd=dayEnd,DayLastStart=dayStart,DayLastEnd=dayEnd};
            // The order is region code, group ID, province name, city name, which differs from the
            // declaration order. dBIndex and the returned SelectState pass through unchanged.
            return this.OnSelect(Prilarix.Data.V3.TouTiao.GroupRegionReport,new Prilarix.Data.V3.SqlColumn[]{ Prilarix.Data.V3.TouTiao.GroupRegionReport.RegionCode,Prilarix.Data.V3.TouTiao.GroupRegionReport.GroupId,Prilarix.Data.V3.TouTiao.GroupRegionReport.ProvinceName,Prilarix.Data.V3.TouTiao.GroupRegionReport.CityName},dBIndex);
        }
    }
}
