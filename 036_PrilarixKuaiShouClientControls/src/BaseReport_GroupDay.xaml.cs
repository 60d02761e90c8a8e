using System.Linq;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.KuaiShou.Bll;

namespace Prilarix.KuaiShou.Client.Controls
{
    using KuaiShou = Prilarix.Data.V3.KuaiShou;

    /// <summary>
    /// The unit report by day (BaseReportControl's view; no part held it: written from its callers).
    /// </summary>
    public partial class BaseReport_GroupDay : BaseReportView
    {
        public BaseReport_GroupDay()
        {
            InitializeComponent();
            Command command = KuaiShou.GroupReport.Select(BGroupReport.DisplayBaseDayColumn.Values.ToArray());
            command.LeftJoin(KuaiShou.GroupList, new ColumnPair(KuaiShou.GroupReport.GroupId, KuaiShou.GroupList.GroupId));
            command.LeftJoin(KuaiShou.PlanList, new ColumnPair(KuaiShou.GroupList.PlanId, KuaiShou.PlanList.PlanId));
            command.LeftJoin(KuaiShou.Account, new ColumnPair(KuaiShou.PlanList.AccountId, KuaiShou.Account.AccountId));
            InitReport(JwDataGrid_Report, command, BGroupReport.DisplayBaseDayColumn, KuaiShou.GroupReport.Day);
        }

        protected override IJwDataGridItem[] LoadItems(SearchCache cache, SearchIndex[] indexs)
        {
            return cache.GetIndexs<BaseReportGroupDayItem>(indexs);
        }
    }
}
