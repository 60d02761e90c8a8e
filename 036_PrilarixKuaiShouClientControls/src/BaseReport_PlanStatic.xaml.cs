using System.Linq;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.KuaiShou.Bll;

namespace Prilarix.KuaiShou.Client.Controls
{
    using KuaiShou = Prilarix.Data.V3.KuaiShou;

    /// <summary>
    /// The campaign report summed over the range (BaseReportControl's view; no part held it: written from its callers).
    /// </summary>
    public partial class BaseReport_PlanStatic : BaseReportView
    {
        /// <summary>
        /// The day column of the summed rows: the range they were summed over.
        /// </summary>
        public static string GetDay() => RangeText;

        public BaseReport_PlanStatic()
        {
            InitializeComponent();
            Command command = KuaiShou.PlanReportStatis.Select(BPlanReport.DisplayBaseStaticColumn.Values.ToArray());
            command.LeftJoin(KuaiShou.PlanList, new ColumnPair(KuaiShou.PlanReportStatis.PlanId, KuaiShou.PlanList.PlanId));
            command.LeftJoin(KuaiShou.Account, new ColumnPair(KuaiShou.PlanList.AccountId, KuaiShou.Account.AccountId));
            InitReport(JwDataGrid_Report, command, BPlanReport.DisplayBaseStaticColumn, null);
        }

        protected override IJwDataGridItem[] LoadItems(SearchCache cache, SearchIndex[] indexs)
        {
            return cache.GetIndexs<BaseReportPlanStaticItem>(indexs);
        }
    }
}
