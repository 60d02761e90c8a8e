// Written because no part holds the 推广组省份分日 view that RegionReportControl shows: the plainest
// code-behind its callers imply (the grid work is ReportGridContent's).
using System;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Client.Controls;

namespace Prilarix.TouTiao.Client
{
    /// <summary>
    /// 推广组省份分日
    /// </summary>
    public partial class RegionReport_GroupProvDay : ReportGridContent
    {
        public RegionReport_GroupProvDay()
        {
            InitializeComponent();
            Command command = global::Prilarix.Data.V3.TouTiao.GroupRegionProvReport.Select(global::Prilarix.Data.V3.TouTiao.GroupRegionProvReport.GetSqlColumns().Concat(new SqlColumn[] { global::Prilarix.Data.V3.TouTiao.GroupList.GroupName, global::Prilarix.Data.V3.TouTiao.Account.AccountName }).ToArray());
            command.InnerJoin(global::Prilarix.Data.V3.TouTiao.GroupList, new ColumnPair(global::Prilarix.Data.V3.TouTiao.GroupRegionProvReport.GroupId, global::Prilarix.Data.V3.TouTiao.GroupList.GroupId));
            command.InnerJoin(global::Prilarix.Data.V3.TouTiao.Account, new ColumnPair(global::Prilarix.Data.V3.TouTiao.GroupList.AccountId, global::Prilarix.Data.V3.TouTiao.Account.AccountId));
            InitReportGrid<GroupProvDayItem>(this.JwDataGrid_Report, global::Prilarix.Data.V3.TouTiao.GroupRegionProvReport, command, global::Prilarix.Data.V3.TouTiao.GroupRegionProvReport.Day, global::Prilarix.Data.V3.TouTiao.GroupRegionProvReport.Device, global::Prilarix.Data.V3.TouTiao.GroupRegionProvReport.GroupId, global::Prilarix.Data.V3.TouTiao.GroupRegionProvReport.RegionCode);
        }
    }
}
