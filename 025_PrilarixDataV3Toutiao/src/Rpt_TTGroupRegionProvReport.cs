/*
 * Pairs a province-level group region report table with a statistics type that queries it. The
 * report exposes feed group ID, region code and province name columns, and the statistics type
 * mirrors them. Its ExecuteSelect converts the requested start and end to day values and stores
 * them with the device in SelectDate. It then hands OnSelect the report instance from
 * Prilarix.Data.V3.TouTiao, three of its columns and the database index.
 */
namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 地域-组报表（省）
    /// </summary>
    public class GroupRegionProvReport : TableReport
    {
        private readonly Prilarix.Data.V3.Column _groupId;
        private readonly Prilarix.Data.V3.Column _regionCode;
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
        /// 省份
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
    /// 地域-组报表（省）统计
    /// </summary>
    public class GroupRegionProvReportStatis : TableReportStatis
    {
        /// <summary>
        /// These mirror the report's columns, but ExecuteSelect sends the report instance's own
        /// columns to OnSelect, not these fields.
        /// </summary>
        private readonly Prilarix.Data.V3.Column _groupId;
        private readonly Prilarix.Data.V3.Column _regionCode;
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
        /// 省份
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
            // Both bounds pass through GetDay, so start and end are kept in the same day form.
            var dayStart = Prilarix.Common.DateTimeHelper.GetDay(dtStartDate);
            var dayEnd = Prilarix.Common.DateTimeHelper.GetDay(dtEndDate);
            // The previous-period range is set equal to the current one. A one-day request
            // therefore leaves DayStart, DayEnd, DayLastStart and DayLastEnd all equal.
            this.SelectDate=new Prilarix.Data.V3.Toutiao.TableReportStatis.MDateInfo{ Device=device,DayStart=dayStart,DayEnd=dayEnd,DayLastStart=dayStart,DayLastEnd=dayEnd};
            // Region code comes before group ID here, which differs from the declaration order.
            // dBIndex is forwarded unchanged and OnSelect's SelectState is returned directly.
            return this.OnSelect(Prilarix.Data.V3.TouTiao.GroupRegionProvReport,new Prilarix.Data.V3.SqlColumn[]{ Prilarix.Data.V3.TouTiao.GroupRegionProvReport.RegionCode,Prilarix.Data.V3.TouTiao.GroupRegionProvReport.GroupId,Prilarix.Data.V3.TouTiao.GroupRegionProvReport.ProvinceName},dBIndex);
        }
    }
}
