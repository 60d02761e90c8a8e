/*
 * Builds a city-level daily report grid of promotion-group figures and handles its export and
 * saved advanced-search templates. The constructor creates a SearchCache from one fixed SQL
 * command that joins group, account and conversion data. It then wires the grid so that each load
 * or summary request calls GetSearchIndex, which makes one filtered index per selected account.
 * Column definitions come from GetColumnAndFilterColumn, which serves both the visible grid
 * columns and the static list of filterable columns used by the template editor. Export passes
 * each cell through DataReaderItemConvert to turn stored codes, day numbers and rates into display
 * text.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using RegionReportUtils = Prilarix.HuiChuan.Client.Helpers.OperationHelper;
using EPlatform = Prilarix.Common.EPlatform;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Controls
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    public partial class RegionReport_GroupCityDay : MainControlContent
    {
        #region 查询数据

        /// <summary>
        /// Created once in the constructor from GetCommand, so every load runs the same query
        /// shape. The grid receives it in InitDataGrid and ResetColumn, and GetSearchIndex
        /// overwrites its Sort on every call.
        /// </summary>
        private SearchCache mSearchCache;

        /// <summary>
        /// Set to the declaring type name, "RegionReport_GroupCityDay". It keys the template store,
        /// the export, the grid's search key and the pool thread names.
        /// </summary>
        private readonly string ModuleName;

        private RegionReportUtils mRegionReportUtils;
        /// <summary>
        /// Passed to ColumnConfigHelper so the visible columns and their order come from these
        /// three saved configuration groups.
        /// </summary>
        private static readonly List<ColumnConfigEnum> ModuleColumnConfigEnum = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.GroupCityDayAttribute,
            ColumnConfigEnum.GroupCityDayData,
            ColumnConfigEnum.GroupCityDayConvert
        };
        /// <summary>
        /// Static, so every instance shares it. It is empty until the first GetTableColumns run on
        /// a pool thread replaces it, and the template editors receive whatever list is current
        /// when they open.
        /// </summary>
        private static List<MSearchColumnType> mAllFilterColumns = new List<MSearchColumnType>();

        public RegionReport_GroupCityDay()
        {
            //初始化控件
            this.InitializeComponent();
            // ModuleName must be set before Ini, which uses it for SearchUnique and for loading
            // templates.
            this.ModuleName = MethodBase.GetCurrentMethod().DeclaringType.Name;
            this.mRegionReportUtils = new RegionReportUtils();
            this.SelectTreeItems = new List<MLeftTreeFilter>();
            // The cache must exist before LoadTableAdvColumns, which hands it to the grid.
            this.mSearchCache = new SearchCache(this.GetCommand());
            this.Ini();
            this.LoadTableAdvColumns();
        }

        private void Ini()
        {
            // The grid calls back into this control for indexes and rows, so all date, device and
            // account filtering lives in GetSearchIndex.
            this.JwDataGrid_Report.GetSearchIndex = this.GetSearchIndex;
            this.JwDataGrid_Report.LoadData = this.GetCommandResult;
            this.JwDataGrid_Report.SearchWatermark = "按账户名称、推广计划、推广组进行搜索";

            // With ModuleName this gives the key "RegionReport_GroupCityDay_307".
            this.JwDataGrid_Report.SearchUnique = this.ModuleName + "_" + 307.ToString();

            this.JwDataGrid_Report.TrackingFilterEvent += this.DataGrid_TrackingFilterEvent;
            this.JwDataGrid_Report.TrackingSortChangedEvent += this.JwDataGrid_Other_TrackingSortChangedEvent;
            this.JwDataGrid_Report.TrackingTextSearchEvent += this.JwDataGrid_Other_TrackingTextSearchEvent;

            this.Button_Export.Click += this.Button_Export_Click;
            this.LoadSearchTemplates();

            //设置底部汇总行数据
            this.JwDataGrid_Report.SummaryRowDelegate = this.GetSummayRow;
        }

        public override void RefreshData()
        {
            this.JwDataGrid_Report.ToRefreshData();
        }
        #endregion

        #region 控件事件

        /// <summary>
        /// 按指定查询IndexKeys,传入1-m个账户ID
        /// </summary>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            List<SearchIndex> indexs = new List<SearchIndex>();
            int mBeginDate = DateTimeHelper.GetDay(this._SDate);
            int mEndBeginDate = DateTimeHelper.GetDay(this._EDate);

            foreach (var item in this.SelectTreeItems)
            {
                WhereBuilder mWhere = new WhereBuilder();
                // A negative device value adds no device condition, so all devices are included.
                if (this._Device >= 0)
                {
                    mWhere.And(GroupReportCityRegion.Device == this._Device);
                }
                // Dates are compared as the integer day values from DateTimeHelper.GetDay, and
                // both ends are inclusive.
                mWhere.And(GroupReportCityRegion.Day >= mBeginDate & GroupReportCityRegion.Day <= mEndBeginDate);
                mWhere.And(condition.Where);
                var index = new SearchIndex();
                // One index is made for each selected tree item, keyed by its account's database
                // index, so rows are searched per account. If no tree items are selected, the
                // returned array is empty.
                index.Index = DBKeyHelper.GetDBIndex(item.accId);
                index.Where = mWhere;
                indexs.Add(index);
            }
            //排序
            mSearchCache.Sort = condition.Sort;

            return indexs.ToArray();
        }

        /// <summary>
        /// 按查询条件加载表格数据
        /// </summary>
        private IJwDataGridItem[] GetCommandResult(ExGridDataCondition condition)
        {
            // Rows are read as GroupCityDayItem through the cached command, filtered by one index
            // per selected account.
            IJwDataGridItem[] items = this.mSearchCache.GetIndexs<GroupCityDayItem>(this.GetSearchIndex(condition));
            return items;
        }

        /// <summary>
        /// 创建一个查询的SQL Command
        /// </summary>
        /// <returns></returns>
        private Command GetCommand()
        {
            // The selected columns come from the values of the display-column dictionary, which
            // the column builders also look up by lower-case name.
            var command = GroupReportCityRegion
               .Select(BRegionReport.DisplayGroupCityDayColumn.Values.ToArray());
            // These are inner joins, so report rows whose group or account is not found are
            // dropped.
            command.InnerJoin(HuiChuan.GroupList, new ColumnPair(GroupReportCityRegion.GroupId, HuiChuan.GroupList.GroupId));
            command.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId));
            // A left join on group, device, day and city keeps report rows that have no conversion
            // record; their conversion columns are then empty.
            command.LeftJoin(GroupReportConvertCityRegion,
                new ColumnPair(GroupReportCityRegion.GroupId, GroupReportConvertCityRegion.GroupId),
                new ColumnPair(GroupReportCityRegion.Device, GroupReportConvertCityRegion.Device),
                new ColumnPair(GroupReportCityRegion.Day, GroupReportConvertCityRegion.Day),
                new ColumnPair(GroupReportCityRegion.City, GroupReportConvertCityRegion.City)
                );
            return command;
        }
        #endregion

        #region 获取底部汇总数据（一段时间的汇总）
        private IJwDataGridItem GetSummayRow(ExGridDataCondition condition, List<IJwDataGridItem> currentPageItems)
        {
            // The summary uses the same indexes, and so the same date, device and account filters,
            // as the grid rows.
            Command command = GetSummaryCommand();
            SearchIndex[] index = GetSearchIndex(condition);
            // Both the summary and the display column maps are passed, so CreateSummaryRow can
            // place the summed values in the grid's columns.
            return this.mRegionReportUtils.CreateSummaryRow(this.JwDataGrid_Report, command, index, BRegionReport.DisplayGroupCityDaySummaryColumn, BRegionReport.DisplayGroupCityDayColumn);
        }
        private Command GetSummaryCommand()
        {
            // Selects only the summary columns and skips the conversion left join used by
            // GetCommand.
            var command = GroupReportCityRegion.Select(BRegionReport.DisplayGroupCityDaySummaryColumn.Values.ToArray());

            command.InnerJoin(HuiChuan.GroupList, new ColumnPair(GroupReportCityRegion.GroupId, HuiChuan.GroupList.GroupId));
            command.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId));
            return command;
        }
        #endregion
        #region 表格导出
        /// <summary>
        /// 筛选导出按钮事件
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Any failure during export is only logged, and the user sees no message.
                ExportHelper.ExportByFlow(this.JwDataGrid_Report, this.ModuleName, DataReaderItemConvert);
            }
            catch (Exception ex)
            {
                MyLogger.KeyWordLogger.Error("高级搜索错误", ex);
            }
        }
        /// <summary>
        /// Turns one exported cell into text. It matches on the lower-cased column name, or on
        /// AsName when there is no name, and a null or empty value becomes "-".
        /// </summary>
        private object DataReaderItemConvert(DataReaderItem dataReaderItem, SqlColumn sqlColumn)
        {
            var value = (string)dataReaderItem[sqlColumn];
            if (value == null || string.IsNullOrEmpty(value)) { return "-"; }
            var name = sqlColumn.Name?.ToLower();
            if (string.IsNullOrEmpty(name))
                name = sqlColumn.AsName;
            switch (name)
            {
                case "platformtypedesc":
                    {
                        // A code that cannot be parsed becomes 0. A code missing from PlatformName
                        // gives "-".
                        var platform = MyConvert.ToInt(value, 0);
                        if (FilterManager.PlatformName.TryGetValue(platform, out var platformName))
                        {
                            return platformName;
                        }
                        return "-";
                    }
                case "bd_status":
                    return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(value, 0));
                case "pausedesc":
                    return CommonTypeManager.GetPauseDesc(value);
                case "convertsourcedesc":
                    {
                        int convertSource = (int)dataReaderItem[sqlColumn];
                        // For example, 2 gives 原始转化 and 1 gives 补充转化. Any other value, including
                        // 0, gives 二合一.
                        switch (convertSource)
                        {
                            case 2:
                                return "原始转化";
                            case 1:
                                return "补充转化";
                            default:
                                return "二合一";
                        }
                    }
                case "day":
                    // The stored integer day is turned back into a date and written as, for
                    // example, 2-digit month and day with dashes.
                    var date = DateTimeHelper.GetDateTimeByDay((int)dataReaderItem[sqlColumn]);
                    return date.ToString("yyyy-MM-dd");
                case "period":
                    {
                        int period = (int)dataReaderItem[sqlColumn];
                        string text = MyConvert.ToString(period);
                        // The hour is padded to two digits. For example, 7 becomes "07:00-07:59"
                        // and 15 becomes "15:00-15:59".
                        if (period < 10)
                        {
                            text = "0" + period;
                        }
                        return text + ":00-" + text + ":59";
                    }
                case "prov":
                case "city":
                    {
                        int cityId = (int)dataReaderItem[sqlColumn];
                        // Province and city both resolve through the same region lookup. An
                        // unknown id gives "-".
                        var region = RegionManager.GetRegion(EPlatform.HuiChuan, MyConvert.ToInt(cityId, 0));
                        if (region != null) return region.Name;

                        return "-";
                    }
                default:
                    // Columns whose lower-cased name is listed in DicRateName are shown as
                    // percentages before the type check is made.
                    if (!string.IsNullOrEmpty(sqlColumn.Name) && ExportHelper.DicRateName.ContainsKey(sqlColumn.Name.ToLower()))
                    {
                        return FormatRate(value);
                    }
                    if (sqlColumn.Column.Type == DataType.Double)
                    {
                        // Other double values keep at most two decimals, so 3.456 becomes "3.46"
                        // and 2.0 becomes "2".
                        return ((double)dataReaderItem[sqlColumn]).ToString("0.##");
                    }
                    return value;
            }
        }
        private string FormatRate(object value)
        {
            // A value that cannot be parsed becomes 0. For example, "0.5" becomes "0.5%" and "abc"
            // becomes "0%".
            return MyConvert.ToDouble(value, 0).ToString("#0.##") + "%";
        }

        #endregion

        #region 高级搜索和筛选

        private void JwDataGrid_Other_TrackingTextSearchEvent(object sender)
        {
        }

        private void JwDataGrid_Other_TrackingSortChangedEvent(object sender)
        {
            string sortColumnName = string.Empty;
            if (sender is JwDataGridColumnSort sort)
            {
                sortColumnName = sort.ColumnSortName;
            }
        }

        private void DataGrid_TrackingFilterEvent(object sender)
        {
        }

        #endregion 高级搜索和筛选

        #region 高级搜索模板

        /// <summary>
        /// Applies a saved template when its Border is clicked. The template is read from the
        /// Border's Tag.
        /// </summary>
        private void AdvName_Click(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            if (sender is Border)
            {
                item = (sender as Border).Tag as MAdvSearchTemplateItem;
            }
            if (item == null)
            {
                return;
            }
            WhereBuilder mWhereBuilderAdv = GetAdvSearchWhere(item.Conditions);
            // A template whose conditions produce no SQL condition leaves the current filter and
            // data as they are.
            if (mWhereBuilderAdv.WhereCount <= 0)
                return;
            // The template is stored as a named custom filter on the grid, then the data is
            // reloaded so the filter takes effect.
            this.JwDataGrid_Report.SetFilterCustomWhere("高级筛选", item.TemplateName, mWhereBuilderAdv);
            this.JwDataGrid_Report.ToRefreshData();
        }
        /// <summary>
        /// 从Ctrl里获取条件参数
        /// </summary>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder mWhereBuilderAdv = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0) { return mWhereBuilderAdv; }
            foreach (var item in conditions)
            {
                WhereBuilder where = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (where.WhereCount > 0) mWhereBuilderAdv.And(where);
            }
            return mWhereBuilderAdv;
        }
        /// <summary>
        /// 编辑模板
        /// </summary>
        private void EditTemplate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem item = null;
                if (sender is Button)
                {
                    item = (sender as Button).Tag as MAdvSearchTemplateItem;
                }
                if (item == null)
                {
                    return;
                }
                // Opens the template editor on the existing item, with AdvSearch_Click as the
                // callback that runs after saving.
                ModuleAdvSearch mSearch = new ModuleAdvSearch();
                mSearch.IniAdvSearch(this.ModuleName, mAllFilterColumns, this.AdvSearch_Click, item);
            }
            catch (Exception ex)
            {
                MyLogger.KeyWordLogger.Error(ModuleName + "添加模板错误", ex);
            }
        }
        /// <summary>
        /// 删除模板事件
        /// </summary>
        private void DeleteTemplate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem item = null;
                if (sender is Button)
                {
                    item = (sender as Button).Tag as MAdvSearchTemplateItem;
                }
                if (item == null)
                {
                    return;
                }
                if (JwMessageBox.Show("是否删除模板：" + item.TemplateName + "?", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // The full template list is read again from the store, and the first entry
                    // with a matching UUID is removed.
                    MSearchTemplates allTemplate = AdvSearchManager.GetSearchTemplates(this.ModuleName, DataCache.UserId, DataBase);
                    MAdvSearchTemplateItem removeItem = null;
                    foreach (var _item in allTemplate)
                    {
                        if (item.UUID == _item.UUID)
                        {
                            removeItem = _item;
                            break;
                        }
                    }
                    if (removeItem != null)
                    {
                        allTemplate.Remove(removeItem);
                    }
                    // The whole list is saved back even when no matching UUID was found, and then
                    // the templates are reloaded.
                    AdvSearchManager.SaveTemplates(this.ModuleName, DataCache.UserId, allTemplate);
                    LoadSearchTemplates();
                }
            }
            catch (Exception ex)
            {
                MyLogger.KeyWordLogger.Error(ModuleName + "添加模板错误", ex);
            }
        }
        /// <summary>
        /// 添加模板按钮
        /// </summary>
        private void AddTemplate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch mSearch = new ModuleAdvSearch();
                // Passing null as the item opens the editor for a new template.
                mSearch.IniAdvSearch(this.ModuleName, mAllFilterColumns, this.AdvSearch_Click, null);
            }
            catch (Exception ex)
            {
                MyLogger.KeyWordLogger.Error(ModuleName + "添加模板错误", ex);
            }
        }
        /// <summary>
        /// 模板保存后应用高级筛选
        /// </summary>
        private void AdvSearch_Click(MAdvSearchTemplateItem item)
        {
            // The templates are reloaded first so the newly saved template is listed before its
            // filter is applied.
            LoadSearchTemplates();
            if (item == null)
            {
                return;
            }
            WhereBuilder mWhereBuilderAdv = GetAdvSearchWhere(item.Conditions);
            // The where is applied even when it holds no conditions.
            this.JwDataGrid_Report.SetFilterCustomWhere("高级筛选", item.TemplateName, mWhereBuilderAdv);
            this.JwDataGrid_Report.ToRefreshData();
        }
        /// <summary>
        /// 加载搜索模板
        /// </summary>
        private void LoadSearchTemplates()
        {
            // The templates are read on a pool thread, and the follow-up step is posted back to
            // the UI thread with BeginInvoke.
            ThreadHelper.Pool(() =>
            {
                MSearchTemplates allTemplate = AdvSearchManager.GetSearchTemplates(this.ModuleName, DataCache.UserId, DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                });
            }, "");
        }
        #endregion

        #region 设置表格列

        /// <summary>
        /// 初始化高级筛选下拉列表项内容
        /// </summary>
        private void LoadTableAdvColumns()
        {
            try
            {
                int fixCol;
                List<ExGridDataColumn> firstColumns = GetFirstColumnsAndSort(out fixCol);
                // The grid gets the cache and the first columns right away. The full filter-column
                // list is built later on a pool thread.
                this.JwDataGrid_Report.InitDataGrid(this.mSearchCache, firstColumns, null, fixCol, 120, 50, 800);
                ThreadHelper.Pool(GetTableColumns, this.ModuleName + "_omnQuery");

            }
            catch (Exception ex)
            {
                MyLogger.KeyWordLogger.Error("加载表格列错误", ex);
            }
        }
        private List<ExGridDataColumn> GetFirstColumnsAndSort(out int fixColumnCount)
        {
            // The fixed-column count from the config is replaced just below.
            var showColumns = ColumnConfigHelper.GetColumnConfig(ModuleColumnConfigEnum, out fixColumnCount);
            List<ExGridDataColumn> exColumns = new List<ExGridDataColumn>();
            // The count starts at 3 and grows by one for each configured fixed column found in the
            // display map, unless that column was skipped as a duplicate.
            fixColumnCount = 3;
            foreach (var item in showColumns)
            {
                // Configured columns with no entry in the display map are ignored and never count
                // as fixed.
                if (BRegionReport.DisplayGroupCityDayColumn.TryGetValue(item.ColumnName.ToLower(), out var sqlColumn))
                {
                    GetColumnAndFilterColumn(sqlColumn, out var exColumn, out var _);
                    if (exColumn != null)
                    {
                        //由于Day列中包含两个， 为了时间列不会被添加两次，通过下面的判断是否已经包含相同的列的名称进行判断
                        if (exColumns.Any(p => p.ColumnName == item.ColumnName))
                        {
                            continue;
                        }
                        exColumns.Add(exColumn);
                    }
                    if (item.IsFixed)
                    {
                        fixColumnCount++;
                    }
                }
            }
            // Day is inserted last so it ends up first, followed by the conversion-source column,
            // whatever the configured order.
            this.GetColumnAndFilterColumn(BRegionReport.DisplayGroupCityDayColumn["convertsourcedesc"], out var convertSourceExColumn, out var _);
            this.GetColumnAndFilterColumn(BRegionReport.DisplayGroupCityDayColumn["day"], out var dayExColumn, out var _);
            exColumns.Insert(0, convertSourceExColumn);
            exColumns.Insert(0, dayExColumn);

            return exColumns;
        }
        /// <summary>
        /// 加载全量的列
        /// </summary>
        private void GetTableColumns()
        {
            try
            {
                // A new list is assigned instead of clearing the shared one, so a caller holding
                // the previous list keeps an unchanged copy.
                mAllFilterColumns = new List<MSearchColumnType>();
                foreach (var item in BRegionReport.DisplayGroupCityDayColumn)
                {
                    // Day gives a null search column, so it is not offered in the template editor.
                    GetColumnAndFilterColumn(item.Value, out var _, out var columnType);
                    if (columnType != null)
                    {
                        mAllFilterColumns.Add(columnType);
                    }
                }
            }
            catch (Exception ex)
            {
                MyLogger.KeyWordLogger.Error("初始化表格列信息错误", ex);
            }
        }

        /// <summary>
        /// Builds the grid column and the advanced-search column for one SQL column, choosing by
        /// lower-case name. If an exception occurs, both outputs are null and the error is logged.
        /// </summary>
        private void GetColumnAndFilterColumn(SqlColumn sqlColumn, out ExGridDataColumn columnType, out MSearchColumnType searchColumn)
        {
            try
            {
                string columnName = sqlColumn.Name.ToLower();
                switch (columnName)
                {
                    case "day":
                        // Day uses a date-range filter whose SQL comes from FilterDataValue, and
                        // its title is fixed to 日期.
                        columnType = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.DateRange, null, this.FilterDataValue));
                        columnType.ColumnTitle = "日期";
                        searchColumn = null;
                        break;
                    case "convertname":
                        columnType = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText());
                        searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Text);
                        break;
                    case "accountname":
                    case "foldername":
                    case "unitname":
                    case "prov":
                    case "city":
                        columnType = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText());
                        searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Text);
                        break;
                    case "convertsourcedesc":
                        var enumItems = new List<MEnumFilterItem>();
                        // The same three items back both the grid filter and the advanced search:
                        // 0 shown as "-", then 1 and 2.
                        enumItems.Add(new MEnumFilterItem { Text = "-", Value = 0 });
                        enumItems.Add(new MEnumFilterItem { Text = "补充转化", Value = 1 });
                        enumItems.Add(new MEnumFilterItem { Text = "原始转化", Value = 2 });
                        columnType = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(enumItems));
                        searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Enums, enumItems);
                        break;
                    default:
                        {
                            string columnTitle = sqlColumn.Title;
                            // Suffixes are matched on the original, non-lower-cased name. "_rate"
                            // and "_double" add "(%)" and "_money" adds "(元)", so a column titled
                            // 花费 whose name ends "_money" is shown as "花费(元)".
                            if (sqlColumn.Name.EndsWith("_rate"))
                            {
                                columnTitle += "(%)";
                            }
                            else if (sqlColumn.Name.EndsWith("_double"))
                            {
                                columnTitle += "(%)";
                            }
                            else if (sqlColumn.Name.EndsWith("_money"))
                            {
                                columnTitle += "(元)";
                            }
                            // Every other column gets a numeric filter in the grid and a Number
                            // filter in the advanced search, both using the suffixed title.
                            columnType = new ExGridDataColumn(sqlColumn, columnTitle, false, true, new ExGridDataFilterDigit());
                            searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Number, null, columnTitle);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                columnType = null;
                searchColumn = null;
                MyLogger.KeyWordLogger.Error("初始化表格列信息错误", ex);
            }
        }

        private WhereBuilder FilterDataValue(SqlColumn dbColumn, MSearchFilter filter)
        {
            // The range needs at least two values, the start and the end, each turned into an
            // integer day. For example, a range from the 1st to the 7th gives an inclusive
            // condition from day(1st) to day(7th). With fewer values the result is null.
            if (filter.FilterItem.ValueList.Count > 1)
            {
                int begin = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                int end = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));
                return dbColumn.Column >= begin & dbColumn.Column <= end;
            }
            return null;
        }

        /// <summary>
        /// 调整列配置
        /// </summary>
        internal void ReSetColumnConfig()
        {
            try
            {

                // Rebuilds the columns from the current config, reruns the full filter-column
                // build, swaps the columns into the grid, then reloads the data.
                List<ExGridDataColumn> exColumns = GetFirstColumnsAndSort(out int fixColumnCount);
                ThreadHelper.Pool(GetTableColumns, this.ModuleName + "_omnQuery");

                this.JwDataGrid_Report.ResetColumn(this.mSearchCache, exColumns, null, fixColumnCount);

                this.JwDataGrid_Report.ToRefreshData();

            }
            catch (Exception ex)
            {
                MyLogger.KeyWordLogger.Error("调整全域查询表格列配置错误", ex);
            }
        }

        #endregion

    }
}
