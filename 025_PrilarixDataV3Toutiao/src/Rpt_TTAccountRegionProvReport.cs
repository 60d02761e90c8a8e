/*
 * Pairs a province-level region report table with a statistics type that queries it. The report
 * exposes account ID, region code and province name columns. The statistics type mirrors those
 * columns and overrides ExecuteSelect. That method converts the requested start and end into day
 * values and stores them with the device in SelectDate. It then passes OnSelect the report
 * instance held in Prilarix.Data.V3.TouTiao, that instance's three columns and the database index.
 */
namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 地域报表（省）
    /// </summary>
    public class AccountRegionProvReport : TableReport
    {
        private readonly Prilarix.Data.V3.Column _accountId;
        private readonly Prilarix.Data.V3.Column _regionCode;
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
    /// 地域报表（省）统计
    /// </summary>
    public class AccountRegionProvReportStatis : TableReportStatis
    {
        /// <summary>
        /// These fields mirror the report's columns, but ExecuteSelect hands OnSelect the report
        /// instance's own columns, not these.
        /// </summary>
        private readonly Prilarix.Data.V3.Column _accountId;
        private readonly Prilarix.Data.V3.Column _regionCode;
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
            // Both ends go through the same GetDay conversion, so start and end are stored in one
            // common day form rather than as raw DateTime values.
            var dayStart = Prilarix.Common.DateTimeHelper.GetDay(dtStartDate);
            var dayEnd = Prilarix.Common.DateTimeHelper.GetDay(dtEndDate);
            // The previous-period bounds are set to the current range itself. For a one-day
            // request, DayStart, DayEnd, DayLastStart and DayLastEnd therefore all hold the same
            // value.
            this.SelectDate=new Prilarix.Data.V3.Toutiao.TableReportStatis.MDateInfo{ Device=device,DayStart=dayStart,DayEnd=dayEnd,DayLastStart=dayStart,DayLastEnd=dayEnd};
            // Passes account ID, region code and province name in that order, with dBIndex
            // unchanged, and returns the resulting SelectState as is.
            return this.OnSelect(Prilarix.Data.V3.TouTiao.AccountRegionProvReport,new Prilarix.Data.V3.SqlColumn[]{ Prilarix.Data.V3.TouTiao.AccountRegionProvReport.AccountId,Prilarix.Data.V3.TouTiao.AccountRegionProvReport.RegionCode,Prilarix.Data.V3.TouTiao.AccountRegionProvReport.ProvinceName},dBIndex);
        }
    }
}
