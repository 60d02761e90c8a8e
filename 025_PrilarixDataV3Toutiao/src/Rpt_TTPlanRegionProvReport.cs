/*
 * Pairs a province-level plan region report table with a statistics type that queries it. The
 * report exposes plan ID, region code and province name columns, and the statistics type mirrors
 * them. Its ExecuteSelect turns the requested start and end into day values and stores them with
 * the device in SelectDate. It then calls OnSelect with the report instance from
 * Prilarix.Data.V3.TouTiao, three of its columns and the database index.
 */
namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 地域-组-计划报表（省）
    /// </summary>
    public class PlanRegionProvReport : TableReport
    {
        private readonly Prilarix.Data.V3.Column _planId;
        private readonly Prilarix.Data.V3.Column _regionCode;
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
    /// 地域-组-计划报表（省）统计
    /// </summary>
    public class PlanRegionProvReportStatis : TableReportStatis
    {
        /// <summary>
        /// These mirror the report's columns, but ExecuteSelect passes the report instance's own
        /// columns to OnSelect, not these fields.
        /// </summary>
        private readonly Prilarix.Data.V3.Column _planId;
        private readonly Prilarix.Data.V3.Column _regionCode;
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
            // Start and end pass through the same GetDay conversion, so both bounds share one day
            // form.
            var dayStart = Prilarix.Common.DateTimeHelper.GetDay(dtStartDate);
            var dayEnd = Prilarix.Common.DateTimeHelper.GetDay(dtEndDate);
            // The previous-period range equals the current one. For one day, DayStart, DayEnd,
            // DayLastStart and DayLastEnd all hold the same value.
            this.SelectDate=new Prilarix.Data.V3.Toutiao.TableReportStatis.MDateInfo{ Device=device,DayStart=dayStart,DayEnd=dayEnd,DayLastStart=dayStart,DayLastEnd=dayEnd};
            // Region code precedes plan ID here, unlike the declaration order. dBIndex is
            // forwarded unchanged and the SelectState from OnSelect is returned as is.
            return this.OnSelect(Prilarix.Data.V3.TouTiao.PlanRegionProvReport,new Prilarix.Data.V3.SqlColumn[]{ Prilarix.Data.V3.TouTiao.PlanRegionProvReport.RegionCode,Prilarix.Data.V3.TouTiao.PlanRegionProvReport.PlanId,Prilarix.Data.V3.TouTiao.PlanRegionProvReport.ProvinceName},dBIndex);
        }
    }
}
