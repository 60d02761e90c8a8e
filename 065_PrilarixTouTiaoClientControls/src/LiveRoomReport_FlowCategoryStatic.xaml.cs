// Written because no part holds the 直播间流量类别统计 view that LiveRoomReportControl shows: the plainest
// code-behind its callers imply (the grid work is ReportGridContent's).
using System;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Client.Controls;

namespace Prilarix.TouTiao.Client
{
    /// <summary>
    /// 直播间流量类别统计
    /// </summary>
    public partial class LiveRoomReport_FlowCategoryStatic : ReportGridContent
    {
        public LiveRoomReport_FlowCategoryStatic()
        {
            InitializeComponent();
            Command command = global::Prilarix.Data.V3.TouTiao.LiveRoomFlowCategoryReportStatis.Select(global::Prilarix.Data.V3.TouTiao.LiveRoomFlowCategoryReportStatis.GetSqlColumns());
            InitReportGrid<FlowCategoryStaticItem>(this.JwDataGrid_Report, global::Prilarix.Data.V3.TouTiao.LiveRoomFlowCategoryReportStatis, command, global::Prilarix.Data.V3.TouTiao.LiveRoomFlowCategoryReportStatis.FirstFlowCategory);
        }
    }
}
