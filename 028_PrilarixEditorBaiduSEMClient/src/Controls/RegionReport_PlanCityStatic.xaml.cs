/*
 * Shows a WPF report of ad plans broken down by city and province in a paged grid backed by a
 * SearchCache. The constructor builds the cache from a join of the city statistics table with
 * plans and accounts, loads saved advanced-search templates, hands the grid its search, load and
 * summary delegates, and builds the columns. RefreshData stores the date range, device and
 * selected tree nodes, then asks the grid to refresh. The grid's LoadData and SummaryRow delegates
 * both rebuild one SearchIndex per selected node through GetQuerySearchIndex. Export turns each
 * cached cell into display text, such as region names, status words and percentages.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Collections.Generic;
using System.Linq;

using Prilarix.Common;
using Prilarix.ExControl;
using QuaveNor.Ellanix;
using QuaveNor;
using QuaveNor.Model;
using Prilarix.Data.V3;
using Prilarix.Control;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// RegionReport_PlanCityStatic.xaml 的交互逻辑
    /// </summary>
    public partial class RegionReport_PlanCityStatic : UserControl, IRefreshControl
    {
        #region 变量
        /// <summary>
        /// Starts empty, so GetQuerySearchIndex yields no indexes until RefreshData supplies a
        /// selection. RefreshData stores the caller's list itself, not a copy.
        /// </summary>
        private List<MLeftTreeFilter> p_selectedTreeItems = new List<MLeftTreeFilter>();       // 选中的树节点
        /// <summary>
        /// Static, so every constructor overwrites it with its own GetDateRange. The export lambda
        /// reads it through this field, so with several instances the most recently constructed one
        /// supplies the range text.
        /// </summary>
        internal static Func<string> GetDateRangeFunc;      // 导出时获取日期范围
        private SearchCache cacheModel;                     // 数据库缓存
        /// <summary>
        /// Prefix for the grid's SearchUnique id, the storage key of the advanced-search templates
        /// and the log tags of the event handlers.
        /// </summary>
        private readonly string searchKey = "RegionReport_PlanCityStatic";                  // 查询条件缓存标识
        private Bll.EditorHelper projectUnitPrice = new Bll.EditorHelper();          // 总计行统计

        /// <summary>
        /// Defaults computed at construction: seven days ago through yesterday. They stay in place
        /// until RefreshData replaces them.
        /// </summary>
        private DateTime sdate = DateTime.Now.AddDays(-7);             // 开始日期
        private DateTime edate = DateTime.Now.AddDays(-1);             // 结束日期
        /// <summary>
        /// Defaults to 0. A negative value means GetQuerySearchIndex adds no device condition.
        /// </summary>
        private int selectDevice;           // 选中的设备 

        // 列类型和数据库字段转换
        private static List<MSearchColumnType> ListColumnType = new List<MSearchColumnType>();

        // 显示列配置
        private static readonly List<ColumnConfigEnum> columnConfigEnumList = new List<ColumnConfigEnum>()
                                                                              {
                                                                                  ColumnConfigEnum.Account,
                                                                                  ColumnConfigEnum.Plan,
                                                                                  ColumnConfigEnum.CityRegion,
                                                                                  ColumnConfigEnum.ProvienceRegion,
                                                                                  ColumnConfigEnum.MovingRegion
                                                                              };

        #endregion

        #region 构造和初始化

        /// <summary>
        /// Order matters: cacheModel must exist before Init_ConfigColumn passes it to InitDataGrid,
        /// and the grid delegates are set before the columns are built.
        /// </summary>
        public RegionReport_PlanCityStatic()
        {
            InitializeComponent();

            // The cache's base query is the display command; filters arrive later as SearchIndex
            // where clauses.
            cacheModel = new SearchCache(BuildDisplayCommand());
            Init_AdvSearch();

            Init_DataGrid();

            Init_ConfigColumn();

            // Lets the export code reach this instance's date range through the static field.
            GetDateRangeFunc = GetDateRange;
        }

        /// <summary>
        /// 初始化高级筛选
        /// </summary>
        private void Init_AdvSearch()
        {
            // Templates bind by id and show their name. The four handlers cover picking, adding,
            // deleting and editing a template.
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = FieldName.TemplateID;
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = FieldName.TemplateName;
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;

            // Loads asynchronously, so the combo may be empty for a moment after construction.
            RefreshAdvSearch();
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void Init_DataGrid()
        {
            // The grid asks this method for per-table where clauses. Both LoadData and SummaryRow
            // also call it directly.
            this.JwDataGrid_Report.GetSearchIndex = GetQuerySearchIndex;
            this.JwDataGrid_Report.LoadData = this.LoadData;
            this.JwDataGrid_Report.SearchWatermark = "关键词";
            // Gives the keyword search box an id built from searchKey plus the integer value of
            // ColumnSearchKey.Search.
            this.JwDataGrid_Report.SearchUnique = searchKey + "_" + ((int)ColumnSearchKey.Search).ToString();
            this.Button_Export.Click += Button_Export_Click;
            this.JwDataGrid_Report.SummaryRowDelegate = SummaryRow;
        }

        #endregion

        #region 数据刷新

        /// <summary>
        /// 数据刷新
        /// </summary>
        /// <param name="_sdate">开始日期</param>
        /// <param name="_edate">结束日期</param>
        /// <param name="_device">设备</param>
        /// <param name="_selectTreeItems">选中的树节点</param>
        public void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<MLeftTreeFilter> _selectTreeItems)
        {
            // Only updates state; the query runs when the grid refresh calls back into
            // GetQuerySearchIndex with these values.
            sdate = _sdate;
            edate = _edate;
            selectDevice = _device;
            p_selectedTreeItems = _selectTreeItems;

            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 获取当前搜索的索引和对应的where条件，解决分表时搜索的问题
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private SearchIndex[] GetQuerySearchIndex(ExGridDataCondition condition)
        {
            // Builds one SearchIndex per selected tree node, because each account's data sits in
            // the table index computed from its platform and account id.
            List<SearchIndex> list = new List<SearchIndex>();
            foreach (MLeftTreeFilter item in p_selectedTreeItems)
            {
                SearchIndex ind = new SearchIndex();
                // Picks the shard for this node's account.
                ind.Index = DBKeyHelper.GetTableIndex(item.plat, item.accId);
                WhereBuilder where = new WhereBuilder();
                // Any device value of 0 or above narrows the rows to that device.
                if (selectDevice >= 0)
                {
                    where.And(Sem.PlanReportConvertCityRegionStatis.Device == selectDevice);
                }
                // When the whole account is checked, or no plan ids are listed, there is no plan
                // filter and the whole account is queried. Otherwise only the listed plan ids are
                // kept.
                if (!item.IsCheckedAcc && item.Ids != null && item.Ids.Count > 0)
                {
                    where.And(Sem.PlanList.PlanId == item.Ids.ToArray());
                }

                where.And(condition.Where);

                // The where clause is device, then plan ids, then the grid's own filter condition,
                // all ANDed. ReportStatis is then called for each node's table with the current
                // dates and device.
                ind.Where = where;
                list.Add(ind);

                //分布式查询统计表
                DBKeyHelper.ReportStatis(Sem.PlanReportConvertCityRegionStatis, ind.Index, this.sdate, this.edate, selectDevice);
            }

            // A side effect on the shared cache: every call, including the one from SummaryRow,
            // resets the cache sort to the grid's current sort.
            this.cacheModel.Sort = condition.Sort;

            // An empty tree selection returns an empty array, so nothing is queried.
            return list.ToArray();
        }

        /// <summary>
        /// 构造显示命令
        /// </summary>
        /// <returns></returns>
        private Command BuildDisplayCommand()
        {
            // Inner joins drop any statistics row whose plan has no PlanList entry or whose plan's
            // account has no Account entry.
            Command cmd = Sem.PlanReportConvertCityRegionStatis.Select(BPlanReport.DisplayCityStaticColumn.Values.ToArray());

            cmd.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanReportConvertCityRegionStatis.PlanId, Sem.PlanList.PlanId));
            cmd.InnerJoin(Sem.Account, new ColumnPair(Sem.Account.AccountId, Sem.PlanList.AccountId));

            return cmd;
        }

        /// <summary>
        /// 构造总计行命令
        /// </summary>
        /// <returns></returns>
        private Command BuildSummaryCommand()
        {
            // Same joins as the display command, but selects the summary column set used for the
            // total row.
            Command cmd = Sem.PlanReportConvertCityRegionStatis.Select(BPlanReport.CityStaticSummaryColumn.Values.ToArray());

            cmd.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanReportConvertCityRegionStatis.PlanId, Sem.PlanList.PlanId));
            cmd.InnerJoin(Sem.Account, new ColumnPair(Sem.Account.AccountId, Sem.PlanList.AccountId));

            return cmd;
        }

        #endregion

        #region 导出
        /// <summary>
        /// Exports the grid as "推广城市报表". The lambda is called per cell and returns the text to
        /// write.
        /// </summary>
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ExportHelpers.Export(JwDataGrid_Report, "推广城市报表", (cacheItem, column) =>
                {
                    // Matches on the lowercased column name. A column with no name falls back to
                    // AsName, which is compared as it is.
                    string colName = column.Name?.ToLower();
                    if (string.IsNullOrEmpty(colName))
                        colName = column.AsName;

                    // This column always receives the current date range text, whatever the cell
                    // holds.
                    if (colName == "dateformat")
                    {
                        return GetDateRangeFunc();
                    }

                    string value = (string)cacheItem[column];

                    // Null or empty cells export as "-" before any type-specific formatting.
                    if (value == null || string.IsNullOrEmpty(value))
                        return "-";

                    // Region codes are parsed (unparseable text gives 0) and looked up among Baidu
                    // regions. An unknown code gives null instead of a name.
                    if (colName == "provincecode" || colName == "citycode")
                    {
                        int code = MyConvert.ToInt(value, 0);
                        var rg = RegionManager.GetRegion(EPlatform.Baidu, code);
                        return rg?.Name;
                    }
                    else if (colName == "pausestatus")
                    {
                        return CommonTypeManager.GetPauseDesc(value);
                    }
                    else if (colName == "showstatus")
                    {
                        // -2 is partial display and -1 is not displayed; any other value exports
                        // as normal.
                        switch ((int)cacheItem[column])
                        {
                            case -2: return "部分展现";
                            case -1: return "未展现";
                        }

                        return "正常";
                    }
                    else if (colName == "date")
                    {
                        // The stored value is a day number; it is turned back into a date and
                        // written as yyyy-MM-dd.
                        return DateTimeHelper.GetDateTimeByDay((int)cacheItem[column]).ToString("yyyy-MM-dd");
                    }
                    else
                    {
                        // Columns listed in ExportHelpers.DicRateName become percentages through
                        // getRate, for example 12.3 becomes "12.30%".
                        if (!string.IsNullOrEmpty(column.Name) && ExportHelpers.DicRateName.ContainsKey(column.Name.ToLower()))
                        {
                            return getRate(value);
                        }

                        if (column.Column.Type == DataType.Double)
                        {
                            // Other double columns keep up to two decimals and drop trailing
                            // zeros: 3.14159 gives "3.14" and 2.0 gives "2".
                            return ((double)cacheItem[column]).ToString("0.##");
                        }
                        return value;
                    }
                });
            }
            catch (Exception ex)
            {
                // Export failures are only logged; the user sees no message.
                LogHelper.Logger.Error("Button_Export_Click", ex);
            }
        }
        /// <summary>
        /// Text that cannot be parsed becomes 0, giving "0.00%".
        /// </summary>
        private string getRate(object value)
        {
            return MyConvert.ToDouble(value, 0).ToString("0.00") + "%";
        }
        #endregion

        #region 事件方法

        /// <summary>
        /// 选择高级筛选条件，按条件搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            // The clicked Border's Tag carries the template. A missing template, or one whose
            // conditions build no clause, leaves the current filter unchanged.
            MAdvSearchTemplateItem template = null;
            Border border = sender as Border;
            if (border != null)
                template = border.Tag as MAdvSearchTemplateItem;

            if (template == null)
                return;

            WhereBuilder where = GetAdvSearchWhere(template.Conditions);
            if (where.WhereCount <= 0)
                return;

            // Uses the key "AdvSearch", the same key DoSearch uses, and labels the filter with the
            // template name.
            this.JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", template.TemplateName, where);

            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 获取高级筛选条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // ANDs together the clause of each condition. Conditions that yield no clause are
            // skipped, and null or empty input returns an empty builder.
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
                return where;

            foreach (MAdvSearchColumnCondition condition in conditions)
            {
                WhereBuilder where2 = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (where2.WhereCount > 0)
                {
                    where.And(where2);
                }
            }

            return where;
        }

        /// <summary>
        /// 编辑高级筛选条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Edit, delete and add share this pattern: the Tag on the button identifies the
                // template, and the handler exits quietly when it is missing.
                Button btn = sender as Button;
                if (btn == null) return;
                MAdvSearchTemplateItem selectItem = btn.Tag as MAdvSearchTemplateItem;
                if (selectItem == null) return;

                ModuleAdvSearch uc = new ModuleAdvSearch();
                // The dialog gets the current search column types and calls DoSearch when it
                // finishes. If InitListColumnType has not finished, the list may still be empty.
                uc.IniAdvSearch(searchKey, ListColumnType, DoSearch, selectItem);
                ShellWindow.PopupShowDialog("高级筛选条件编辑", uc, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(searchKey + "_ButtonEditClick", ex);
            }
        }

        /// <summary>
        /// 删除高级筛选条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                if (btn == null) return;
                MAdvSearchTemplateItem selectItem = btn.Tag as MAdvSearchTemplateItem;
                if (selectItem == null) return;

                // Deletes only after a Yes. The templates are reloaded from storage and the match
                // is made by UUID, not by reference to the clicked item.
                if (JwMessageBox.Show("是否删除高级筛选条件【" + selectItem.TemplateName + "】？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(searchKey, QuaveNor.Ellanix.V4.User.UserId, Sem.DataBase);
                    MAdvSearchTemplateItem deleteItem = null;
                    foreach (MAdvSearchTemplateItem template in templates)
                    {
                        if (selectItem.UUID == template.UUID)
                        {
                            deleteItem = template;
                            break;
                        }
                    }

                    if (deleteItem != null)
                        templates.Remove(deleteItem);

                    // Saves even when no UUID matched, writing back the reloaded list unchanged.
                    AdvSearchManager.SaveTemplates(searchKey, QuaveNor.Ellanix.V4.User.UserId, templates);

                    //刷新
                    RefreshAdvSearch();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(searchKey + "_ButtonDeleteClick", ex);
            }
        }

        /// <summary>
        /// 添加高级筛选条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch uc = new ModuleAdvSearch();
                // Passing null as the template opens the dialog for a new template.
                uc.IniAdvSearch(searchKey, ListColumnType, DoSearch, null);
                ShellWindow.PopupShowDialog("高级筛选条件编辑", uc, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(searchKey + "_ButtonAddClick", ex);
            }
        }

        /// <summary>
        /// 筛选并搜索
        /// </summary>
        /// <param name="item"></param>
        private void DoSearch(MAdvSearchTemplateItem item)
        {
            // Reloads the combo first, so a template just saved or edited shows up even when no
            // search follows.
            RefreshAdvSearch();

            // A null item ends here, after the list refresh.
            if (item == null)
                return;

            WhereBuilder where = GetAdvSearchWhere(item.Conditions);

            // Unlike the mouse-down handler, this applies the filter even when the conditions
            // produce an empty clause.
            this.JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", item.TemplateName, where);

            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 刷新列表中的高级筛选条件
        /// </summary>
        private void RefreshAdvSearch()
        {
            // Reads the user's templates for this report on a pool thread. The ItemsSource
            // assignment is queued through InvokeHelper.BeginInvoke rather than done on the pool
            // thread.
            ThreadHelper.Pool(delegate
            {
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(searchKey, QuaveNor.Ellanix.V4.User.UserId, Sem.DataBase);

                InvokeHelper.BeginInvoke(delegate
               {
                   this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
               });

            }, "");
        }

        #endregion

        #region 刷新列
        /// <summary>
        /// 初始化配置列表
        /// </summary>
        private void Init_ConfigColumn()
        {

            try
            {
                List<ExGridDataColumn> columns;

                int fixedCount;

                // The grid is initialised with the cache, the built columns and fixedCount.
                columns = GetColumns(out fixedCount);

                JwDataGrid_Report.InitDataGrid(cacheModel, columns, null, fixedCount, 120, 50, 800);

                // Builds the advanced-search column types in the background. Until it finishes,
                // ListColumnType holds its earlier contents.
                ThreadHelper.Pool(InitListColumnType, searchKey + "InitListColumnType");
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("Init_ConfigColumn", ex);
            }
        }

        /// <summary>
        /// 获取带过滤的列
        /// </summary>
        /// <param name="fixedCount"></param>
        /// <returns></returns>
        private List<ExGridDataColumn> GetColumns(out int fixedCount)
        {
            // Takes the user's column configuration for the listed config groups. colCount is not
            // used afterwards.
            int colCount;
            List<ExColumnConfigModel> columnConfigModels = ColumnConfigHelper.GetColumnConfig(columnConfigEnumList, out colCount);

            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();

            // Starts at 3 and adds one for each configured column marked fixed.
            fixedCount = 3;

            ExGridDataColumn model;
            MSearchColumnType searchColumn;
            foreach (ExColumnConfigModel col in columnConfigModels)
            {
                SqlColumn column;
                // Skips configured names missing from DisplayCityStaticColumn. planstatus is also
                // skipped here because it is inserted at the front below.
                if (!BPlanReport.DisplayCityStaticColumn.TryGetValue(col.ColumnName.ToLower(), out column) || col.ColumnName.ToLower() == "planstatus")
                    continue;

                ExGridDataColumn colModel;
                MSearchColumnType colSearch;
                GetExGridDataColumnModelByColumn(column, out colModel, out colSearch);
                // A column whose mapping threw comes back null and is left out. It still counts
                // toward fixedCount if it is marked fixed.
                if (colModel != null)
                    columns.Add(colModel);

                if (col.IsFixed)
                    fixedCount += 1;
            }

            // Each insert goes to position 0, so the final leading order is date, plan status,
            // city, province, then the configured columns.
            columns.Insert(0, new ExGridDataColumn("省份", "provincecode", null, 173));
            columns.Insert(0, new ExGridDataColumn("城市", "citycode", null, 173));

            //初始化计划状态
            GetExGridDataColumnModelByColumn(BPlanReport.DisplayCityStaticColumn["planstatus"], out model, out searchColumn);
            columns.Insert(0, model);

            //初始化日期
            columns.Insert(0, new ExGridDataColumn("日期", "date", null, 173));

            return columns;
        }

        /// <summary>
        /// 获取带过滤的列, 报表初始化使用的参数名称
        /// </summary>
        /// <param name="fixedCount"></param>
        /// <param name="oSelectColumn"></param>
        /// <returns></returns>
        private List<ExGridDataColumn> GetColumns2(out int fixedCount, Dictionary<string, SqlColumn> oSelectColumn)
        {
            // Builds columns straight from a column dictionary, skipping planstatus and putting
            // plan status and date in front. It adds no city or province columns and counts no
            // fixed columns, so fixedCount is always 3.
            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();

            fixedCount = 3;

            foreach (var c in oSelectColumn)
            {
                if (c.Key == "planstatus")
                    continue;

                ExGridDataColumn model;
                MSearchColumnType searchColumn;
                GetExGridDataColumnModelByColumn(c.Value, out model, out searchColumn);

                if (model != null)
                    columns.Add(model);

            }

            //初始化计划状态
            GetExGridDataColumnModelByColumn(BPlanReport.DisplayCityStaticColumn["planstatus"], out ExGridDataColumn models, out MSearchColumnType searchColumns);
            columns.Insert(0, models);

            //初始化日期
            columns.Insert(0, new ExGridDataColumn("日期", "date", null, 173));

            return columns;
        }

        /// <summary>
        /// 初始化高级筛选的字段类型
        /// </summary>
        private void InitListColumnType()
        {
            try
            {
                // Assigns a new empty list and fills it with one entry per display column that has
                // a search type. date, citycode and provincecode give none, so they cannot be used
                // in advanced search.
                ListColumnType = new List<MSearchColumnType>();

                foreach (var c in BPlanReport.DisplayCityStaticColumn)
                {
                    GetExGridDataColumnModelByColumn(c.Value, out ExGridDataColumn model, out MSearchColumnType searchColumn);
                    if (null == searchColumn) continue;
                    ListColumnType.Add(searchColumn);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("InitListColumnType", ex);
            }
        }

        /// <summary>
        /// 根据Column 获取EXGridData的 Column 和 MSearchColumn属性
        /// </summary>
        /// <param name="column"></param>
        /// <param name="model"></param>
        /// <param name="searchColumn"></param>
        private void GetExGridDataColumnModelByColumn(SqlColumn column, out ExGridDataColumn model, out MSearchColumnType searchColumn)
        {
            try
            {
                // Maps each column name to a grid column and an advanced-search type. On any
                // exception both outputs are null.
                string colName = column.Name.ToLower();
                switch (colName)
                {
                    case "date":
                        // The date column uses DayFilter to turn the picked dates into a range of
                        // day numbers.
                        model = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.Date, null, DayFilter));
                        model.ColumnTitle = "日期";
                        searchColumn = null;
                        break;
                    case "accountid":
                    case "planid":
                        // Account and plan ids differ from name and status only in the second
                        // constructor argument; both use text filters.
                        model = new ExGridDataColumn(column, true, true, new ExGridDataFilterText());
                        searchColumn = new MSearchColumnType(column, FilterEnum.Text);
                        break;
                    case "planname":
                    case "showstatus":
                        model = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
                        searchColumn = new MSearchColumnType(column, FilterEnum.Text);
                        break;
                    case "citycode":
                        // City and province use custom filters that turn region names into codes.
                        // They are not offered in advanced search.
                        model = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.Custom, null, PlanCityFilter));
                        model.ColumnTitle = "城市";
                        searchColumn = null;
                        break;
                    case "provincecode":
                        model = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.Custom, null, ProvinceFilter));
                        model.ColumnTitle = "省份";
                        searchColumn = null;
                        break;
                    case "planstatus":
                        // Plan status is filtered by fixed values: 0 for active, 1 for paused, 2
                        // for paused at account level.
                        List<MEnumFilterItem> listStatExPausStatus = new List<MEnumFilterItem>();
                        listStatExPausStatus.Add(new MEnumFilterItem() { Text = "推广中", Value = 0 });
                        listStatExPausStatus.Add(new MEnumFilterItem() { Text = "暂停推广", Value = 1 });
                        listStatExPausStatus.Add(new MEnumFilterItem() { Text = "账户暂停推广", Value = 2 });
                        model = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(listStatExPausStatus));
                        searchColumn = new MSearchColumnType(column, FilterEnum.Enum, listStatExPausStatus);
                        break;
                    default:
                        // Every other column gets a numeric filter. The label adds a suffix by the
                        // first matching name ending: a column titled T whose name ends in _wap is
                        // labelled T（移动）.
                        string filterName = column.Title;
                        if (column.Name.EndsWith("_wap"))
                            filterName += "（移动）";
                        else if (column.Name.EndsWith("_last2days"))
                            filterName += "（前两日）";
                        else if (column.Name.EndsWith("_last1day"))
                            filterName += "（前一日）";
                        model = new ExGridDataColumn(column, filterName, false, true, new ExGridDataFilterDigit());
                        searchColumn = new MSearchColumnType(column, FilterEnum.Digit, null, filterName);
                        break;
                }
            }
            catch (Exception ex)
            {
                model = null;
                searchColumn = null;
                LogHelper.Logger.Error("GetExGridDataColumnModelByColumn", ex);
            }
        }

        /// <summary>
        /// 日期过滤
        /// </summary>
        /// <param name="column"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private WhereBuilder DayFilter(SqlColumn column, MSearchFilter filter)
        {
            // Needs at least two values, taken as start and end dates, which are turned into day
            // numbers and matched inclusively. With fewer values it returns null, adding no
            // condition.
            if (filter.FilterItem.ValueList.Count > 1)
            {
                int d1 = MyConvert.ToDateTime((filter.FilterItem.ValueList[0])).GetDay();
                int d2 = MyConvert.ToDateTime((filter.FilterItem.ValueList[1])).GetDay();
                return column.Column >= d1 & column.Column <= d2;
            }

            return null;
        }

        /// <summary>
        /// 计划城市过滤
        /// </summary>
        /// <param name="column"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private WhereBuilder PlanCityFilter(SqlColumn column, MSearchFilter filter)
        {
            // Collects region codes whose names match each filter value: substring matching for
            // the like signs, exact matching otherwise. The search runs over all Baidu regions,
            // not just cities.
            if (filter.FilterItem.ValueList == null || filter.FilterItem.ValueList.Count <= 0)
                return null;

            List<RegionItem> allCity = RegionManager.GetAllRegion(EPlatform.Baidu);

            List<long> codes = new List<long>();
            foreach (var item in filter.FilterItem.ValueList)
            {
                if (filter.FilterItem.FilterSign == EFilterSign.Like
                   || filter.FilterItem.FilterSign == EFilterSign.StrNotLike
                   || filter.FilterItem.FilterSign == EFilterSign.NotLike
                   || filter.FilterItem.FilterSign == EFilterSign.StrLike)
                {
                    // For example, a like value of "州" gathers the code of every region whose name
                    // contains that character.
                    foreach (RegionItem itemp in allCity.Where(itemp => itemp.Name.IndexOf(item.ToString()) >= 0))
                    {
                        codes.Add(itemp.Code);
                    }
                }
                else
                {
                    foreach (RegionItem itemp in allCity.Where(itemp => itemp.Name == item.ToString()))
                    {
                        codes.Add(itemp.Code);
                    }
                }
            }

            // The negative signs exclude the collected codes; every other sign keeps only rows
            // whose code is among them.
            if (filter.FilterItem.FilterSign == EFilterSign.StrNotLike
                  || filter.FilterItem.FilterSign == EFilterSign.NotLike
                 || filter.FilterItem.FilterSign == EFilterSign.StrNotEqual)
            {
                return column.Column != codes.ToArray();
            }
            else
            {
                return column.Column == codes.ToArray();
            }
        }

        /// <summary>
        /// 省份过滤
        /// </summary>
        /// <param name="column"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private WhereBuilder ProvinceFilter(SqlColumn column, MSearchFilter filter)
        {
            // Same name-to-code logic as PlanCityFilter, applied to the province column.
            if (filter.FilterItem.ValueList == null || filter.FilterItem.ValueList.Count <= 0)
                return null;

            List<RegionItem> allCity = RegionManager.GetAllRegion(EPlatform.Baidu);

            List<long> codes = new List<long>();
            foreach (var item in filter.FilterItem.ValueList)
            {
                if (filter.FilterItem.FilterSign == EFilterSign.Like
                   || filter.FilterItem.FilterSign == EFilterSign.StrNotLike
                   || filter.FilterItem.FilterSign == EFilterSign.NotLike
                   || filter.FilterItem.FilterSign == EFilterSign.StrLike)
                {
                    foreach (RegionItem itemp in allCity.Where(itemp => itemp.Name.IndexOf(item.ToString()) >= 0))
                    {
                        codes.Add(itemp.Code);
                    }
                }
                else
                {
                    foreach (RegionItem itemp in allCity.Where(itemp => itemp.Name == item.ToString()))
                    {
                        codes.Add(itemp.Code);
                    }
                }
            }

            if (filter.FilterItem.FilterSign == EFilterSign.StrNotLike
                  || filter.FilterItem.FilterSign == EFilterSign.NotLike
                 || filter.FilterItem.FilterSign == EFilterSign.StrNotEqual)
            {
                return column.Column != codes.ToArray();
            }
            else
            {
                return column.Column == codes.ToArray();
            }
        }

        /// <summary>
        /// 更新列并刷新报表
        /// </summary>
        internal void UpdateColumn()
        {
            // Called after the column configuration changes: rebuilds the columns, refreshes the
            // search types in the background, resets the grid columns and reloads.
            try
            {
                int fixedCount;
                List<ExGridDataColumn> columns = GetColumns(out fixedCount);

                ThreadHelper.Pool(InitListColumnType, searchKey + "InitListColumnType");

                JwDataGrid_Report.ResetColumn(cacheModel, columns, null, fixedCount);

                this.JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("UpdateColumn", ex);
            }
        }
        /// <summary>
        /// 获取开始时间和结束时间并拼接成字符串
        /// </summary>
        /// <returns></returns>
        private string GetDateRange()
        {
            // Produces the text "yyyy-MM-dd 至 yyyy-MM-dd" from the stored range; export writes it
            // into the dateformat column.
            return this.sdate.ToString("yyyy-MM-dd") + " 至 " + this.edate.ToString("yyyy-MM-dd");
        }
        /// <summary>
        /// 获取当前报表统计方法
        /// </summary>
        /// <param name="condition">当前的查询条件</param>
        /// <returns></returns>
        private IJwDataGridItem[] LoadData(ExGridDataCondition condition)
        {
            // Reads rows from the cache as PlanCityStaticItem, using one where clause per selected
            // table.
            IJwDataGridItem[] dataitem = this.cacheModel.GetIndexs<PlanCityStaticItem>(GetQuerySearchIndex(condition));
            return dataitem;
        }

        /// <summary>
        /// 获取总计行的统计函数，带排序条件
        /// </summary>
        /// <param name="condition">当前的查询条件</param>
        /// <param name="items">当前所有的数据列表</param>
        /// <returns></returns>
        private IJwDataGridItem SummaryRow(ExGridDataCondition condition, List<IJwDataGridItem> items)
        {
            //1:过滤，搜索
            var command = BuildSummaryCommand();
            // Builds the indexes again, so the ReportStatis calls and the sort reset in
            // GetQuerySearchIndex run a second time for each refresh that shows a total row.
            SearchIndex[] indexs = GetQuerySearchIndex(condition);

            // The summary uses the same filters as the rows shown but the summary column set, with
            // the display columns passed alongside.
            var row = projectUnitPrice.CreateSummaryRow(JwDataGrid_Report, command, indexs, BPlanReport.CityStaticSummaryColumn, BPlanReport.DisplayCityStaticColumn);
            return row;
        }

        #endregion

    }
}
