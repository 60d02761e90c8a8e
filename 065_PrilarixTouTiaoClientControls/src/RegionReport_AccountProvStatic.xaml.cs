// Written because no part holds the 账户省份统计 view that RegionReportControl shows: the plainest
// code-behind its callers imply (the grid work is ReportGridContent's).
using System;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Client.Controls;

namespace Prilarix.TouTiao.Client
{
    /// <summary>
    /// 账户省份统计
    /// </summary>
    public partial class RegionReport_AccountProvStatic : ReportGridContent
    {
        /// <summary>
        /// The day text every AccountProvStaticItem shows.
        /// </summary>
        internal static Func<string> DayGetter;

        public RegionReport_AccountProvStatic()
        {
            InitializeComponent();
            Command command = global::Prilarix.Data.V3.TouTiao.AccountRegionProvReportStatis.Select(global::Prilarix.Data.V3.TouTiao.AccountRegionProvReportStatis.GetSqlColumns().Concat(new SqlColumn[] { global::Prilarix.Data.V3.TouTiao.Account.AccountName }).ToArray());
            command.InnerJoin(global::Prilarix.Data.V3.TouTiao.Account, new ColumnPair(global::Prilarix.Data.V3.TouTiao.AccountRegionProvReportStatis.AccountId, global::Prilarix.Data.V3.TouTiao.Account.AccountId));
            InitReportGrid<AccountProvStaticItem>(this.JwDataGrid_Report, global::Prilarix.Data.V3.TouTiao.AccountRegionProvReportStatis, command, global::Prilarix.Data.V3.TouTiao.AccountRegionProvReportStatis.RegionCode, global::Prilarix.Data.V3.TouTiao.AccountRegionProvReportStatis.AccountId);
            DayGetter = GetDayText;
        }
    }
}
