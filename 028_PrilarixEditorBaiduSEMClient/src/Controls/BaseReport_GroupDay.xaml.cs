/*
 * Shows a per-day ad group report in a WPF grid, with date, device and tree-selection filters,
 * saved advanced-search templates, a summary row and Excel export. The constructor builds a
 * SearchCache over the PDataSel query, hands the grid delegates for loading search indexes, rows
 * and the summary row, and then builds the columns. On each refresh the grid calls GetSearchIndex.
 * It turns the date range, device and tree selections stored by RefreshData into one SearchIndex
 * per selected tree item. Templates are fetched on a pool thread and handed to the combo box on
 * the UI thread. Search column types are kept in a static list that every instance shares.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using Prilarix.Control;
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class BaseReport_GroupDay : UserControl, IRefreshControl
    {
        /// <summary>
        /// Set by RefreshData. Each entry becomes one SearchIndex, so an empty list gives the grid
        /// no indexes to read.
        /// </summary>
        List<MLeftTreeFilter> selectTreeItems = new List<MLeftTreeFilter>();

        /// <summary>
        /// Row source for the grid, built over the PDataSel query. GetSearchIndex writes its Sort
        /// on every load.
        /// </summary>
        SearchCache cacheData;
        /// <summary>
        /// Storage key for this control's search templates. It is also the prefix of the grid's
        /// SearchUnique and of log messages.
        /// </summary>
        readonly string SearchKeyName = "BaseRep_GroupDay_";

        /// <summary>
        /// Builds the grid's summary row in loadSummaryRow.
        /// </summary>
        Bll.EditorHelper summaryRowHelper = new Bll.EditorHelper();

        /// <summary>
        /// Static, so every instance shares it. cachedFilterTypeColumn replaces it on a pool
        /// thread, and it is passed to each ModuleAdvSearch dialog as the searchable columns.
        /// </summary>
        static List<MSearchColumnType> cachedSearchColumnType = new List<MSearchColumnType>();


        public BaseReport_GroupDay()
        {
            InitializeComponent();

            selectTreeItems = new List<MLeftTreeFilter>();
            // The cache must exist before loadDataGrid, because InitDataGrid receives it there,
            // and before any grid load, because loadData reads through it.
            this.cacheData = new SearchCache(PDataSel(), new Column[0]);
            iniAdvSearch();
            this.loadDataGrid();

        }

        void iniAdvSearch()
        {
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += new RoutedEventHandler(ddAdvSearch_ItemBorderMouseDown);
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += new RoutedEventHandler(ddAdvSearch_ButtonAddClick);
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += new RoutedEventHandler(ddAdvSearch_ButtonDeleteClick);
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += new RoutedEventHandler(ddAdvSearch_ButtonEditClick);


            // The grid pulls indexes and rows through these delegates on every refresh, so filter
            // fields must be set before ToRefreshData is called.
            this.JwDataGrid_Report.GetSearchIndex = this.GetSearchIndex;
            this.JwDataGrid_Report.LoadData = this.loadData;
            this.JwDataGrid_Report.SearchWatermark = "搜索推广计划名称";
            // With the current key this gives "BaseRep_GroupDay__154", with a double underscore.
            this.JwDataGrid_Report.SearchUnique = SearchKeyName + "_" + 154.ToString();
            this.Button_Export.Click += new RoutedEventHandler(Button_Export_Click);


            // Returns at once; the combo items arrive later on the UI thread.
            this.jiazaiAdvSearch();

            this.JwDataGrid_Report.SummaryRowDelegate = new Func<ExGridDataCondition, List<IJwDataGridItem>, IJwDataGridItem>(this.loadSummaryRow);
        }

        /// <summary>
        /// Builds a fresh summary query on each call and applies the same indexes as the row load,
        /// so the totals cover the same filtered rows as the grid.
        /// </summary>
        IJwDataGridItem loadSummaryRow(ExGridDataCondition _condition, List<IJwDataGridItem> _rows)
        {
            var cmd = getReportRead();
            var indexs = GetSearchIndex(_condition);

            return this.summaryRowHelper.CreateSummaryRow(this.JwDataGrid_Report, cmd, indexs,
                BGroupReport.BaseDaySummaryColumn, BGroupReport.DisplayBaseDayColumn);
        }

        /// <summary>
        /// Returns cached rows as BaseReportGroupDayItem for the indexes of the current grid
        /// condition.
        /// </summary>
        IJwDataGridItem[] loadData(ExGridDataCondition _condition)
        {
            return this.cacheData.GetIndexs<BaseReportGroupDayItem>(this.GetSearchIndex(_condition));
        }

        /// <summary>
        /// Same joins as PDataSel but selects BaseDaySummaryColumn. The inner joins drop report
        /// rows that have no matching group, plan or account. The left join on group, day and
        /// device keeps rows that have no conversion data.
        /// </summary>
        Command getReportRead()
        {
            var cmd = Sem.GroupReport.Select(BGroupReport.BaseDaySummaryColumn.Values.ToArray());
            cmd.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupList.GroupId, Sem.GroupReport.GroupId));
            cmd.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.GroupList.PlanId));
            cmd.InnerJoin(Sem.Account, new ColumnPair(Sem.Account.AccountId, Sem.PlanList.AccountId));
            cmd.LeftJoin(Sem.GroupReportConvert, new ColumnPair[]{
                new ColumnPair(Sem.GroupReport.GroupId, Sem.GroupReportConvert.GroupId),
                new ColumnPair(Sem.GroupReport.Day, Sem.GroupReportConvert.Day),
                new ColumnPair(Sem.GroupReport.Device, Sem.GroupReportConvert.Device)});
            return cmd;
        }

        /// <summary>
        /// Stays 0 until RefreshData sets it. A negative value turns off the device filter.
        /// </summary>
        int deviceType;
        /// <summary>
        /// The default window runs from seven days before construction up to the day before, fixed
        /// when the control is created.
        /// </summary>
        DateTime date_start = DateTime.Now.AddDays(-7);
        DateTime date_end = DateTime.Now.AddDays(-1);
        /// <summary>
        /// Stores the filters and then triggers a grid refresh. The grid calls GetSearchIndex,
        /// which reads these fields, so the assignments must come first.
        /// </summary>
        public void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<MLeftTreeFilter> _selectTreeItems)
        {
            this.date_start = _sdate;
            this.date_end = _edate;
            deviceType = _device;
            this.selectTreeItems = _selectTreeItems;

            this.JwDataGrid_Report.ToRefreshData();
        }

        #region grid SearchIndex

        /// <summary>
        /// Builds one SearchIndex per tree selection. Each ANDs the device filter, optional plan
        /// ids, the inclusive day range and the grid's own condition.
        /// </summary>
        SearchIndex[] GetSearchIndex(ExGridDataCondition _condition)
        {
            var searchs = new List<SearchIndex>();
            // The Day column holds day numbers from DateTimeHelper.GetDay, so both bounds are
            // converted the same way before comparing.
            var sday = DateTimeHelper.GetDay(this.date_start);
            var eday = DateTimeHelper.GetDay(this.date_end);

            foreach (var item in selectTreeItems)
            {
                var where = new WhereBuilder();

                if (this.deviceType >= 0)
                {
                    where.And(Sem.GroupReport.Device == this.deviceType);
                }
                // The plan filter applies only when the whole account is not checked and ids
                // exist; otherwise every plan under the account is included.
                if (!item.IsCheckedAcc && item.Ids != null && item.Ids.Count > 0)
                {
                    where.And(Sem.PlanList.PlanId == item.Ids.ToArray());
                }
                where.And(Sem.GroupReport.Day >= sday & Sem.GroupReport.Day <= eday);

                where.And(_condition.Where);

                SearchIndex si = new SearchIndex();
                // The platform and account of the tree item choose which index the rows are read
                // from.
                si.Index = DBKeyHelper.GetTableIndex(item.plat, item.accId);
                si.Where = where;

                searchs.Add(si);
            }

            // Puts the condition's sort on the shared cache as a side effect, so the following
            // loadData call uses it.
            this.cacheData.Sort = _condition.Sort;
            return searchs.ToArray();
        }
        /// <summary>
        /// Row query behind the cache. It has the same joins as getReportRead but selects the
        /// display columns.
        /// </summary>
        Command PDataSel()
        {
            var cmd = Sem.GroupReport.Select(BGroupReport.DisplayBaseDayColumn.Values.ToArray());
            cmd.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupList.GroupId, Sem.GroupReport.GroupId));
            cmd.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.GroupList.PlanId));
            cmd.InnerJoin(Sem.Account, new ColumnPair(Sem.Account.AccountId, Sem.PlanList.AccountId));
            cmd.LeftJoin(Sem.GroupReportConvert, new ColumnPair[]{
                new ColumnPair(Sem.GroupReport.GroupId, Sem.GroupReportConvert.GroupId),
                new ColumnPair(Sem.GroupReport.Day, Sem.GroupReportConvert.Day),
                new ColumnPair(Sem.GroupReport.Device, Sem.GroupReportConvert.Device)});
            return cmd;
        }
        #endregion

        #region 导出Excel
        /// <summary>
        /// A failed export is logged only; the user gets no message.
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Common.ExportHelpers.Export(this.JwDataGrid_Report, "百度基础数据", this.ExportCell);
            }
            catch (Exception exp)
            {
                Logger.Error("百度数据链报表基础数据导出", exp);
            }
        }

        /// <summary>
        /// Formats one cell for export. Columns are picked by lowercased Name, or by AsName (not
        /// lowercased) when Name is empty.
        /// </summary>
        private object ExportCell(DataReaderItem row, SqlColumn column)
        {
            string value = (string)row[column];
            string name = column.Name?.ToLower();
            if (string.IsNullOrEmpty(name))
                name = column.AsName;

            // A null or empty value exports as "-" before any column-specific handling.
            if (value == null || string.IsNullOrEmpty(value))
                return "-";
            switch (name)
            {
                case "bstatus":
                    return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(value, 0));

                case "pausestatus":
                    return CommonTypeManager.GetPauseDesc(value);

                case "acctype":
                    // Reads the raw value again as an int. Account types other than the two listed
                    // export as "-".
                    switch ((int)row[column])
                    {
                        case (int)AccountType.SearchType:
                            return "搜索";

                        case (int)AccountType.InformationType:
                            return "资讯";
                    }
                    return "-";

                case "day":
                    // Turns the stored day number back into a date, for example "yyyy-MM-dd"
                    // output such as 2020-01-31.
                    return global::Prilarix.Common.DateTimeHelper.GetDateTimeByDay((int)row[column]).ToString("yyyy-MM-dd");

            }
            // Rate columns listed in DicRateName get a percent suffix. Other double columns get
            // two decimals, and everything else is returned as it is.
            if (!string.IsNullOrEmpty(column.Name) && Common.ExportHelpers.DicRateName.ContainsKey(column.Name.ToLower()))
                return this.GetLv(value);
            if (column.Column.Type == DataType.Double)
                return ((double)row[column]).ToString("#0.00");
            return value;
        }

        /// <summary>
        /// Parses the value and adds a percent sign. For example, 0.5 gives "0.50%", and text that
        /// cannot be parsed gives "0.00%".
        /// </summary>
        private string GetLv(object _val)
        {
            return MyConvert.ToDouble(_val, 0).ToString("#0.00") + "%";
        }
        #endregion


        #region 搜索模板
        /// <summary>
        /// The clicked Border carries its template in Tag. Templates whose conditions produce no
        /// where clause are ignored and do not refresh the grid.
        /// </summary>
        private void ddAdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem temItem = null;
            Border bd = sender as Border;
            if (bd != null)
            {
                temItem = bd.Tag as MAdvSearchTemplateItem;
            }
            if (temItem == null)
                return;

            var where = this.GetAdvSearchWhere(temItem.Conditions);
            if (where.WhereCount <= 0)
                return;

            this.JwDataGrid_Report.SetFilterCustomWhere("高级搜索", temItem.TemplateName, where);
            this.JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// ANDs the filter of each condition and skips those that yield nothing. Null or empty
        /// input returns an empty builder.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            var where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            
            foreach (var item in conditions)
            {
                var wh = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (wh.WhereCount > 0)
                    where.And(wh);
            }

            return where;
        }

        /// <summary>
        /// Opens the editor on an existing template. FilterSearch is the callback that applies it
        /// afterwards.
        /// </summary>
        private void ddAdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                if (btn == null) return;
                var mtemplate = btn.Tag as MAdvSearchTemplateItem;
                if (mtemplate == null) return;
                var win = new ModuleAdvSearch();
                win.IniAdvSearch(this.SearchKeyName, cachedSearchColumnType, this.FilterSearch, mtemplate);
                ShellWindow.PopupShowDialog("编辑搜索条件", win, Window.GetWindow(this));
            }
            catch (Exception exp)
            {
                Logger.Error(SearchKeyName + "搜索条件编辑 ", exp);
            }
        }

        /// <summary>
        /// After confirmation, reloads the stored templates, removes the one with the same UUID,
        /// saves the whole list back and reloads the combo. If no UUID matches, the list is saved
        /// unchanged.
        /// </summary>
        private void ddAdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                if (btn == null) return;
                var mtemplate = btn.Tag as MAdvSearchTemplateItem;
                if (mtemplate == null) return;

                if (JwMessageBox.Show("是否确定要删除搜索" + mtemplate.TemplateName + "?", "报表搜索", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    var ts = AdvSearchManager.GetSearchTemplates(SearchKeyName, User.UserId, Sem.DataBase);
                    MAdvSearchTemplateItem templateItem = null;
                    foreach (var item in ts)
                    {
                        if (mtemplate.UUID == item.UUID)
                        {
                            templateItem = item;
                            break;
                        }
                    }
                    if (templateItem != null)
                        ts.Remove(templateItem);

                    AdvSearchManager.SaveTemplates(this.SearchKeyName, User.UserId, ts);
                    this.jiazaiAdvSearch();
                }
            }
            catch (Exception exp)
            {
                Logger.Error(SearchKeyName + "搜索条件删除 ", exp);
            }
        }

        /// <summary>
        /// A null template opens the editor in create mode.
        /// </summary>
        private void ddAdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var win = new ModuleAdvSearch();
                win.IniAdvSearch(this.SearchKeyName, cachedSearchColumnType, this.FilterSearch, null);
                ShellWindow.PopupShowDialog("编辑搜索条件", win, Window.GetWindow(this));
            }
            catch (Exception exp)
            {
                Logger.Error(SearchKeyName + "搜索条件新建 ", exp);
            }
        }

        /// <summary>
        /// Reloads the combo before the null check, so a dialog that returns no template still
        /// refreshes the list. Unlike an item click, the filter is applied even when its where
        /// clause is empty.
        /// </summary>
        void FilterSearch(MAdvSearchTemplateItem _item)
        {
            this.jiazaiAdvSearch();

            if (_item == null) return;

            var where = this.GetAdvSearchWhere(_item.Conditions);
            this.JwDataGrid_Report.SetFilterCustomWhere("高级搜索", _item.TemplateName, where);
            this.JwDataGrid_Report.ToRefreshData();
        }
        /// <summary>
        /// Fetches templates on a pool thread and assigns ItemsSource through BeginInvoke, because
        /// the combo box must be touched on the UI thread.
        /// </summary>
        private void jiazaiAdvSearch()
        {
            ThreadHelper.Pool(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(SearchKeyName, User.UserId, Sem.DataBase);
                global::Prilarix.Control.InvokeHelper.BeginInvoke(() =>
                {
                    this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                });
            });
        }
        #endregion

        #region DataGrid
        /// <summary>
        /// Sets up the grid with the columns and frozen count from CacheColumn, then builds the
        /// search column types in the background.
        /// </summary>
        void loadDataGrid()
        {
            try
            {
                int filterSize;
                var cs = this.CacheColumn(out filterSize);
                this.JwDataGrid_Report.InitDataGrid(this.cacheData, cs, null, filterSize, 120, 50, 800);

                ThreadHelper.Pool(this.cachedFilterTypeColumn, SearchKeyName + "筛选类型初始化");
            }
            catch (Exception exp)
            {
                Logger.Error("百度化数据链报表基础数据页面", exp);
            }
        }

        /// <summary>
        /// _frozens starts at 3 and adds one for each fixed configured column that has a display
        /// column. Config columns not in DisplayBaseDayColumn are skipped. For example, two fixed
        /// matches give 5.
        /// </summary>
        List<ExGridDataColumn> CacheColumn(out int _frozens)
        {
            int cIndex;
            var cconfigs = Common.ColumnConfigHelper.GetColumnConfig(needColumnConfigEnum, out cIndex);

            var gridCols = new List<ExGridDataColumn>();
            _frozens = 3;
            ExGridDataColumn accTypeCol;
            MSearchColumnType accTypbrilaVia;
            ExGridDataColumn dayCol;
            MSearchColumnType daySearch;
            foreach (var config in cconfigs)
            {
                SqlColumn scol;
                if (BGroupReport.DisplayBaseDayColumn.TryGetValue(config.ColumnName.ToLower(), out scol))
                {
                    ExGridDataColumn gridCol;
                    MSearchColumnType search;
                    this.CachedColumn(scol, out gridCol, out search);
                    if (gridCol != null)
                        gridCols.Add(gridCol);
                    if (config.IsFixed)
                        _frozens++;
                }
            }
            
            this.CachedColumn(BGroupReport.DisplayBaseDayColumn["acctype"], out accTypeCol, out accTypbrilaVia);
            this.CachedColumn(BGroupReport.DisplayBaseDayColumn["day"], out dayCol, out daySearch);
            // Both inserts use position 0, so day ends up first and acctype second.
            gridCols.Insert(0, accTypeCol);
            gridCols.Insert(0, dayCol);
            return gridCols;
        }

        /// <summary>
        /// Rebuilds the shared search-type list from every display column. Columns that get no
        /// search type, such as day, are left out.
        /// </summary>
        void cachedFilterTypeColumn()
        {
            try
            {
                cachedSearchColumnType = new List<MSearchColumnType>();
                foreach (var item in BGroupReport.DisplayBaseDayColumn)
                {
                    ExGridDataColumn gridCol;
                    MSearchColumnType search;
                    this.CachedColumn(item.Value, out gridCol, out search);
                    if (search != null)
                        cachedSearchColumnType.Add(search);
                }
            }
            catch (Exception exp)
            {
                Logger.Error("百度推广组缓存搜索类型出错", exp);
            }
        }

        /// <summary>
        /// Maps a column, by its lowercased name, to a grid column and a search type. Day gets a
        /// date filter and no search type. Plan and group columns get text filters with Like
        /// search. acctype gets a fixed enum list. Any other column gets a digit filter with a unit
        /// suffix. On an exception both outputs are null.
        /// </summary>
        void CachedColumn(SqlColumn _v, out ExGridDataColumn _gridCol, out MSearchColumnType _search)
        {
            try
            {
                var name = _v.Name.ToLower();
                switch (name)
                {
                    case "day":
                        _gridCol = new ExGridDataColumn(_v, false, true, new ExGridDataFilter(JwDataGridFilterType.Date, null, this.FilterColumnDay));
                        _gridCol.ColumnTitle = "日期";
                        _search = null;
                        break;
                    case "plan":
                    case "planname":
                    case "planid":
                        _gridCol = new ExGridDataColumn(_v, false, true, new ExGridDataFilterText());
                        _search = new MSearchColumnType(_v, FilterEnum.Like);
                        break;
                    case "groupname":
                    case "groupid":
                        _gridCol = new ExGridDataColumn(_v, true, true, new ExGridDataFilterText());
                        _search = new MSearchColumnType(_v, FilterEnum.Like);
                        break;
                    case "acctype":
                        List<MEnumFilterItem> items = new List<MEnumFilterItem>();
                        items.Add(new MEnumFilterItem { Text = "全部", Value = 0 });
                        items.Add(new MEnumFilterItem { Text = "资讯", Value = 1 });
                        items.Add(new MEnumFilterItem { Text = "搜索", Value = 2 });
                        _gridCol = new ExGridDataColumn(_v, false, true, new ExGridDataFilterEnum(items));
                        _search = new MSearchColumnType(_v, FilterEnum.Enumeration, items);
                        break;
                    default:
                        var title = _v.Title;
                        // Checks the suffix on Name as it is, not lowercased. For example, a name
                        // ending in "rate" gets "(%)" added to its title.
                        if (_v.Name.EndsWith("lv"))
                            title += "(%)";
                        else if (_v.Name.EndsWith("rate"))
                            title += "(%)";
                        else if (_v.Name.EndsWith("decimalcost"))
                            title += "(元)";
                        _gridCol = new ExGridDataColumn(_v, title, false, true, new ExGridDataFilterDigit());
                        _search = new MSearchColumnType(_v, default(FilterEnum), null, title);
                        break;
                }
            }
            catch (Exception exp)
            {
                _gridCol = null;
                _search = null;
                Logger.Error("百度数据链计划基础数据页面", exp);
            }
        }

        #region columns
        /// <summary>
        /// Column groups requested from ColumnConfigHelper when the configured columns are built.
        /// </summary>
        static readonly List<ColumnConfigEnum> needColumnConfigEnum = new List<ColumnConfigEnum>{ 
                ColumnConfigEnum.BaseStatus,
                ColumnConfigEnum.Base,
                ColumnConfigEnum.Consume,
                ColumnConfigEnum.Flow,
                ColumnConfigEnum.Convert
        };
        #endregion


        #region DataGrid columns
        /// <summary>
        /// Needs at least two values, the first being the start date and the second the end date,
        /// and gives an inclusive day range. With fewer values it returns null.
        /// </summary>
        WhereBuilder FilterColumnDay(SqlColumn _v, MSearchFilter _filter)
        {
            if (_filter.FilterItem.ValueList.Count > 1)
            {
                var sday = DateTimeHelper.GetDay(MyConvert.ToDateTime(_filter.FilterItem.ValueList[0]));
                var eday = DateTimeHelper.GetDay(MyConvert.ToDateTime(_filter.FilterItem.ValueList[1]));
                return (_v.Column >= sday & _v.Column <= eday);
            }
            return null;
        }
        #endregion

        #endregion

        /// <summary>
        /// Rebuilds columns from the current config, re-caches search types in the background,
        /// resets the grid columns with the new frozen count and reloads the data.
        /// </summary>
        internal void RefreshColumns()
        {
            try
            {
                int cIndex;
                var gridCols = this.CacheColumn(out cIndex);

                ThreadHelper.Pool(this.cachedFilterTypeColumn, SearchKeyName + "筛选类型初始化");
                this.JwDataGrid_Report.ResetColumn(this.cacheData, gridCols, null, cIndex);
                this.JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception exp)
            {
                Logger.Error("百度化数据链报表基础数据页面配置调整", exp);
            }
        }
    }
}
