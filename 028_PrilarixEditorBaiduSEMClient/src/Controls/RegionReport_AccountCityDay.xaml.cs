/*
 * Shows account report rows, split by day, device and region, in a data grid, with column filters,
 * a summary row, export, and saved advanced-search templates. The constructor builds the detail
 * query for the SearchCache, then sets up the columns and the advanced-search wiring. After that
 * the grid calls back into LoadSearchIndexDelegate, LoadDataDelegate and SummaryRowDelegate, and
 * all three build their per-account conditions through GetSearchIndex. The date range, device and
 * selected tree items are shared fields. The public RefreshData overload sets them, and
 * GetSearchIndex reads them every time the grid asks for data. Template lists and advanced-search
 * columns are built on pool threads, and the combo box is updated back on the UI thread.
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
using QuaveNor.Model;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using EPlatform = QuaveNor.EPlatform;
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// RegionReport.xaml 的交互逻辑
    /// </summary>
    public partial class RegionReport_AccountCityDay : UserControl, IRefreshControl
    {

        #region 变量

        /// <summary>
        /// Left-tree selections that GetSearchIndex turns into one SearchIndex each, so an empty
        /// list produces no indexes and no rows. The public RefreshData overload replaces this
        /// list.
        /// </summary>
        List<MLeftTreeFilter> selectItems = new List<MLeftTreeFilter>();

        /// <summary>
        /// Created in the constructor from GetDataCommand and handed to the grid. GetSearchIndex
        /// writes its Sort on every call, and LoadDataDelegate reads rows through it.
        /// </summary>
        SearchCache dataCache;

        /// <summary>
        /// Key shared by template storage, the grid's search key, the pool task names and log
        /// messages. Saved templates are looked up by this value, so changing it means existing
        /// templates are no longer found.
        /// </summary>
        private readonly string searchUnique = "RegionReport_AccountCityDay";//缓存关键字
        /// <summary>
        /// Static, so every instance of this control shares one list. Each IniAdvSearchColumns run
        /// replaces it, and the add and edit dialogs receive whatever list is current when they
        /// open.
        /// </summary>
        static List<MSearchColumnType> advSearchFilterList = new List<MSearchColumnType>();


        /// <summary>
        /// Column groups passed to ColumnConfigHelper.GetColumnConfig to fetch the configured
        /// columns for this report.
        /// </summary>
        static readonly List<ColumnConfigEnum> columnConfigEnums = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.地域,
            ColumnConfigEnum.主页,
            ColumnConfigEnum.展现,
            ColumnConfigEnum.详情
,
            ColumnConfigEnum.线索
        };
        #endregion

        #region 加载

        /// <summary>
        /// Builds the summary row for GetSummaryRowDelegate.
        /// </summary>
        Bll.EditorHelper reportDataHelper = new Bll.EditorHelper();
        /// <summary>
        /// The default range is the seven days ending yesterday: opened on the 10th of a month, it
        /// covers the 3rd to the 9th. GetSearchIndex converts both ends to day keys and includes
        /// both.
        /// </summary>
        DateTime sdate = DateTime.Now.AddDays(-7);
        DateTime edate = DateTime.Now.AddDays(-1);
        /// <summary>
        /// Defaults to 0, which passes the device &gt;= 0 test in GetSearchIndex, so rows are
        /// limited to Device == 0 until RefreshData sets another value. Any negative value removes
        /// the device condition.
        /// </summary>
        int device;
        public RegionReport_AccountCityDay()
        {
            InitializeComponent();
            // The cache must exist before IniDataGrid, which hands it to the grid. IniAdvSearch
            // runs last and attaches the grid callbacks that read from the cache.
            dataCache = new SearchCache(GetDataCommand());
            IniDataGrid();
            IniAdvSearch();

        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void IniDataGrid()
        {
            try
            {
                int num;
                //获取列配置
                List<ExGridDataColumn> exColumns = GetGridDataColumn(out num);

                JwDataGrid_Report.InitDataGrid(dataCache, exColumns, null, num
                    , 120, 50,800);
                // Advanced-search columns are built off the UI thread under a named task, so this
                // method returns before advSearchFilterList is rebuilt.
                ThreadHelper.Pool(IniAdvSearchColumns, searchUnique + "_init_advsearchfilter");
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("初始化报表数据异常", ex);
            }
        }

        /// <summary>
        /// 获取报表列
        /// </summary>
        /// <param name="frozenColumnCount"></param>
        /// <returns></returns>
        private List<ExGridDataColumn> GetGridDataColumn(out int frozenColumnCount)
        {
            int cfigCount;
            // Configured columns arrive in their configured order. cfigCount is not used further
            // here.
            List<ExColumnConfigModel> cfigs = ColumnConfigHelper.GetColumnConfig(columnConfigEnums, out cfigCount);

            List<ExGridDataColumn> exColumns = new List<ExGridDataColumn>();
            // Starts at 3 and adds one for each fixed configured column that also exists in
            // DisplayCityColumn. For example, two fixed matching columns give 5.
            frozenColumnCount = 3;//固定 展开按钮，缩进的空格，账户名称
            ExGridDataColumn temExColumn;
            MSearchColumnType searchType;
            foreach (var cfig in cfigs)
            {
                SqlColumn sqlColumn;
                // Config names are matched in lower case against the DisplayCityColumn keys. A
                // config without a matching column is skipped and adds nothing to the frozen
                // count.
                if (BAccountReport.DisplayCityColumn.TryGetValue(cfig.ColumnName.ToLower(), out sqlColumn))
                {
                    GetColumnGridType(sqlColumn, out temExColumn, out searchType);
                    // A null column means GetColumnGridType hit an exception, so nothing is added
                    // for that config.
                    if (temExColumn != null) exColumns.Add(temExColumn);

                    if (cfig.IsFixed) frozenColumnCount++;
                }
            }
            // Each Insert at index 0 pushes the earlier ones to the right. The final order is day,
            // device, directregioncode, regioncode, then the configured columns.
            exColumns.Insert(0, new ExGridDataColumn("地域", "regioncode", null, 173));
            exColumns.Insert(0, new ExGridDataColumn("RegCode", "directregioncode", null, 173));
            // The indexer throws if there is no "device" key. IniDataGrid and RefreshData catch
            // and log that exception, and the grid is then not set up.
            GetColumnGridType(BAccountReport.DisplayCityColumn["device"], out temExColumn, out searchType);
            exColumns.Insert(0, temExColumn);
            exColumns.Insert(0, new ExGridDataColumn("日期", "day", null, 173));
            return exColumns;
        }
        /// <summary>
        /// 获取列配置
        /// </summary>
        /// <param name="columns"></param>
        /// <param name="frozenColumnCount"></param>
        /// <returns></returns>
        private List<ExGridDataColumn> GetGridDataColumn(Dictionary<string, SqlColumn> columns, out int frozenColumnCount)
        {
            List<ExGridDataColumn> exColumns = new List<ExGridDataColumn>();
            frozenColumnCount = 1;//固定 展开按钮，缩进的空格，账户名称
            ExGridDataColumn temExColumn;

            MSearchColumnType searchType;
            foreach (var column in columns)
            {
                GetColumnGridType(column.Value, out temExColumn, out searchType);
                if (temExColumn != null) exColumns.Add(temExColumn);
            }

            return exColumns;
        }

        /// <summary>
        /// 初始化高级搜索列
        /// </summary>
        private void IniAdvSearchColumns()
        {
            try
            {
                // Only columns for which GetColumnGridType returns a search type are added. Day,
                // directregioncode and regioncode return null, so they never appear in the
                // advanced search.
                advSearchFilterList = new List<MSearchColumnType>();
                foreach (var column in BAccountReport.DisplayCityColumn)
                {
                    ExGridDataColumn exGrid;
                    MSearchColumnType searchType;
                    GetColumnGridType(column.Value, out exGrid, out searchType);
                    if (searchType != null) advSearchFilterList.Add(searchType);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("初始化高级搜索列异常", ex);
            }
        }

        /// <summary>
        /// 获取过滤列表
        /// </summary>
        /// <param name="sqlColumn"></param>
        /// <param name="exGrid"></param>
        /// <param name="searchType"></param>
        private void GetColumnGridType(SqlColumn sqlColumn, out ExGridDataColumn exGrid, out MSearchColumnType searchType)
        {
            try
            {
                // Special cases are chosen by the lower-cased column name. Any name not listed
                // falls through to the numeric column in the last branch.
                string columnName = sqlColumn.Name.ToLower();
                if (columnName == "day")
                {
                    // The date dropdown's values are turned into a day-key range by
                    // Day_CustomWhere.
                    exGrid = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.日期下拉框, null, Day_CustomWhere));
                    exGrid.ColumnTitle = "日期";
                    searchType = null;
                }
                else if (columnName == "logprice" ||  columnName == "localprice")
                {
                    // These two columns get a text filter in the grid but a numeric filter in the
                    // advanced search.
                    exGrid = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText());
                    searchType = new MSearchColumnType(sqlColumn, FilterEnum.数值筛选, null, "", "", true);
                }

                else if (columnName == "directregioncode")
                {
                    // Both region code columns filter through RegionName_CustomWhere, which turns
                    // typed region names into Baidu region codes.
                    exGrid = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.多枚举类型, null, RegionName_CustomWhere));
                    exGrid.ColumnTitle = "区域推广";
                    searchType = null;
                }
                else if (columnName == "regioncode")
                {
                    exGrid = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.多枚举类型, null, RegionName_CustomWhere));
                    exGrid.ColumnTitle = "地域";
                    searchType = null;
                }
                else if (columnName == "device")
                {
                    // The same 0/1/2 item list feeds both the grid's enum filter and the
                    // advanced-search enum filter. Export turns 1 and 2 into names and any other
                    // value into the unknown text.
                    List<MEnumFilterItem> device = new List<MEnumFilterItem>();
                    device.Add(new MEnumFilterItem() { Text = "全部", Value = 0 });
                    device.Add(new MEnumFilterItem() { Text = "移动端", Value = 1 });
                    device.Add(new MEnumFilterItem() { Text = "电脑端", Value = 2 });
                    exGrid = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(device));
                    searchType = new MSearchColumnType(sqlColumn, FilterEnum.枚举筛选, device, "", "", true);
                }
                else
                {
                    string title = sqlColumn.Title;
                    // The suffix is checked on the original-case Name. A column ending in "_2",
                    // for example, gets the any-click conversion label added to its title. The
                    // suffixes cannot overlap, so the order of the checks does not matter.
                    if (sqlColumn.Name.EndsWith("_0")) title += "(最无差异转化)";
                    else if (sqlColumn.Name.EndsWith("_2")) title += "(任意点击转化)";
                    else if (sqlColumn.Name.EndsWith("_1")) title += "(直接点击转化)";
                    exGrid = new ExGridDataColumn(sqlColumn, title, false, true, new ExGridDataFilterDigit());
                    searchType = new MSearchColumnType(sqlColumn, FilterEnum.Value, null, title, "", true);
                }
            }
            catch (Exception ex)
            {
                // On any exception both outputs are null, and every caller skips null results.
                exGrid = null;
                searchType = null;
                LogHelper.Logger.Error("获取列类型异常", ex);
            }
        }


        /// <summary>
        /// 日期范围
        /// </summary>
        /// <param name="column"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private WhereBuilder Day_CustomWhere(SqlColumn column, MSearchFilter filter)
        {
            // The list is read as [start, end]. Both dates become day keys, and the condition
            // includes both ends.
            var values = filter.FilterItem.ValueList;

            if (values.Count > 1)
            {
                int beginDay = DateTimeHelper.GetDay(MyConvert.ToDateTime(values[0]));
                int endDay = DateTimeHelper.GetDay(MyConvert.ToDateTime(values[1]));
                return (column.Column >= beginDay) & (column.Column <= endDay);
            }
            // With fewer than two values there is no range, so no condition is built.
            return null;
        }

        /// <summary>
        ///RegionName地域
        /// </summary>
        /// <param name="column"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private WhereBuilder RegionName_CustomWhere(SqlColumn column, MSearchFilter filter)
        {
            var values = filter.FilterItem.ValueList;

            // No values means no condition, so the region filter is ignored.
            if (values == null || values.Count <= 0) return null;
            // Typed values are names, not codes, so every Baidu region is loaded to map names to
            // codes.
            List<RegionItem> regions = RegionManager.GetAllRegion(EPlatform.Baidu);
            List<long> bdRegions = new List<long>();
            foreach (var item in values)
            {
                // Contains-type signs match every region whose name contains the typed text, so
                // one value can collect many codes. All other signs need an exact name match.
                if (filter.FilterItem.FilterSign == EFilterSign.包含 || filter.FilterItem.FilterSign == EFilterSign.不包含 || filter.FilterItem.FilterSign == EFilterSign.组合包含 || filter.FilterItem.FilterSign == EFilterSign.组合不包含)
                {
                    foreach (RegionItem itemp in regions.Where(p => p.Name.IndexOf(item.ToString()) >= 0))
                    {
                        bdRegions.Add(itemp.Code);
                    }
                }
                else
                {
                    foreach (RegionItem itemp in regions.Where(p => p.Name == item.ToString()))
                    {
                        bdRegions.Add(itemp.Code);
                    }
                }
            }
            // Not-equal uses exact name matching but, like the two exclude signs, produces a
            // not-in condition over the collected codes. Every other sign produces an in
            // condition.
            if (filter.FilterItem.FilterSign == EFilterSign.不包含 || filter.FilterItem.FilterSign == EFilterSign.组合不包含 || filter.FilterItem.FilterSign == EFilterSign.不等于)
            {
                return column.Column != bdRegions.ToArray();
            }

            return column.Column == bdRegions.ToArray();
        }
        /// <summary>
        /// 刷新
        /// </summary>
        internal void RefreshData()
        {
            try
            {
                // Columns are rebuilt so that changed column configuration is picked up. Then the
                // grid is reset and asked to reload.
                int num;
                //获取列配置
                List<ExGridDataColumn> exColumns = GetGridDataColumn(out num);
                // The advanced-search column list is rebuilt on a pool thread, in parallel with
                // the grid reset.
                ThreadHelper.Pool(IniAdvSearchColumns, searchUnique + "_init_advsearchfilter");
                JwDataGrid_Report.ResetColumn(dataCache, exColumns, null, num);
                JwDataGrid_Report.ToRefreshData();

            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("刷新报表数据异常", ex);
            }
        }
        #endregion
        #region 缓存
        private SearchIndex[] LoadSearchIndexDelegate(ExGridDataCondition condition)
        {
            // Called by the grid to get the per-account conditions for the current filter state.
            return GetSearchIndex(condition);
        }
        private IJwDataGridItem[] LoadDataDelegate(ExGridDataCondition condition)
        {
            // Indexes are computed again from the current fields. Rows are then read from the
            // cache as AccountCityDayItem.
            IJwDataGridItem[] array = dataCache.GetIndexs<AccountCityDayItem>(GetSearchIndex(condition));
            return array;
        }
        #endregion
        #region 汇总
        private IJwDataGridItem SummaryRowDelegate(ExGridDataCondition condition, List<IJwDataGridItem> itemSource)
        {
            return GetSummaryRowDelegate(condition, itemSource);
        }

        private IJwDataGridItem GetSummaryRowDelegate(ExGridDataCondition condition, List<IJwDataGridItem> itemSource)
        {
            // The summary uses the summary-column command with the same indexes as the detail
            // rows, so totals cover the same accounts, days and device.
            Command command = GetReportCommand();
            SearchIndex[] searchIndex = GetSearchIndex(condition);
            // DisplayCityColumn is passed along with CitySummaryColumn, so the helper gets both
            // the summary columns and the display column set.
            return reportDataHelper.CreateSummaryRow(JwDataGrid_Report, command, searchIndex, BAccountReport.CitySummaryColumn
                , BAccountReport.DisplayCityColumn);
        }

        /// <summary>
        /// 获取报表查询的SKC
        /// </summary>
        /// <returns></returns>
        Command GetReportCommand()
        {
            // The inner join to Account drops report rows that have no account. The left join to
            // the conversion table matches on account, device, day and city, so report rows
            // without conversion data are kept.
            Command command = Sem.AccountReportCityRegion.Select(BAccountReport.CitySummaryColumn.Values.ToArray());
            command.InnerJoin(Sem.Account,
                new ColumnPair(Sem.AccountReportCityRegion.AccountId, Sem.Account.AccountId));
            command.LeftJoin(Sem.AccountReportConvertCityRegion,
                new ColumnPair(Sem.AccountReportCityRegion.AccountId,
                    Sem.AccountReportConvertCityRegion.AccountId),
                new ColumnPair(Sem.AccountReportCityRegion.Device,
                    Sem.AccountReportConvertCityRegion.Device),
                new ColumnPair(Sem.AccountReportCityRegion.Day,
                    Sem.AccountReportConvertCityRegion.Day),
                new ColumnPair(Sem.AccountReportCityRegion.City,
                    Sem.AccountReportConvertCityRegion.City)
                );
            return command;
        }

        /// <summary>
        /// 获取报表数据查询命令
        /// </summary>
        /// <returns></returns>
        Command GetDataCommand()
        {
            // Same joins as GetReportCommand. Only the selected columns differ, so detail and
            // summary read the same set of rows.
            Command command = Sem.AccountReportCityRegion.Select(BAccountReport.DisplayCityColumn.Values.ToArray());
            command.InnerJoin(Sem.Account,
                new ColumnPair(Sem.AccountReportCityRegion.AccountId, Sem.Account.AccountId));
            command.LeftJoin(Sem.AccountReportConvertCityRegion,
                new ColumnPair(Sem.AccountReportCityRegion.AccountId,
                    Sem.AccountReportConvertCityRegion.AccountId),
                new ColumnPair(Sem.AccountReportCityRegion.Device,
                    Sem.AccountReportConvertCityRegion.Device),
                new ColumnPair(Sem.AccountReportCityRegion.Day,
                    Sem.AccountReportConvertCityRegion.Day),
                new ColumnPair(Sem.AccountReportCityRegion.City,
                    Sem.AccountReportConvertCityRegion.City)
                );
            return command;
        }

        /// <summary>
        /// 首次加载进来查询数据和物料数据
        /// </summary>
        public void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<MLeftTreeFilter> _selectTreeItems)
        {
            // These values take effect only when the grid calls back into GetSearchIndex, which
            // ToRefreshData triggers.
            sdate = _sdate;
            edate = _edate;
            device = _device;
            selectItems = _selectTreeItems;
            JwDataGrid_Report.ToRefreshData();
        }
        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <param name="condition"></param>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            //同时支持搜索框查询和多选查询
            List<SearchIndex> indexs = new List<SearchIndex>();//改成多选模式;
            // Day keys from DateTimeHelper.GetDay. The range condition below includes both ends.
            int sday = DateTimeHelper.GetDay(sdate);
            int eday = DateTimeHelper.GetDay(edate);
            // Every selected tree item gets the same device, date and grid conditions. Only the
            // index differs, and it is computed from the item's plat and accId.
            foreach (var item in selectItems)
            {
                SearchIndex searchIndex = new SearchIndex();
                WhereBuilder where_con = new WhereBuilder();

                // A negative device value leaves this condition out, so all devices are returned.
                if (device >= 0) where_con.And(Sem.AccountReportCityRegion.Device == device);
                where_con.And(Sem.AccountReportCityRegion.Day >= sday & Sem.AccountReportCityRegion.Day <= eday);
                // Adds the grid's current condition, including any filter set through
                // SetFilterCustomWhere.
                where_con.And(condition.Where);

                searchIndex.Index = DBKeyHelper.GetTableIndex(item.plat, item.accId);
                searchIndex.Where = where_con;
                indexs.Add(searchIndex);
            }
            // Side effect: each call stores the grid's current sort on the shared cache, and the
            // cache uses it when loading rows.
            dataCache.Sort = condition.Sort;

            return indexs.ToArray();
        }
        #endregion
        #region 导出

        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The lambda formats each exported cell. Null or empty values become "--" before
                // any column-specific handling runs.
                ExportHelpers.Export(JwDataGrid_Report, "账户_按投放地域", (reader, column) =>
                {
                    string value = (string)reader[column];
                    if (value == null || string.IsNullOrEmpty(value))
                    {
                        return "--";
                    }
                    string columnName = column.Name?.ToLower();
                    // When Name is empty, the column alias is used to pick the format.
                    if (string.IsNullOrEmpty(columnName))
                    {
                        columnName = column.AsName;
                    }

                    if (columnName == "directregioncode" || columnName == "regioncode")
                    {
                        // A code that does not parse becomes 0. A code with no Baidu region gives
                        // a null cell rather than the code itself.
                        int code = MyConvert.ToInt(value, 0);
                        RegionItem region = RegionManager.GetRegion(EPlatform.Baidu, code);
                        if (region == null) return null;
                        return region.Name;
                    }
                    else if (columnName == "ftype")
                    {
                        return CommonTypeManager.GetPauseDesc(value);
                    }
                    else if (columnName == "device")
                    {
                        int type = (int)reader[column];
                        if (type == 2) return "电脑端";
                        else if (type == 1) return "移动端";
                        return "未知";
                    }
                    else if (columnName == "day")
                    {
                        // The stored integer day key is turned back into a date and written as
                        // year-month-day.
                        return DateTimeHelper.GetDateTimeByDay((int)reader[column]).ToString("yyyy-MM-dd");
                    }
                    else if (!string.IsNullOrEmpty(column.Name) && ExportHelpers.DicRateName.ContainsKey(column.Name.ToLower()))
                    {
                        return RateFormat(value);
                    }
                    else if (column.Column.Type == DataType.Double)
                    {
                        return ((double)reader[column]).ToString("0.00");
                    }
                    return value;
                });
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("导出报表数据异常", ex);
            }
        }

        private string RateFormat(object value)
        {
            // Values that do not convert become 0. For example, 0.5 is written as "0.50%".
            return MyConvert.ToDouble(value, 0d).ToString("0.00") + "%";
        }
        #endregion

        #region 高级搜索

        /// <summary>
        /// 添加高级搜索
        /// </summary>
        private void IniAdvSearch()
        {
            // Combo items are templates, and the template name serves as both the display text and
            // the selected value.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_buttonAdd_Click;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_buttonDelete_Click;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_buttonEdit_Click;
            IniAdvSearchFilter();//加载高级搜索
            // The grid gets its indexes and rows through these callbacks. Both rebuild conditions
            // from the current fields on every call.
            JwDataGrid_Report.GetSearchIndex = LoadSearchIndexDelegate;
            JwDataGrid_Report.LoadData = LoadDataDelegate;

            JwDataGrid_Report.SearchWatermark = "计划名称/编号";
            // The grid's search key combines searchUnique with a fixed suffix.
            JwDataGrid_Report.SearchUnique = searchUnique + "_" + 154.ToString();
            Button_Export.Click += Button_Export_Click;

            JwDataGrid_Report.SummaryRowDelegate = SummaryRowDelegate;
        }

        #region 搜索模板
        /// <summary>
        /// 点击搜索模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {

            // The clicked item's Border carries its template in Tag. If there is no template, the
            // click is ignored.
            MAdvSearchTemplateItem filter = null;
            Border border = sender as Border;
            if (border != null)
            {
                filter = border.Tag as MAdvSearchTemplateItem;
            }
            if (filter == null) return;
            WhereBuilder where = GetAdvSearchWhere(filter.Conditions);
            // A template whose conditions yield no clause leaves the grid filter unchanged.
            if (where.WhereCount <= 0) return;
            // Registered under the "AdvSearch" key with the template name, then the grid reloads
            // with it.
            JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", filter.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 获取高级搜索的查询条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Conditions are ANDed. A condition whose filter produces no clause is skipped, and a
            // null or empty list gives an empty builder with WhereCount 0.
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0) return where;
            foreach (var con in conditions)
            {
                WhereBuilder temp = AdvSearchManager.FilterValue(con.Column, con.Filter);
                if (temp.WhereCount > 0)
                {
                    where.And(temp);
                }
            }
            return where;
        }

        /// <summary>
        /// 编辑模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_buttonEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button editButton = sender as Button;
                if (editButton == null) return;
                MAdvSearchTemplateItem filter = editButton.Tag as MAdvSearchTemplateItem;
                if (filter == null) return;
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // Editing passes the existing template to the dialog. Adding passes null. Both
                // report back through SetAdvSearchData.
                moduleAdvSearch.IniAdvSearch(searchUnique, advSearchFilterList, SetAdvSearchData, filter);
                ShellWindow.PopupShowDialog("高级搜索", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(searchUnique + "报表编辑高级搜索异常", ex);
            }
        }

        /// <summary>
        /// 删除搜索模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void JwComboBoxSearch_AdvSearch_buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button editButton = sender as Button;
                if (editButton == null) return;
                MAdvSearchTemplateItem filter = editButton.Tag as MAdvSearchTemplateItem;
                if (filter == null) return;
                if (JwMessageBox.Show("确定删除搜索模板" + filter.TemplateName + "？", "模板删除", JwMessageBoxButton.YesAndNo) == MessageBoxResult.Yes)
                {
                    // Templates are reloaded from storage, the first one with a matching UUID is
                    // removed, and the whole list is saved back. If nothing matches, the list is
                    // saved unchanged.
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(searchUnique, User.UserId, Sem.DataBase);
                    MAdvSearchTemplateItem deleteItem = null;
                    foreach (var item in templates)
                    {
                        if (filter.UUID == item.UUID)
                        {
                            deleteItem = item;
                            break;
                        }
                    }
                    if (deleteItem != null) templates.Remove(deleteItem);
                    AdvSearchManager.SaveTemplates(searchUnique, User.UserId, templates);
                    // The combo box is reloaded so the deleted template disappears.
                    IniAdvSearchFilter();
                }

            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(searchUnique + "报表删除高级搜索异常", ex);
            }
        }

        /// <summary>
        /// 添加搜索模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void JwComboBoxSearch_AdvSearch_buttonAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.IniAdvSearch(searchUnique, advSearchFilterList, SetAdvSearchData, null);
                ShellWindow.PopupShowDialog("高级搜索", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(searchUnique + "新增报表高级搜索异常", ex);
            }
        }

        /// <summary>
        /// 添加完编辑或则新增过滤器回调
        /// </summary>
        /// <param name="filterItem">Key:模板名称</param>
        void SetAdvSearchData(MAdvSearchTemplateItem filterItem)
        {
            // The template list is reloaded first, so the combo box reflects what the dialog
            // saved. A null item only refreshes that list.
            IniAdvSearchFilter();
            if (filterItem == null) return;
            WhereBuilder where = GetAdvSearchWhere(filterItem.Conditions);

            // Unlike a template click, this applies the condition and refreshes even when the
            // builder is empty.
            JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", filterItem.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();

        }

        /// <summary>
        /// 初始化搜索模板
        /// </summary>
        void IniAdvSearchFilter()
        {
            // Templates are read on a pool thread. The ItemsSource assignment is sent back to the
            // UI thread, because WPF controls can only be changed on the thread that owns them.
            ThreadHelper.Pool(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(searchUnique, User.UserId, Sem.DataBase);

                InvokeHelper.BeginInvoke(() => { JwComboBoxSearch_AdvSearch.ItemsSource = templates; });


            }, "");
        }
        #endregion
        #endregion

    }
}
