/*
 * Shows a per-account city and region report in a WPF grid whose rows come from a SearchCache. The
 * cache's base command selects the display columns of the city-region statistics table,
 * inner-joined to the account table. The host pushes a date range, a device and the selected
 * accounts through RefreshData. On refresh the grid calls back GetSearchIndex to build one search
 * index per account, then calls LoadGridData to read rows through those indexes.
 * GetSearchQueryColumns sets the column layout, and a pool-thread pass fills the static
 * queryColumns list used by the advanced-search dialog. Saved templates are applied as a named
 * custom filter, and export turns each cell into display text through GetConverRowValue.
 */
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.ExControl;
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Prilarix.Editor.BaiduSEM.Bll;
using QuaveNor.Ellanix.V4;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Prilarix.Control;
using System.Windows.Threading;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class RegionReport_AccountCityStatic : UserControl, IRefreshControl
    {

        #region Fields

        /// <summary>
        /// Accounts picked by the host; GetSearchIndex makes one search index per entry, so an
        /// empty list gives no indexes and no rows. RefreshData replaces it as a whole.
        /// </summary>
        private List<MLeftTreeFilter> accountIds = new List<MLeftTreeFilter>();
        /// <summary>
        /// Static and reassigned by every constructor, so it returns the date range of the most
        /// recently created instance; the export's "time" column reads it.
        /// </summary>
        internal static Func<string> showDateTimeParam;
        /// <summary>
        /// Created once in the constructor and handed to the grid by InitDataGrid and ResetColumn;
        /// LoadGridData reads rows from it.
        /// </summary>
        private SearchCache cache;

        /// <summary>
        /// Module code that keys the saved advanced-search templates, the grid's SearchUnique
        /// value, the pool task names and the log message prefixes.
        /// </summary>
        private readonly string _searchCode = ModuleCodeManager.GetModuleCode(ModuleEnum.Editor_BaiduSEM_RegionReport_AccountCityStatic);
        private Bll.EditorHelper gridBll = new Bll.EditorHelper();
        /// <summary>
        /// Default range runs from seven days ago to yesterday, measured from construction time;
        /// for example, a control created at noon covers noon seven days back to noon the day
        /// before, until RefreshData replaces it.
        /// </summary>
        private DateTime _sdate = DateTime.Now.AddDays(-7);

        private DateTime _edate = DateTime.Now.AddDays(-1);
        /// <summary>
        /// Device filter used by GetSearchIndex: any negative value skips the device clause. The
        /// default 0 still adds a Device == 0 clause until RefreshData sets another value.
        /// </summary>
        private int _device;
        /// <summary>
        /// Static list of columns offered to the advanced-search dialog. FullQueryColumns replaces
        /// it from a pool thread, and each dialog receives whatever list is current when it opens.
        /// </summary>
        private static List<MSearchColumnType> queryColumns = new List<MSearchColumnType>();

        /// <summary>
        /// Column configurations given to ColumnConfigHelper; the order and fixed flags it returns
        /// drive the grid layout in GetSearchQueryColumns.
        /// </summary>
        private static readonly List<ColumnConfigEnum> columnConfigs = new List<ColumnConfigEnum>() {
            ColumnConfigEnum.City,
            ColumnConfigEnum.CityName,
            ColumnConfigEnum.RegionName,
            ColumnConfigEnum.Time,
            ColumnConfigEnum.Device
        };


        #endregion


        #region Constructors

        public RegionReport_AccountCityStatic()
        {
            InitializeComponent();

            // The cache must exist before QueryColumnsAsync, which passes it to InitDataGrid.
            this.cache = new SearchCache(BuildCommand(), new Data.V3.Column[] { });         


            InitSearchAdv();
            InitDataConfig();
            QueryColumnsAsync();

            // The lambda reads the fields each time it runs, so it reflects the latest
            // RefreshData: start and end in yyyy-MM-dd form joined by a tilde.
            showDateTimeParam = () => _sdate.ToString("yyyy-MM-dd") + "~" + _edate.ToString("yyyy-MM-dd");
        }

        #endregion



        /// <summary>
        /// Binds the template combo box to the template id and name keys, hooks item clicks and the
        /// add, delete and edit buttons, then starts the asynchronous template load.
        /// </summary>
        private void InitSearchAdv()
        {
            JwComboBoxSearch_AdvSearch.SelectedValuePath = SearchAdvConst.KeyAdvSearchId;
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = SearchAdvConst.KeyAdvSearchName;
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += OnJwComboBoxItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += OnJwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += OnJwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += OnJwComboBoxSearch_AdvSearch_ButtonEditClick;
            InitSearchTemplates();
        }


        #region DataGrid

        private void InitDataConfig()
        {
            // The grid invokes these two delegates on each refresh: GetSearchIndex for the query
            // scope and LoadGridData for the rows.
            this.JwDataGrid_Report.GetSearchIndex = new ExGridData.GetSearchIndexDelegate(this.GetSearchIndex);
            this.JwDataGrid_Report.LoadData = new ExGridData.LoadDataDelegate(this.LoadGridData);
            this.JwDataGrid_Report.SearchWatermark = "搜索城市";
            // SearchUnique is the module code, the tab key and a fixed number joined as a string.
            this.JwDataGrid_Report.SearchUnique = _searchCode + ModuleCodeManager.KeyTab + 154;

            Button_Export.Click += Button_Export_Click;
            JwDataGrid_Report.SummaryRowDelegate = JwDataGrid_Report_SummaryRowDelegate;

        }

        private IJwDataGridItem[] LoadGridData(ExGridDataCondition condition)
        {
            // The indexes name which per-account tables to read and the where clause for each one;
            // the cache turns the matching rows into AccountCityStaticItem objects.
            return this.cache.GetIndexs<AccountCityStaticItem>(GetSearchIndex(condition));
        }

        private IJwDataGridItem JwDataGrid_Report_SummaryRowDelegate(ExGridDataCondition condition, List<IJwDataGridItem> listData)
        {
            // The summary row uses the same search indexes as the data rows, so its totals follow
            // the same device and column filters, but it selects the summary columns.
            var cmd = BuildQueryCommand();
            var indexs = GetSearchIndex(condition);

            return gridBll.CreateSummaryRow(JwDataGrid_Report, cmd, indexs, BAccountReport.CityStaticSummaryColumn, BAccountReport.DisplayCityStaticColumn);
        }

        private Command BuildQueryCommand()
        {
            // Same join as BuildCommand, but it selects the summary column set, not the display
            // columns.
            var table = Sem.AccountReportConvertCityRegionStatis.Select(BAccountReport.CityStaticSummaryColumn.Values.ToArray());

            table.InnerJoin(Sem.Account, new ColumnPair(Sem.AccountReportConvertCityRegionStatis.AccountId, Sem.Account.AccountId));

            return table;
        }

        public void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<MLeftTreeFilter> _selectTreeItems)
        {
            // The parameters shadow the fields, so the this. prefix is required. All four values
            // are set before ToRefreshData, which calls back into GetSearchIndex and reads them.
            // The tree list must not be null, because GetSearchIndex enumerates it.
            this._sdate = _sdate;
            this._edate = _edate;
            this._device = _device;
            this.accountIds = _selectTreeItems;
            JwDataGrid_Report.ToRefreshData();
        }

        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            var listIndex = new List<SearchIndex>();
            foreach (var item in accountIds)
            {
                var indexItem = new SearchIndex();
                // The table index comes from each account's platform and id, so each account reads
                // its own table.
                indexItem.Index = DBKeyHelper.GetTableIndex(item.plat, item.accId);
                var wb = new WhereBuilder();

                // A negative value means all devices. Any value from zero up adds an equality
                // clause; for example, _device = 2 gives Device == 2.
                if (_device >= 0)
                {
                    wb.And(Sem.AccountReportConvertCityRegionStatis.Device == _device);
                }

                //字段筛选条件
                wb.And(condition.Where);
                indexItem.Where = wb;

                listIndex.Add(indexItem);

                // The date range is never added to the where builder; this call is the only place
                // in GetSearchIndex that receives _sdate and _edate.
                DBKeyHelper.ReportStatis(Sem.AccountReportConvertCityRegionStatis, indexItem.Index, _sdate, _edate, _device);

                // Every loop pass sets the same sort. With no accounts the loop body never runs,
                // so the cache keeps its previous sort and the result array is empty.
                this.cache.Sort = condition.Sort;
            }
            return listIndex.ToArray();
        }
        private Command BuildCommand()
        {
            // Base command for the cache. The inner join drops statistics rows whose AccountId has
            // no match in the account table.
            var table = Sem.AccountReportConvertCityRegionStatis.Select(BAccountReport.DisplayCityStaticColumn.Values.ToArray());
            table.InnerJoin(Sem.Account, new ColumnPair(Sem.AccountReportConvertCityRegionStatis.AccountId, Sem.Account.AccountId));

            return table;
        }
        #region 导出报表
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            // Export failures are only logged; the user sees no message.
            try
            {
                ExportHelpers.Export(this.JwDataGrid_Report, "导出城市地域对比报表.xlsx", GetConverRowValue);
            }
            catch (Exception ec)
            {
                LogHelper.Log.Error("导出城市地域对比报表", ec);
            }
        }



        private object GetConverRowValue(DataReaderItem item, SqlColumn column)
        {
            // The lowered Name is used for the comparisons below. When Name is empty the code
            // falls back to AsName, which is not lowered.
            var columnName = column.Name?.ToLower();
            if (string.IsNullOrEmpty(columnName))
            {
                columnName = column.AsName;
            }
            // The time cell exports the control's date range text, not the stored value.
            if (columnName == "time")
            {
                return showDateTimeParam.Invoke();
            }
            else
            {
                var vlaue = (string)item[column];

                // A null or empty cell exports as "-" before any column-specific conversion.
                if (vlaue == null || string.IsNullOrEmpty(vlaue))
                {
                    return "-";
                }

                switch (columnName)
                {
                    case "cityid":
                    case "regionid":
                        // Both id columns look up a region name from the Baidu region list; text
                        // that cannot be parsed becomes the fallback 0 before the lookup.
                        int region_id = MyConvert.ToInt(vlaue, 0);
                        var regionname = SDK.RegionManager.GetRegion(EPlatform.Baidu, region_id);
                        if (regionname == null)
                        {
                            // An id with no known region exports as null rather than "-".
                            return (null);
                        }
                        return regionname.Name;
                    case "pausedesc":
                        return SDK.CommonTypeManager.GetPauseDesc(vlaue);
                    case "device":
                        // Device codes become labels: 2 is mobile, 1 is computer, and every other
                        // code, 0 included, becomes "all". These match the enum filter items built
                        // in GetExGridDataColumnInfo.
                        switch ((int)item[column])
                        {
                            case 2:
                                return ("移动");
                            case 1:
                                return ("计算机");
                            default:
                                return ("全部");
                        }

                }
                // Rate columns are found by lowered Name only, never by AsName. Their values are
                // formatted as percentages by DealWithRat.
                if (!string.IsNullOrEmpty(column.Name) && Client.Common.ExportHelpers.DicRateName.ContainsKey(column.Name.ToLower()))
                {
                    return DealWithRat(vlaue);
                }
                // Decimal columns are rounded to two places; for example, 3.14159 exports as
                // "3.14".
                if (column.Column.Type == DataType.Decimal)
                {
                    return ((double)item[column]).ToString("0.00");
                }
                else
                {
                    return vlaue;
                }
            }
        }

        /// <summary>
        /// Parses with 0 as the fallback and appends a percent sign; for example, "0.5" becomes
        /// "0.50%", and unparsable text becomes "0.00%".
        /// </summary>
        private string DealWithRat(object vr)
        {
            return MyConvert.ToDouble(vr, 0).ToString("0.00") + "%";
        }









        #endregion

        #endregion


        #region 高级查询


        private void OnJwComboBoxItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            // The template comes from the clicked Border's Tag. Any other sender, or a Tag that is
            // not a template, is ignored.
            var itemBorder = sender as System.Windows.Controls.Border;
            if (itemBorder != null)
            {
                item = itemBorder.Tag as MAdvSearchTemplateItem;
            }
            if (item == null)
            {
                return;
            }

            var wb = GetAdvSearchWhere(item.Conditions);
            // Clicking a template whose conditions produce no clauses leaves the current filter
            // untouched. ChoosbrilaViaTemplate applies the where even when it is empty.
            if (wb.WhereCount <= 0)
            {
                return;
            }

            // Uses the same "advsearch" key as ChoosbrilaViaTemplate, so both paths set the same
            // named custom filter on the grid.
            this.JwDataGrid_Report.SetFilterCustomWhere("advsearch", item.TemplateName, wb);
            this.JwDataGrid_Report.ToRefreshData();
        }


        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // ANDs together the clause that AdvSearchManager.FilterValue builds for each condition
            // and skips conditions that produce no clause. A null or empty list returns an empty
            // builder.
            var wb = new WhereBuilder();

            if (conditions == null || conditions.Count <= 0)
            {
                return wb;
            }
            else
            {
                foreach (var item in conditions)
                {
                    var tmpwb = AdvSearchManager.FilterValue(item.Column, item.Filter);

                    if (tmpwb.WhereCount > 0)
                    {
                        wb.And(tmpwb);
                    }
                }
            }
            return wb;
        }

        private void OnJwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The template is taken from the edit button's Tag; without a button or a template
                // the handler does nothing.
                var button = sender as System.Windows.Controls.Button;
                MAdvSearchTemplateItem item = null;
                if (button != null)
                {
                    item = button.Tag as MAdvSearchTemplateItem;
                    if (item == null)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }

                var advSearch = new Controls.Modules.ModuleAdvSearch();
                // The dialog opens preloaded with the template. When it calls back,
                // ChoosbrilaViaTemplate reloads the combo list and applies the returned template.
                advSearch.IniAdvSearch(_searchCode, queryColumns, ChoosbrilaViaTemplate, item);
                ShellWindow.PopupShowDialog(ShellWindow.DialogResizeName, advSearch, Window.GetWindow(this));
            }
            catch (Exception ec)
            {
                LogHelper.Log
                                  .Error(_searchCode + "_ButtonModifyClick", ec);
            }
        }

        private void OnJwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var button = sender as System.Windows.Controls.Button;
                MAdvSearchTemplateItem item = null;
                if (button != null)
                {
                    item = button.Tag as MAdvSearchTemplateItem;
                    if (item == null)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }

                // Deletion happens only after the user confirms with Yes.
                if (JwMessageBox.Show("确认是否要删除名称为\"" + item.TemplateName + "\"的模板?", "删除", JwMessageBoxButton.YesNo)
                    == System.Windows.MessageBoxResult.Yes)
                {
                    // The handler reloads the stored templates and matches the clicked one by
                    // UUID, because the clicked object is not the stored instance. When nothing
                    // matches, the list is saved back unchanged.
                    var lt = AdvSearchManager.GetSearchTemplates(_searchCode, User.UserId, Sem.DataBase);
                    MAdvSearchTemplateItem delItem = null;
                    foreach (var mItem in lt)
                    {
                        if (item.UUID == mItem.UUID)
                        {
                            delItem = mItem;
                            break;
                        }
                    }
                    if (delItem != null)
                    {
                        lt.Remove(delItem);
                    }
                    AdvSearchManager.SaveTemplates(_searchCode, User.UserId, lt);

                    // Only the combo list is reloaded; any grid filter already applied from the
                    // deleted template stays in place.
                    InitSearchTemplates();
                }
            }
            catch (Exception ec)
            {
                LogHelper.Log
                                  .Error(_searchCode + "_ButtonDeleteClick", ec);
            }
        }

        private void OnJwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var advSearch = new Controls.Modules.ModuleAdvSearch();
                // A null template makes the dialog start with no preset conditions.
                advSearch.IniAdvSearch(_searchCode, queryColumns, ChoosbrilaViaTemplate, null);
                ShellWindow.PopupShowDialog(ShellWindow.DialogResizeName, advSearch, Window.GetWindow(this));
            }
            catch (Exception ec)
            {
                LogHelper.Log
                                  .Error(_searchCode + "_ButtonEditClick", ec);
            }
        }

        private void ChoosbrilaViaTemplate(MAdvSearchTemplateItem item)
        {
            // The combo list is reloaded on every callback, even when the item is null; for a null
            // item this is the only effect.
            InitSearchTemplates();

            if (item == null)
            {
                return;
            }

            WhereBuilder wb = GetAdvSearchWhere(item.Conditions);

            // Unlike the item-click path, this applies the where clause even when it holds no
            // conditions.
            this.JwDataGrid_Report.SetFilterCustomWhere("advsearch", item.TemplateName, wb);
            this.JwDataGrid_Report.ToRefreshData();
        }

        private void InitSearchTemplates()
        {
            // Templates load on a pool thread, and the result is handed to
            // InvokeHelper.BeginInvoke for the ItemsSource assignment. Each call starts a separate
            // load.
            ThreadHelper.Pool(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(_searchCode, User.UserId, Sem.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                });
            });
        }

        #endregion


        #region  查询条件查询词 

        private void QueryColumnsAsync()
        {
            try
            {
                int sortIndex;
                // The grid columns are built synchronously so the grid can be set up with the
                // cache and the sort index. The query-column list for advanced search is filled
                // afterwards on a pool task named by the module code and the adv key.
                var cols = GetSearchQueryColumns(out sortIndex);
                JwDataGrid_Report.InitDataGrid(this.cache, cols,
                    null, sortIndex, 120d, 50d, 800d);

                ThreadHelper.Pool(FullQueryColumns, _searchCode + ModuleCodeManager.KeyAdv);
            }
            catch (Exception ec)
            {
                LogHelper.Log.Error("初始化查询列出错", ec);
            }
        }

        internal void RefreshColumns()
        {
            try
            {
                int sortIndex;
                // Rebuilds the layout after the column configuration changes: it restarts the
                // query-column fill, resets the grid columns on the same cache, then reloads the
                // data.
                var cols = GetSearchQueryColumns(out sortIndex);
                ThreadHelper.Pool(FullQueryColumns, _searchCode + ModuleCodeManager.KeyAdv);
                JwDataGrid_Report.ResetColumn(this.cache, cols, null, sortIndex);
                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ec)
            {
                LogHelper.Log.Error("重置查询列出错", ec);
            }
        }

        private List<ExGridDataColumn> GetSearchQueryColumns(out int sortIndex)
        {


            int sortCount = 0;
            var cols = new List<ExGridDataColumn>();
            // The sort index starts at 3 and rises by one for each fixed configured column. For
            // example, two fixed columns other than device give a sort index of 5.
            sortIndex = 3;


            var exColumnConfigs = Common.ColumnConfigHelper.GetColumnConfig(columnConfigs, out sortCount);

            foreach (var item in exColumnConfigs)
            {
                SqlColumn gridDataColumn;
                // Only configured columns that also exist in the display column set are shown, in
                // the order the configuration returns.
                if (BAccountReport.DisplayCityStaticColumn.TryGetValue(item.ColumnName.ToLower(), out gridDataColumn))
                {
                    // Device is left out here because it is inserted at a fixed place below.
                    if (item.ColumnName.ToLower() != "device")
                    {
                        ExGridDataColumn col;
                        MSearchColumnType qCol;

                        GetExGridDataColumnInfo(gridDataColumn, out col, out qCol);

                        if (col != null)
                        {
                            cols.Add(col);
                        }

                        if (item.IsFixed)
                        {
                            sortIndex++;
                        }
                    }

                }

            }

            // Each Insert(0) pushes the earlier ones right, so the final order is Time, device,
            // city id, region id, then the configured columns. The two id columns built here have
            // no filter, unlike the ones GetExGridDataColumnInfo would build.
            cols.Insert(0, new ExGridDataColumn("地域Id", "regionid", (IValueConverter)null, 173));

            cols.Insert(0, new ExGridDataColumn("城市Id", "cityid", (IValueConverter)null, 173));

            ExGridDataColumn deviceCol;
            MSearchColumnType deviceQCol;

            GetExGridDataColumnInfo(BAccountReport.DisplayCityStaticColumn["device"], out deviceCol, out deviceQCol);

            cols.Insert(0, deviceCol);


            cols.Insert(0, new ExGridDataColumn("Time", "time", (IValueConverter)null, 173));



            return cols;
        }




        private void FullQueryColumns()
        {
            try
            {
                // Replaces the static list before filling it. If an exception stops the loop, the
                // list holds only the columns added before the failure.
                queryColumns = new List<MSearchColumnType>();
                foreach (var item in BAccountReport.DisplayCityStaticColumn)
                {
                    ExGridDataColumn col;
                    MSearchColumnType qCol;

                    GetExGridDataColumnInfo(item.Value, out col, out qCol);

                    // Time, city id and region id return no query column, so advanced search never
                    // offers them.
                    if (qCol != null)
                    {
                        queryColumns.Add(qCol);
                    }
                }
            }
            catch (Exception ec)
            {
                LogHelper.Log.Error("完全查询列出错", ec);
            }
        }

        /// <summary>    
        /// 获取某字段的详情
        /// </summary>
        /// <param name="sqlColumn"></param>
        /// <param name="gridDataColumn"></param>
        /// <param name="queryColumn"></param>
        private void GetExGridDataColumnInfo(SqlColumn sqlColumn, out ExGridDataColumn gridDataColumn, out MSearchColumnType queryColumn)
        {
            try
            {
                // The switch uses the lowered Name. Time gets a between filter from
                // GetDateFilterCustom. The two name columns get text filters. The two id columns
                // get include filters that map names to region codes. Device gets the 0, 1, 2 enum
                // filter shared with advanced search. Every other column gets a digit filter.
                switch (sqlColumn.Name.ToLower())
                {
                    case "time":
                        gridDataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Number_Between, aCustomFilterFun: GetDateFilterCustom));
                        gridDataColumn.ColumnTitle = "日期";
                        queryColumn = null;
                        return;
                    case "cityname":
                    case "regionname":
                        gridDataColumn = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText());
                        queryColumn = new MSearchColumnType(sqlColumn, FilterEnum.Text);
                        return;
                    case "cityid":
                        gridDataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.String_Include, aCustomFilterFun: GetCityIdFilterCustom));
                        gridDataColumn.ColumnTitle = "城市Id";
                        queryColumn = null;
                        return;
                    case "regionid":
                        gridDataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.String_Include, aCustomFilterFun: GetCityNameFilterCustom));
                        gridDataColumn.ColumnTitle = "地域Id";
                        queryColumn = null;
                        return;
                    case "device":
                        List<MEnumFilterItem> deviceFilterItem = new List<MEnumFilterItem>();
                        // The values 0, 1 and 2 match the device codes that the export converter
                        // turns into labels.
                        deviceFilterItem.Add(new MEnumFilterItem() { Text = "全部", Value = 0 });
                        deviceFilterItem.Add(new MEnumFilterItem() { Text = "计算机", Value = 1 });
                        deviceFilterItem.Add(new MEnumFilterItem() { Text = "移动", Value = 2 });
                        gridDataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(deviceFilterItem));
                        queryColumn = new MSearchColumnType(sqlColumn, FilterEnum.Enum, deviceFilterItem);
                        return;
                    default:
                        var title = sqlColumn.Title;

                        // These suffix checks compare Name case-sensitively, unlike the switch.
                        // Each of the three suffixes appends the same note to the title used by
                        // both the grid column and the query column.
                        if (sqlColumn.Name.EndsWith("__div__actrt"))
                        {
                            title += "(推广单位平均值)";
                        }
                        else if (sqlColumn.Name.EndsWith("__div__aic"))
                        {
                            title += "(推广单位平均值)";
                        }
                        else if (sqlColumn.Name.EndsWith("__div__aiem"))
                        {
                            title += "(推广单位平均值)";
                        }
                        gridDataColumn = new ExGridDataColumn(sqlColumn, title, false, true, new ExGridDataFilterDigit());
                        queryColumn = new MSearchColumnType(sqlColumn, FilterEnum.Digit, null, title);

                        return;
                }
            }
            catch (Exception ec)
            {
                // On failure both outputs are null. The configured-column loop and
                // FullQueryColumns check for null before adding a result.
                gridDataColumn = null;
                queryColumn = null;
                LogHelper.Log.Error("获取列详情出错", ec);
            }
        }

        #region 搜索自定义

        private WhereBuilder GetDateFilterCustom(SqlColumn sqlColumn, MSearchFilter filter)
        {
            // At least two values are required. Each value is reduced to its day, and the clause
            // keeps rows whose value lies between the two days, both ends included. With fewer
            // values the method returns null and builds no clause.
            if (filter.FilterItem.ValueList.Count > 1)
            {
                var start_day = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                var end_day = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));
                return sqlColumn.Column >= start_day & sqlColumn.Column <= end_day;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Turns the typed text into region codes. For the four include/exclude-style signs, a
        /// value matches every region whose name contains it; for other signs the name must be
        /// equal. Codes from all values are collected into one list. For example, if one included
        /// value matches regions with codes 1 and 5, the clause is Column == [1, 5]. NotExclude,
        /// NotEqual and NotInclude compare with != instead.
        /// </summary>
        private WhereBuilder GetCityIdFilterCustom(SqlColumn sqlColumn, MSearchFilter filter)
        {
            if (filter.FilterItem.ValueList == null || filter.FilterItem.ValueList.Count <= 0)
            {
                return null;
            }

            // The full Baidu region list is fetched on every call.
            var regions = SDK.RegionManager.GetAllRegion(EPlatform.Baidu);

            List<long> listPauses = new List<long>();

            foreach (var item in filter.FilterItem.ValueList)
            {

                if (filter.FilterItem.FilterSign == EFilterSign.Include
                || filter.FilterItem.FilterSign == EFilterSign.Exclude
                || filter.FilterItem.FilterSign == EFilterSign.NotInclude
                || filter.FilterItem.FilterSign == EFilterSign.NotExclude)
                {
                    //单向搜索包含

                    foreach (var itemp in regions.Where(itemp => itemp.Name.IndexOf(item.ToString()) >= 0))
                    {
                        listPauses.Add(itemp.Code);
                    }
                }
                else
                {
                    //单向搜索相等

                    foreach (var itemp in regions.Where(itemp => itemp.Name == item.ToString()))
                    {

                        listPauses.Add(itemp.Code);
                    }
                }


            }
            // Exclude falls through to the == branch, while NotExclude, NotEqual and NotInclude
            // take the != branch.
            if (filter.FilterItem.FilterSign == EFilterSign.NotExclude ||
              filter.FilterItem.FilterSign == EFilterSign.NotEqual ||
              filter.FilterItem.FilterSign == EFilterSign.NotInclude)
            {
                return sqlColumn.Column != listPauses.ToArray();
            }
            else
            {
                return sqlColumn.Column == listPauses.ToArray();
            }

        }

        /// <summary>
        /// Works the same way as GetCityIdFilterCustom, mapping typed names to region codes; the
        /// region id column uses this one.
        /// </summary>
        private WhereBuilder GetCityNameFilterCustom(SqlColumn sqlColumn, MSearchFilter filter)
        {
            if (filter.FilterItem.ValueList == null || filter.FilterItem.ValueList.Count <= 0)
            {
                return null;
            }

            // The full Baidu region list is fetched on every call, as in the city id version.
            var regions = SDK.RegionManager.GetAllRegion(EPlatform.Baidu);

            List<long> listPauses = new List<long>();

            foreach (var item in filter.FilterItem.ValueList)
            {

                if (filter.FilterItem.FilterSign == EFilterSign.Include
                || filter.FilterItem.FilterSign == EFilterSign.Exclude
                || filter.FilterItem.FilterSign == EFilterSign.NotInclude
                || filter.FilterItem.FilterSign == EFilterSign.NotExclude)
                {
                    //单向搜索包含

                    foreach (var itemp in regions.Where(itemp => itemp.Name.IndexOf(item.ToString()) >= 0))
                    {
                        listPauses.Add(itemp.Code);
                    }
                }
                else
                {
                    //单向搜索相等

                    foreach (var itemp in regions.Where(itemp => itemp.Name == item.ToString()))
                    {

                        listPauses.Add(itemp.Code);
                    }
                }


            }
            // As in the city id version, only NotExclude, NotEqual and NotInclude produce the !=
            // comparison; every other sign uses ==.
            if (filter.FilterItem.FilterSign == EFilterSign.NotExclude ||
              filter.FilterItem.FilterSign == EFilterSign.NotEqual ||
              filter.FilterItem.FilterSign == EFilterSign.NotInclude)
            {
                return sqlColumn.Column != listPauses.ToArray();
            }
            else
            {
                return sqlColumn.Column == listPauses.ToArray();
            }

        }


        #endregion


        #endregion

    }
}
