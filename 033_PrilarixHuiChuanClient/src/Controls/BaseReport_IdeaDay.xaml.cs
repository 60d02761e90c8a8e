/*
 * Shows per-day idea report rows in a grid and handles their filtering, summary row, export and
 * saved advanced-search templates. The constructor builds a SearchCache from a joined report query
 * before the grid is set up, because the grid callbacks and InitDataGrid both use it. On each load
 * or summary request the grid calls GetSearchIndexs, which turns the selected tree items, the
 * device, the date range and the grid's own condition into one SearchIndex per item. Export turns
 * raw cell values into display text through GetReplayValue. Advanced-search templates become
 * WhereBuilder filters that are placed on the grid before it is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.ExControl;
using Prilarix.Data.V3;
using Prilarix.Control;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Helper;
using Prilarix.Common;
using QuaveNor;
using ReportSummaryManager = Prilarix.HuiChuan.Client.Helpers.OperationHelper;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Controls
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// BaseReport_IdeaDay.xaml 的交互逻辑
    /// </summary>
    public partial class BaseReport_IdeaDay : MainControlContent
    {
        /// <summary>
        /// Created once in the constructor and kept for the life of the page; LoadData reads
        /// through it, GetSearchIndexs overwrites its Sort, and ResetColumn reuses the same
        /// instance.
        /// </summary>
        private SearchCache SearchCache;
        private readonly string StrModuleName;
        private ReportSummaryManager _SummaryManager = new ReportSummaryManager();
        /// <summary>
        /// Column groups handed to ColumnConfigHelper.GetColumnConfig, which returns the configured
        /// columns that CreateGridDataColumn then maps to grid columns.
        /// </summary>
        private static readonly List<ColumnConfigEnum> ColumnConfigs = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.IdeaAttr,
            ColumnConfigEnum.ReportClick,
            ColumnConfigEnum.ReportShow,
            ColumnConfigEnum.ReportConvert,
            ColumnConfigEnum.ReportCost,
            ColumnConfigEnum.ReportDay,
            ColumnConfigEnum.ReportRate
        };
        /// <summary>
        /// Static, so it is shared by every instance of this page; GetNotNullColumn replaces it on
        /// a pool thread, and the advanced-search dialogs receive whatever list is current when
        /// they open, which starts out empty.
        /// </summary>
        private static List<MSearchColumnType> ColumnSearchs = new List<MSearchColumnType>();

        public BaseReport_IdeaDay()
        {
            InitializeComponent();
            // Starts empty, so GetSearchIndexs returns an empty index array until tree items are
            // selected.
            this.SelectTreeItems = new List<MLeftTreeFilter>();
            this.StrModuleName = ModuleName.BaseReport_IdeaDay;

            // Must come before InitColumn and InitDataGrid, since the LoadData lambda and
            // InitDataGrid both use SearchCache.
            SearchCache = new SearchCache(GetCommand(), Array.Empty<Column>());

            InitColumn();

            InitDataGrid();
        }
        private void InitColumn()
        {
            // GetSearchIndex and LoadData both go through GetSearchIndexs, so each load reads the
            // date range, device and tree selection as they stand at that moment.
            this.JwDataGrid_Report.GetSearchIndex = GetSearchIndexs;
            this.JwDataGrid_Report.LoadData = condition => SearchCache.GetIndexs<BaseReportIdeaDayItem>(GetSearchIndexs(condition));
            this.JwDataGrid_Report.SearchWatermark = "搜素";
            // Combines the module name with a fixed number to form the grid's search key.
            this.JwDataGrid_Report.SearchUnique = StrModuleName + "_" + 307;
            this.JwDataGrid_Report.TrackingFilterEvent += JwDataGridTrackingFilterEvent;
            this.JwDataGrid_Report.TrackingSortChangedEvent += JwDataGridTrackingSortChangedEvent;
            this.JwDataGrid_Report.TrackingTextSearchEvent += JwDataGridTrackingTextSearchEvent;
            this.Button_Export.Click += Button_Export_Click;

            // Starts loading the saved templates for this module on a pool thread.
            InitSearchTemplateDatas();

            // The summary row is computed with the same indexes as the rows, so totals follow the
            // same filters.
            this.JwDataGrid_Report.SummaryRowDelegate = LoadSummaryRow;
        }
        public override void RefreshData()
        {
            // The grid reload calls LoadData, which rebuilds the indexes from current state.
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// Builds one SearchIndex per selected tree item, each aimed at the database that
        /// DBKeyHelper.GetDBIndex picks for the item's accId. Example: two selected accounts give
        /// two indexes, each with its own database index and its own WHERE. Also sets
        /// SearchCache.Sort as a side effect, so any call, including the one from LoadSummaryRow,
        /// updates the sort.
        /// </summary>
        private SearchIndex[] GetSearchIndexs(ExGridDataCondition condition)
        {
            var lsIndexs = new List<SearchIndex>();


            // Dates become the same int day form stored in IdeaReport.Day; both bounds are
            // inclusive.
            int sDay = DateTimeHelper.GetDay(this._SDate);
            int eDay = DateTimeHelper.GetDay(this._EDate);

            foreach (var item in this.SelectTreeItems)
            {
                // A fresh builder per item keeps one item's group filter out of another item's
                // query.
                var where = new WhereBuilder();
                // A negative device value adds no device clause, so rows of every device are
                // returned.
                if (this._Device >= 0)
                {
                    where.And(IdeaReport.Device == this._Device);
                }
                // The group clause is added only when the item carries group ids; otherwise the
                // item is limited only by the device, day and grid conditions.
                if (item.Ids != null && item.Ids.Count > 0)
                {
                    where.And(IdeaList.GroupId == item.Ids.ToArray());
                }
                where.And(IdeaReport.Day >= sDay & IdeaReport.Day <= eDay);
                where.And(condition.Where);
                var index = new SearchIndex();
                index.Index = DBKeyHelper.GetDBIndex(item.accId);
                index.Where = where;
                lsIndexs.Add(index);
            }
            SearchCache.Sort = condition.Sort;
            return lsIndexs.ToArray();
        }
        /// <summary>
        /// Selects the display columns from IdeaReport and inner-joins idea, plan, group and
        /// account, so report rows lacking any of these parents are dropped. The convert table is
        /// left-joined on both IdeaId and Day, keeping report rows that have no convert row and
        /// matching each convert row to its own day.
        /// </summary>
        private Command GetCommand()
        {
            var cmd = IdeaReport.Select(Bll.BIdeaReport.DisplayBaseDayColumn.Values.ToArray());
            cmd.InnerJoin(IdeaList, new ColumnPair(IdeaReport.IdeaId, IdeaList.IdeaId));
            cmd.InnerJoin(PlanList, new ColumnPair(PlanList.PlanId, IdeaList.PlanId));
            cmd.InnerJoin(GroupList, new ColumnPair(GroupList.GroupId, IdeaList.GroupId));
            cmd.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.Account.AccountId, GroupList.AccountId));
            cmd.LeftJoin(IdeaReportConvert, new ColumnPair(IdeaReport.IdeaId, IdeaReportConvert.IdeaId), new ColumnPair(IdeaReport.Day, IdeaReportConvert.Day));

            return cmd;
        }
        /// <summary>
        /// Passes both the summary and the base column maps to the summary manager, together with
        /// the indexes built from the current grid condition.
        /// </summary>
        private IJwDataGridItem LoadSummaryRow(ExGridDataCondition condition, List<IJwDataGridItem> columns)
        {
            var cmd = GetSummaryCommand();
            var index = GetSearchIndexs(condition);
            return _SummaryManager.CreateSummaryRow(this.JwDataGrid_Report, cmd, index, Bll.BIdeaReport.DisplayBaseDaySummaryColumn, Bll.BIdeaReport.DisplayBaseDayColumn);
        }
        /// <summary>
        /// Same inner joins as GetCommand but selects the summary columns and has no left join to
        /// the convert table.
        /// </summary>
        private Command GetSummaryCommand()
        {
            var cmd = IdeaReport.Select(Bll.BIdeaReport.DisplayBaseDaySummaryColumn.Values.ToArray());
            cmd.InnerJoin(IdeaList, new ColumnPair(IdeaReport.IdeaId, IdeaList.IdeaId));
            cmd.InnerJoin(PlanList, new ColumnPair(PlanList.PlanId, IdeaList.PlanId));
            cmd.InnerJoin(GroupList, new ColumnPair(GroupList.GroupId, IdeaList.GroupId));
            cmd.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.Account.AccountId, GroupList.AccountId));

            return cmd;
        }

        #region 导出事件
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each exported cell goes through GetReplayValue before it is written.
                ExportHelper.ExportByFlow(JwDataGrid_Report, "推广计划报表", GetReplayValue);
            }
            catch (Exception ex)
            {
                // Export failures are only logged; nothing is shown to the user.
                Log.Logger.Error("BaseReport_IdeaDay_Export_Click:", ex);
                return;
            }
        }
        /// <summary>
        /// Reads the cell as a string first, and null or empty gives "--". The switch key is the
        /// lowercase column name, or AsName when there is no name.
        /// </summary>
        private object GetReplayValue(DataReaderItem item, SqlColumn column)
        {
            var r = (string)item[column];
            if (r == null || string.IsNullOrEmpty(r)) return "--";
            string name = column.Name?.ToLower();
            // AsName is used as it stands, without lowercasing, so it reaches a case label only if
            // it already matches it exactly.
            if (string.IsNullOrEmpty(name)) name = column.AsName;
            switch (name)
            {
                case "platform":
                    int pf = MyConvert.ToInt(r);
                    var pfName = string.Empty;
                    // Platform codes missing from FilterManager.PlatformName export as "--".
                    if (FilterManager.PlatformName.TryGetValue(pf, out pfName))
                    {
                        return pfName;
                    }
                    return "--";

                case "bdstatus": return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(r));
                case "ispause": return CommonTypeManager.GetPauseDesc(r);
                case "scheduletype":
                    // Values 2 and 1 get their own labels; any other value gets the unlimited
                    // label.
                    int type = (int)item[column];
                    if (type == 2) return "时间段";
                    if (type == 1) return "按照天";
                    return "时间不限";
                case "day":
                    // Turns the stored int day back into a date and writes it as yyyy-MM-dd.
                    var time = DateTimeHelper.GetDateTimeByDay((int)item[column]);
                    return time.ToString("yyyy-MM-dd");

                case "scheduletimetype":
                    int timetype = (int)item[column];
                    var m = MyConvert.ToString(timetype);
                    // Zero-pads single digits: 7 gives "07-07点", 15 gives "15-15点".
                    if (timetype < 10) m = "0" + timetype.ToString();
                    return m + "-" + m + "点";
                default:
                    // Rate columns are recognised by lowercase name in ExportHelper.DicRateName;
                    // GetRate does not scale, so "3.14159" exports as "3.14%".
                    if (!string.IsNullOrEmpty(column.Name) && ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
                    {
                        return GetRate(r);
                    }
                    // Fixed four decimals keep small doubles out of scientific notation: 1.5E-3
                    // exports as "0.0015".
                    if (column.Column.Type == DataType.Double)
                    {
                        //去除科学计数法
                        return ((double)item[column]).ToString("0.0000");
                    }
                    return r;
            }
        }
        /// <summary>
        /// Parses the value as a double, rounds it to two decimals and adds a percent sign.
        /// </summary>
        private string GetRate(object v)
        {
            return MyConvert.ToDouble(v).ToString("0.00") + "%";
        }
        #endregion
        #region 搜素事件
        private void JwDataGridTrackingTextSearchEvent(object obj)
        {
        }

        private void JwDataGridTrackingSortChangedEvent(object obj)
        {
            string sortName = string.Empty;
            var p = obj as JwDataGridColumnSort;
            if (p != null)
            {
                sortName = p.ColumnSortName;
            }
        }

        private void JwDataGridTrackingFilterEvent(object obj)
        {
        }

        /// <summary>
        /// Applies a saved template whose Border was clicked. If its conditions yield no clause,
        /// the current filter and data are left as they are.
        /// </summary>
        private void TextBlock_MouseLeftButtonUp(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            Border border = sender as Border;
            if (border != null)
            {
                item = border.Tag as MAdvSearchTemplateItem;
            }
            if (item == null)
            {
                return;
            }
            var where = GetAdvSearchWhere(item.Conditions);
            if (where.WhereCount <= 0) return;

            JwDataGrid_Report.SetFilterCustomWhere(FilterCustomWhereKey.AdvSearch, item.TemplateName, where);
            this.JwDataGrid_Report.ToRefreshData();
        }


        /// <summary>
        /// ANDs the clause of each condition together and skips conditions whose filter yields no
        /// clause. Null or empty input returns a new, unfilled builder.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            var where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0) return where;

            foreach (var item in conditions)
            {
                //处理where
                var w = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (w.WhereCount > 0)
                {
                    where.And(w);
                }
            }
            return where;
        }

        /// <summary>
        /// Opens the advanced-search dialog preloaded with the clicked template; AdvSearchSuccess
        /// runs when the dialog reports success.
        /// </summary>
        private void Button_EditTemplate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                if (btn == null) return;
                var item = btn.Tag as MAdvSearchTemplateItem;
                if (item == null) return;

                var advSearch = new ModuleAdvSearch();
                advSearch.IniAdvSearch(
                    StrModuleName, ColumnSearchs,
                    AdvSearchSuccess, item);
            }
            catch (Exception ex)
            {
                Log.Logger.Error(StrModuleName + "_EditTemplate_Click", ex);
                return;
            }
        }

        private void Button_DeleteTemplate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                if (btn == null) return;
                var item = btn.Tag as MAdvSearchTemplateItem;
                if (item == null) return;

                // Runs only after the user confirms the delete.
                if (JwMessageBox.Show("确定删除模板" + item.TemplateName + "吗？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // The list is reloaded from the store and the template is found by UUID rather
                    // than by reference, because the button's Tag holds a separate instance.
                    var templates = AdvSearchManager.GetSearchTemplates(StrModuleName, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
                    MAdvSearchTemplateItem removeItem = null;
                    foreach (var template in templates)
                    {
                        if (item.UUID == template.UUID)
                        {
                            removeItem = template;
                            break;
                        }
                    }
                    if (removeItem != null)
                    {
                        templates.Remove(removeItem);
                    }
                    // The whole list is saved back. If no template matched, it is saved unchanged.
                    AdvSearchManager.SaveTemplates(StrModuleName, Prilarix.Data.V3.Ellanix.DataCache.UserId, templates);
                    InitSearchTemplateDatas();
                }
            }
            catch (Exception ex)
            {
                Log.Logger.Error(StrModuleName + "_DeleteTemplate_Click", ex);
                return;
            }
        }

        private void Border_AdvSearch_MouseLeftButtonUp(object sender, RoutedEventArgs e)
        {
            try
            {
                // A null template opens the dialog for a new search.
                var advSearch = new ModuleAdvSearch();
                advSearch.IniAdvSearch(
                    StrModuleName, ColumnSearchs,
                    AdvSearchSuccess, null);
            }
            catch (Exception ex)
            {
                Log.Logger.Error(StrModuleName + "_AdvSearch_MouseLeftButtonUp", ex);
                return;
            }
        }

        /// <summary>
        /// Reloads the templates even when no item comes back. Unlike the click handler, it puts
        /// the where on the grid even when it has no clauses, replacing the previous advanced
        /// filter.
        /// </summary>
        private void AdvSearchSuccess(MAdvSearchTemplateItem item)
        {
            InitSearchTemplateDatas();

            if (item == null) return;

            var where = GetAdvSearchWhere(item.Conditions);

            JwDataGrid_Report.SetFilterCustomWhere(FilterCustomWhereKey.AdvSearch, item.TemplateName, where);
            this.JwDataGrid_Report.ToRefreshData();
        }

        private void InitSearchTemplateDatas()
        {
            // The template fetch runs on a pool thread, then work is queued back to the UI thread
            // through InvokeHelper.BeginInvoke.
            ThreadHelper.Pool(() =>
            {
                AdvSearchManager.GetSearchTemplates(StrModuleName, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {

                });
            });
        }
        #endregion

        #region 数据表格

        /// <summary>
        /// Builds the columns, hands them to the grid together with SearchCache and the computed
        /// active column index, then rebuilds ColumnSearchs in the background. Any failure is
        /// logged and leaves the grid uninitialised.
        /// </summary>
        private void InitDataGrid()
        {
            try
            {
                int defaultWith;
                var columns = CreateGridDataColumn(out defaultWith);
                this.JwDataGrid_Report.InitDataGrid(SearchCache, columns, null, defaultWith, 120, 50, 800);
                ThreadHelper.Pool(GetNotNullColumn, StrModuleName + "_GetNotNullColumn");
            }
            catch (Exception ex)
            {
                Log.Logger.Error("InitDataGrid", ex);
                return;
            }
        }

        /// <summary>
        /// The active index starts at 3 and grows by one for each fixed configured column found in
        /// DisplayBaseDayColumn; two fixed columns give 5. Configured names missing from the map
        /// are skipped, and a column whose name is already in the list is skipped without being
        /// counted.
        /// </summary>
        private List<ExGridDataColumn> CreateGridDataColumn(out int activeColumnIndex)
        {
            int index;
            var lsColumn = ColumnConfigHelper.GetColumnConfig(ColumnConfigs, out index);
            var lsExColumn = new List<ExGridDataColumn>();

            activeColumnIndex = 3;
            ExGridDataColumn sumColumn;
            MSearchColumnType sumSearch;
            foreach (var item in lsColumn)
            {
                SqlColumn column;
                if (Bll.BIdeaReport.DisplayBaseDayColumn.TryGetValue(item.ColumnName.ToLower(), out column))
                {
                    ExGridDataColumn c;
                    MSearchColumnType cs;
                    CreateColumnBySqlColumn(column, out c, out cs);
                    if (c != null)
                    {
                        if (lsExColumn.Any(p => p.ColumnName == item.ColumnName)) continue;
                        lsExColumn.Add(c);
                    }
                    if (item.IsFixed)
                    {
                        activeColumnIndex += 1;
                    }
                }
            }
            // The day column is always built and put first, whatever the configuration holds. A
            // missing "day" key throws, and the caller's catch handles it.
            CreateColumnBySqlColumn(Bll.BIdeaReport.DisplayBaseDayColumn["day"], out sumColumn, out sumSearch);
            lsExColumn.Insert(0, sumColumn);
            return lsExColumn;
        }
        /// <summary>
        /// Adds a search entry for every display column whose builder returns one. The day column
        /// gives none, so it is left out of the advanced search.
        /// </summary>
        private void GetNotNullColumn()
        {
            try
            {
                ColumnSearchs = new List<MSearchColumnType>();
                foreach (var item in Bll.BIdeaReport.DisplayBaseDayColumn)
                {
                    ExGridDataColumn sumColumn;
                    MSearchColumnType sumSearch;
                    CreateColumnBySqlColumn(item.Value, out sumColumn, out sumSearch);
                    if (sumSearch != null)
                    {
                        ColumnSearchs.Add(sumSearch);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Logger.Error("ThreadGetElement", ex);
                return;
            }
        }
        /// <summary>
        /// Picks the grid filter and search type from the lowercase column name. Day gets an
        /// advanced text filter resolved by SearchassumField and no search entry. The id and name
        /// columns get text filters. scheduletype gets the same 0/1/2 choice list in both the grid
        /// and the search. Every other column gets a numeric filter titled from column.Title.
        /// </summary>
        private void CreateColumnBySqlColumn(SqlColumn column, out ExGridDataColumn sumColumn, out MSearchColumnType sumSearch)
        {
            try
            {
                var name = column.Name.ToLower();
                switch (name)
                {
                    case "day":
                        sumColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.AdvText, null, SearchassumField), null);
                        sumColumn.ColumnTitle = "日期";
                        sumSearch = null;
                        break;
                    case "groupid":
                    case "accountid":
                    case "planid":
                    case "accountname":
                    case "planname":
                    case "groupname":
                    case "ideaname":
                    case "ideatitle":
                    case "ideadesc":
                    case "companyname":
                        sumColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
                        sumSearch = new MSearchColumnType(column, FilterEnum.Condition, null, "", "");
                        break;
                    case "ideaid":
                    case "companyid":
                        sumColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText());
                        sumSearch = new MSearchColumnType(column, FilterEnum.Condition, null, "", "");
                        break;
                    case "scheduletype":
                        List<MEnumFilterItem> sousor = new List<MEnumFilterItem>();
                        sousor.Add(new MEnumFilterItem() { Text = "未知", Value = 0 });
                        sousor.Add(new MEnumFilterItem() { Text = "按照天", Value = 1 });
                        sousor.Add(new MEnumFilterItem() { Text = "时间段", Value = 2 });
                        sumColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(sousor, null));
                        sumSearch = new MSearchColumnType(column, FilterEnum.ComBox, sousor, "", "");
                        break;
                    default:
                        var columnName = column.Title;
                        // The suffix test runs on the original Name and is case-sensitive, so only
                        // names ending exactly in CostRate, ShowRate or HitRate get "(%)".
                        if (column.Name.EndsWith("CostRate"))
                        {
                            columnName += "(%)";
                        }
                        else if (column.Name.EndsWith("ShowRate"))
                        {
                            columnName += "(%)";
                        }
                        else if (column.Name.EndsWith("HitRate"))
                        {
                            columnName += "(%)";
                        }
                        sumColumn = new ExGridDataColumn(column, columnName, false, true, new ExGridDataFilterDigit());
                        sumSearch = new MSearchColumnType(column, FilterEnum.TextBox, null, columnName, "");
                        break;
                }
            }
            catch (Exception ex)
            {
                // On failure both outputs are null; the callers check for null before adding the
                // outputs, except for the day column in CreateGridDataColumn.
                sumColumn = null;
                sumSearch = null;
                Log.Logger.Error("_GetColumnBySqlColumn获取查询配置出错", ex);
                return;
            }
        }

        /// <summary>
        /// Reads the first two filter values as the start and end dates and turns them into an
        /// inclusive int-day range on the column. With fewer than two values it returns null.
        /// </summary>
        private WhereBuilder SearchassumField(SqlColumn column, MSearchFilter filter)
        {
            if (filter.FilterItem.ValueList.Count > 1)
            {
                var sDay = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                var eDay = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));

                return column.Column >= sDay & column.Column <= eDay;
            }
            return null;
        }


        /// <summary>
        /// Rebuilds the columns, starts a new ColumnSearchs rebuild, resets the grid's columns over
        /// the same SearchCache and reloads the data. Errors are logged and the old columns stay.
        /// </summary>
        internal void RefreshDataGridColumns()
        {
            try
            {
                int defaultWith;
                var columns = CreateGridDataColumn(out defaultWith);
                ThreadHelper.Pool(GetNotNullColumn, StrModuleName + "_GetNotNullColumn");
                this.JwDataGrid_Report.ResetColumn(SearchCache, columns, null, defaultWith);
                this.JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                Log.Logger.Error("RefreshDataGridColumns", ex);
                return;
            }
        }
        #endregion
    }
}
