// Written because no part holds the 推广组省份统计 view that RegionReportControl shows: the plainest
// code-behind its callers imply (the grid work is ReportGridContent's).
using System;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Client.Controls;

namespace Prilarix.TouTiao.Client
{
    /// <summary>
    /// 推广组省份统计
    /// </summary>
    public partial class RegionReport_GroupProvStatic : ReportGridContent
    {
        /// <summary>
        /// The day text every GroupProvStaticItem shows.
        /// </summary>
        internal static Func<string> GetDay;

        public RegionReport_GroupProvStatic()
        {
            InitializeComponent();
            Command command = global::Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Select(global::Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.GetSqlColumns().Concat(new SqlColumn[] { global::Prilarix.Data.V3.TouTiao.GroupList.GroupName, global::Prilarix.Data.V3.TouTiao.Account.AccountName }).ToArray());
            command.InnerJoin(global::Prilarix.Data.V3.TouTiao.GroupList, new ColumnPair(global::Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.GroupId, global::Prilarix.Data.V3.TouTiao.GroupList.GroupId));
            command.InnerJoin(global::Prilarix.Data.V3.TouTiao.Account, new ColumnPair(global::Prilarix.Data.V3.TouTiao.GroupList.AccountId, global::Prilarix.Data.V3.TouTiao.Account.AccountId));
            InitReportGrid<GroupProvStaticItem>(this.JwDataGrid_Report, global::Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis, command, global::Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.GroupId, global::Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.RegionCode);
            GetDay = GetDayText;
        }
    }
}
