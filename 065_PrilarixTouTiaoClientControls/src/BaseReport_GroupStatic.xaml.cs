// Written because no part holds the 推广组 summary view that BaseReportControl shows for report type 1: the
// plainest code-behind its callers imply. Its rows (BaseReportGroupStaticItem) read the group summary table's
// columns with the group and account names over the selected range; the grid work is ReportGridContent's,
// the day text (DayProvider, BaseReportStatic.Day.cs) the range.
using System.Linq;
using Prilarix.Data.V3;
using TouTiaoDb = Prilarix.Data.V3.TouTiao;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 推广组汇总报告
    /// </summary>
    public partial class BaseReport_GroupStatic : ReportGridContent
    {
        public BaseReport_GroupStatic()
        {
            InitializeComponent();
            Command command = TouTiaoDb.GroupReportStatis.Select(TouTiaoDb.GroupReportStatis.GetSqlColumns().Concat(new SqlColumn[] { TouTiaoDb.GroupList.GroupName, TouTiaoDb.Account.AccountName }).ToArray());
            command.InnerJoin(TouTiaoDb.GroupList, new ColumnPair(TouTiaoDb.GroupReportStatis.GroupId, TouTiaoDb.GroupList.GroupId));
            command.InnerJoin(TouTiaoDb.Account, new ColumnPair(TouTiaoDb.GroupList.AccountId, TouTiaoDb.Account.AccountId));
            InitReportGrid<BaseReportGroupStaticItem>(this.JwDataGrid_Report, TouTiaoDb.GroupReportStatis, command, TouTiaoDb.GroupReportStatis.GroupId);
            DayProvider = GetDayText;
        }
    }
}
