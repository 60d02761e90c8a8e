// Written because no part holds the 推广组地域统计 view that RegionReportControl shows: the plainest
// code-behind its callers imply (the grid work is ReportGridContent's).
using System;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Client.Controls;

namespace Prilarix.TouTiao.Client
{
    /// <summary>
    /// 推广组地域统计
    /// </summary>
    public partial class RegionReport_GroupStatic : ReportGridContent
    {
        /// <summary>
        /// The day text every GroupStaticItem shows.
        /// </summary>
        internal static Func<string> time_frame;

        public RegionReport_GroupStatic()
        {
            InitializeComponent();
            Command command = global::Prilarix.Data.V3.TouTiao.GroupRegionReportStatis.Select(global::Prilarix.Data.V3.TouTiao.GroupRegionReportStatis.GetSqlColumns().Concat(new SqlColumn[] { global::Prilarix.Data.V3.TouTiao.GroupList.GroupName, global::Prilarix.Data.V3.TouTiao.Account.AccountName }).ToArray());
            command.InnerJoin(global::Prilarix.Data.V3.TouTiao.GroupList, new ColumnPair(global::Prilarix.Data.V3.TouTiao.GroupRegionReportStatis.GroupId, global::Prilarix.Data.V3.TouTiao.GroupList.GroupId));
            command.InnerJoin(global::Prilarix.Data.V3.TouTiao.Account, new ColumnPair(global::Prilarix.Data.V3.TouTiao.GroupList.AccountId, global::Prilarix.Data.V3.TouTiao.Account.AccountId));
            InitReportGrid<GroupStaticItem>(this.JwDataGrid_Report, global::Prilarix.Data.V3.TouTiao.GroupRegionReportStatis, command, global::Prilarix.Data.V3.TouTiao.GroupRegionReportStatis.GroupId, global::Prilarix.Data.V3.TouTiao.GroupRegionReportStatis.RegionCode);
            time_frame = GetDayText;
        }
    }
}
