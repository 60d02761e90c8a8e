// Written because no part holds the 直播间流量类别统计 view that LiveRoomReportControl shows (LiveRoomReportControl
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
    /// 直播间流量类别统计
    /// </summary>
    public partial class LiveRoomReport_FlowCategoryStatic : MainControlContent
    {
        private readonly SearchCache _SearchCache;

        public LiveRoomReport_FlowCategoryStatic()
        {
            InitializeComponent();
            _SearchCache = new SearchCache(GetCommand());
            this.JwDataGrid_Report.GetSearchIndex = GetIndexs;
            this.JwDataGrid_Report.LoadData = c => _SearchCache.GetIndexs<FlowCategoryStaticItem>(GetIndexs(c));
            this.JwDataGrid_Report.InitDataGrid(_SearchCache);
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
                DBKeyHelper.ReportStatis(global::Prilarix.Data.V3.TouTiao.LiveRoomFlowCategoryReportStatis, si.Index, _SDate, _EDate, _Device);
            }
            _SearchCache.Sort = condition.Sort;
            return indexs.ToArray();
        }

        private Command GetCommand()
        {
            Command command = global::Prilarix.Data.V3.TouTiao.LiveRoomFlowCategoryReportStatis.Select(global::Prilarix.Data.V3.TouTiao.LiveRoomFlowCategoryReportStatis.GetSqlColumns());
            return command;
        }
    }
}
