/*
 * Shows a per-day account report in a data grid and lets the user filter, summarize, export and
 * save advanced search templates for it. The constructor creates a SearchCache around a join
 * query, wires the grid's callbacks and then builds the columns. For every grid load or summary,
 * GetSearchIndexs turns the selected tree items, device, date range and grid filter into one
 * SearchIndex per account database. Export renders each cell through ToString. Advanced-search
 * templates are loaded, applied and saved through AdvSearchManager under moduleNo. The searchable
 * column list is rebuilt on a pool thread into a static field shared by every instance.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using QuaveNor;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 账户流水
    /// </summary>
    public partial class BaseReport_AccountDay : Prilarix.Baidu.Feed.Client.Controls.MainControlContent
    {
        /// <summary>
        /// Built once around the display query; the grid reads rows through it, and GetSearchIndexs
        /// overwrites its Sort on every call.
        /// </summary>
        private SearchCache searchCache;
        /// <summary>
        /// Key under which templates are stored and loaded, and a prefix for the grid's search key,
        /// the pool task name and log messages.
        /// </summary>
        private readonly string moduleNo = "BaseReport_AccountDay";
        private global::ClientHelpers.ClientHelper excelManager = new global::ClientHelpers.ClientHelper();
        /// <summary>
        /// Column-configuration groups passed to ColumnConfigHelper when deciding which configured
        /// columns appear.
        /// </summary>
        private static readonly List<ColumnConfigEnum> lstColumnConfigEnum = new List<ColumnConfigEnum>() { ColumnConfigEnum.Report, ColumnConfigEnum.Convert };
        /// <summary>
        /// Static, so every instance shares one list; Init_ColumnFilter replaces it from a pool
        /// thread, and the template dialogs receive whichever list the field holds when they open.
        /// </summary>
        private static List<MSearchColumnType> advColumns = new List<MSearchColumnType>();

        public BaseReport_AccountDay()
        {
            InitializeComponent();
            // Must exist before any search runs, since GetSearchIndexs loops over it; an empty
            // list yields no search indexes and so no rows.
            this.SelectTreeItems = new List<MLeftTreeFilter>();
            // Created before Init and InitData because InitData hands this cache to the grid.
            searchCache = new SearchCache(CreateDisplayCommand());
            Init();
            InitData();
        }
        #region 响应事件
        private void Init()
        {
            #region 高级搜索
            JwDataGrid_Report.GetSearchIndex = this.GetSearchIndex;
            JwDataGrid_Report.LoadData = this.LoadData;
            this.JwDataGrid_Report.SearchWatermark = "关键词";
            this.JwDataGrid_Report.SearchUnique = moduleNo + "BaseReport_AccountDay_" + 304.ToString();
            JwDataGrid_Report.TrackingFilterEvent += this.JwDataGrid_Report_TrackingFilter;
            JwDataGrid_Report.TrackingSortChangedEvent += this.JwDataGrid_Report_TrackingSortChanged;
            JwDataGrid_Report.TrackingTextSearchEvent += this.JwDataGrid_Report_TrackingTextSearch;
            this.Button_Export.Click += this.Button_Export_Click;
            #endregion

            #region 统计行
            // The summary row uses its own aggregate query but the same per-account indexes and
            // filters as the grid rows, so totals match the rows shown.
            this.JwDataGrid_Report.SummaryRowDelegate = (a, b) =>
            {
                Command command = CreateSummaryCommand();
                SearchIndex[] indexs = this.GetSearchIndexs(a);

                return excelManager.CreateSummaryRow(JwDataGrid_Report, command, indexs, BAccountReport.SummaryBaseDayColumn, BAccountReport.DisplayBaseDayColumn);
            };
            #endregion

            InitTemplateControl();
        }

        public override void RefreshData()
        {
            this.JwDataGrid_Report.ToRefreshData();
        }

        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            return this.GetSearchIndexs(condition);
        }

        private IJwDataGridItem[] LoadData(ExGridDataCondition condition)
        {
            // Each index is queried through the cache and its rows are returned as
            // BaseReportAccountDayItem grid items.
            IJwDataGridItem[] items = this.searchCache.GetIndexs<BaseReportAccountDayItem>(this.GetSearchIndexs(condition));
            return items;
        }

        /// <summary>
        /// 获取需要搜索的索引
        /// </summary>
        private SearchIndex[] GetSearchIndexs(ExGridDataCondition condition)
        {
            // Builds one index per selected account, each pairing that account's database index
            // with a WHERE clause; e.g. three selected accounts give three indexes.
            List<SearchIndex> searchIndices = new List<SearchIndex>();
            // Start and end dates are turned into the integer day numbers that the report's Day
            // column is compared with, and both bounds are inclusive.
            int day = DateTimeHelper.GetDay(_SDate);
            int day2 = DateTimeHelper.GetDay(_EDate);

            foreach (var item in this.SelectTreeItems)
            {
                var where = new WhereBuilder();
                // A negative device value means all devices, so no device clause is added.
                if (_Device >= 0)
                {
                    where.And(BaiduFeed.AccountReport.Device == _Device);
                }
                where.And(BaiduFeed.AccountReport.Day >= day & BaiduFeed.AccountReport.Day <= day2);
                where.And(condition.Where);

                SearchIndex searchIndex = new SearchIndex();
                searchIndex.Index = DBKeyHelper.GetDBIndex(item.accId);
                searchIndex.Where = where;

                searchIndices.Add(searchIndex);
            }

            // Sort is stored on the shared cache rather than on each index, so the last call
            // decides the order for the next load.
            this.searchCache.Sort = condition.Sort;

            return searchIndices.ToArray();
        }

        /// <summary>
        /// 创建查询
        /// </summary>
        private Command CreateDisplayCommand()
        {
            // Selects exactly the columns of DisplayBaseDayColumn, the same map used to build grid
            // columns and resolve export formatting.
            Command command = BaiduFeed.AccountReport.Select(BAccountReport.DisplayBaseDayColumn.Values.ToArray());
            // Inner join, so report rows whose account has no Account row are left out.
            command.InnerJoin(BaiduFeed.Account, new ColumnPair[] { new ColumnPair(BaiduFeed.AccountReport.AccountId, BaiduFeed.Account.AccountId) });
            // Conversion data is matched on account, device and day together; rows with no
            // matching conversion record stay in the result with null conversion values.
            command.LeftJoin(BaiduFeed.AccountReportConvert, new ColumnPair[] { new ColumnPair(BaiduFeed.AccountReport.AccountId, BaiduFeed.AccountReportConvert.AccountId),
                                                                                 new ColumnPair(BaiduFeed.AccountReport.Device, BaiduFeed.AccountReportConvert.Device),
                                                                                 new ColumnPair(BaiduFeed.AccountReport.Day, BaiduFeed.AccountReportConvert.Day) });

            return command;
        }

        /// <summary>
        /// 创建查询
        /// </summary>
        private Command CreateSummaryCommand()
        {
            // Summary starts from Account and left-joins the conversion statistics by account
            // only, so accounts without statistics still appear.
            Command command = BaiduFeed.Account.Select(BAccountReport.SummaryBaseDayColumn.Values.ToArray());

            command.LeftJoin(BaiduFeed.AccountReportConvertStatis, new ColumnPair[] { new ColumnPair(BaiduFeed.Account.AccountId, BaiduFeed.AccountReportConvertStatis.AccountId) });

            return command;
        }
        #endregion

        #region 导出事件
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Passes this class's ToString overload as the formatter for every exported cell.
                ExportHelper.Export(JwDataGrid_Report, nameof(BaseReport_AccountDay), ToString);
            }
            catch (Exception ex)
            {
                // Failures are only logged; the user gets no message and the click handler returns
                // normally.
                log4net.LogManager.GetLogger("模块的log").Error("导出失败", ex);
            }
        }

        /// <summary>
        /// 值转字符串
        /// </summary>
        private object ToString(DataReaderItem item, SqlColumn sqlColumn)
        {
            // A null or empty value is exported as "/" before any column-specific formatting.
            string value = (string)item[sqlColumn];
            if (value == null || string.IsNullOrEmpty(value))
                return "/";

            // Lowercased Name is the switch key; when Name is empty the AsName alias is used as it
            // stands, without lowercasing.
            string name = sqlColumn.Name?.ToLower();
            if (string.IsNullOrEmpty(name))
                name = sqlColumn.AsName;

            switch (name)
            {
                case "source": return ((EPlatform)MyConvert.ToInt(value)).ToDesc();
                case "status": return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(value));
                case "paused": return CommonTypeManager.GetPauseDesc(value);
                // For a column named day the stored integer is shown as text: 2 gives 删除, 1 gives
                // 暂停, and any other value gives an empty string.
                case "day":
                    switch ((int)item[sqlColumn])
                    {
                        case 2: return "删除";
                        case 1: return "暂停";
                    }
                    return "";
                // For a column named username the stored integer is turned back into a date with
                // GetDateTimeByDay and written as year, month and day.
                case "username": return DateTimeHelper.GetDateTimeByDay((int)item[sqlColumn]).ToString("yyyy年MM月dd日");
                case "ctr":
                case "ctrtask_running": return DisplayHelper.DoublePercent((double?)item[sqlColumn]);
            }

            // Columns listed in DicRateName are written as percentages; this check only runs for
            // names the switch above did not handle.
            if (!string.IsNullOrEmpty(sqlColumn.Name) && ExportHelper.DicRateName.ContainsKey(sqlColumn.Name.ToLower()))
            {
                return ToRateString(value);
            }
            // Decimal columns get two decimal places, e.g. 12.3456 becomes "12.35"; anything else
            // is exported as the raw string.
            if (sqlColumn.Column.Type == DataType.DECIMAL)
            {
                return ((double)item[sqlColumn]).ToString("f2");
            }
            return value;
        }

        /// <summary>
        /// 比率转字符串
        /// </summary>
        private string ToRateString(object value)
        {
            return MyConvert.ToDouble(value, 0d).ToString("f4") + "%";
        }
        #endregion

        #region 事件
        private void JwDataGrid_Report_TrackingTextSearch(object t)
        {
        }

        private void JwDataGrid_Report_TrackingSortChanged(object t)
        {
            string desc = string.Empty; ;
            if (t is JwDataGridColumnSort jwDataGridColumnSort)
            {
                string sortName = jwDataGridColumnSort.ColumnSortName;
            }
        }

        private void JwDataGrid_Report_TrackingFilter(object t)
        {
        }
        #endregion

        #region 高级搜索逻辑

        /// <summary>
        /// Applies a saved template whose item is stored in the Tag of the clicked Border.
        /// </summary>
        private void AdvSearchItem_Click(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            if (sender is Border border)
            {
                item = border.Tag as MAdvSearchTemplateItem;
            }

            if (item == null)
                return;

            WhereBuilder searchWhere = this.GetAdvSearchWhere(item.Conditions);

            // A template whose conditions produce no clause leaves the current filter and data
            // untouched.
            if (searchWhere.WhereCount <= 0)
                return;

            // The template's WHERE is registered under the fixed key "advSearchWhere" and the
            // template name, then the grid reloads.
            JwDataGrid_Report.SetFilterCustomWhere("advSearchWhere", item.TemplateName, searchWhere);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 组合高级搜索条件
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Every condition that yields a clause is ANDed in; null or empty input returns an
            // empty builder with WhereCount 0.
            WhereBuilder searchWhere = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
                return searchWhere;

            foreach (MAdvSearchColumnCondition condition in conditions)
            {
                WhereBuilder where = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (where.WhereCount > 0)
                {
                    searchWhere.And(where);
                }
            }

            return searchWhere;
        }

        private void AdvSearchItem_Edit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem item;

                if (button == null || (item = button.Tag as MAdvSearchTemplateItem) == null)
                    return;

                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                // Opens the template editor for the existing item; StartAdvSearch is called back
                // when the editor finishes.
                advSearch.IniAdvSearch(moduleNo, advColumns, this.StartAdvSearch, item);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("模块的log").Error(this.moduleNo + "编辑高级搜索异常", ex);
            }
        }

        private void AdvSearchItem_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem item;

                if (button == null || (item = button.Tag as MAdvSearchTemplateItem) == null)
                    return;

                if (JwMessageBox.Show("是否确定删除 " + item.TemplateName + " ？", "确认删除", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    return;
                }

                // Templates are reloaded from storage for this module and user so the removal
                // works on the stored list, not on the button's copy.
                MSearchTemplates model = AdvSearchManager.GetSearchTemplates(moduleNo, DataCache.UserId, BaiduFeed.DataBase);
                MAdvSearchTemplateItem removeItem = null;
                // Matches by UUID and removes only the first match; if none matches, the unchanged
                // list is still saved.
                foreach (var advItem in model)
                {
                    if (item.UUID == advItem.UUID)
                    {
                        removeItem = advItem;
                        break;
                    }
                }

                if (removeItem != null)
                    model.Remove(removeItem);

                AdvSearchManager.SaveTemplates(moduleNo, DataCache.UserId, model);

                InitTemplateControl();//刷新界面显示
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("模块的log").Error(this.moduleNo + "删除高级搜索异常", ex);
            }
        }

        private void AdvSearchItem_New_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                // Passing null as the item opens the editor for a new template.
                advSearch.IniAdvSearch(moduleNo, advColumns, this.StartAdvSearch, null);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("模块的log").Error(this.moduleNo + "新增高级搜索异常", ex);
            }
        }
        private void StartAdvSearch(MAdvSearchTemplateItem item)
        {
            // Reloads the template list first so a newly saved or edited template is shown even
            // when nothing is applied.
            this.InitTemplateControl();

            if (item == null)
                return;

            WhereBuilder searchWhere = this.GetAdvSearchWhere(item.Conditions);

            // Unlike a template click, this applies the result even when it has no clauses.
            JwDataGrid_Report.SetFilterCustomWhere("advSearchWhere", item.TemplateName, searchWhere);
            this.JwDataGrid_Report.ToRefreshData();
        }

        private void InitTemplateControl()
        {

        }
        #endregion

        #region JwDataGrid
        private void InitData()
        {
            try
            {
                var columns = this.Init_GetColumns(out int index);
                // Gives the grid the shared cache, the columns in display order and the
                // fixed-column count computed by Init_GetColumns.
                JwDataGrid_Report.InitDataGrid(searchCache, columns, null, index, 120, 50, 800);
                // Searchable columns for the advanced-search dialog are built on a pool thread so
                // the grid does not wait for them.
                ThreadHelper.Pool(Init_ColumnFilter, this.moduleNo + nameof(Init_ColumnFilter));
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("模块的log").Error("初始化账户流水异常", ex);
            }
        }

        private List<ExGridDataColumn> Init_GetColumns(out int fixedColumn)
        {
            List<ExColumnConfigModel> columnConfigs = ColumnConfigHelper.GetColumnConfig(lstColumnConfigEnum, out int fixedIndex);
            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();

            // Starts at 3 and adds one for each fixed configured column that is shown.
            fixedColumn = 3;

            foreach (var columnConfig in columnConfigs)
            {
                // Only configured columns that also exist in DisplayBaseDayColumn, matched by
                // lowercased name, are shown; unknown names are skipped.
                if (BAccountReport.DisplayBaseDayColumn.TryGetValue(columnConfig.ColumnName.ToLower(), out SqlColumn sqlColumn))
                {
                    this.Init_GetColumns(sqlColumn, out ExGridDataColumn column, out MSearchColumnType searchColumnType);

                    // A column whose setup threw comes back null and is left out.
                    if (column != null)
                    {
                        columns.Add(column);
                    }

                    if (columnConfig.IsFixed)
                    {
                        fixedColumn++;
                    }
                }
            }

            // The day and username columns are always added whether or not they are configured.
            this.Init_GetColumns(BAccountReport.DisplayBaseDayColumn["day"], out ExGridDataColumn column1, out MSearchColumnType searchColumnType1);
            this.Init_GetColumns(BAccountReport.DisplayBaseDayColumn["username"], out ExGridDataColumn column2, out MSearchColumnType searchColumnType2);

            // Inserting day and then username at index 0 puts username first, day second, then the
            // configured columns.
            columns.Insert(0, column1);
            columns.Insert(0, column2);

            return columns;
        }

        private void Init_ColumnFilter()
        {
            try
            {
                // A new list is assigned before filling, so readers see an empty list until the
                // loop adds columns.
                advColumns = new List<MSearchColumnType>();
                foreach (var sqlColumn in BAccountReport.DisplayBaseDayColumn)
                {
                    this.Init_GetColumns(sqlColumn.Value, out ExGridDataColumn column, out MSearchColumnType searchColumnType);

                    // Columns that return no search type, such as username, are not offered in
                    // advanced search.
                    if (searchColumnType != null)
                    {
                        advColumns.Add(searchColumnType);
                    }
                }
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("模块的log").Error("初始化创意列配置异常", ex);
            }
        }

        private void Init_GetColumns(SqlColumn sqlColumn, out ExGridDataColumn column, out MSearchColumnType searchColumnType)
        {
            try
            {
                // Picks the grid column and advanced-search type by lowercased SQL name; a null
                // Name makes ToLower throw, which leads to the catch below.
                switch (sqlColumn.Name.ToLower())
                {
                    case "username":
                        // This column gets the title 平台 and a multi-select filter that
                        // FilterDelegate turns into a day range; it gets no advanced-search type.
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.MutiSelect, null, FilterDelegate), null);
                        column.ColumnTitle = "平台";
                        searchColumnType = null;
                        break;

                    case "logdate":
                    case "begintime":
                        column = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText(null), null);
                        searchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.TEXT, null);
                        break;

                    case "day":
                        // Enum filter values 0, 1 and 2 match the texts that ToString gives for
                        // the day column when exporting.
                        List<MEnumFilterItem> enumFilterItemsStatus = new List<MEnumFilterItem>();
                        enumFilterItemsStatus.Add(new MEnumFilterItem() { Text = "有效", Value = 0 });
                        enumFilterItemsStatus.Add(new MEnumFilterItem() { Text = "暂停", Value = 1 });
                        enumFilterItemsStatus.Add(new MEnumFilterItem() { Text = "删除", Value = 2 });
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(enumFilterItemsStatus, null), null);
                        searchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.LIST, enumFilterItemsStatus);
                        break;

                    default:
                        string title = sqlColumn.Title;
                        // A suffix is added for names ending in these strings; EndsWith here is
                        // case-sensitive.
                        if (sqlColumn.Name.EndsWith("Avgclkprice"))
                            title += "(元)";
                        else if (sqlColumn.Name.EndsWith("Clkcost"))
                            title += "(元)";
                        else if (sqlColumn.Name.EndsWith("CostPerOrder"))
                            title += "(元)";

                        // Every other column is numeric, with a digit filter in the grid and a
                        // NUMBER condition in advanced search, both using the suffixed title.
                        column = new ExGridDataColumn(sqlColumn, title, false, true, new ExGridDataFilterDigit(null), null);
                        searchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.NUMBER, null, title);
                        break;
                }
            }
            catch (Exception ex)
            {
                // On any failure both outputs are null, which callers treat as a column to leave
                // out.
                column = null;
                searchColumnType = null;
                log4net.LogManager.GetLogger("模块的log").Error("初始化实时余额异常", ex);
            }
        }

        /// <summary>
        /// 过滤条件
        /// </summary>
        private WhereBuilder FilterDelegate(SqlColumn t, MSearchFilter u)
        {
            // Needs at least two values; the first two are read as dates, converted to day numbers
            // and used as inclusive bounds, and any extra values are ignored.
            if (u.FilterItem.ValueList.Count > 1)
            {
                int from = DateTimeHelper.GetDay(MyConvert.ToDateTime(u.FilterItem.ValueList[0]));
                int to = DateTimeHelper.GetDay(MyConvert.ToDateTime(u.FilterItem.ValueList[1]));

                return t.Column >= from & t.Column <= to;
            }
            else
            {
                // With zero or one value no clause is returned.
                return null;
            }
        }


        /// <summary>
        /// Rebuilds the columns after the column configuration changes, restarts the background
        /// search-column rebuild, resets the grid columns on the same cache and reloads the data.
        /// </summary>
        internal void Init_ExCon()
        {
            try
            {
                var columns = this.Init_GetColumns(out int index);
                Prilarix.Common.ThreadHelper.Pool(Init_ColumnFilter, this.moduleNo + nameof(Init_ColumnFilter));
                JwDataGrid_Report.ResetColumn(searchCache, columns, null, index);
                this.JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("模块的log").Error("实时余刷新用户自定义列", ex);
            }
        }

        #endregion
    }
}
