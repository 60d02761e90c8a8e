/*
 * A WPF control that shows a plan-level base statistics report in a paged data grid, with a date
 * range, a device filter, saved advanced-search templates and export. RefreshData stores the date
 * range, device and selected tree items, then asks the grid to refresh. The grid calls back into
 * GetSearchIndex and GetSearchData, which build one SearchIndex per selected tree item and read
 * rows through cacheSource. The summary row uses a second command with summary columns over the
 * same indexes. Grid columns come from saved column configuration through ToColumn, which also
 * yields the column types used by the advanced-search dialog.
 */
using Prilarix.Common;
using Prilarix.ExControl;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Data.V3.SEM;
using QuaveNor;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Bll;
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// BaseReport_PlanStatic.xaml 的交互逻辑
    /// </summary>
    public partial class BaseReport_PlanStatic : UserControl, IRefreshControl
    {
        #region 成员
        /// <summary>
        /// Each entry becomes one SearchIndex in GetSearchIndex. RefreshData replaces it with the
        /// caller's list reference, so an empty list makes the grid query no tables.
        /// </summary>
        List<MLeftTreeFilter> _selectTreeItems = new List<MLeftTreeFilter>();

        /// <summary>
        /// Built from the display command and handed to the grid in IniGrid and again in
        /// ReloadColumns. GetSearchIndex writes the grid's current sort into it.
        /// </summary>
        private SearchCache cacheSource;


        /// <summary>
        /// Key for the stored templates, prefix for the grid's SearchUnique, name of the pool jobs
        /// and prefix of log messages.
        /// </summary>
        private readonly string SearchUUID = "BaseReport_PlanStatic";
        private Bll.EditorHelper _sumMangage = new Bll.EditorHelper();
        /// <summary>
        /// The default range runs from seven days before construction to one day before it. Both
        /// values keep the time of day, but every display formats them as yyyy-MM-dd. RefreshData
        /// overwrites them.
        /// </summary>
        private DateTime _lastDate = DateTime.Now.AddDays(-1);
        private DateTime _readDate = DateTime.Now.AddDays(-7);
        /// <summary>
        /// Defaults to 0, and GetSearchIndex filters only when the value is 0 or more. Until
        /// RefreshData passes a negative value, device 0 is therefore filtered.
        /// </summary>
        private int _device;

        #region MyRegion
        /// <summary>
        /// Column configuration keys passed to ColumnConfigHelper.GetColumnConfig when GetColumn
        /// builds the grid columns.
        /// </summary>
        static readonly List<ColumnConfigEnum> ColumnConfigTypeEnums = new List<ColumnConfigEnum> {
            ColumnConfigEnum.base_plan_static,
            ColumnConfigEnum.base_plan_static_utmplan,
            ColumnConfigEnum.base_plan_static_positionhide,
            ColumnConfigEnum.base_plan_static_planstatus,
            ColumnConfigEnum.base_plan_static_creativeshow,
        };
        #endregion

        #endregion

        #region 方法
        /// <summary>
        /// InitializeComponent must run first so the named controls exist. cacheSource must be
        /// created before IniGrid hands it to the grid.
        /// </summary>
        public BaseReport_PlanStatic()
        {
            InitializeComponent();

            _selectTreeItems = new List<MLeftTreeFilter>();
            cacheSource = new SearchCache(GetSelectCommandDisplay(), new Column[0]);
            // The delegate reads the two fields each time it runs, so the text follows values set
            // later by RefreshData.
            ReportDateRangeText = () => _readDate.ToString("yyyy-MM-dd") + " 至 " + _lastDate.ToString("yyyy-MM-dd");

            BindAdvSearch();
            IniGrid();
        }


        /// <summary>
        /// Wires the template combo's four events to the handlers below, gives the grid its index
        /// and data callbacks, and starts the template load.
        /// </summary>
        private void BindAdvSearch()
        {
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += selectResultCombo_ItemBorderMouseDown;
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += selectResultCombo_ButtonAddClick;
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += selectResultCombo_ButtonDeleteClick;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += selectResultCombo_ButtonEditClick;

            this.JwDataGrid_Report.GetSearchIndex = GetSearchIndex;
            this.JwDataGrid_Report.LoadData = GetSearchData;
            this.JwDataGrid_Report.SearchWatermark = "计划名称";
            // Evaluates to "BaseReport_PlanStatic_154".
            this.JwDataGrid_Report.SearchUnique = this.SearchUUID + "_" + 154.ToString();
            this.Button_Export.Click += Button_Export_Click;
            LoadAdvSearch();

            this.JwDataGrid_Report.SummaryRowDelegate = SummaryRowDelete;
        }

        /// <summary>
        /// Builds the summary command and the same per-account indexes the data load uses, then
        /// lets EditorHelper.CreateSummaryRow produce the total row. Calling GetSearchIndex here
        /// also resets cacheSource.Sort.
        /// </summary>
        private IJwDataGridItem SummaryRowDelete(ExGridDataCondition arg1, List<IJwDataGridItem> arg2)
        {
            var cmd = GetSelectCommand();
            var indexs = GetSearchIndex(arg1);
            return _sumMangage.CreateSummaryRow(JwDataGrid_Report, cmd, indexs, BPlanReport.BaseStaticSummaryColumn, BPlanReport.DisplayBaseStaticColumn);
        }

        /// <summary>
        /// Selects the summary columns from the plan report table, joined to the plan list on plan
        /// id and to the account on account id. Because both joins are inner, report rows without a
        /// matching plan or account are left out.
        /// </summary>
        private Command GetSelectCommand()
        {
            var cmd = Sem.PlanReportAllConvertStatis.Select(BPlanReport.BaseStaticSummaryColumn.Values.ToArray());
            cmd.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.PlanReportAllConvertStatis.PlanId));
            cmd.InnerJoin(Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
            return cmd;
        }


        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="_sdate"></param>
        /// <param name="_edate"></param>
        /// <param name="_device"></param>
        /// <param name="_selectTreeItems"></param>
        public void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<MLeftTreeFilter> _selectTreeItems)
        {
            // The fields must be set before ToRefreshData, because the grid's refresh calls back
            // into GetSearchIndex, which reads them.
            this._readDate = _sdate;
            this._lastDate = _edate;
            this._device = _device;
            this._selectTreeItems = _selectTreeItems;

            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 搜索条件
        /// </summary>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition dataCondition)
        {

            // Produces one index per selected tree item. The table index comes from the item's
            // plat and accId, and the where clause combines the device condition with the grid's
            // own filter.
            var tables = new List<SearchIndex>();
            foreach (var key in _selectTreeItems)
            {
                var table = new SearchIndex();
                table.Index = DBKeyHelper.GetTableIndex(key.plat, key.accId);
                WhereBuilder where1 = new WhereBuilder();
                // For example, _device = -1 adds no device condition, while _device = 2 adds
                // Device == 2 for every table.
                if (_device >= 0)
                {
                    where1.And(Sem.PlanReportAllConvertStatis.Device == _device);
                    
                }
                where1.And(dataCondition.Where);
                table.Where = where1;
                tables.Add(table);

                // Called once per tree item with the same date range and device, and before the
                // array is returned to the grid.
                DBKeyHelper.ReportStatis(Sem.PlanReportAllConvertStatis, table.Index, _readDate, _lastDate,_device);
            }
            // A side effect: every index request, including the one for the summary row, copies
            // the grid's sort into the cache.
            this.cacheSource.Sort = dataCondition.Sort;
            return tables.ToArray();
        }

        private IJwDataGridItem[] GetSearchData(ExGridDataCondition dataCondition)
        {
            return cacheSource.GetIndexs<BaseReportPlanStaticItem>(GetSearchIndex(dataCondition));
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <returns></returns>
        private Command GetSelectCommandDisplay()
        {
            // Uses the same joins as GetSelectCommand but selects the display columns. This is the
            // command the row cache is built on.
            var cmd = Sem.PlanReportAllConvertStatis.Select(BPlanReport.DisplayBaseStaticColumn.Values.ToArray());
            cmd.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.PlanReportAllConvertStatis.PlanId));
            cmd.InnerJoin(Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
            return cmd;
        }

        #endregion

        #region 导出
        /// <summary>
        /// Export failures are logged and not rethrown, so the user gets no exception dialog from
        /// this handler.
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ExportHelpers.Export(JwDataGrid_Report, "推广单元", OnReadHandler);
            }
            catch (Exception ex)
            {
                LogHelper.Error("导出错误,请重试", ex);
            }
        }

        /// <summary>
        /// Converts each exported cell into display text, keyed by the column's lower-cased name.
        /// </summary>
        private object OnReadHandler(DataReaderItem dataReaderItem, SqlColumn column)
        {
            // When Name is missing, the alias is used as it stands and is not lower-cased.
            string columnName = column.Name?.ToLower();
            if (string.IsNullOrEmpty(columnName))
            {
                columnName = column.AsName;
            }
            // The date column always exports the report range as "start 至 end", whatever the
            // stored value is.
            if (columnName == "plan_creatorId".ToLower())
            {
                return ((Func<string>)(() => _readDate.ToString("yyyy-MM-dd") + " 至 " + _lastDate.ToString("yyyy-MM-dd")))();
            }
            string value = (string)dataReaderItem[column];
            // This check runs before the status mapping, so an empty status cell also exports as
            // "-".
            if (value == null || string.IsNullOrEmpty(value)) { return "-"; }
            switch (columnName)
            {
                // The raw value is parsed to an int with 0 as fallback before the description
                // lookup.
                case "plan_bdstatus":
                    return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(value, 0));
                case "plan_pausestatus":
                    return CommonTypeManager.GetPauseDesc(value);
                case "plan_status":
                    // Maps 2 to paused and 1 to in promotion, and any other value to deleted.
                    // ToColumn's enum filter uses 0 for deleted.
                    switch ((int)dataReaderItem[column])
                    {
                        case 2:
                            return "计划暂停";
                        case 1:
                            return "推广中";
                        default:
                            return "计划删除";
                    }
            }
            // Columns listed in DicRateName by lower-case name are exported as two-decimal
            // percentages.
            if (!string.IsNullOrEmpty(column.Name) && ExportHelpers.DicRateName.ContainsKey(column.Name.ToLower()))
            {
                return RateValue(value);
            }
            // Other double columns are exported with two decimals. Everything else is exported as
            // the raw string.
            if (column.Column.Type == DataType.Double)
            {
                return ((double)dataReaderItem[column]).ToString("f2");
            }
            return value;
        }


        /// <summary>
        /// Formats the value as a two-decimal percentage, for example 3.5 becomes "3.50%".
        /// </summary>
        private string RateValue(object value)
        {
            return (MyConvert.ToDouble(value, 0.0)).ToString("f2") + "%";
        }
        #endregion

        #region 高级搜索
        /// <summary>
        /// Applies the clicked template as the grid's "AdvSearch" filter, labelled with the
        /// template name. A template whose conditions produce no clauses leaves the current filter
        /// and data untouched.
        /// </summary>
        private void selectResultCombo_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem advSearchTemplateItem = null;
            var icChooseWaibuTarget = sender as Border;
            if (icChooseWaibuTarget != null)
            {
                advSearchTemplateItem = icChooseWaibuTarget.Tag as MAdvSearchTemplateItem;
            }
            if (advSearchTemplateItem == null)
            {
                return;
            }
            var w = GetAdvSearchWhere(advSearchTemplateItem.Conditions);
            if (w.WhereCount <= 0)
            {
                return;
            }
            this.JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", advSearchTemplateItem.TemplateName, w);
            JwDataGrid_Report.ToRefreshData();
        }
        /// <summary>
        /// 获取高级搜索的条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (var col in conditions)
            {
                var ww = AdvSearchManager.FilterValue(col.Column, col.Filter);
                if (ww.WhereCount > 0)
                {
                    where.And(ww);
                }
            }
            return where;
        }

        /// <summary>
        /// Opens the search dialog prefilled with the template stored in the button's Tag. When the
        /// dialog confirms, it calls advSearchOkReloadDataGrid.
        /// </summary>
        private void selectResultCombo_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var btn = sender as Button;
                if (btn == null)
                {
                    return;
                }
                var item = btn.Tag as MAdvSearchTemplateItem;
                if (item == null)
                {
                    return;
                }
                var advSearch = new ModuleAdvSearch();
                advSearch.IniAdvSearch(this.SearchUUID, MSearchColumnTypes, advSearchOkReloadDataGrid, item);
                ShellWindow.PopupShowDialog("高级搜索", advSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(this.SearchUUID + " 点击编辑模板错误,请重试", ex);
            }
        }

        /// <summary>
        /// After confirmation, reloads the stored templates, removes the first one with the same
        /// UUID, saves the whole list back and refreshes the combo. If no UUID matches, the
        /// unchanged list is saved.
        /// </summary>
        private void selectResultCombo_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var btn = sender as Button;
                if (btn == null)
                {
                    return;
                }
                var item = btn.Tag as MAdvSearchTemplateItem;
                if (item == null)
                {
                    return;
                }
                if (JwMessageBox.Show("请您确认是否要删除模板【" + item.TemplateName + "】", "删除模板", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    var templates = AdvSearchManager.GetSearchTemplates(SearchUUID, User.UserId, Sem.DataBase);

                    MAdvSearchTemplateItem si = null;
                    foreach (var i in templates)
                    {
                        if (item.UUID == i.UUID)
                        {
                            si = i;
                            break;
                        }
                    }
                    if (si != null)
                    {
                        templates.Remove(si);
                    }
                    AdvSearchManager.SaveTemplates(SearchUUID, User.UserId, templates);

                    LoadAdvSearch();
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(this.SearchUUID + " 删除模板错误,请重试", ex);
            }
        }

        /// <summary>
        /// Passing null as the template opens the dialog for a new template.
        /// </summary>
        private void selectResultCombo_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var advSearch = new ModuleAdvSearch();
                advSearch.IniAdvSearch(this.SearchUUID, MSearchColumnTypes, advSearchOkReloadDataGrid, null);
                ShellWindow.PopupShowDialog("高级搜索", advSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(this.SearchUUID + " 添加模板错误,请重试", ex);
            }
        }

        /// <summary>
        /// The combo is always reloaded. Unlike an item click, a returned template is applied even
        /// if its where clause is empty.
        /// </summary>
        private void advSearchOkReloadDataGrid(MAdvSearchTemplateItem item)
        {
            LoadAdvSearch();

            if (item == null)
            {
                return;
            }
            var w = GetAdvSearchWhere(item.Conditions);
            this.JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", item.TemplateName, w);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// Reads the templates on a pool thread, then assigns ItemsSource through the dispatcher,
        /// because the combo belongs to the UI thread. The assignment is queued, so the combo
        /// updates some time after this method returns.
        /// </summary>
        private void LoadAdvSearch()
        {
            ThreadHelper.Pool(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(SearchUUID, User.UserId, Sem.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, null, true, DispatcherPriority.Normal);
            }, string.Empty);
        }
        #endregion



        /// <summary>
        /// Builds the columns and lock count from the configuration and initialises the grid with
        /// the shared cache. The search column types are then built on a pool thread.
        /// </summary>
        private void IniGrid()
        {

            try
            {
                int lockCount;
                var columns = GetColumn(out lockCount);
                JwDataGrid_Report.InitDataGrid(cacheSource, columns, null, lockCount, 120, 50, 800);
                ThreadHelper.Pool(() => { GetMSearchColumnTypes(); }, this.SearchUUID + "_IniSearchFilter");
            }
            catch (Exception ex)
            {
                LogHelper.Error("初始化表格错误", ex);
            }
        }
        /// <summary>
        /// Static, so one list is shared by every instance of this control. GetMSearchColumnTypes
        /// replaces it with a new list on each run.
        /// </summary>
        static List<MSearchColumnType> MSearchColumnTypes = new List<MSearchColumnType>();
        
        /// <summary>
        /// Keeps only configured columns found in DisplayBaseStaticColumn. lockCount starts at 1
        /// and grows for each matched fixed entry, even when ToColumn fails for it. For example,
        /// three matched entries of which two are fixed give lockCount 3 and five columns once the
        /// two below are prepended.
        /// </summary>
        private List<ExGridDataColumn> GetColumn(out int lockCount)
        {
            int planConfigType;
            var enums = ColumnConfigHelper.GetColumnConfig(ColumnConfigTypeEnums, out planConfigType);

            var grids = new List<ExGridDataColumn>();
            lockCount = 1;
            foreach (var k in enums)
            {
                SqlColumn column;
                if (BPlanReport.DisplayBaseStaticColumn.TryGetValue(k.ColumnName.ToLower(), out column))
                {
                    ExGridDataColumn grid;
                    MSearchColumnType searchColumn;
                    ToColumn(column, out grid, out searchColumn);
                    if (grid != null)
                    {
                        grids.Add(grid);
                    }
                    if (k.IsFixed)
                    {
                        lockCount++;
                    }
                }
            }

            ExGridDataColumn colStatus;
            MSearchColumnType statusColumn;
            // The indexer throws if "plan_status" is missing. The exception reaches the catch in
            // IniGrid or ReloadColumns.
            ToColumn(BPlanReport.DisplayBaseStaticColumn["plan_status"], out colStatus, out statusColumn);

            // The two inserts at index 0 leave the date column first and the status column second,
            // ahead of all configured columns.
            grids.Insert(0, colStatus);
            grids.Insert(0, new ExGridDataColumn("日期", "plan_creatorid", null, 173));
            return grids;
        }

        /// <summary>
        /// Maps every display column. The date column, which has no search type, and columns whose
        /// conversion failed are skipped.
        /// </summary>
        private void GetMSearchColumnTypes()
        {
            try
            {
                MSearchColumnTypes = new List<MSearchColumnType>();
                foreach (var existColumn in BPlanReport.DisplayBaseStaticColumn)
                {
                    ExGridDataColumn grid;
                    MSearchColumnType searchColumn;
                    ToColumn(existColumn.Value, out grid, out searchColumn);

                    if (searchColumn != null)
                    {
                        MSearchColumnTypes.Add(searchColumn);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("异步加载模板错误,请重试", ex);
            }
        }

        /// <summary>
        /// Chooses the grid column, filter kind and advanced-search type from the column name. The
        /// switch compares lower-cased names, but the unit suffix checks below use Name unchanged,
        /// so they are case-sensitive.
        /// </summary>
        private void ToColumn(SqlColumn column, out ExGridDataColumn grid, out MSearchColumnType searchColumn)
        {
            try
            {
                switch (column.Name.ToLower())
                {
                    case "plan_creatorid":
                        // The date column filters through DateFilterWhere and gets no search type,
                        // so it never appears in the advanced-search dialog.
                        grid = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.Date, null, DateFilterWhere));
                        grid.ColumnTitle = "统计日期";
                        searchColumn = null;
                        return;
                    case "user_name":
                    case "account_name":
                        grid = new ExGridDataColumn(column, false, true, new ExGridDataFilterText(null));
                        searchColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                        return;
                    case "plan_name":
                    case "plan_utmplan":
                        grid = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(null));
                        searchColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                        return;
                    case "plan_status":
                        var statusItems = new List<MEnumFilterItem>();
                        // These three values match the status codes that export maps to text.
                        statusItems.Add(new MEnumFilterItem() { Text = "已删除", Value = 0L });
                        statusItems.Add(new MEnumFilterItem() { Text = "推广中", Value = 1L });
                        statusItems.Add(new MEnumFilterItem() { Text = "计划暂停", Value = 2L });
                        grid = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(statusItems, null));
                        searchColumn = new MSearchColumnType(column, FilterEnum.Enum, statusItems, "", "", true);
                        return;
                }

                // For example, a column named click_rate gets "(%)" appended to its title, a name
                // ending in _cost gets "(元)" and one ending in _time gets "(秒)".
                string title = column.Title;
                if (column.Name.EndsWith("_rate"))
                {
                    title += "(%)";
                }
                else if (column.Name.EndsWith("_cost"))
                {
                    title += "(元)";
                }
                else if (column.Name.EndsWith("_time"))
                {
                    title += "(秒)";
                }
                grid = new ExGridDataColumn(column, title, false, true, new ExGridDataFilterDigit(null));
                searchColumn = new MSearchColumnType(column, FilterEnum.Digit, null, title, "", true);
            }
            catch (Exception ex)
            {
                // Any failure yields null for both outputs. Callers skip a null grid column and a
                // null search type.
                grid = null;
                searchColumn = null;
                LogHelper.Error("转换列错误", ex);
            }
        }

        /// <summary>
        /// Needs at least two values, the start and end dates. Each is converted to a day number
        /// and the two are combined into an inclusive range. With fewer values it returns null.
        /// </summary>
        private WhereBuilder DateFilterWhere(SqlColumn column, MSearchFilter filter)
        {
            if (filter.FilterItem.ValueList.Count > 1)
            {
                int startDay = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                int endDay = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));
                return column.Column >= startDay & column.Column <= endDay;
            }
            return null;
        }


        /// <summary>
        /// Rebuilds the columns from the current configuration, restarts the search-type build,
        /// resets the grid on the same cache and reloads the data.
        /// </summary>
        internal void ReloadColumns()
        {
            try
            {
                int lockCount;
                var columns = GetColumn(out lockCount);
                Prilarix.Common.ThreadHelper.Pool(() => { GetMSearchColumnTypes(); }, this.SearchUUID + "_IniSearchFilter");
                JwDataGrid_Report.ResetColumn(this.cacheSource, columns, null, lockCount);


                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error("重新加载列错误", ex);
            }
        }
    }
}
