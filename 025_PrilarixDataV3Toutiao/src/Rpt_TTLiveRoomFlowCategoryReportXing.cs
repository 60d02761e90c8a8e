/*
 * Pairs a live-room traffic-source report table with a statistics type that queries it. The report
 * has flow category and account ID columns. The statistics type, derived from
 * TableLiveRoomReportStatis, keeps only the flow category column. Its ExecuteSelect turns the
 * start and end into day values and stores them with the device in SelectDate. It then calls
 * OnSelect with the report instance from Prilarix.Data.V3.TouTiao and that single column.
 */
namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 直播间-导流平台报表
    /// </summary>
    public class LiveRoomFlowCategoryReport : TableLiveRoomReport
    {
        private readonly Prilarix.Data.V3.Column _firstFlowCategory;
        private readonly Prilarix.Data.V3.Column _accountId;
        /// <summary>
        /// 导流类型
        /// </summary>
        public Prilarix.Data.V3.Column FirstFlowCategory
        {
            get
            {
                return _firstFlowCategory;
                }
        }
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
    }
    /// <summary>
    /// 直播间-导流平台报表统计
    /// </summary>
    public class LiveRoomFlowCategoryReportStatis : TableLiveRoomReportStatis
    {
        /// <summary>
        /// Unlike the report above, this type declares no account ID column, and only flow category
        /// is passed to OnSelect.
        /// </summary>
        private readonly Prilarix.Data.V3.Column _firstFlowCategory;
        /// <summary>
        /// 导流类型
        /// </summary>
        public Prilarix.Data.V3.Column FirstFlowCategory
        {
            get
            {
                return _firstFlowCategory;
                }
        }
        /// <summary>
        /// 执行选择
        /// </summary>
        public override Prilarix.Data.V3.SelectState ExecuteSelect(int device,System.DateTime dtStartDate,System.DateTime dtEndDate,Prilarix.Data.V3.DBIndex dBIndex)
        {
            // Both ends go through GetDay, so start and end are stored in one shared day form.
            var dayStart = Prilarix.Common.DateTimeHelper.GetDay(dtStartDate);
            var dayEnd = Prilarix.Common.DateTimeHelper.GetDay(dtEndDate);
            // This uses TableLiveRoomReportStatis.MDateInfo, not the TableReportStatis one used by
            // the region statistics. The previous-period bounds again equal the current range.
            this.SelectDate=new Prilarix.Data.V3.Toutiao.TableLiveRoomReportStatis.MDateInfo{ Device=device,DayStart=dayStart,DayEnd=dayEnd,DayLastStart=dayStart,DayLastEnd=dayEnd};
            // A one-element column array: flow category is the only column sent along with the
            // report instance and dBIndex.
            return this.OnSelect(Prilarix.Data.V3.TouTiao.LiveRoomFlowCategoryReport,new Prilarix.Data.V3.SqlColumn[]{ Prilarix.Data.V3.TouTiao.LiveRoomFlowCategoryReport.FirstFlowCategory},dBIndex);
        }
    }
}
