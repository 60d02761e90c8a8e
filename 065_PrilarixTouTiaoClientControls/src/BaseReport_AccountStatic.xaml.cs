// Written because no part holds the 账户 summary view that BaseReportControl shows: the plainest
// code-behind its callers imply. Its rows read BAccountReport's summary columns (with the account name)
// over the selected range; the grid work is ReportGridContent's, the day text (BaseReportStatic.Day.cs) the range.
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Bll;
using TouTiaoDb = Prilarix.Data.V3.TouTiao;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 账户汇总报告
    /// </summary>
    public partial class BaseReport_AccountStatic : ReportGridContent
    {
        public BaseReport_AccountStatic()
        {
            InitializeComponent();
            Command command = TouTiaoDb.AccountReportStatis.Select(BAccountReport.DisplayBaseStaticColumn.Values.Concat(new SqlColumn[] { TouTiaoDb.Account.AccountName }).ToArray());
            command.InnerJoin(TouTiaoDb.Account, new ColumnPair(TouTiaoDb.AccountReportStatis.AccountId, TouTiaoDb.Account.AccountId));
            InitReportGrid<BaseReportAccountStaticItem>(this.JwDataGrid_Report, TouTiaoDb.AccountReportStatis, command, TouTiaoDb.AccountReportStatis.AccountId);
        }

        public override void RefreshData()
        {
            Day = GetDayText();
            base.RefreshData();
        }
    }
}
