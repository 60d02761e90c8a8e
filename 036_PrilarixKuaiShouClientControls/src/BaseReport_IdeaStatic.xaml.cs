using System;
using System.Linq;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.KuaiShou.Bll;

namespace Prilarix.KuaiShou.Client.Controls
{
    using KuaiShou = Prilarix.Data.V3.KuaiShou;

    /// <summary>
    /// The creative report summed over the range (BaseReportControl's view; no part held it: written from its callers).
    /// </summary>
    public partial class BaseReport_IdeaStatic : BaseReportView
    {
        /// <summary>
        /// The day column of the summed rows: the range they were summed over.
        /// </summary>
        public static Func<string> DayGetter = () => RangeText;

        public BaseReport_IdeaStatic()
        {
            InitializeComponent();
            Command command = KuaiShou.IdeaReportStatis.Select(BIdeaReport.DisplayBaseStaticColumn.Values.ToArray());
            command.LeftJoin(KuaiShou.IdeaList, new ColumnPair(KuaiShou.IdeaReportStatis.IdeaId, KuaiShou.IdeaList.IdeaId));
            command.LeftJoin(KuaiShou.GroupList, new ColumnPair(KuaiShou.IdeaList.GroupId, KuaiShou.GroupList.GroupId));
            command.LeftJoin(KuaiShou.PlanList, new ColumnPair(KuaiShou.IdeaList.PlanId, KuaiShou.PlanList.PlanId));
            command.LeftJoin(KuaiShou.Account, new ColumnPair(KuaiShou.PlanList.AccountId, KuaiShou.Account.AccountId));
            InitReport(JwDataGrid_Report, command, BIdeaReport.DisplayBaseStaticColumn, null);
        }

        protected override IJwDataGridItem[] LoadItems(SearchCache cache, SearchIndex[] indexs)
        {
            return cache.GetIndexs<BaseReportIdeaStaticItem>(indexs);
        }
    }
}
