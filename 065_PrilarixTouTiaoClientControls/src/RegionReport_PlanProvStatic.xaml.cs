// Written because no part holds the 计划省份统计 view that RegionReportControl shows (RegionReportControl
// creates it, clears it and hands it the date range and accounts through RefreshData): the plainest
// code-behind its callers imply, in the form of the other clients' report views.
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.TouTiao.Client.Controls;
using Prilarix.TouTiao.Helper;

namespace Prilarix.TouTiao.Client
{
    /// <summary>
    /// 计划省份统计
    /// </summary>
    public partial class RegionReport_PlanProvStatic : MainControlContent
    {
        /// <summary>
        /// The day text every PlanProvStaticItem shows: the selected date range.
        /// </summary>
        internal static Func<string> GetDay;

        private readonly SearchCache _SearchCache;

        public RegionReport_PlanProvStatic()
        {
            InitializeComponent();
            _SearchCache = new SearchCache(GetCommand());
            this.JwDataGrid_Report.GetSearchIndex = GetIndexs;
            this.JwDataGrid_Report.LoadData = c => _SearchCache.GetIndexs<PlanProvStaticItem>(GetIndexs(c));
            this.JwDataGrid_Report.InitDataGrid(_SearchCache);
            GetDay = () => $"{_SDate:yyyy-MM-dd}~{_EDate:yyyy-MM-dd}";
        }

        public override void RefreshData()
        {
            this.JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 清空
        /// </summary>
        public void Clear()
        {
            this.JwDataGrid_Report.ClearDataSource();
        }

        /// <summary>
        /// One search index per selected account, each with the grid's condition.
        /// </summary>
        private SearchIndex[] GetIndexs(ExGridDataCondition condition)
        {
            List<SearchIndex> indexs = new List<SearchIndex>();
            foreach (var item in SelectTreeItems)
            {
                SearchIndex si = new SearchIndex();
                si.Index = DBKeyHelper.GetDBIndex(item.accId);
                WhereBuilder where = new WhereBuilder();
                where.And(condition.Where);
                si.Where = where;
                indexs.Add(si);
                // The statistics table is rolled up for this account over the selected range first.
                DBKeyHelper.ReportStatis(global::Prilarix.Data.V3.TouTiao.PlanRegionProvReportStatis, si.Index, _SDate, _EDate, _Device);
            }
            _SearchCache.Sort = condition.Sort;
            return indexs.ToArray();
        }

        private Command GetCommand()
        {
            Command command = global::Prilarix.Data.V3.TouTiao.PlanRegionProvReportStatis.Select(global::Prilarix.Data.V3.TouTiao.PlanRegionProvReportStatis.GetSqlColumns().Concat(new SqlColumn[] { global::Prilarix.Data.V3.TouTiao.PlanList.PlanName, global::Prilarix.Data.V3.TouTiao.GroupList.GroupName, global::Prilarix.Data.V3.TouTiao.Account.AccountName }).ToArray());
            command.InnerJoin(global::Prilarix.Data.V3.TouTiao.PlanList, new ColumnPair(global::Prilarix.Data.V3.TouTiao.PlanRegionProvReportStatis.PlanId, global::Prilarix.Data.V3.TouTiao.PlanList.PlanId));
            command.InnerJoin(global::Prilarix.Data.V3.TouTiao.GroupList, new ColumnPair(global::Prilarix.Data.V3.TouTiao.PlanList.GroupId, global::Prilarix.Data.V3.TouTiao.GroupList.GroupId));
            command.InnerJoin(global::Prilarix.Data.V3.TouTiao.Account, new ColumnPair(global::Prilarix.Data.V3.TouTiao.GroupList.AccountId, global::Prilarix.Data.V3.TouTiao.Account.AccountId));
            return command;
        }
    }
}
