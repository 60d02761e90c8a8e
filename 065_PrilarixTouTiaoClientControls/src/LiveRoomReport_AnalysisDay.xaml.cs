// Written because no part holds the 直播间分析分日 view that LiveRoomReportControl shows: the plainest
// code-behind its callers imply (the grid work is ReportGridContent's).
using System;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Client.Controls;

namespace Prilarix.TouTiao.Client
{
    /// <summary>
    /// 直播间分析分日
    /// </summary>
    public partial class LiveRoomReport_AnalysisDay : ReportGridContent
    {
        public LiveRoomReport_AnalysisDay()
        {
            InitializeComponent();
            Command command = global::Prilarix.Data.V3.TouTiao.LiveRoomAnalysisReport.Select(global::Prilarix.Data.V3.TouTiao.LiveRoomAnalysisReport.GetSqlColumns());
            InitReportGrid<AnalysisDayItem>(this.JwDataGrid_Report, global::Prilarix.Data.V3.TouTiao.LiveRoomAnalysisReport, command, global::Prilarix.Data.V3.TouTiao.LiveRoomAnalysisReport.Day, global::Prilarix.Data.V3.TouTiao.LiveRoomAnalysisReport.Device, global::Prilarix.Data.V3.TouTiao.LiveRoomAnalysisReport.RoomId);
        }
    }
}
