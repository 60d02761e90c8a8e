/*
 * Shows a per-plan, per-province statistics report in a WPF grid, with export to file and saved
 * advanced-search templates. The constructor builds a search cache over a query that joins the
 * province statistics table to the plan and account tables, starts loading the template list, and
 * builds grid columns from the user's column configuration. RefreshData stores the date range,
 * device and tree selection, then asks the grid to refresh. The grid then calls GetSearchIndex and
 * LoadData, which build one search index per selected tree item and read rows through the shared
 * cache. The template dialogs report back through Callback, which rebinds the template list and
 * applies the chosen template's conditions as a grid filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor.Model;
using EPlatform = QuaveNor.EPlatform;
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// RegionReport_PlanProvStatic.xaml 的交互逻辑
    /// </summary>
    public partial class RegionReport_PlanProvStatic : UserControl, IRefreshControl
    {

        /// <summary>
        /// Built once in the constructor and handed to InitDataGrid and ResetColumn. GetSearchIndex
        /// sets its Sort, and LoadData reads rows through it.
        /// </summary>
        SearchCache _searchCache = null;
        #region 初始高级搜索参数
        /// <summary>
        /// Used as the key for stored templates, as the prefix of the grid's SearchUnique, as the
        /// thread-pool task name and in log messages.
        /// </summary>
        readonly string entityId = "RegionReport_PlanProvStatic_AdvSearch";
   
        /// <summary>
        /// The default range is the seven days ending yesterday: for a control built on the 10th,
        /// it runs from the 3rd to the 9th. RefreshData replaces it.
        /// </summary>
        DateTime _sdate = DateTime.Now.AddDays(-7);
        DateTime _edate = DateTime.Now.AddDays(-1);
        /// <summary>
        /// GetSearchIndex filters on device only when this is zero or more. Until RefreshData sets
        /// it, the default 0 is applied as a filter.
        /// </summary>
        int _device;
        /// <summary>
        /// Starts empty, so GetSearchIndex returns no indexes and LoadData gets nothing until
        /// RefreshData supplies a selection.
        /// </summary>
        private List<MLeftTreeFilter> _selectTreeItems = new List<MLeftTreeFilter>();
        //用来保存已选中的高级搜索框的字段
        static  List<MSearchColumnType> AdvSearchColumns = new List<MSearchColumnType>();
        #endregion 初始高级搜索参数
        /// <summary>
        /// Static, and reassigned by the newest instance in its constructor, so it returns
        /// the date range of whichever instance was built last.
        /// </summary>
        internal static Func<string> DateRangeText;
        #region ini

        /// <summary>
        /// Used only by SummaryRow to build the grid's summary row.
        /// </summary>
        Bll.EditorHelper _gridHelper = new Bll.EditorHelper();
        public RegionReport_PlanProvStatic()
        {
            InitializeComponent();
        
            // Must run before IniGrid, because IniGrid passes this cache to InitDataGrid.
            // NewDbCommand2 supplies the display-column query.
            this._searchCache = new SearchCache(this.NewDbCommand2(), new Column[0]);
  

            IniAdvSearchListBox();
            IniGrid();
            DateRangeText = GetDateRangeText;

        }
        /// <summary>
        /// Wires the template combo box and the grid delegates. Template loading runs
        /// asynchronously inside Bind_AdvSearchListBox, so the combo box may be empty when the
        /// control first appears.
        /// </summary>
        void IniAdvSearchListBox()
        {
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = MAdvSearchTemplateItem.Static_UUID;
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = MAdvSearchTemplateItem.Static_TemplateName;
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += new RoutedEventHandler(ComboBoxSearch_AdvSearch_ItemBorderMouseDown);
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ButtonAddClick);
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ButtonDeleteClick);
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ButtonEditClick);
            Bind_AdvSearchListBox();
            this.JwDataGrid_Report.GetSearchIndex = GetSearchIndex;
            this.JwDataGrid_Report.LoadData = LoadData;

            this.JwDataGrid_Report.SearchWatermark = "按计划名称或计划id查询";
            // Gives a key such as "RegionReport_PlanProvStatic_AdvSearch_154", built from entityId
            // and the literal number.
            this.JwDataGrid_Report.SearchUnique = this.entityId + "_" + 154.ToString();
            this.Button_Export.Click += Button_Export_Click;
            this.JwDataGrid_Report.SummaryRowDelegate = SummaryRow;
        }
        /// <summary>
        /// Builds a fresh command from the summary columns, but reuses the same search indexes as
        /// LoadData. The totals therefore follow the same tree selection, device and grid filters
        /// as the rows.
        /// </summary>
        IJwDataGridItem SummaryRow(ExGridDataCondition a, List<IJwDataGridItem> b)
        {
            Command cmd = NewDbCommand();
            SearchIndex[] indexs = this.GetSearchIndex(a);
            var itemp = this._gridHelper.CreateSummaryRow(this.JwDataGrid_Report, cmd, indexs, BPlanReport.ProvStaticSummaryColumn, BPlanReport.DisplayProvStaticColumn);
            return itemp;
        }
        /// <summary>
        /// Selects the summary column set. NewDbCommand2 selects the display column set with the
        /// same joins. Because both joins are inner joins, statistics rows without a matching plan,
        /// or plans without a matching account, are dropped.
        /// </summary>
        Command NewDbCommand()
        {
            Command _cmd = Sem.PlanReportConvertProvRegionStatis.Select(BPlanReport.ProvStaticSummaryColumn.Values.ToArray());
            _cmd.InnerJoin(Sem.PlanList, new ColumnPair[] { new ColumnPair(Sem.PlanReportConvertProvRegionStatis.PlanId, Sem.PlanList.PlanId) });
            _cmd.InnerJoin(Sem.Account, new ColumnPair[] { new ColumnPair(Sem.Account.AccountId, Sem.PlanList.AccountId) });
            return _cmd;
        }
        /// <summary>
        /// GetSearchIndex also sets the cache's Sort as a side effect, so it has to run before
        /// GetIndexs for the rows to come back in the grid's order.
        /// </summary>
        IJwDataGridItem[] LoadData(ExGridDataCondition a)
        {
            SearchIndex[] searchIndex = this.GetSearchIndex(a);
            IJwDataGridItem[] items = this._searchCache.GetIndexs<PlanProvStaticItem>(searchIndex);
            return items;
        }
        /// <summary>
        /// 刷新完成事件
        /// </summary>
        public void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<MLeftTreeFilter> _selectTreeItems)
        {
            // The parameters shadow the fields, which is why each assignment uses this.
            this._sdate = _sdate;
            this._edate = _edate;
            this._device = _device;
            // Keeps the caller's list reference rather than copying it, so later changes the
            // caller makes to that list affect the next query.
            this._selectTreeItems = _selectTreeItems;
            // This refresh makes the grid call LoadData and GetSearchIndex again, so the new
            // values take effect here.
            this.JwDataGrid_Report.ToRefreshData();
        }
        /// <summary>
        /// Shared by the export "day" column and by the static DateRangeText delegate.
        /// </summary>
        string GetDateRangeText()
        {
            return this._sdate.ToString(ConstStrings.DateFormat_Y_M_D) + " ~ " + this._edate.ToString(ConstStrings.DateFormat_Y_M_D);
        }
        /// <summary>
        /// Produces one SearchIndex per selected tree item. Each index takes its table index from
        /// the item's platform and account, plus a where clause. Example: device 1 and two items,
        /// one a fully checked account and one with plan ids 5 and 7, give two indexes. Both filter
        /// on device 1 and the grid's where clause, and only the second also filters on those plan
        /// ids.
        /// </summary>
        SearchIndex[] GetSearchIndex(ExGridDataCondition a)
        {
            List<SearchIndex> list = new List<SearchIndex>();
            foreach (MLeftTreeFilter itemTemp in this._selectTreeItems)
            {
                SearchIndex index = new SearchIndex();
                index.Index = DBKeyHelper.GetTableIndex(itemTemp.plat, itemTemp.accId);
                WhereBuilder wb = new WhereBuilder();
                if (this._device >= 0)
                {
                    wb.And(Sem.PlanReportConvertProvRegionStatis.Device == this._device);
                }
                //推广计划级别
                if (!itemTemp.IsCheckedAcc && itemTemp.Ids != null && itemTemp.Ids.Count > 0)
                {
                    wb.And(Sem.PlanList.PlanId == itemTemp.Ids.ToArray());
                }
                // The grid's own column filters and search text are ANDed last, after the device
                // and plan conditions.
                wb.And(a.Where);
                index.Where = wb;
                list.Add(index);

                // Called once per item, after its index is built, with the stored date range and
                // device. It runs on every data load and every summary request.
                DBKeyHelper.ReportStatis(Sem.PlanReportConvertProvRegionStatis, index.Index, this._sdate, this._edate, this._device);
            }
            // Sort is stored on the shared cache instead of being returned, which is why the call
            // order in LoadData matters.
            this._searchCache.Sort = a.Sort;
            return list.ToArray();
        }

        /// <summary>
        /// Used only by the constructor to build the search cache.
        /// </summary>
        Command NewDbCommand2()
        {
            Command _cmd = Sem.PlanReportConvertProvRegionStatis.Select(BPlanReport.DisplayProvStaticColumn.Values.ToArray());
            _cmd.InnerJoin(Sem.PlanList, new ColumnPair[] { new ColumnPair(Sem.PlanReportConvertProvRegionStatis.PlanId, Sem.PlanList.PlanId) });
            _cmd.InnerJoin(Sem.Account, new ColumnPair[] { new ColumnPair(Sem.Account.AccountId, Sem.PlanList.AccountId) });
            return _cmd;
        }
        /// <summary>
        /// 导出
        /// </summary>
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            // Export failures are logged only; no message is shown to the user.
            try
            {
                ExportHelpers.Export(this.JwDataGrid_Report, "导出地域统计报表", ExportCellValue);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("导出地域统计报表", ex);
            }
        }
        /// <summary>
        /// Converts one cell for export. The column is identified by its lowercased Name, or by
        /// AsName when Name is empty; AsName is not lowercased. Trace: "day" returns the date range
        /// whatever the cell holds. An empty value gives "--". A prov code unknown to RegionManager
        /// gives null. A rate column holding "12.345" gives "12.35%".
        /// </summary>
        object ExportCellValue(DataReaderItem row, SqlColumn col)
        {
            string name = col.Name?.ToLower();
            if (string.IsNullOrEmpty(name))
            {
                name = col.AsName;
            }
            if (name == "day")
            {
                // The "day" cell is replaced by the report's date range, so every exported row
                // shows the same range text.
                return GetDateRangeText();
            }

            // The cell is read as a string first. The null or empty check below turns missing
            // values into "--" before any type-specific branch runs.
            string valueString = (string)row[col];
            if (valueString == null || string.IsNullOrEmpty(valueString))
            {
                return "--";
            }
            if (name == "prov" || name == "city")
            {
                // A code that will not parse becomes 0 and is looked up like any other code.
                int regionCode = MyConvert.ToInt(valueString, 0);
                RegionItem region = RegionManager.GetRegion(EPlatform.Unknown, regionCode);
                if (region == null)
                {
                    return null;
                }
                return region.Name;
            }
            if (name == "pausestatus")
            {

                return CommonTypeManager.GetPauseDesc(valueString);
            }
            if (name == "_selectcheck")
            {
                // Reads the cell again, this time as an int. Only 1 and 2 have their own text; any
                // other value, including 0, falls through to the last return.
                switch ((int)row[col])
                {

                    case 2:
                        return "计划预算不足";

                    case 1:
                        return "有效";
                }
                return "推广地域";
            }
            // Uses the original col.Name, so a column known only by AsName never takes the rate
            // branch.
            if (!string.IsNullOrEmpty(col.Name) && ExportHelpers.DicRateName.ContainsKey(col.Name.ToLower()))
            {
                return ConvertRate(valueString);
            }
            if (col.Column.Type == DataType.Double)
            {
                // Two-decimal formatting, for example 3.456 becomes "3.46".
                double value = (double)row[col];
                return value.ToString("0.00");
            }
            return valueString;
        }


        /// <summary>
        /// Parses without scaling and falls back to 0 when parsing fails, so "5" gives "5.00%" and
        /// text that is not a number gives "0.00%".
        /// </summary>
        string ConvertRate(object a)
        {
            return MyConvert.ToDouble(a, 0).ToString("0.00") + "%";
        }
        #endregion
        #region 显示列表高级搜索
        /// <summary>
        /// The template comes from the clicked Border's Tag. If the sender is not a Border, the tag
        /// is not a template, or none of its conditions yields a clause, the method returns and the
        /// current filter stays in place.
        /// </summary>
        void ComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem temp = null;
            System.Windows.Controls.Border border = sender as System.Windows.Controls.Border;
            if (border != null)
            {
                temp = border.Tag as MAdvSearchTemplateItem;
            }
            if (temp == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(temp.Conditions);

            if (where.WhereCount<=0)
            {
                return;
            }
            // The filter is stored under ConstStrings.ColumnKey and labelled with the template
            // name, then the grid reloads with it.
            this.JwDataGrid_Report.SetFilterCustomWhere(ConstStrings.ColumnKey, temp.TemplateName, where);
            this.JwDataGrid_Report.ToRefreshData();
        }
        /// <summary>
        /// 获取搜索框里面的sql
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // A null or empty list returns an empty builder (WhereCount 0). Callers treat that as
            // no filter.
            WhereBuilder wb = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return wb;
            }
            foreach (MAdvSearchColumnCondition itemTemp in conditions)
            {
                // Each condition is turned into its own clause. Conditions that yield no clause
                // are skipped, and the rest are combined with AND.
                WhereBuilder subWB = AdvSearchManager.FilterValue(itemTemp.Column, itemTemp.Filter);
                if (subWB.WhereCount > 0)
                {
                    wb.And(subWB);
                }
            }
            return wb;
        }
        #region 高级搜索
        /// <summary>
        /// 高级搜索编辑事件
        /// </summary>
        void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btnEdit = sender as Button;
                if (btnEdit == null)
                {
                    return;
                }
                MAdvSearchTemplateItem curTemplate = btnEdit.Tag as MAdvSearchTemplateItem;
                if (curTemplate == null)
                {
                    return;
                }
                ModuleAdvSearch module = new ModuleAdvSearch();
                // Opens the dialog pre-filled with the clicked template. Its Callback rebinds the
                // list and applies the result. AdvSearchColumns is the shared static list filled
                // by IniAdvColumn.
                module.IniAdvSearch(this.entityId, AdvSearchColumns, this.Callback, curTemplate);
                ShellWindow.PopupShowDialog(PromptControlTempValue.UserCenter_AdvSearch, module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(this.entityId + ":编辑高级搜索出错", ex);
            }
        }
        /// <summary>
        /// 高级搜索删除事件
        /// </summary>
        void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btnDelete = sender as Button;
                if (btnDelete == null)
                {
                    return;
                }
                MAdvSearchTemplateItem curTemplate = btnDelete.Tag as MAdvSearchTemplateItem;
                if (curTemplate == null)
                {
                    return;
                }
                MessageBoxResult result = JwMessageBox.Show("是否要删除 " + curTemplate.TemplateName + " 模板？", "删除确认", JwMessageBoxButton.YesNo);
                if (result == MessageBoxResult.Yes)
                {
                    // Reloads the stored templates rather than using the bound list, then finds
                    // the entry by UUID.
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(this.entityId, User.UserId, Data.V3.Sem.DataBase);
                    MAdvSearchTemplateItem deleteItem = null;
                    foreach (MAdvSearchTemplateItem pair in templates)
                    {
                        if (curTemplate.UUID == pair.UUID)
                        {
                            deleteItem = pair;
                            break;
                        }
                    }
                    if (deleteItem != null)
                    {
                        templates.Remove(deleteItem);
                    }
                    // The save happens even when no UUID matched, so the stored list is written
                    // back unchanged in that case.
                    AdvSearchManager.SaveTemplates(this.entityId, User.UserId, templates);
                    // Rebinding refreshes the combo box so the deleted template disappears.
                    this.Bind_AdvSearchListBox();

                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(this.entityId + ":删除高级搜索出错", ex);
            }
        }
        /// <summary>
        /// 高级搜索新增事件
        /// </summary>
        void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch module = new ModuleAdvSearch();
                // A null template opens the dialog for a new template, with the same shared
                // columns and Callback as editing.
                module.IniAdvSearch(this.entityId, AdvSearchColumns, this.Callback, null);
                ShellWindow.PopupShowDialog(PromptControlTempValue.UserCenter_AdvSearch, module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(this.entityId + ":新增高级搜索出错", ex);
            }
        }
        /// <summary>
        /// 回调函数
        /// </summary>
        void Callback(MAdvSearchTemplateItem item)
        {
            // The list is rebound even when item is null. The filter is applied only when a
            // template comes back.
            this.Bind_AdvSearchListBox();
            if (item == null)
                return;
            //设置模板选项
            WhereBuilder wb = GetAdvSearchWhere(item.Conditions);
            // Unlike the item click handler, this applies the template even when its conditions
            // yield an empty where clause.
            this.JwDataGrid_Report.SetFilterCustomWhere(ConstStrings.ColumnKey, item.TemplateName, wb);
            this.JwDataGrid_Report.ToRefreshData();
        }
        void Bind_AdvSearchListBox()
        {
            //列表里面的方法通过线程异步调用,因为时间会影响到报表的打开
            ThreadHelper.Pool(() =>
            {
                // Fetched on a pool thread. ItemsSource is assigned only inside the BeginInvoke
                // callback, which runs on the dispatcher thread that owns the control.
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(this.entityId, User.UserId, Data.V3.Sem.DataBase);
                InvokeHelper.BeginInvoke(new Action(() =>
                {
                    this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }), null, true, DispatcherPriority.Normal);
            }, "");
        }
        #endregion
        #endregion
        #region 报表列头设置
        /// <summary>
        /// 报表配置信息集合
        /// </summary>
        static readonly List<ColumnConfigEnum> columnConfigKeys = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum._gridControl_Report_PlanProvStatic_Region,
            ColumnConfigEnum._gridControl_Report_PlanProvStatic_Impr,
            ColumnConfigEnum._gridControl_Report_PlanProvStatic_Click,
            ColumnConfigEnum._gridControl_Report_PlanProvStatic_Spend,
            ColumnConfigEnum._gridControl_Report_PlanProvStatic_Cost,
        };

        /// <summary>
        /// 初始化表头
        /// </summary>
        void IniGrid()
        {
            try
            {
                // IniGrid, called from the constructor, and Ini, which rebuilds the headers, both
                // get their columns from GetHeaderByColumnConfig.
                int fixedColumnCount;
                List<ExGridDataColumn> columns = GetHeaderByColumnConfig(out fixedColumnCount);
                this.JwDataGrid_Report.InitDataGrid(_searchCache, columns, null, fixedColumnCount, 120, 50, 800);
                // The advanced-search columns are built on a pool thread after the grid is set up.
                // Until that finishes, the add and edit dialogs receive whatever AdvSearchColumns
                // holds at that moment.
                ThreadHelper.Pool(IniAdvColumn, this.entityId + ":ini");
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("初始表头", ex);
            }
        }
        /// <summary>
        /// 根据指定需要的列头配置集合获取
        /// </summary>
        List<ExGridDataColumn> GetHeaderByColumnConfig(out int fixedColumnCount)
        {
            int length;
            List<ExColumnConfigModel> configItems = ColumnConfigHelper.GetColumnConfig(columnConfigKeys, out length);
            List<ExGridDataColumn> list = new List<ExGridDataColumn>();
            // Starts at 3 for the three columns placed at the front, then rises by one for each
            // kept column marked fixed. Example: two fixed configured columns found in the
            // dictionary give 5.
            fixedColumnCount = 3;
            foreach (ExColumnConfigModel item in configItems)
            {
                SqlColumn col;
                // A configured item is kept only if its lowercased name exists in
                // DisplayProvStaticColumn and is not "_selectcheck". That column is always added
                // separately below.
                if (BPlanReport.DisplayProvStaticColumn.TryGetValue(item.ColumnName.ToLower(), out col) && item.ColumnName.ToLower() != "_selectcheck")
                {
                    ExGridDataColumn column;
                    MSearchColumnType temp;
                    this.CreateGridColumn(col, out column, out temp);
                    if (column != null)
                    {
                        list.Add(column);
                    }
                    if (item.IsFixed)
                    {
                        fixedColumnCount++;
                    }
                }
            }
            // Columns are inserted at index 0 in reverse order, so the final order is day,
            // _selectcheck, prov, then the configured columns.
            list.Insert(0, new ExGridDataColumn("省份", "prov", null, 173));
            ExGridDataColumn headColumn;
            MSearchColumnType temp2;
            this.CreateGridColumn(BPlanReport.DisplayProvStaticColumn["_selectcheck"], out headColumn, out temp2);
            list.Insert(0, headColumn);
            list.Insert(0, new ExGridDataColumn("状态", @"day", null, 173));
            return list;
        }
        /// <summary>
        /// 获取添加列选择项数据
        /// </summary>
        List<ExGridDataColumn> GetHeaderByColumnItems(out int fixedColumnCount, Dictionary<string, SqlColumn> columns)
        {
            // Every dictionary entry except "_selectcheck" becomes a column, in dictionary order.
            // Then "_selectcheck" and "day" are placed in front. No prov column is inserted here,
            // yet the fixed count is still 3.
            List<ExGridDataColumn> columnHeaders = new List<ExGridDataColumn>();
            fixedColumnCount = 3;
            foreach (KeyValuePair<string, SqlColumn> pair in columns)
            {
                if (pair.Key != "_selectcheck")
                {
                    ExGridDataColumn column;
                    MSearchColumnType temp;
                    this.CreateGridColumn(pair.Value, out column, out temp);
                    if (column != null)
                    {
                        columnHeaders.Add(column);
                    }
                }
            }
            ExGridDataColumn headColumn;
            MSearchColumnType temp2;
            this.CreateGridColumn(BPlanReport.DisplayProvStaticColumn["_selectcheck"], out headColumn, out temp2);
            columnHeaders.Insert(0, headColumn);
            columnHeaders.Insert(0, new ExGridDataColumn("状态", @"day", null, 173));
            return columnHeaders;
        }
        /// <summary>
        /// 高级搜索项
        /// </summary>
        void IniAdvColumn()
        {
            try
            {
                // The shared static list is replaced with a new one, then filled only with columns
                // for which CreateGridColumn returns a search descriptor. Prov, city and day
                // return none, so they are left out.
                AdvSearchColumns = new List<MSearchColumnType>();
                foreach (KeyValuePair<string, SqlColumn> pair in BPlanReport.DisplayProvStaticColumn)
                {
                    ExGridDataColumn column;
                    MSearchColumnType temp;
                    this.CreateGridColumn(pair.Value, out column, out temp);
                    if (temp != null)
                    {
                        AdvSearchColumns.Add(temp);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("RegionReport_PlanProvStatic_AdvSearch ini", ex);
            }
        }
        /// <summary>
        /// 根据类型绑定处理方式及列头
        /// </summary>
        /// <param name="column"></param>
        void CreateGridColumn(SqlColumn column, out ExGridDataColumn headColumn, out MSearchColumnType searchColumn)
        {
            try
            {
                // Assigns both out values on every branch, and sets both to null if anything
                // throws. Callers check for null before adding. The switch matches on the
                // lowercased name.
                string name = column.Name.ToLower();
                FilterEnum type = FilterEnum.数值;
                switch (name)
                {
                    case "prov":
                    case "city":
                        {
                            // Prov and city both get a combo-box filter handled by FilterRegion,
                            // and both are titled "省份". Neither is offered in the advanced search.
                            headColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.ComboBoxSelect, null, FilterRegion));
                            headColumn.ColumnTitle = "省份";
                            searchColumn = null;
                            break;
                        }
                    case "planstatus":
                    case "optimizedate":
                        {
                            headColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText());
                            searchColumn = new MSearchColumnType(column, FilterEnum.日期);
                            break;
                        }
                    case "planname":
                        {
                            headColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
                            searchColumn = new MSearchColumnType(column, FilterEnum.日期, null);
                            break;
                        }
                    case "planid":
                        {
                            headColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
                            searchColumn = new MSearchColumnType(column, FilterEnum.日期, null);
                            break;
                        }
                    case "day":
                        {
                            // The day column gets a date filter handled by FilterPromotionDay, and
                            // is not offered in the advanced search.
                            headColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.DateSelect, null, FilterPromotionDay));
                            headColumn.ColumnTitle = "优化状态";
                            searchColumn = null;
                            break;
                        }
                    case "_selectcheck":
                        {
                            // The values 0, 1 and 2 are shared by the header filter and the
                            // advanced-search descriptor. ExportCellValue prints text only for 1
                            // and 2.
                            List<MEnumFilterItem> items = new List<MEnumFilterItem>();
                            items.Add(new MEnumFilterItem { Text = "未知", Value = 0 });
                            items.Add(new MEnumFilterItem { Text = "有效", Value = 1 });
                            items.Add(new MEnumFilterItem { Text = "计划预算不足", Value = 2 });
                            headColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(items));
                            type = FilterEnum.枚举;
                            searchColumn = new MSearchColumnType(column, type, items);
                            break;
                        }
                    default:
                        {
                            string headTitle = column.Title;
                            // EndsWith checks the original-case Name, not the lowercased one the
                            // switch uses. A name ending in ctr, conversionrate or avgprice gets
                            // the suffix, in both the header and the search title.
                            if (column.Name.EndsWith("ctr"))
                            {
                                headTitle += "(只显示当前页)";
                            }
                            else if (column.Name.EndsWith("conversionrate"))
                            {
                                headTitle += "(只显示当前页)";
                            }
                            else if (column.Name.EndsWith("avgprice"))
                            {
                                headTitle += "(只显示当前页)";
                            }
                            // Every other column is numeric: it gets a digit filter in the header
                            // and a numeric search descriptor with the same title.
                            headColumn = new ExGridDataColumn(column, headTitle, false, true, new ExGridDataFilterDigit());
                            searchColumn = new MSearchColumnType(column, FilterEnum.数值, null, headTitle, "", true);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                headColumn = null;
                searchColumn = null;
                LogHelper.Logger.Error("IniGrid_CreateGridColumn:", ex);
            }
        }
        #region 自定义搜索方法
        /// <summary>
        /// 第一次推广日期或最后一次推广日期
        /// </summary>
        WhereBuilder FilterPromotionDay(SqlColumn column, MSearchFilter value)
        {
            // At least two values are needed. The first and second are converted with
            // DateTimeHelper.GetDay, and the result is an inclusive range that uses both ends.
            // With fewer than two values it returns null, so no clause is added.
            if (value.FilterItem.ValueList.Count > 1)
            {
                int sDate = DateTimeHelper.GetDay(MyConvert.ToDateTime(value.FilterItem.ValueList[0]));
                int eDate = DateTimeHelper.GetDay(MyConvert.ToDateTime(value.FilterItem.ValueList[1]));
                return column.Column >= sDate & column.Column <= eDate;
            }
            return null;
        }
        /// <summary>
        /// 地域搜索
        /// </summary>
        WhereBuilder FilterRegion(SqlColumn column, MSearchFilter value)
        {
            // A null or empty value list returns null, meaning no region condition.
            if (value.FilterItem.ValueList == null || value.FilterItem.ValueList.Count <= 0)
            {
                return null;
            }
            List<RegionItem> allRegions = RegionManager.GetAllRegion(EPlatform.Unknown);
            List<long> regionCodes = new List<long>();
            //中文地域关键词搜索支持省，市，区
            foreach (object item in value.FilterItem.ValueList)
            {
                // Contain, StartWith, NotContain and NotEqual all match the text anywhere in a
                // region name, so StartWith behaves like Contain here. Example: with Contain, a
                // single character adds every region whose name includes it. Other signs need an
                // exact name match.
                if (value.FilterItem.FilterSign == EFilterSign.Contain || value.FilterItem.FilterSign == EFilterSign.StartWith ||
                    value.FilterItem.FilterSign == EFilterSign.NotContain || value.FilterItem.FilterSign == EFilterSign.NotEqual)
                {
                    foreach (var itemp in allRegions.Where(itemp => itemp.Name.IndexOf(item.ToString()) >= 0))
                    {
                        // When several search values match the same region, its code is added more
                        // than once.
                        regionCodes.Add(itemp.Code);
                    }
                }
                else
                {
                    foreach (var itemp in allRegions.Where(itemp => itemp.Name == item.ToString()))
                    {
                        regionCodes.Add(itemp.Code);
                    }
                }
            }
            // NotEqual, MultiNotEqual and NotContain exclude the collected codes, and every other
            // sign includes them. If nothing matched, the comparison is made against an empty code
            // array.
            if (value.FilterItem.FilterSign == EFilterSign.NotEqual ||
                value.FilterItem.FilterSign == EFilterSign.MultiNotEqual || value.FilterItem.FilterSign == EFilterSign.NotContain)
            {
                return column.Column != regionCodes.ToArray();
            }
            return column.Column == regionCodes.ToArray();
        }
        #endregion 自定义搜索方法
        /// <summary>
        /// 重新初始表头
        /// </summary>
        internal void Ini()
        {
            try
            {
                int fixedColumnCount;
                // Rereads the column configuration and resets the columns on the existing cache.
                // The advanced-search columns are rebuilt on a pool thread at the same time, then
                // the grid reloads.
                List<ExGridDataColumn> columns = GetHeaderByColumnConfig(out fixedColumnCount);
                ThreadHelper.Pool(IniAdvColumn, this.entityId + ":ini");
                this.JwDataGrid_Report.ResetColumn(_searchCache, columns, null, fixedColumnCount);
                this.JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("重设列头:", ex);
            }
        }
        #endregion 报表列头设置
    }
}
