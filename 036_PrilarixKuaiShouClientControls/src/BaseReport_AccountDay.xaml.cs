using System.Linq;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.KuaiShou.Bll;

namespace Prilarix.KuaiShou.Client.Controls
{
    using KuaiShou = Prilarix.Data.V3.KuaiShou;

    /// <summary>
    /// The account report by day (BaseReportControl's view; no part held it: written from its callers).
    /// </summary>
    public partial class BaseReport_AccountDay : BaseReportView
    {
        public BaseReport_AccountDay()
        {
            InitializeComponent();
            Command command = KuaiShou.AccountReport.Select(BAccountReport.DisplayBaseDayColumn.Values.ToArray());
            command.LeftJoin(KuaiShou.Account, new ColumnPair(KuaiShou.AccountReport.AccountId, KuaiShou.Account.AccountId));
            InitReport(JwDataGrid_Report, command, BAccountReport.DisplayBaseDayColumn, KuaiShou.AccountReport.Day);
        }

        protected override IJwDataGridItem[] LoadItems(SearchCache cache, SearchIndex[] indexs)
        {
            return cache.GetIndexs<BaseReportAccountDayItem>(indexs);
        }
    }
}
