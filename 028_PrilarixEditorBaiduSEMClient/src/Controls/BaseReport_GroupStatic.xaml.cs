/*
 * Displays a grid report of ad-group statistics read from the group report statistics table joined
 * to the group, plan and account tables, filtered by the left tree's selections, a date range and
 * a device value. The host calls RefreshData to store those inputs and refresh the grid, which
 * then calls back into loadData and SummaryRow. Both build their per-table search indexes through
 * getSearchIndex and read through the shared SearchCache built from getDisplayCommand. Saved
 * advanced-search templates are loaded on a pool thread, bound to the combo box, and turned into a
 * custom grid filter when one is picked or saved. Export reuses the grid and formats each cell
 * through getValue.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class BaseReport_GroupStatic : UserControl, IRefreshControl
    {
        /// <summary>
        /// Left-tree selections; each entry becomes one SearchIndex in getSearchIndex, so an empty
        /// list yields no indexes.
        /// </summary>
        private List<MLeftTreeFilter> LeftTreeFilters = new List<MLeftTreeFilter>();
        /// <summary>
        /// Shared cache that supplies the grid rows through loadData and holds the current sort; it
        /// must exist before iniGrid, which passes it to InitDataGrid.
        /// </summary>
        private SearchCache _searchCache;
        /// <summary>
        /// Key used for saved template storage, log messages, the grid search key and the pool task
        /// name.
        /// </summary>
        private readonly string moduleId = "BaseReport_GroupStatic";
        private Bll.EditorHelper _ReportBllHelper = new Bll.EditorHelper();

        /// <summary>
        /// Column set handed to ColumnConfigHelper.GetColumnConfig as the default when building the
        /// visible columns.
        /// </summary>
        private static readonly List<ColumnConfigEnum> defaultColumns = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.账户名称,
            ColumnConfigEnum.计划名称,
            ColumnConfigEnum.推广组名称,
            ColumnConfigEnum.推广组状态,
            ColumnConfigEnum.推广组显示状态
        };

        /// <summary>
        /// Static, so every instance shares it; getAdvSearchColumn replaces it on a pool thread,
        /// and the advanced search dialog receives whatever list was last built.
        /// </summary>
        private static List<MSearchColumnType> defaultSearchColumn = new List<MSearchColumnType>();

        /// <summary>
        /// The default range runs from seven days before construction to the day before, until
        /// RefreshData replaces it.
        /// </summary>
        DateTime _sdate = DateTime.Now.AddDays(-7);
        DateTime _edate = DateTime.Now.AddDays(-1);
        /// <summary>
        /// Device filter value; getSearchIndex adds a device condition only when it is zero or
        /// more, so the default 0 filters on device 0.
        /// </summary>
        int _device = 0;

        #region 初始化

        /// <summary>
        /// Order matters here: the cache is created from the display command before iniGrid binds
        /// it to the grid.
        /// </summary>
        public BaseReport_GroupStatic()
        {
            InitializeComponent();
            LeftTreeFilters = new List<MLeftTreeFilter>();

            _searchCache = new SearchCache(getDisplayCommand());
            iniDataGrid();
            iniGrid();

            // GetTitle is static, so constructing another instance makes it report that instance's
            // dates; it reads the fields when called, so later RefreshData calls are reflected in
            // the "yyyy-MM-dd至yyyy-MM-dd" text.
            GetTitle = () => { return _sdate.ToString("yyyy-MM-dd") + "至" + _edate.ToString("yyyy-MM-dd"); };
        }

        /// <summary>
        /// Wires the combo box events and the grid callbacks; the grid pulls its data through
        /// GetSearchIndex, LoadData and SummaryRowDelegate instead of being handed rows.
        /// </summary>
        private void iniDataGrid()
        {
            #region 高级搜索
            // Templates are identified by UUID and shown by TemplateName.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;

            #endregion

            #region 表格
            JwDataGrid_Report.GetSearchIndex = getSearchIndex;
            JwDataGrid_Report.LoadData = loadData;
            JwDataGrid_Report.SearchWatermark = "请输入推广组ID或名称";
            // The resulting key is "BaseReport_GroupStatic_154".
            JwDataGrid_Report.SearchUnique = moduleId + "_" + 154.ToString();
            Button_Export.Click += Button_Export_Click;

            //加载高级搜索模板
            refreshAdvSearchTemplates();

            // Template loading above runs on a pool thread, so the combo box may be filled after
            // construction returns.
            JwDataGrid_Report.SummaryRowDelegate = SummaryRow;

            #endregion
        }

        /// <summary>
        /// 加载表格数据
        /// </summary>
        private IJwDataGridItem[] loadData(ExGridDataCondition condition)
        {
            // Rows come through the cache using the same index builder as the summary, so rows and
            // totals cover the same tables and filters.
            IJwDataGridItem[] items = _searchCache.GetIndexs<BaseReportGroupStaticItem>(getSearchIndex(condition));
            return items;
        }

        /// <summary>
        /// 汇总行
        /// </summary>
        /// <returns></returns>
        private IJwDataGridItem SummaryRow(ExGridDataCondition condition, List<IJwDataGridItem> items)
        {
            // The summary selects BaseStaticSummaryColumn instead of the display columns but keeps
            // the same joins; CreateSummaryRow receives both column maps.
            var command = getSummaryCommand();
            SearchIndex[] searchIndexs = getSearchIndex(condition);
            return _ReportBllHelper.CreateSummaryRow(JwDataGrid_Report, command, searchIndexs, BGroupReport.BaseStaticSummaryColumn, BGroupReport.DisplayBaseStaticColumn); //返回统计行数据
        }

        /// <summary>
        /// 获取统计行的Command
        /// </summary>
        /// <returns></returns>
        private Command getSummaryCommand()
        {
            // The inner joins chain report rows to group, plan and account, so a report row whose
            // group, plan or account row is absent drops out of the totals.
            Command cmd = Sem.GroupReportAllConvertStatis.Select(BGroupReport.BaseStaticSummaryColumn.Values.ToArray());
            cmd.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupList.GroupId, Sem.GroupReportAllConvertStatis.GroupId));
            cmd.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.GroupList.PlanId));
            cmd.InnerJoin(Sem.Account, new ColumnPair(Sem.Account.AccountId, Sem.PlanList.AccountId));
            return cmd;
        }

        /// <summary>
        /// 左侧树发生变化时刷新报表数据
        /// </summary>
        public void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<MLeftTreeFilter> _selectTreeItems)
        {
            // The inputs are stored before ToRefreshData so the grid's callbacks into
            // getSearchIndex see the new range, device and tree selection.
            this._sdate = _sdate;
            this._edate = _edate;
            this._device = _device;
            LeftTreeFilters = _selectTreeItems;
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 获得表格搜索条件
        /// </summary>
        /// <returns></returns>
        private SearchIndex[] getSearchIndex(ExGridDataCondition condition)
        {
            #region 检索必须添加左侧树的过滤条件
            // Each left-tree selection gives one index, pairing a table index from the item's
            // platform and account id with a where clause made of the optional device condition
            // ANDed with the grid's own filter.
            List<SearchIndex> searchIndex = new List<SearchIndex>();

            foreach (MLeftTreeFilter item in LeftTreeFilters)
            {
                SearchIndex search = new SearchIndex();
                search.Index = DBKeyHelper.GetTableIndex(item.plat, item.accId);

                WhereBuilder where = new WhereBuilder();
                // A negative device means no device condition; zero or a positive value restricts
                // rows to that device.
                if (_device >= 0)
                {
                    where.And(Sem.GroupReportAllConvertStatis.Device == _device);
                }
                where.And(condition.Where);
                search.Where = where;

                searchIndex.Add(search);

                // Called for each index with the stored date range and device before the indexes
                // are returned.
                DBKeyHelper.ReportStatis(Sem.GroupReportAllConvertStatis,
                    search.Index, _sdate, _edate, _device);
            }
            // The sort is stored on the shared cache as a side effect, so each call, including the
            // one from SummaryRow, sets the cache's sort to the condition's.
            _searchCache.Sort = condition.Sort;

            // Example: two tree selections with _device = 1 give two indexes, each filtering
            // Device == 1 plus the grid filter.
            return searchIndex.ToArray();
            #endregion
        }

        /// <summary>
        /// 获取显示模板
        /// </summary>
        /// <returns></returns>
        private Command getDisplayCommand()
        {
            // Same join chain as getSummaryCommand but selecting the display columns; the
            // constructor builds the SearchCache's query from this command.
            Command cmd = Sem.GroupReportAllConvertStatis.Select(BGroupReport.DisplayBaseStaticColumn.Values.ToArray());
            cmd.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupList.GroupId, Sem.GroupReportAllConvertStatis.GroupId));
            cmd.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.GroupList.PlanId));
            cmd.InnerJoin(Sem.Account, new ColumnPair(Sem.Account.AccountId, Sem.PlanList.AccountId));
            return cmd;
        }
        #endregion

        /// <summary>数据导出</summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the grid under the name "推广组", passing getValue to format each cell.
                ExportHelpers.Export(JwDataGrid_Report, "推广组", getValue);
            }
            catch (Exception ex)
            {
                // Failures are only logged under the "Error" logger; the user gets no message.
                LogManager.GetLogger("Error").Error("列表数据导出发生异常", ex);
            }
        }

        /// <summary>
        /// Assigned in each constructor; getValue calls it for the errormessage column, so a
        /// control must have been constructed before export.
        /// </summary>
        internal static Func<string> GetTitle;

        /// <summary>导出获取列数据数据</summary>
        private object getValue(DataReaderItem dr, SqlColumn tCol)
        {
            // The lower-cased Name is used for matching; when Name is null or empty, AsName is
            // used as given, without lower-casing.
            string name = tCol.Name?.ToLower();
            if (string.IsNullOrEmpty(name))
                name = tCol.AsName;
            // This column's cell is exported as the date-range title instead of its stored value.
            if (name == "errormessage")
            {
                return GetTitle();
            }

            string data = (string)dr[tCol];
            // Null or empty cells export as "--" before any status or number formatting is tried.
            if (data == null || string.IsNullOrEmpty(data))
            {
                return "--";
            }

            switch (name)
            {
                case "bdstatus":
                    // The text is converted with 0 as the fallback passed to MyConvert.ToInt.
                    return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(data, 0));
                case "pausestatus":
                    return CommonTypeManager.GetPauseDesc(data);
                case "runstatus":
                    // 2 maps to 暂停中 and 1 to 推广中; every other value, including 0, exports as 已删除.
                    switch ((int)dr[tCol])
                    {
                        case 2: return "暂停中";
                        case 1: return "推广中";
                        default: return "已删除";
                    }
                default:
                    // Rate columns are recognised by lower-cased name in ExportHelpers.DicRateName
                    // and get a percent suffix; otherwise Float columns get two decimals and
                    // everything else is exported as the text.
                    if (!string.IsNullOrEmpty(tCol.Name) && ExportHelpers.DicRateName.ContainsKey(tCol.Name.ToLower()))
                    {
                        return ChangeRate(data);
                    }
                    else if (tCol.Column.Type == Prilarix.Data.V3.DataType.Float)
                    {
                        return ((double)dr[tCol]).ToString("f2");
                    }
                    else
                    {
                        return data;
                    }
            }
        }

        private string ChangeRate(object rate)
        {
            return MyConvert.ToDouble(rate, 0).ToString("f2") + "%";
        }

        #region 列模式操作

        /// <summary>用户选择了高级筛选模板</summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            // The template is carried in the Tag of the clicked Border; any other sender or Tag is
            // ignored.
            MAdvSearchTemplateItem template = null;
            Border border = sender as Border;
            if (border != null)
            {
                template = border.Tag as MAdvSearchTemplateItem;
            }

            if (template == null) return;

            WhereBuilder where = GetAdvSearchWhere(template.Conditions);
            // A template whose conditions produce no clauses leaves the current filter and data
            // unchanged.
            if (where.WhereCount <= 0) return;

            // Applied under the key "AdvSearch" with the template name as its label, then the grid
            // reloads.
            JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", template.TemplateName, where);

            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>获取高级搜索条件</summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Combines each condition's clause with AND, skipping conditions that produce no
            // clause; null or empty input gives an empty builder, which callers test through
            // WhereCount.
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0) return where;

            foreach (MAdvSearchColumnCondition item in conditions)
            {
                WhereBuilder wb = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (wb.WhereCount > 0)
                {
                    where.And(wb);
                }
            }
            return where;
        }

        /// <summary>编辑高级搜索模板</summary>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The Edit button carries the template in its Tag; the dialog is opened with that
                // template and the shared search column list.
                MAdvSearchTemplateItem template = null;
                Button button = sender as Button;
                if (button != null)
                {
                    template = button.Tag as MAdvSearchTemplateItem;
                }

                if (template == null) return;

                // The dialog reports back through AdvSearchCallBack, which reloads the combo box
                // and applies the returned template.
                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                advSearch.IniAdvSearch(moduleId, defaultSearchColumn, AdvSearchCallBack, template);
                ShellWindow.PopupShowDialog("高级搜索", advSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Error").Error(moduleId + "->编辑高级搜索模板发生异常。", ex);
            }
        }

        /// <summary>删除高级搜索模板</summary>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem template = null;
                Button button = sender as Button;
                if (button != null)
                {
                    template = button.Tag as MAdvSearchTemplateItem;
                }
                if (template == null) return;

                if (JwMessageBox.Show("确定删除[" + template.TemplateName + "]？", "删除", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // The list is reloaded from storage instead of taken from the combo box, and
                    // matched by UUID, so the stored entry is what gets removed.
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(moduleId, User.UserId, Sem.DataBase);
                    MAdvSearchTemplateItem deleteTem = null;
                    foreach (MAdvSearchTemplateItem item in templates)
                    {
                        if (template.UUID == item.UUID)
                        {
                            deleteTem = item;
                            break;
                        }
                    }

                    if (deleteTem != null)
                        templates.Remove(deleteTem);

                    // The whole list is saved even when no UUID matched, then the combo box is
                    // reloaded in the background.
                    AdvSearchManager.SaveTemplates(moduleId, User.UserId, templates);
                    refreshAdvSearchTemplates();
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Error").Error(moduleId + "->删除高级搜索模板发生异常。", ex);
            }
        }

        /// <summary> 添加高级搜索</summary>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same dialog as editing, but with null passed in place of a template.
                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                advSearch.IniAdvSearch(moduleId, defaultSearchColumn, AdvSearchCallBack, null);
                ShellWindow.PopupShowDialog("高级搜索", advSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Error").Error(moduleId + "->添加高级搜索发生异常。", ex);
            }
        }

        /// <summary>模板修改回调</summary>
        private void AdvSearchCallBack(MAdvSearchTemplateItem template)
        {
            // The combo box is reloaded first, even when the dialog returns no template.
            refreshAdvSearchTemplates();

            if (template == null) return;

            //用户选择了高级搜索模板
            WhereBuilder where = GetAdvSearchWhere(template.Conditions);
            // Unlike a click on a listed template, the filter is applied here without checking
            // WhereCount, so an empty condition set is still set and the grid reloads.
            JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", template.TemplateName, where);

            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>后台刷新高级搜索模板列表</summary>
        private void refreshAdvSearchTemplates()
        {
            // Loading runs on a pool thread so the storage read does not block the UI.
            Prilarix.Common.ThreadHelper.Pool(loadAdvSearchTemplates, "");
        }

        /// <summary>读取高级搜索模板并绑定到下拉框</summary>
        private void loadAdvSearchTemplates()
        {
            // Read off the UI thread; only the ItemsSource assignment is sent through
            // InvokeHelper.BeginInvoke at Normal priority, because the combo box belongs to the UI
            // thread.
            MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(moduleId, User.UserId, Sem.DataBase);
            InvokeHelper.BeginInvoke(new Action(() =>
            {
                JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }), null, true, DispatcherPriority.Normal);
        }

        #endregion

        #region 设置列获取刷新数据
        /// <summary>
        /// Builds the columns and hands the grid the shared cache; the advanced-search column list
        /// is then rebuilt on a pool thread, so defaultSearchColumn can still hold the earlier list
        /// for a moment.
        /// </summary>
        private void iniGrid()
        {
            try
            {
                List<ExGridDataColumn> columns = getColumns(out var fixedColumn);
                JwDataGrid_Report.InitDataGrid(_searchCache, columns, null, fixedColumn, 120, 50, 800);
                Prilarix.Common.ThreadHelper.Pool(getAdvSearchColumn, moduleId + "_getAdvSearchColumn");
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Error").Error("初始化表格发生异常。", ex);
            }
        }

        /// <summary>用用户修改了列</summary>
        internal void ResertColumn()
        {
            // Rebuilds the columns from the user's configuration, recomputes the advanced-search
            // columns in the background, resets the grid with the same cache and reloads it.
            try
            {
                //用户修改了列
                List<ExGridDataColumn> columns = getColumns(out int fixedColumn);
                Prilarix.Common.ThreadHelper.Pool(getAdvSearchColumn, moduleId + "_getAdvSearchColumn");

                JwDataGrid_Report.ResetColumn(_searchCache, columns, null, fixedColumn);

                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Error").Error("表格列发生变化时重置表格发生异常。", ex);
            }
        }

        /// <summary>获取列</summary>
        private List<ExGridDataColumn> getColumns(out int fixedColumn)
        {
            // The fixed count from the configuration is overwritten on the next line: it starts at
            // 3 and rises by one for each configured fixed column that matches a display column,
            // e.g. two such columns give 5.
            List<ExColumnConfigModel> colConfig = ColumnConfigHelper.GetColumnConfig(defaultColumns, out fixedColumn);
            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            fixedColumn = 3;
            foreach (var item in colConfig)
            {
                // Configured columns are kept only when their lower-cased name is a key of
                // DisplayBaseStaticColumn; other names are skipped.
                if (BGroupReport.DisplayBaseStaticColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn col))
                {
                    setExGridDataColumn(col, out ExGridDataColumn column, out var _);
                    if (column != null)
                        columns.Add(column);
                    if (item.IsFixed)
                        fixedColumn++;
                }
            }
            setExGridDataColumn(BGroupReport.DisplayBaseStaticColumn["runstatus"], out ExGridDataColumn column2, out var _);

            // After both inserts the grid starts with the errormessage column titled 高级定制, then
            // run status, then the configured columns.
            columns.Insert(0, column2);
            columns.Insert(0, new ExGridDataColumn("高级定制", "errormessage", (IValueConverter)null, 173.0));
            return columns;

        }

        /// <summary>获取高级搜索的列</summary>
        private void getAdvSearchColumn()
        {
            try
            {
                // The new list is assigned before it is filled, so readers during this loop see a
                // partly filled list.
                defaultSearchColumn = new List<MSearchColumnType>();
                foreach (var item in BGroupReport.DisplayBaseStaticColumn)
                {
                    setExGridDataColumn(item.Value, out ExGridDataColumn _, out MSearchColumnType column);
                    // errormessage yields a null search type and failed columns yield nulls, so
                    // both are left out.
                    if (column != null)
                        defaultSearchColumn.Add(column);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Error").Error("获取高级搜索的列发生异常", ex);
            }
        }

        /// <summary>创建ExGridDataColumn</summary>
        private void setExGridDataColumn(SqlColumn col, out ExGridDataColumn column, out MSearchColumnType columnType)
        {
            try
            {
                // Cases match lower-cased names, while the default branch's suffix checks use the
                // name as written.
                switch (col.Name.ToLower())//只能是小写
                {
                    case "errormessage":
                        // A digit filter with FilterCustom as its callback, so the entered dates
                        // become a day-number range.
                        column = new ExGridDataColumn(col, false, true, new ExGridDataFilter(JwDataGridFilterType.Digit, null, FilterCustom), null);
                        column.ColumnTitle = "统计日期";
                        columnType = null;
                        break;
                    case "monitorurl":
                        column = new ExGridDataColumn(col, false, true, new ExGridDataFilterText(), null);
                        columnType = new MSearchColumnType(col, FilterEnum.Char, null, "", "");
                        break;
                    case "edittime":
                        column = new ExGridDataColumn(col, true, true, new ExGridDataFilterText(), null);
                        columnType = new MSearchColumnType(col, FilterEnum.Char, null, "", "");
                        break;
                    case "runstatus":
                        List<MEnumFilterItem> filters = new List<MEnumFilterItem>();
                        // Value 0 stands for 全部 here; getValue exports any status other than 1 or
                        // 2 as 已删除.
                        filters.Add(new MEnumFilterItem() { Text = "全部", Value = 0 });
                        filters.Add(new MEnumFilterItem() { Text = "推广中", Value = 1 });
                        filters.Add(new MEnumFilterItem() { Text = "暂停中", Value = 2 });
                        column = new ExGridDataColumn(col, false, true, new ExGridDataFilterEnum(filters));
                        columnType = new MSearchColumnType(col, FilterEnum.Enum, filters, "", "");
                        break;
                    default:
                        string title = col.Title;
                        // Example: a name ending "_RateShow" gets "(比率)" appended; "_Show" and
                        // "_Wave" likewise get "(显示)" and "(波动)".
                        if (col.Name.EndsWith("_Show"))
                            title += "(显示)";
                        else if (col.Name.EndsWith("_RateShow"))
                            title += "(比率)";
                        else if (col.Name.EndsWith("_Wave"))
                            title += "(波动)";

                        column = new ExGridDataColumn(col, title, false, true, new ExGridDataFilterDigit(), null);
                        columnType = new MSearchColumnType(col, FilterEnum.Number, null, title, "");
                        break;
                }
            }
            catch (Exception ex)
            {
                // On failure both outputs are null, which getColumns and getAdvSearchColumn skip.
                column = null;
                columnType = null;
                LogManager.GetLogger("Error").Error("生成ExGridDataColumn发生异常。", ex);
            }

        }

        /// <summary>表格过滤回掉函数</summary>
        private WhereBuilder FilterCustom(SqlColumn col, MSearchFilter filter)
        {
            // Needs at least two values; the first two are converted to dates and then to day
            // numbers via DateTimeHelper.GetDay, giving an inclusive range on the column, and
            // fewer values return null.
            if (filter.FilterItem.ValueList.Count > 1)
            {
                //内置日期，只需要传天数
                int dayMin = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                int dayMax = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));
                return col.Column >= dayMin & col.Column <= dayMax;
            }
            return null;
        }
        #endregion
    }
}
