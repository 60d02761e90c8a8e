// Written because no part holds the 计划省份统计 view that RegionReportControl shows: the plainest
// code-behind its callers imply (the grid work is ReportGridContent's).
using System;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Client.Controls;

namespace Prilarix.TouTiao.Client
{
    /// <summary>
    /// 计划省份统计
    /// </summary>
    public partial class RegionReport_PlanProvStatic : ReportGridContent
    {
        /// <summary>
        /// The day text every PlanProvStaticItem shows.
        /// </summary>
        internal static Func<string> GetDay;

        public RegionReport_PlanProvStatic()
        {
            InitializeComponent();
            Command command = global::Prilarix.Data.V3.TouTiao.PlanRegionProvReportStatis.Select(global::Prilarix.Data.V3.TouTiao.PlanRegionProvReportStatis.GetSqlColumns().Concat(new SqlColumn[] { global::Prilarix.Data.V3.TouTiao.PlanList.PlanName, global::Prilarix.Data.V3.TouTiao.GroupList.GroupName, global::Prilarix.Data.V3.TouTiao.Account.AccountName }).ToArray());
            command.InnerJoin(global::Prilarix.Data.V3.TouTiao.PlanList, new ColumnPair(global::Prilarix.Data.V3.TouTiao.PlanRegionProvReportStatis.PlanId, global::Prilarix.Data.V3.TouTiao.PlanList.PlanId));
            command.InnerJoin(global::Prilarix.Data.V3.TouTiao.GroupList, new ColumnPair(global::Prilarix.Data.V3.TouTiao.PlanList.GroupId, global::Prilarix.Data.V3.TouTiao.GroupList.GroupId));
            command.InnerJoin(global::Prilarix.Data.V3.TouTiao.Account, new ColumnPair(global::Prilarix.Data.V3.TouTiao.GroupList.AccountId, global::Prilarix.Data.V3.TouTiao.Account.AccountId));
            InitReportGrid<PlanProvStaticItem>(this.JwDataGrid_Report, global::Prilarix.Data.V3.TouTiao.PlanRegionProvReportStatis, command, global::Prilarix.Data.V3.TouTiao.PlanRegionProvReportStatis.PlanId, global::Prilarix.Data.V3.TouTiao.PlanRegionProvReportStatis.RegionCode);
            GetDay = GetDayText;
        }
    }
}
