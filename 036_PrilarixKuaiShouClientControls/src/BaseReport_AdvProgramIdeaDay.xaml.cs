using System.Linq;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.KuaiShou.Bll;

namespace Prilarix.KuaiShou.Client.Controls
{
    using KuaiShou = Prilarix.Data.V3.KuaiShou;

    /// <summary>
    /// The programmatic creative report by day (BaseReportControl's view; no part held it: written from its callers).
    /// </summary>
    public partial class BaseReport_AdvProgramIdeaDay : BaseReportView
    {
        public BaseReport_AdvProgramIdeaDay()
        {
            InitializeComponent();
            Command command = KuaiShou.AdvProgramIdeaReport.Select(BAdvProgramIdeaReport.DisplayBaseDayColumn.Values.ToArray());
            command.LeftJoin(KuaiShou.AdvProgramIdea, new ColumnPair(KuaiShou.AdvProgramIdeaReport.GroupId, KuaiShou.AdvProgramIdea.GroupId));
            command.LeftJoin(KuaiShou.GroupList, new ColumnPair(KuaiShou.AdvProgramIdeaReport.GroupId, KuaiShou.GroupList.GroupId));
            command.LeftJoin(KuaiShou.PlanList, new ColumnPair(KuaiShou.GroupList.PlanId, KuaiShou.PlanList.PlanId));
            command.LeftJoin(KuaiShou.Account, new ColumnPair(KuaiShou.PlanList.AccountId, KuaiShou.Account.AccountId));
            InitReport(JwDataGrid_Report, command, BAdvProgramIdeaReport.DisplayBaseDayColumn, KuaiShou.AdvProgramIdeaReport.Day);
        }

        protected override IJwDataGridItem[] LoadItems(SearchCache cache, SearchIndex[] indexs)
        {
            return cache.GetIndexs<BaseReportAdvProgramIdeaDayItem>(indexs);
        }
    }
}
