using System.Linq;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.KuaiShou.Bll;

namespace Prilarix.KuaiShou.Client.Controls
{
    using KuaiShou = Prilarix.Data.V3.KuaiShou;

    /// <summary>
    /// The campaign report by day (BaseReportControl's view; no part held it: written from its callers).
    /// </summary>
    public partial class BaseReport_PlanDay : BaseReportView
    {
        public BaseReport_PlanDay()
        {
            InitializeComponent();
            Command command = KuaiShou.PlanReport.Select(BPlanReport.DisplayBaseDayColumn.Values.ToArray());
            command.LeftJoin(KuaiShou.PlanList, new ColumnPair(KuaiShou.PlanReport.PlanId, KuaiShou.PlanList.PlanId));
            command.LeftJoin(KuaiShou.Account, new ColumnPair(KuaiShou.PlanList.AccountId, KuaiShou.Account.AccountId));
            InitReport(JwDataGrid_Report, command, BPlanReport.DisplayBaseDayColumn, KuaiShou.PlanReport.Day);
        }

        protected override IJwDataGridItem[] LoadItems(SearchCache cache, SearchIndex[] indexs)
        {
            return cache.GetIndexs<BaseReportPlanDayItem>(indexs);
        }
    }
}
