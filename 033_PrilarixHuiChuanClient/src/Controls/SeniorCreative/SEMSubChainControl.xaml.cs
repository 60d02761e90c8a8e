// SEMSubChainControl: the sub-link creative screen that MainControl names (InitGridColoumn,
// RefreshData, RefreshColumns) and the part lacks, written in the plainest form of its sibling
// screens (SEMSeniorCardSubChainControl): the sub-link creatives of the accounts, plans and groups
// selected in the left tree, one SEMSubChainItem per row, with BSEMSubChain's display columns.
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// SEMSubChainControl.xaml 的交互逻辑
    /// </summary>
    public partial class SEMSubChainControl : MainControlContent
    {
        private readonly SearchCache _SEMSubChainCache;

        public SEMSubChainControl()
        {
            InitializeComponent();
            // Rows are keyed by idea id and account id, as SEMSubChainItem.GetKey joins them.
            _SEMSubChainCache = new SearchCache(QueryCommand(), new Column[] { HuiChuan.SEMSeniorSubChainEditor.IdeaId, HuiChuan.Account.AccountId });
            JwDataGrid_SEMSubChain.GetSearchIndex = (condition) => GetSearchIndexs(condition);
            JwDataGrid_SEMSubChain.LoadData = (condition) => _SEMSubChainCache.GetIndexs<SEMSubChainItem>(GetSearchIndexs(condition));
        }

        /// <summary>
        /// 初始化表格列
        /// </summary>
        public void InitGridColoumn()
        {
            try
            {
                // Newest local edits first, by editor tag.
                ExGridDataSort sort = new ExGridDataSort
                {
                    SortColumn = HuiChuan.SEMSeniorSubChainEditor.EditorTag,
                    ColumnSortName = HuiChuan.SEMSeniorSubChainEditor.EditorTag.Name,
                    SortDirection = System.ComponentModel.ListSortDirection.Descending
                };
                JwDataGrid_SEMSubChain.InitDataGrid<ExGridDataColumn>(_SEMSubChainCache, GetColumns(), sort, 3, 120, 50, 2000);
            }
            catch (Exception ex)
            {
                Log.Error("子链创意数据表格初始化失败", ex);
            }
        }

        /// <summary>
        /// Rebuilds the columns and reloads the grid.
        /// </summary>
        internal void RefreshColumns()
        {
            try
            {
                JwDataGrid_SEMSubChain.ResetColumn<ExGridDataColumn>(_SEMSubChainCache, GetColumns(), 3);
                RefreshData();
            }
            catch (Exception ex)
            {
                Log.Error("子链创意重置列", ex);
            }
        }

        public override void RefreshData()
        {
            JwDataGrid_SEMSubChain.ToRefreshData();
        }

        private static List<ExGridDataColumn> GetColumns()
        {
            return BSEMSubChain.DisplayColumn.Values
                .Select(column => new ExGridDataColumn(column.Name, column, column.Title, false, true, new ExGridDataFilterText(null)))
                .ToList();
        }

        private static Command QueryCommand()
        {
            Command command = HuiChuan.SEMSeniorSubChainEditor.Select(BSEMSubChain.DisplayColumn.Values.ToArray());
            command.InnerJoin(HuiChuan.IdeaList, new ColumnPair[] { new ColumnPair(HuiChuan.SEMSeniorSubChainEditor.IdeaId, HuiChuan.IdeaList.IdeaId) });
            command.InnerJoin(HuiChuan.PlanList, new ColumnPair[] { new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.PlanList.PlanId) });
            command.InnerJoin(HuiChuan.PlanEditor, new ColumnPair[] { new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId) });
            command.InnerJoin(HuiChuan.GroupList, new ColumnPair[] { new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.GroupList.GroupId) });
            command.InnerJoin(HuiChuan.GroupEditor, new ColumnPair[] { new ColumnPair(HuiChuan.GroupList.GroupId, HuiChuan.GroupEditor.GroupId) });
            command.InnerJoin(HuiChuan.Account, new ColumnPair[] { new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId) });
            command.LeftJoin(HuiChuan.IdeaList, HuiChuan.IdeaReportStatis, new ColumnPair[] { new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.IdeaReportStatis.IdeaId) });
            return command;
        }

        /// <summary>
        /// One search index per selected account: its plans (Ids) or groups (FirstLevelIds), and the
        /// grid's own condition.
        /// </summary>
        private SearchIndex[] GetSearchIndexs(ExGridDataCondition condition)
        {
            try
            {
                List<SearchIndex> indexList = new List<SearchIndex>();
                foreach (MLeftTreeFilter filter in SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    index.Index = DBKeyHelper.GetDBIndex(filter.accId);
                    if (filter.Ids != null && filter.Ids.Count > 0)
                    {
                        index.Where = HuiChuan.IdeaList.PlanId == filter.Ids.ToArray();
                    }
                    if (filter.FirstLevelIds != null && filter.FirstLevelIds.Count > 0)
                    {
                        if (index.Where == null)
                        {
                            index.Where = HuiChuan.IdeaList.GroupId == filter.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            index.Where.Or(HuiChuan.IdeaList.GroupId == filter.FirstLevelIds.ToArray());
                        }
                    }
                    if (condition != null && condition.Where != null)
                    {
                        if (index.Where == null)
                        {
                            index.Where = condition.Where.Copy();
                        }
                        else
                        {
                            index.Where.And(condition.Where);
                        }
                    }
                    indexList.Add(index);
                    DBKeyHelper.ReportStatis(HuiChuan.IdeaReportStatis, index.Index);
                }
                _SEMSubChainCache.Sort = condition?.Sort;
                return indexList.ToArray();
            }
            catch (Exception ex)
            {
                Log.Error("子链创意数据库加载数据失败", ex);
                return null;
            }
        }
    }
}
