// Written because no part holds the 账户地域统计 view that RegionReportControl shows: the plainest
// code-behind its callers imply (the grid work is ReportGridContent's).
using System;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Client.Controls;

namespace Prilarix.TouTiao.Client
{
    /// <summary>
    /// 账户地域统计
    /// </summary>
    public partial class RegionReport_AccountStatic : ReportGridContent
    {
        /// <summary>
        /// The day text every AccountStaticItem shows.
        /// </summary>
        internal static Func<string> GetDayText;

        public RegionReport_AccountStatic()
        {
            InitializeComponent();
            Command command = global::Prilarix.Data.V3.TouTiao.AccountRegionReportStatis.Select(global::Prilarix.Data.V3.TouTiao.AccountRegionReportStatis.GetSqlColumns().Concat(new SqlColumn[] { global::Prilarix.Data.V3.TouTiao.Account.AccountName }).ToArray());
            command.InnerJoin(global::Prilarix.Data.V3.TouTiao.Account, new ColumnPair(global::Prilarix.Data.V3.TouTiao.AccountRegionReportStatis.AccountId, global::Prilarix.Data.V3.TouTiao.Account.AccountId));
            InitReportGrid<AccountStaticItem>(this.JwDataGrid_Report, global::Prilarix.Data.V3.TouTiao.AccountRegionReportStatis, command, global::Prilarix.Data.V3.TouTiao.AccountRegionReportStatis.RegionCode, global::Prilarix.Data.V3.TouTiao.AccountRegionReportStatis.AccountId);
            GetDayText = GetDayText;
        }
    }
}
