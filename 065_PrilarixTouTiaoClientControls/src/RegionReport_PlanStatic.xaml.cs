// Written because no part holds the 计划地域统计 view that RegionReportControl shows: the plainest
// code-behind its callers imply (the grid work is ReportGridContent's).
using System;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Client.Controls;

namespace Prilarix.TouTiao.Client
{
    /// <summary>
    /// 计划地域统计
    /// </summary>
    public partial class RegionReport_PlanStatic : ReportGridContent
    {
        /// <summary>
        /// The day text every PlanStaticItem shows.
        /// </summary>
        internal static Func<string> DayTextProvider;

        public RegionReport_PlanStatic()
        {
            InitializeComponent();
            Command command = global::Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Select(global::Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.GetSqlColumns().Concat(new SqlColumn[] { global::Prilarix.Data.V3.TouTiao.PlanList.PlanName, global::Prilarix.Data.V3.TouTiao.GroupList.GroupName, global::Prilarix.Data.V3.TouTiao.Account.AccountName }).ToArray());
            command.InnerJoin(global::Prilarix.Data.V3.TouTiao.PlanList, new ColumnPair(global::Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.PlanId, global::Prilarix.Data.V3.TouTiao.PlanList.PlanId));
            command.InnerJoin(global::Prilarix.Data.V3.TouTiao.GroupList, new ColumnPair(global::Prilarix.Data.V3.TouTiao.PlanList.GroupId, global::Prilarix.Data.V3.TouTiao.GroupList.GroupId));
            command.InnerJoin(global::Prilarix.Data.V3.TouTiao.Account, new ColumnPair(global::Prilarix.Data.V3.TouTiao.GroupList.AccountId, global::Prilarix.Data.V3.TouTiao.Account.AccountId));
            InitReportGrid<PlanStaticItem>(this.JwDataGrid_Report, global::Prilarix.Data.V3.TouTiao.PlanRegionReportStatis, command, global::Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.PlanId, global::Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.RegionCode);
            DayTextProvider = GetDayText;
        }
    }
}
