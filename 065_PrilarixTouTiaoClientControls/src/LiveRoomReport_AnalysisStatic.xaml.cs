// Written because no part holds the 直播间分析统计 view that LiveRoomReportControl shows: the plainest
// code-behind its callers imply (the grid work is ReportGridContent's).
using System;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Client.Controls;

namespace Prilarix.TouTiao.Client
{
    /// <summary>
    /// 直播间分析统计
    /// </summary>
    public partial class LiveRoomReport_AnalysisStatic : ReportGridContent
    {
        /// <summary>
        /// The day text every AnalysisStaticItem shows.
        /// </summary>
        internal static Func<string> GetDayText;

        public LiveRoomReport_AnalysisStatic()
        {
            InitializeComponent();
            Command command = global::Prilarix.Data.V3.TouTiao.LiveRoomAnalysisReportStatis.Select(global::Prilarix.Data.V3.TouTiao.LiveRoomAnalysisReportStatis.GetSqlColumns());
            InitReportGrid<AnalysisStaticItem>(this.JwDataGrid_Report, global::Prilarix.Data.V3.TouTiao.LiveRoomAnalysisReportStatis, command, global::Prilarix.Data.V3.TouTiao.LiveRoomAnalysisReportStatis.RoomId);
            GetDayText = GetDayText;
        }
    }
}
