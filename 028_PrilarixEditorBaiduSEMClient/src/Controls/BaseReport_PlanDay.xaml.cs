/*
 * Shows a day-by-day plan report in a WPF grid, together with a summary row, saved advanced-search
 * templates, configurable columns and export. The constructor builds one joined report query into
 * a SearchCache, hooks the grid's LoadData and summary delegates to it, loads templates and sets
 * up the columns. InitializeComponent must run before any named control is touched, and mCache
 * must exist before IniDataGrid and InitColumn use it. RefreshData stores the date range, device
 * and tree selection that GetSearchIndex later reads when the grid asks for data. Templates and
 * the advanced-search column list are loaded on pool threads, and the combo box is updated back
 * through InvokeHelper.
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
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using QuaveNor.Baidu;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// Interaction logic for BaseReport_PlanDay.xaml
    /// </summary>
    public partial class BaseReport_PlanDay : UserControl, IRefreshControl

    {
        /// <summary>
        /// 左侧树选中的计划
        /// </summary>
        private List<MLeftTreeFilter> selectTreeItems = new List<MLeftTreeFilter>();
        /// <summary>
        /// Built once from CreateTable; each GetSearchIndex call also overwrites its Sort with the
        /// grid's current sort.
        /// </summary>
        private SearchCache mCache;
        /// <summary>
        /// Holds "/PlanDay/Grid". It is the storage key for advanced-search templates, the base of
        /// the grid's SearchUnique and a prefix in log messages.
        /// </summary>
        private readonly string _KEY_UNIQUE;
        private Bll.EditorHelper orderHelper = new Bll.EditorHelper();
        /// <summary>
        /// The date bounds are kept as DateTime and turned into integer day keys with GetDay only
        /// when the query is built.
        /// </summary>
        private DateTime minDate;
        private DateTime maxDate;
        /// <summary>
        /// Any negative value means no device filter. The default 0 still adds a Device == 0
        /// condition.
        /// </summary>
        private int device = 0;
        /// <summary>
        /// Passed to ColumnConfigHelper.GetColumnConfig to read the user's saved column layout for
        /// this report.
        /// </summary>
        private readonly static List<ColumnConfigEnum> configEnums = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.PlanDay1,
            ColumnConfigEnum.PlanDay2,
            ColumnConfigEnum.PlanDay3,
            ColumnConfigEnum.PlanDay4,
            ColumnConfigEnum.PlanDay5
        };
        /// <summary>
        /// 高级搜索 可用列
        /// </summary>
        private static List<MSearchColumnType> mAdvSearchColumns = new List<MSearchColumnType>();



        /// <summary>
        /// Sets the defaults: seven days ago through yesterday, device 0, and no tree selection, so
        /// nothing loads until RefreshData supplies items.
        /// </summary>
        public BaseReport_PlanDay()
        {
            selectTreeItems = new List<MLeftTreeFilter>();
            _KEY_UNIQUE = "/PlanDay/Grid";
            orderHelper = new Bll.EditorHelper();
            minDate = DateTime.Now.AddDays(-7);
            maxDate = DateTime.Now.AddDays(-1);
            // Must come before the Ini methods, because they use named XAML controls such as
            // JwDataGrid_Report.
            InitializeComponent();
            selectTreeItems = new List<MLeftTreeFilter>();
            // The cache has to exist before IniDataGrid's LoadData lambda and InitColumn's
            // InitDataGrid call use it.
            mCache = new SearchCache(CreateTable());
            IniAdvSearch();
            IniDataGrid();
            InitColumn();
        }

        /// <summary>
        /// 初始化高级搜索
        /// </summary>
        private void IniAdvSearch()
        {
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";

            // Removing each handler before adding it keeps exactly one subscription if this method
            // runs more than once.
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown -= this.JwComboBoxSearch_AdvSearch_OnItemBorderMouseDown;
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += this.JwComboBoxSearch_AdvSearch_OnItemBorderMouseDown;

            this.JwComboBoxSearch_AdvSearch.ButtonAddClick -= this.JwComboBoxSearch_AdvSearch_ButtonAddClick;
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += this.JwComboBoxSearch_AdvSearch_ButtonAddClick;

            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick -= this.JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += this.JwComboBoxSearch_AdvSearch_ButtonDeleteClick;

            this.JwComboBoxSearch_AdvSearch.ButtonEditClick -= this.JwComboBoxSearch_AdvSearch_ButtonEditClick;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += this.JwComboBoxSearch_AdvSearch_ButtonEditClick;
        }
        /// <summary>
        /// 初始化
        /// </summary>

        private void IniDataGrid()
        {
            // The grid uses this to build its own queries, for example for export or the summary
            // row, with the same filters that LoadData applies.
            JwDataGrid_Report.GetSearchIndex = this.GetSearchIndex;
            // For each grid request, the condition becomes per-account search indexes, and the
            // cache returns typed BaseReportPlanDayItem rows.
            JwDataGrid_Report.LoadData = (codition) =>
            {
                var res = mCache.GetIndexs<BaseReportPlanDayItem>(this.GetSearchIndex(codition));
                return res;
            };

            this.JwDataGrid_Report.SearchWatermark = "计划名称";
            // Resolves to "/PlanDay/Grid_154", which keys the grid's search box state.
            this.JwDataGrid_Report.SearchUnique = this._KEY_UNIQUE + "_" + 154;
            this.Button_Export.Click += new RoutedEventHandler(this.Button_Export_Click);
            // Starts an asynchronous template load, so the combo box may fill after the
            // constructor returns.
            this.RefreshAdvSearch();
            this.JwDataGrid_Report.SummaryRowDelegate = this.SummaryRowDelegate;
        }

        /// <summary>
        /// Builds the totals row from a separate summary query, using the same search indexes as
        /// the data rows so the totals follow the same date, device, plan and grid filters.
        /// </summary>
        private IJwDataGridItem SummaryRowDelegate(ExGridDataCondition condition, List<IJwDataGridItem> data)
        {
            Command command = CreateSummaryTable();
            SearchIndex[] searchIndexes = GetSearchIndex(condition);
            return orderHelper.CreateSummaryRow(this.JwDataGrid_Report, command, searchIndexes, BPlanReport.BaseDaySummaryColumn, BPlanReport.DisplayBaseDayColumn);
        }

        /// <summary>
        /// Same joins as CreateTable, but it selects BaseDaySummaryColumn instead of the display
        /// columns, so the aggregates are computed over identical rows.
        /// </summary>
        private Command CreateSummaryTable()
        {
            // The selected columns are the values of the summary column dictionary; its keys are
            // not used here.
            Command table = Sem.PlanReport.Select(BPlanReport.BaseDaySummaryColumn.Values.ToArray());
            table.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.PlanReport.PlanId));
            // Inner joins drop report rows whose plan or account has no match. The left join keeps
            // report rows that have no conversion data.
            table.InnerJoin(Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
            //关联转化表
            table.LeftJoin(Sem.PlanReportConvert, new ColumnPair(Sem.PlanReport.PlanId, Sem.PlanReportConvert.PlanId)
                , new ColumnPair(Sem.PlanReport.Day, Sem.PlanReportConvert.Day)
                , new ColumnPair(Sem.PlanReport.Device, Sem.PlanReportConvert.Device));

            return table;
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="_sdate">开始时间</param>
        /// <param name="_edate">结束时间</param>
        /// <param name="_device">移动端及PC端</param>
        /// <param name="_selectTreeItems">左边树选中项</param>
        public void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<MLeftTreeFilter> _selectTreeItems)
        {
            // Only stores the values; GetSearchIndex reads them when ToRefreshData makes the grid
            // request data.
            this.minDate = _sdate;
            this.maxDate = _edate;
            this.device = _device;
            // Keeps a reference to the caller's list rather than a copy.
            this.selectTreeItems = _selectTreeItems;
            //获取数据

            this.JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// Returns one SearchIndex for each selected tree item, so an empty selection gives an
        /// empty array and no rows. Each where ANDs device, plan ids, an inclusive day range and
        /// the grid's own condition. For example, 1 to 7 March becomes Day &gt;= the GetDay value
        /// of 1 March and Day &lt;= that of 7 March.
        /// </summary>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            List<SearchIndex> list = new List<SearchIndex>();
            int minDay = minDate.GetDay();
            int maxDay = maxDate.GetDay();
            foreach (MLeftTreeFilter filter in selectTreeItems)
            {
                WhereBuilder where = new WhereBuilder();
                // With device 1, only PC rows match. With -1, no device clause is added and all
                // devices are returned.
                if (device >= 0)
                {
                    where.And(Sem.PlanReport.Device == device);
                }
                // When the whole account is checked, or no ids are given, no plan clause is added
                // and every plan in that account's table is included.
                if (!filter.IsCheckedAcc && filter.Ids != null && filter.Ids.Count > 0)
                {
                    where.And(Sem.PlanList.PlanId == filter.Ids.ToArray());
                }

                where.And(Sem.PlanReport.Day >= minDay & Sem.PlanReport.Day <= maxDay);

                where.And(condition.Where);

                SearchIndex filterIndex = new SearchIndex();
                // The table index comes from the filter's plat and accId, so each account is
                // queried in its own partition.
                filterIndex.Index = DBKeyHelper.GetTableIndex(filter.plat, filter.accId); ;
                filterIndex.Where = where;
                list.Add(filterIndex);
            }
            // Sorting is set on the shared cache as a side effect, so the order always follows the
            // most recent grid condition.
            mCache.Sort = condition.Sort;
            return list.ToArray();
        }

        /// <summary>
        /// Main display query. It selects DisplayBaseDayColumn and joins plans, accounts and
        /// day-level conversions matched on plan, day and device.
        /// </summary>
        private Command CreateTable()
        {
            Command table = Sem.PlanReport.Select(BPlanReport.DisplayBaseDayColumn.Values.ToArray());
            table.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.PlanReport.PlanId));
            table.InnerJoin(Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
            //关联转化表
            table.LeftJoin(Sem.PlanReportConvert, new ColumnPair(Sem.PlanReport.PlanId, Sem.PlanReportConvert.PlanId)
                , new ColumnPair(Sem.PlanReport.Day, Sem.PlanReportConvert.Day)
                , new ColumnPair(Sem.PlanReport.Device, Sem.PlanReportConvert.Device));

            return table;
        }

        /// <summary>
        /// Applies a clicked template. The sender must be a Border whose Tag is the template, and a
        /// template that produces no clauses is ignored without refreshing.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_OnItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            if (!(sender is Border templateBorder))
            {
                return;
            }

            if (!(templateBorder.Tag is MAdvSearchTemplateItem searchItem))
            {
                return;
            }

            var where = this.GetAdvSearchWhere(searchItem.Conditions);
            if (where.WhereCount <= 0)
            {
                return;
            }

            // Stored under the fixed key "AdvSearch", with the template name as its label, and
            // then applied by refreshing.
            this.JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", searchItem.TemplateName, where);
            this.JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 获取自定义搜索条件的结果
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

            foreach (var searchItem in conditions)
            {
                var advWhere = AdvSearchManager.FilterValue(searchItem.Column, searchItem.Filter);
                if (advWhere.WhereCount > 0)
                {
                    where.And(advWhere);
                }
            }

            return where;
        }

        /// <summary>
        /// 编辑高级搜索模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Returns quietly unless a Button carrying a template in its Tag fired the event.
                if (!(sender is Button btn) || !(btn.Tag is MAdvSearchTemplateItem searchItem))
                {
                    return;
                }

                // Opens the search editor pre-filled with the template. When it finishes, it calls
                // AddAdvSearchTemplate to reload the list and apply the result.
                var content = new ModuleAdvSearch();
                content.IniAdvSearch(_KEY_UNIQUE, mAdvSearchColumns, this.AddAdvSearchTemplate, searchItem);
                ShellWindow.PopupShowDialog("高级搜索", content, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error($"{_KEY_UNIQUE}编辑高级搜索模板出错", ex);
            }
        }

        /// <summary>
        /// 删除高级搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            // Asks for confirmation, removes the template with the matching UUID from the stored
            // list, saves the list back and reloads the combo box.
            try
            {
                var btn = sender as Button;
                MAdvSearchTemplateItem item;
                if (btn == null || (item = btn.Tag as MAdvSearchTemplateItem) == null)
                {
                    return;
                }

                var msResult = JwMessageBox.Show($"是否删除分析模板[{item.TemplateName}]?", "询问", JwMessageBoxButton.YesNo);
                if (msResult != MessageBoxResult.Yes)
                {
                    return;
                }

                // Reloads from storage rather than using the combo's ItemsSource, so the removal
                // is applied to the stored list. If no UUID matches, the list is saved unchanged.
                var templates = AdvSearchManager.GetSearchTemplates(
                    _KEY_UNIQUE,
                    QuaveNor.Ellanix.V4.User.UserId,
                    Sem.DataBase);
                MAdvSearchTemplateItem itemTemp = null;
                foreach (MAdvSearchTemplateItem searchTemplateItem in templates)
                {
                    if (item.UUID == searchTemplateItem.UUID)
                    {
                        itemTemp = searchTemplateItem;
                        break;
                    }
                }
                if (itemTemp != null)
                {
                    templates.Remove(itemTemp);
                }
                AdvSearchManager.SaveTemplates(_KEY_UNIQUE, QuaveNor.Ellanix.V4.User.UserId, templates);
                this.RefreshAdvSearch();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error($"{_KEY_UNIQUE}删除高级搜索模板出错", ex);
            }
        }

        /// <summary>
        /// 新建高级搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same editor as Edit, but with no template passed in, so a new one is created.
                var content = new ModuleAdvSearch();
                content.IniAdvSearch(_KEY_UNIQUE, mAdvSearchColumns, this.AddAdvSearchTemplate);
                ShellWindow.PopupShowDialog("高级搜索", content, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error($"{_KEY_UNIQUE}新建高级搜索模板出错", ex);
            }
        }

        /// <summary>
        /// 添加了新自定义模板，并且加载到界面后，处理选中新模板值后的动作
        /// </summary>
        /// <param name="templateItem"></param>
        private void AddAdvSearchTemplate(MAdvSearchTemplateItem templateItem)
        {
            this.RefreshAdvSearch();
            if (templateItem == null)
            {
                return;
            }

            var where = this.GetAdvSearchWhere(templateItem.Conditions);
            this.JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", templateItem.TemplateName, where);
            this.JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// Fetches templates on a pool thread, then assigns ItemsSource through BeginInvoke,
        /// because WPF controls may only be changed on their dispatcher thread.
        /// </summary>
        private void RefreshAdvSearch()
        {
            ThreadHelper.Pool(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(
                    _KEY_UNIQUE,
                    QuaveNor.Ellanix.V4.User.UserId,
                    Sem.DataBase);

                InvokeHelper.BeginInvoke(() =>
                {
                    this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                });
            }, "");
        }

        /// <summary>
        /// 初始化列
        /// </summary>
        private void InitColumn()
        {
            try
            {
                // fixedCount comes back from GetColumn and tells the grid how many leading columns
                // stay frozen.
                List<ExGridDataColumn> userColumns = this.GetColumn(out int fixedCount);
                this.JwDataGrid_Report.InitDataGrid(this.mCache, userColumns, null, fixedCount, 120, 50, 800);

                // The advanced-search column list is built in the background and is not needed for
                // the grid to show.
                ThreadHelper.Pool(this.InitAdvSearchColumn, this._KEY_UNIQUE + "_InitAdvSearchColumn");
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("CampaignReport初始化列出错", ex);
            }
        }

        /// <summary>
        /// 获取当前已选择的列配置
        /// </summary>
        /// <param name="fixedCount"></param>
        /// <returns></returns>
        private List<ExGridDataColumn> GetColumn(out int fixedCount)
        {
            // The fixedCount read from the config is replaced below. It starts at 3 and rises by
            // one for each fixed config column that maps to a display column. For example, two
            // fixed matches give 5.
            var userColumns = ColumnConfigHelper.GetColumnConfig(configEnums, out fixedCount);

            List<ExGridDataColumn> resList = new List<ExGridDataColumn>();
            fixedCount = 3;
            foreach (var item in userColumns)
            {
                // The lookup uses the lower-cased config name; config columns with no display
                // column are skipped, and so are not counted as fixed.
                if (BPlanReport.DisplayBaseDayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn sqlColumn))
                {
                    ExGridDataColumn col = GetGridDataColumn(sqlColumn, out MSearchColumnType filterColumn);
                    if (col != null)
                    {
                        resList.Add(col);
                    }
                    if (item.IsFixed)
                    {
                        fixedCount++;
                    }
                }
            }
            // Device is inserted at position 0 and then day, so the grid always starts with day,
            // then device, then the configured columns.
            ExGridDataColumn colmm = GetGridDataColumn(BPlanReport.DisplayBaseDayColumn["device"], out MSearchColumnType filterColumnDevice);
            ExGridDataColumn colmm1 = GetGridDataColumn(BPlanReport.DisplayBaseDayColumn["day"], out MSearchColumnType filterColumnDay);
            resList.Insert(0, colmm);
            resList.Insert(0, colmm1);
            return resList;
        }
        /// <summary>
        /// 初始化高级搜索的可筛选键
        /// </summary>
        private void InitAdvSearchColumn()
        {
            try
            {
                // Rebuilt from scratch each time and kept in a static field, so every instance of
                // this control shares the list.
                mAdvSearchColumns = new List<MSearchColumnType>();
                foreach (var pair in BPlanReport.DisplayBaseDayColumn)
                {
                    // Only the filterColumn output is used. Day returns null there, so date is
                    // never offered in advanced search.
                    ExGridDataColumn col = this.GetGridDataColumn(pair.Value, out MSearchColumnType filterColumn);
                    if (filterColumn != null)
                    {
                        mAdvSearchColumns.Add(filterColumn);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("CampaignReport初始化高级搜索的可筛选键出错", ex);
            }
        }

        /// <summary>
        /// 获取JwDataGridTemplateColumn
        /// </summary>
        /// <param name="column">数据列</param>
        /// <param name="filterColumn"></param>
        /// <returns>类型，输出已转为高级搜索的输出列</returns>
        private ExGridDataColumn GetGridDataColumn(SqlColumn column, out MSearchColumnType filterColumn)
        {
            try
            {
                switch (column.Name.ToLower())
                {
                    case "day":
                        {
                            // The date filter uses customDatePicker to turn the picked dates into
                            // an integer day range.
                            ExGridDataColumn dayColumn = new ExGridDataColumn(column, false, true,
                                new ExGridDataFilter(JwDataGridFilterType.Date, null, this.customDatePicker), null, null, null, null);
                            dayColumn.ColumnTitle = "日期";
                            filterColumn = null;
                            return dayColumn;
                        }
                    case "divide":
                    case "campaignname":
                        {
                            ExGridDataColumn textColumn = new ExGridDataColumn(column, false, true,
                                new ExGridDataFilterText(), null, null, null, null);
                            filterColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                            return textColumn;
                        }
                    case "accountname":
                    case "username":
                        {
                            ExGridDataColumn textColumn = new ExGridDataColumn(column, true, true,
                                new ExGridDataFilterText(), null, null, null, null);
                            filterColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                            return textColumn;
                        }
                    case "device":
                        {
                            List<MEnumFilterItem> items = new List<MEnumFilterItem>();
                            // The enum values 0, 1 and 2 are shown as all, PC and mobile, and are
                            // used both in the grid filter and in advanced search.
                            items.Add(new MEnumFilterItem() { Text = "全部", Value = 0L });
                            items.Add(new MEnumFilterItem() { Text = "PC端", Value = 1L });
                            items.Add(new MEnumFilterItem() { Text = "移动端", Value = 2L });
                            ExGridDataColumn enumColumn = new ExGridDataColumn(column, false, true,
                                new ExGridDataFilterEnum(items), null, null, null, null);
                            filterColumn = new MSearchColumnType(column, FilterEnum.Enum, items, "", "", true);
                            return enumColumn;
                        }
                    default:
                        {
                            string title = column.Title;
                            // EndsWith here is case-sensitive on the raw name. So "convertingRate"
                            // misses the "rate" check and gets its "(%)" from the third branch,
                            // while "cost" columns get "(元)".
                            if (column.Name.EndsWith("cost"))
                            {
                                title += "(元)";
                            }
                            else if (column.Name.EndsWith("rate"))
                            {
                                title += "(%)";
                            }
                            else if (column.Name.EndsWith("convertingRate"))
                            {
                                title += "(%)";
                            }
                            ExGridDataColumn dgColumn = new ExGridDataColumn(column, title, false, true,
                                new ExGridDataFilterDigit(), null, null, null, null);
                            filterColumn = new MSearchColumnType(column, FilterEnum.Digit, null, title, "", true);
                            return dgColumn;
                        }
                }
            }
            catch (Exception ex)
            {
                filterColumn = null;
                LogHelper.Log.Error("CampaignReport获取JwDataGridTemplateColumn出错", ex);
                return null;
            }
        }
        /// <summary>
        /// Needs at least two values: the first and second dates become GetDay integers for an
        /// inclusive range. With fewer than two values it returns null.
        /// </summary>
        private WhereBuilder customDatePicker(SqlColumn column, MSearchFilter f)
        {
            if (f.FilterItem.ValueList.Count > 1)
            {
                int minDay = DateTimeHelper.GetDay(MyConvert.ToDateTime((f.FilterItem.ValueList[0])));
                int maxDay = DateTimeHelper.GetDay(MyConvert.ToDateTime((f.FilterItem.ValueList[1])));
                return column.Column >= minDay & column.Column <= maxDay;
            }
            return null;
        }

        /// <summary>
        /// 修改过列的配置需要重刷列,修改列的顺序与显示
        /// </summary>
        internal void RefreshColumnConfig()
        {
            try
            {
                List<ExGridDataColumn> userColumns = this.GetColumn(out int fixedCount);
                ThreadHelper.Pool(this.InitAdvSearchColumn, this._KEY_UNIQUE + "_InitAdvSearchColumn");
                this.JwDataGrid_Report.ResetColumn(this.mCache, userColumns, null, fixedCount);
                this.JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("CampaignReport修改RefreshColumnConfig配置需要重刷列出错", ex);
            }
        }

        #region Export

        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the grid under the name "计划列表", passing each cell through
                // ConvertCallback.
                ExportHelpers.Export(this.JwDataGrid_Report, "计划列表", this.ConvertCallback);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("导出数据出错", ex);
            }
        }

        /// <summary>
        /// Turns a raw cell into export text. Null or empty becomes "/". Status, device and day
        /// columns are mapped to labels or dates. Names listed in DicRateName get a "%" suffix, and
        /// currency values are trimmed to at most two decimals.
        /// </summary>
        private object ConvertCallback(DataReaderItem readerItem, SqlColumn displayColumn)
        {
            //转义
            string val = (string)readerItem[displayColumn];
            if (val == null || string.IsNullOrEmpty(val))
            {
                return "/";
            }

            // When the column has no name, its alias is used instead; the alias is not
            // lower-cased, so it only matches the case labels if it is already lower case.
            string name = displayColumn.Name?.ToLower();
            if (string.IsNullOrEmpty(name))
            {
                name = displayColumn.AsName;
            }
            switch (name)
            {
                case "bdstatus":
                    return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(val, 0));
                case "pausestatus":
                    return CommonTypeManager.GetPauseDesc(val);
                case "device":
                    // Reads the raw value as int. Any value other than PC or mobile, including 0,
                    // is exported as "全部".
                    switch ((int)readerItem[displayColumn])
                    {
                        case (int)BaiduDevTypeEnum.PC:
                            return "PC端";
                        case (int)BaiduDevTypeEnum.Mobile:
                            return "移动端";
                        default:
                            return "全部";
                    }
                case "day":
                    // Turns the stored integer day key back into a yyyy-MM-dd date string.
                    return DateTimeHelper.GetDateTimeByDay((int)readerItem[displayColumn]).ToString("yyyy-MM-dd");
                default:
                    if (!string.IsNullOrEmpty(displayColumn.Name) && ExportHelpers.DicRateName.ContainsKey(displayColumn.Name.ToLower()))
                    {
                        return GetRate_convertingRateStr(val);
                    }
                    if (displayColumn.Column.Type == DataType.Currency)
                    {
                        // The "0.##" format drops trailing zeros, so 12.50 is written as "12.5"
                        // and 3.00 as "3".
                        return ((double)readerItem[displayColumn]).ToString("0.##");
                    }
                    return val;
            }
        }

        /// <summary>
        /// Formats a rate with at most two decimals plus a percent sign, so "12.50" becomes
        /// "12.5%".
        /// </summary>
        private string GetRate_convertingRateStr(object val)
        {
            return MyConvert.ToDouble(val, 0.0).ToString("0.##") + "%";
        }
        #endregion
    }
}
