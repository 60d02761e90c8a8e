using System;
using System.Linq;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.KuaiShou.Bll;

namespace Prilarix.KuaiShou.Client.Controls
{
    using KuaiShou = Prilarix.Data.V3.KuaiShou;

    /// <summary>
    /// The account report summed over the range (BaseReportControl's view; no part held it: written from its callers).
    /// </summary>
    public partial class BaseReport_AccountStatic : BaseReportView
    {
        /// <summary>
        /// The day column of the summed rows: the range they were summed over.
        /// </summary>
        public static Func<string> DayProvider = () => RangeText;

        public BaseReport_AccountStatic()
        {
            InitializeComponent();
            Command command = KuaiShou.AccountReportStatis.Select(BAccountReport.DisplayBaseStaticColumn.Values.ToArray());
            command.LeftJoin(KuaiShou.Account, new ColumnPair(KuaiShou.AccountReportStatis.AccountId, KuaiShou.Account.AccountId));
            InitReport(JwDataGrid_Report, command, BAccountReport.DisplayBaseStaticColumn, null);
        }

        protected override IJwDataGridItem[] LoadItems(SearchCache cache, SearchIndex[] indexs)
        {
            return cache.GetIndexs<BaseReportAccountStaticItem>(indexs);
        }
    }
}
