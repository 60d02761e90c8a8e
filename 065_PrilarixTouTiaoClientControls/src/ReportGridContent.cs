// Written for the 16 region and live-room report views that no part holds (RegionReportControl and
// LiveRoomReportControl create them, clear them and hand them the date range and accounts through
// RefreshData): their common work, in the form of the other clients' report views: a grid of the
// view's row items over one TouTiao report table, one search index per selected account.
using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Toutiao;
using Prilarix.ExControl;
using Prilarix.TouTiao.Helper;

namespace Prilarix.TouTiao.Client.Controls
{
    public abstract class ReportGridContent : MainControlContent
    {
        private SearchCache _SearchCache;
        private ExGridData _Grid;
        private Table _Table;

        /// <summary>
        /// Binds the grid to the command's rows as TItem rows; table is the report table the
        /// command reads, whose day range (or statistics) the selected dates give; primaryKeys are the
        /// row's key columns, as the report tables name none.
        /// </summary>
        protected void InitReportGrid<TItem>(ExGridData grid, Table table, Command command, params Column[] primaryKeys) where TItem : ExGridDataItem, new()
        {
            _Grid = grid;
            _Table = table;
            _SearchCache = new SearchCache(command, primaryKeys);
            grid.GetSearchIndex = GetIndexs;
            grid.LoadData = c => _SearchCache.GetIndexs<TItem>(GetIndexs(c));
            grid.InitDataGrid(_SearchCache);
        }

        /// <summary>
        /// The day text the static rows show: the selected date range.
        /// </summary>
        protected string GetDayText()
        {
            return $"{_SDate:yyyy-MM-dd}~{_EDate:yyyy-MM-dd}";
        }

        public override void RefreshData()
        {
            _Grid.ToRefreshData();
        }

        /// <summary>
        /// Returns the view's chart to its actual size (LiveRoomReportControl.RetrunChartActual): the
        /// report grid views hold no chart, so nothing changes.
        /// </summary>
        internal void ReturnChartActual()
        {
        }

        /// <summary>
        /// 清空
        /// </summary>
        public void Clear()
        {
            _Grid.ClearDataSource();
        }

        private SearchIndex[] GetIndexs(ExGridDataCondition condition)
        {
            List<SearchIndex> indexs = new List<SearchIndex>();
            int dayStart = Prilarix.Data.V3.Tools.GetDay(_SDate);
            int dayEnd = Prilarix.Data.V3.Tools.GetDay(_EDate);
            foreach (var item in SelectTreeItems)
            {
                SearchIndex si = new SearchIndex();
                si.Index = DBKeyHelper.GetDBIndex(item.accId);
                WhereBuilder where = new WhereBuilder();
                // A day table is read over the selected days (and device, -1 for all); a statistics
                // table is first rolled up for this account over the selected range.
                if (_Table is TableReport report)
                {
                    if (_Device >= 0) where.And(report.Device == _Device);
                    where.And(report.Day >= dayStart & report.Day <= dayEnd);
                }
                else if (_Table is TableLiveRoomReport liveReport)
                {
                    if (_Device >= 0) where.And(liveReport.Device == _Device);
                    where.And(liveReport.Day >= dayStart & liveReport.Day <= dayEnd);
                }
                else if (_Table is TableReportStatis statis)
                {
                    DBKeyHelper.ReportStatis(statis, si.Index, _SDate, _EDate, _Device);
                }
                else if (_Table is TableLiveRoomReportStatis liveStatis)
                {
                    DBKeyHelper.ReportStatis(liveStatis, si.Index, _SDate, _EDate, _Device);
                }
                where.And(condition.Where);
                si.Where = where;
                indexs.Add(si);
            }
            _SearchCache.Sort = condition.Sort;
            return indexs.ToArray();
        }
    }
}
