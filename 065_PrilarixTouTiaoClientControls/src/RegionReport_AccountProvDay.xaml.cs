// Written because no part holds the 账户省份分日 view that RegionReportControl shows: the plainest
// code-behind its callers imply (the grid work is ReportGridContent's).
using System;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Client.Controls;

namespace Prilarix.TouTiao.Client
{
    /// <summary>
    /// 账户省份分日
    /// </summary>
    public partial class RegionReport_AccountProvDay : ReportGridContent
    {
        public RegionReport_AccountProvDay()
        {
            InitializeComponent();
            Command command = global::Prilarix.Data.V3.TouTiao.AccountRegionProvReport.Select(global::Prilarix.Data.V3.TouTiao.AccountRegionProvReport.GetSqlColumns().Concat(new SqlColumn[] { global::Prilarix.Data.V3.TouTiao.Account.AccountName }).ToArray());
            command.InnerJoin(global::Prilarix.Data.V3.TouTiao.Account, new ColumnPair(global::Prilarix.Data.V3.TouTiao.AccountRegionProvReport.AccountId, global::Prilarix.Data.V3.TouTiao.Account.AccountId));
            InitReportGrid<AccountProvDayItem>(this.JwDataGrid_Report, global::Prilarix.Data.V3.TouTiao.AccountRegionProvReport, command, global::Prilarix.Data.V3.TouTiao.AccountRegionProvReport.Day, global::Prilarix.Data.V3.TouTiao.AccountRegionProvReport.Device, global::Prilarix.Data.V3.TouTiao.AccountRegionProvReport.RegionCode, global::Prilarix.Data.V3.TouTiao.AccountRegionProvReport.AccountId);
        }
    }
}
