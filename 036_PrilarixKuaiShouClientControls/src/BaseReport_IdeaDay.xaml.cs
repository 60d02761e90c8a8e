using System.Linq;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.KuaiShou.Bll;

namespace Prilarix.KuaiShou.Client.Controls
{
    using KuaiShou = Prilarix.Data.V3.KuaiShou;

    /// <summary>
    /// The creative report by day (BaseReportControl's view; no part held it: written from its callers).
    /// </summary>
    public partial class BaseReport_IdeaDay : BaseReportView
    {
        public BaseReport_IdeaDay()
        {
            InitializeComponent();
            Command command = KuaiShou.IdeaReport.Select(BIdeaReport.DisplayBaseDayColumn.Values.ToArray());
            command.LeftJoin(KuaiShou.IdeaList, new ColumnPair(KuaiShou.IdeaReport.IdeaId, KuaiShou.IdeaList.IdeaId));
            command.LeftJoin(KuaiShou.GroupList, new ColumnPair(KuaiShou.IdeaList.GroupId, KuaiShou.GroupList.GroupId));
            command.LeftJoin(KuaiShou.PlanList, new ColumnPair(KuaiShou.IdeaList.PlanId, KuaiShou.PlanList.PlanId));
            command.LeftJoin(KuaiShou.Account, new ColumnPair(KuaiShou.PlanList.AccountId, KuaiShou.Account.AccountId));
            InitReport(JwDataGrid_Report, command, BIdeaReport.DisplayBaseDayColumn, KuaiShou.IdeaReport.Day);
        }

        protected override IJwDataGridItem[] LoadItems(SearchCache cache, SearchIndex[] indexs)
        {
            return cache.GetIndexs<BaseReportIdeaDayItem>(indexs);
        }
    }
}
