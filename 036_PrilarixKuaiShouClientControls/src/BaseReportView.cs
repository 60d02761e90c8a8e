using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.KuaiShou.Helper;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// What the ten BaseReport_* views share. No part holds those views: they are written from
    /// BaseReportControl, which builds them, swaps them in and calls RefreshData and ReleaseData, in
    /// the form of the other clients' report views: one grid of the level's Bll display columns, one
    /// query per selected account's database, the day views kept to the chosen range.
    /// </summary>
    public abstract class BaseReportView : MainControlContent
    {
        private SearchCache searchCache;
        private ExGridData grid;
        private Column dayColumn;

        /// <summary>
        /// The range of the last query, as the summed rows show it in their day column.
        /// </summary>
        protected static string RangeText { get; private set; } = string.Empty;

        /// <summary>
        /// aDayColumn is the report's day column for the day views, null for the summed ones.
        /// </summary>
        protected void InitReport(ExGridData aGrid, Command command, Dictionary<string, SqlColumn> columns, Column aDayColumn)
        {
            grid = aGrid;
            dayColumn = aDayColumn;
            searchCache = new SearchCache(command);
            grid.GetSearchIndex = GetSearchIndexs;
            grid.LoadData = condition => LoadItems(searchCache, GetSearchIndexs(condition));
            grid.InitDataGrid(searchCache, columns.Select(c => new ExGridDataColumn(c.Value, c.Key)).ToList());
        }

        protected abstract IJwDataGridItem[] LoadItems(SearchCache cache, SearchIndex[] indexs);

        private SearchIndex[] GetSearchIndexs(ExGridDataCondition condition)
        {
            List<SearchIndex> indexs = new List<SearchIndex>();
            int dayStart = DateTimeHelper.GetDay(_SDate);
            int dayEnd = DateTimeHelper.GetDay(_EDate);
            RangeText = _SDate.ToString("yyyy-MM-dd") + " ~ " + _EDate.ToString("yyyy-MM-dd");
            foreach (var item in SelectTreeItems)
            {
                WhereBuilder where = new WhereBuilder();
                if (!(dayColumn is null))
                {
                    where.And(dayColumn >= dayStart & dayColumn <= dayEnd);
                }
                where.And(condition.Where);
                indexs.Add(new SearchIndex { Index = DBKeyHelper.GetDBIndex(item.accId), Where = where });
            }
            searchCache.Sort = condition.Sort;
            return indexs.ToArray();
        }

        public override void RefreshData()
        {
            grid.ToRefreshData();
        }

        public void ReleaseData()
        {
            grid.ClearDataSource();
        }
    }
}
