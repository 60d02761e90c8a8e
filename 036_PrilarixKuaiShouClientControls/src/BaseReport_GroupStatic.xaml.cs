using System.Linq;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.KuaiShou.Bll;

namespace Prilarix.KuaiShou.Client.Controls
{
    using KuaiShou = Prilarix.Data.V3.KuaiShou;

    /// <summary>
    /// The unit report summed over the range (BaseReportControl's view; no part held it: written from its callers).
    /// </summary>
    public partial class BaseReport_GroupStatic : BaseReportView
    {
        /// <summary>
        /// The day column of the summed rows: the range they were summed over.
        /// </summary>
        public static string GetDay() => RangeText;

        public BaseReport_GroupStatic()
        {
            InitializeComponent();
            Command command = KuaiShou.GroupReportStatis.Select(BGroupReport.DisplayBaseStaticColumn.Values.ToArray());
            command.LeftJoin(KuaiShou.GroupList, new ColumnPair(KuaiShou.GroupReportStatis.GroupId, KuaiShou.GroupList.GroupId));
            command.LeftJoin(KuaiShou.PlanList, new ColumnPair(KuaiShou.GroupList.PlanId, KuaiShou.PlanList.PlanId));
            command.LeftJoin(KuaiShou.Account, new ColumnPair(KuaiShou.PlanList.AccountId, KuaiShou.Account.AccountId));
            InitReport(JwDataGrid_Report, command, BGroupReport.DisplayBaseStaticColumn, null);
        }

        protected override IJwDataGridItem[] LoadItems(SearchCache cache, SearchIndex[] indexs)
        {
            return cache.GetIndexs<BaseReportGroupStaticItem>(indexs);
        }
    }
}
