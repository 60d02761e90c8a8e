// Written because no part holds the 账户地域分日 view that RegionReportControl shows: the plainest
// code-behind its callers imply (the grid work is ReportGridContent's).
using System;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Client.Controls;

namespace Prilarix.TouTiao.Client
{
    /// <summary>
    /// 账户地域分日
    /// </summary>
    public partial class RegionReport_AccountDay : ReportGridContent
    {
        public RegionReport_AccountDay()
        {
            InitializeComponent();
            Command command = global::Prilarix.Data.V3.TouTiao.AccountRegionReport.Select(global::Prilarix.Data.V3.TouTiao.AccountRegionReport.GetSqlColumns().Concat(new SqlColumn[] { global::Prilarix.Data.V3.TouTiao.Account.AccountName }).ToArray());
            command.InnerJoin(global::Prilarix.Data.V3.TouTiao.Account, new ColumnPair(global::Prilarix.Data.V3.TouTiao.AccountRegionReport.AccountId, global::Prilarix.Data.V3.TouTiao.Account.AccountId));
            InitReportGrid<AccountDayItem>(this.JwDataGrid_Report, global::Prilarix.Data.V3.TouTiao.AccountRegionReport, command, global::Prilarix.Data.V3.TouTiao.AccountRegionReport.Day, global::Prilarix.Data.V3.TouTiao.AccountRegionReport.Device, global::Prilarix.Data.V3.TouTiao.AccountRegionReport.RegionCode, global::Prilarix.Data.V3.TouTiao.AccountRegionReport.AccountId);
        }
    }
}
