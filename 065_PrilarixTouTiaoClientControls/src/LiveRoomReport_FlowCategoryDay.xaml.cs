// Written because no part holds the 直播间流量类别分日 view that LiveRoomReportControl shows: the plainest
// code-behind its callers imply (the grid work is ReportGridContent's).
using System;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Client.Controls;

namespace Prilarix.TouTiao.Client
{
    /// <summary>
    /// 直播间流量类别分日
    /// </summary>
    public partial class LiveRoomReport_FlowCategoryDay : ReportGridContent
    {
        public LiveRoomReport_FlowCategoryDay()
        {
            InitializeComponent();
            Command command = global::Prilarix.Data.V3.TouTiao.LiveRoomFlowCategoryReport.Select(global::Prilarix.Data.V3.TouTiao.LiveRoomFlowCategoryReport.GetSqlColumns());
            InitReportGrid<FlowCategoryDayItem>(this.JwDataGrid_Report, global::Prilarix.Data.V3.TouTiao.LiveRoomFlowCategoryReport, command, global::Prilarix.Data.V3.TouTiao.LiveRoomFlowCategoryReport.Day, global::Prilarix.Data.V3.TouTiao.LiveRoomFlowCategoryReport.Device, global::Prilarix.Data.V3.TouTiao.LiveRoomFlowCategoryReport.FirstFlowCategory);
        }
    }
}
