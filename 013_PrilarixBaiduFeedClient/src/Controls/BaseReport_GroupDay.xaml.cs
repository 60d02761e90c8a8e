/*
 * Shows day-level ad group report rows in a paged data grid, with a totals row, CSV export and
 * saved advanced-search templates. The grid calls back into this control with its current
 * condition, and GetIndexs turns the left-tree selection, device, date range and grid filter into
 * one SearchIndex per selected item. The SearchCache, built around the CreateTree join command,
 * resolves those indexes into rows. Grid headers and advanced-search column types both come from
 * GetHeaderAndSearchColumn over BGroupReport.DisplayBaseDayColumn. The constructor must build
 * _SearchCache before Init_ExGrid_Report, because the grid receives that cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;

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
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// BaseReport_GroupDay.xaml 的交互逻辑
    /// </summary>
    public partial class BaseReport_GroupDay : MainControlContent
    {
        /// <summary>
        /// Built once in the constructor around the base join command. It is handed to InitDataGrid
        /// and ResetColumn, and GetIndexs writes the grid's current sort into it on every call.
        /// </summary>
        private SearchCache _SearchCache;
        /// <summary>
        /// Derived from the runtime type, so every instance of this control shares it. It prefixes
        /// the search box key, is the storage key for advanced-search templates, and tags log
        /// messages.
        /// </summary>
        private readonly string _JwDataGridKey;//自定义列key
        private global::ClientHelpers.ClientHelper _stcBaseReportSummaryRowDelegate = new global::ClientHelpers.ClientHelper();
        /// <summary>
        /// Column configuration sets passed to ColumnConfigHelper.GetColumnConfig, which decides
        /// which report columns are shown and which are fixed.
        /// </summary>
        static readonly List<ColumnConfigEnum> _ColumnConfigEnums = new List<ColumnConfigEnum>
            { ColumnConfigEnum.GroupReport_BaseDay
            , ColumnConfigEnum.GroupReport_BaseDay_1
            , ColumnConfigEnum.GroupReport_BaseDay_AllCvr };
        /// <summary>
        /// Static, so all instances share one list. InitAdvSearch replaces it with a new empty list
        /// on a pool thread and then fills it, so the Add and Edit buttons may see an empty or
        /// partial list until that work finishes.
        /// </summary>
        static List<MSearchColumnType> _SearchColumnAdvType = new List<MSearchColumnType>();

        public BaseReport_GroupDay()
        {
            this.InitializeComponent();
            this.SelectTreeItems = new List<MLeftTreeFilter>();
            // Interpolating the Type gives its full name, for example
            // "baidu_feed_client_Prilarix.Baidu.Feed.Client.Controls.BaseReport_GroupDay".
            _JwDataGridKey = $"baidu_feed_client_{this.GetType()}";
            // Starts with no columns; the grid supplies columns to this cache through InitDataGrid
            // and ResetColumn.
            _SearchCache = new SearchCache(CreateTree(), Array.Empty<Column>());
            // Callbacks are wired before the grid is initialised.
            IniEvent();
            Init_ExGrid_Report();
        }
        void IniEvent()
        {
            //JwDataGrid_Report
            JwDataGrid_Report.GetSearchIndex = GetSearchIndexs;
            // Page loading reuses the same index building as GetSearchIndexs and asks the cache
            // for BaseReportGroupDayItem rows.
            JwDataGrid_Report.LoadData = Report_LoadIndexs;
            JwDataGrid_Report.SearchWatermark = "分组ID/名称";
            // With the key above, this yields "<key>_SeacrID_304".
            JwDataGrid_Report.SearchUnique = this._JwDataGridKey + "_SeacrID_" + 304.ToString();
            JwDataGrid_Report.TrackingFilterEvent += JwDataGrid_Report_TrackingFilterEvent;
            JwDataGrid_Report.TrackingSortChangedEvent += JwDataGrid_Report_TrackingSortChangedEvent;
            JwDataGrid_Report.TrackingTextSearchEvent += JwDataGrid_Report_TrackingTextSearchEvent;
            //Button_Export
            this.Button_Export.Click += Button_Export_Click;

            //合计显示;
            this.JwDataGrid_Report.SummaryRowDelegate = SummaryRowDelegate;
        }
        /// <summary>
        /// Both this callback and Report_LoadIndexs rebuild the indexes from scratch on every call.
        /// </summary>
        SearchIndex[] GetSearchIndexs(ExGridDataCondition condition)
        {
            return GetIndexs(condition);
        }
        IJwDataGridItem[] Report_LoadIndexs(ExGridDataCondition condition)
        {
            return _SearchCache.GetIndexs<BaseReportGroupDayItem>(GetIndexs(condition));
        }
        /// <summary>
        /// The totals row is built from a separate Group-based command, but over the same indexes
        /// as the page rows, so the totals follow the same account, device, date and filter
        /// conditions.
        /// </summary>
        IJwDataGridItem SummaryRowDelegate(ExGridDataCondition condition, List<IJwDataGridItem> pageItems)
        {
            Command command = Report_Select();
            SearchIndex[] indexs = GetIndexs(condition);
            var summaryRow = _stcBaseReportSummaryRowDelegate.CreateSummaryRow(this.JwDataGrid_Report
                , command, indexs, BGroupReport.SummaryBaseDayColumn, BGroupReport.DisplayBaseDayColumn);
            return summaryRow;
        }
        Command Report_Select()
        {
            // The left join keeps groups that have no row in GroupReportConvertStatis.
            Command cmd = BaiduFeed.Group.Select(BGroupReport.SummaryBaseDayColumn.Values.ToArray());
            cmd.LeftJoin(BaiduFeed.GroupReportConvertStatis, new ColumnPair(BaiduFeed.Group.GroupId, BaiduFeed.GroupReportConvertStatis.GroupId));
            return cmd;
        }
        //刷新
        public override void RefreshData()
        {
            this.JwDataGrid_Report.ToRefreshData();
        }
        //获取报表数据SearchIndex
        SearchIndex[] GetIndexs(ExGridDataCondition condition)
        {
            // One SearchIndex per selected tree item, each with its own where clause. If nothing
            // is selected in the tree, the loop never runs and an empty array is returned, so the
            // grid loads no rows.
            List<SearchIndex> list = new List<SearchIndex>();
            int day_start = DateTimeHelper.GetDay(this._SDate);
            int day_end = DateTimeHelper.GetDay(this._EDate);
            foreach (MLeftTreeFilter item in this.SelectTreeItems)
            {
                WhereBuilder where = new WhereBuilder();
                // A negative _Device means no device filter.
                if (this._Device >= 0)
                    where.And(BaiduFeed.GroupReport.Device == this._Device);

                // A null or empty Ids list drops the plan filter, so the whole account is covered.
                if (item.Ids != null && item.Ids.Count > 0)
                    where.And(BaiduFeed.PlanList.PlanId == item.Ids.ToArray());

                where.And(BaiduFeed.GroupReport.Day >= day_start & BaiduFeed.GroupReport.Day <= day_end);
                where.And(condition.Where);

                // The database index is chosen per account, so selected items from different
                // accounts can be queried against different databases.
                SearchIndex index = new SearchIndex
                {
                    Index = DBKeyHelper.GetDBIndex(item.accId),
                    Where = where,
                };
                list.Add(index);
            }
            //记录排序条件
            this._SearchCache.Sort = condition.Sort;

            return list.ToArray();
        }
        #region 底表
        //底表Command
        Command CreateTree()
        {
            // The inner joins keep only report rows whose group, plan and account all exist. The
            // left join to GroupReportConvert matches on group, device and day together, so
            // conversion data lines up with each daily row and rows with no conversions still
            // appear.
            Command cmd = BaiduFeed.GroupReport.Select(BGroupReport.DisplayBaseDayColumn.Values.ToArray());
            cmd.InnerJoin(BaiduFeed.GroupList, new ColumnPair(BaiduFeed.GroupList.GroupId, BaiduFeed.GroupReport.GroupId));
            cmd.InnerJoin(BaiduFeed.PlanList, new ColumnPair(BaiduFeed.PlanList.PlanId, BaiduFeed.GroupList.PlanId));
            cmd.InnerJoin(BaiduFeed.Account, new ColumnPair(BaiduFeed.PlanList.AccountId, BaiduFeed.Account.AccountId));
            cmd.LeftJoin(BaiduFeed.GroupReportConvert, new ColumnPair(BaiduFeed.GroupReport.GroupId, BaiduFeed.GroupReportConvert.GroupId),
                new ColumnPair(BaiduFeed.GroupReport.Device, BaiduFeed.GroupReportConvert.Device),
                new ColumnPair(BaiduFeed.GroupReport.Day, BaiduFeed.GroupReportConvert.Day));
            return cmd;
        }
        #endregion
        #region 导出
        //导出数据
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The grid drives the export and calls GetCsvValue for each cell. Any failure is
                // logged and not rethrown, so the user gets no error from here.
                ExportHelper.Export(this.JwDataGrid_Report, "group_basic_data.csv", GetCsvValue);
            }
            catch (Exception ex)
            {
                Log.Error("导出异常", ex);
            }
        }
        //导出取值
        object GetCsvValue(DataReaderItem read, SqlColumn outColumn)
        {
            // Any cell that reads as null or empty exports as an empty string before any
            // column-specific formatting is applied.
            string value = (string)read[outColumn];
            if (value == null || string.IsNullOrEmpty(value)) return "";

            // The lowercased Name is preferred; AsName is used as it stands, without lowercasing,
            // only when Name is empty.
            string key = outColumn.Name?.ToLower();
            if (string.IsNullOrEmpty(key)) key = outColumn.AsName;

            switch (key)
            {
                case "device":
                    // The numeric text is parsed with a default of 0 and shown as the EPlatform
                    // description.
                    return ((EPlatform)MyConvert.ToInt(value, 0)).ToDesc();
                case "status":
                    return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(value, 0));
                case "pausestatus":
                    return CommonTypeManager.GetPauseDesc(value);
                case "type":
                    // Maps the raw cell value: 1 exports as 标准推广, 2 as 原生推广, and anything else as
                    // 未知推广.
                    switch ((int)read[outColumn])
                    {
                        case 2:
                            return "原生推广";
                        case 1:
                            return "标准推广";
                        default:
                            return "未知推广";
                    }
                case "day":
                    // The stored integer day is turned back into a date and written as yyyy/MM/dd.
                    return DateTimeHelper.GetDateTimeByDay((int)read[outColumn]).ToString("yyyy/MM/dd");
                case "recycled":
                    return DisplayHelper.DoublePercent((double?)read[outColumn]);
                default:
                    // Columns whose lowercased Name is listed in ExportHelper.DicRateName are
                    // written as percentages before the generic double formatting is checked.
                    if (!string.IsNullOrEmpty(outColumn.Name) && ExportHelper.DicRateName.ContainsKey(outColumn.Name.ToLower()))
                    {
                        return Format2Double(value);
                    }
                    if (outColumn.Column.Type == DataType.Double)
                    {
                        return ((double)read[outColumn]).ToString(AppSetting.DotCcostFormat);
                    }
                    // All other values are exported as read.
                    return value;
            }
        }
        string Format2Double(object value)
        {
            // The value is converted to double, formatted with AppSetting.Cpm, and given a
            // trailing percent sign; the number itself is not scaled.
            return MyConvert.ToDouble(value).ToString(AppSetting.Cpm) + "%";
        }
        #endregion

        #region 搜索
        //搜索事件
        void JwDataGrid_Report_TrackingTextSearchEvent(object sender)
        {
        }
        //标题上的排序
        void JwDataGrid_Report_TrackingSortChangedEvent(object sender)
        {
            var columnKey = string.Empty;
            var jwColumn = sender as JwDataGridColumnSort;
            if (jwColumn != null)
                columnKey = jwColumn.ColumnSortName;
        }
        //条件搜索
        void JwDataGrid_Report_TrackingFilterEvent(object sender)
        {
        }
        //高级搜索模板，选择事件
        void JwBorder_MouseDown(object sender, RoutedEventArgs e)
        {
            // Only a Border whose Tag holds a template reacts to a click. A template whose
            // conditions produce no clauses leaves the grid's filter and data unchanged.
            MAdvSearchTemplateItem model = null;
            if (sender is System.Windows.Controls.Border) model = ((System.Windows.Controls.Border)sender).Tag as MAdvSearchTemplateItem;
            if (null == model) return;

            WhereBuilder where = GetAdvSearchWhere(model.Conditions);
            if (where.WhereCount > 0)
            {
                // Stored under the "AdvSearch" key with the template name, and the grid is then
                // reloaded so the filter takes effect.
                this.JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", model.TemplateName, where);
                this.JwDataGrid_Report.ToRefreshData();
            }
        }
        //根据组合条件，获取where
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            // Null or empty conditions give an empty builder, whose WhereCount of 0 callers use to
            // mean no filter.
            if (conditions == null || conditions.Count <= 0) return where;

            foreach (MAdvSearchColumnCondition item in conditions)
            {
                var cWhere = AdvSearchManager.FilterValue(item.Column, item.Filter);
                // Conditions that yield no clause are skipped, and the rest are combined with AND.
                if (cWhere.WhereCount > 0) where.And(cWhere);
            }
            return where;
        }
        //添加
        void Button_AdvSearchAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                // A null template opens the editor for a new template; RefreshAdvData applies
                // whatever the editor returns.
                advSearch.IniAdvSearch(this._JwDataGridKey, _SearchColumnAdvType, RefreshAdvData, null);
            }
            catch (Exception ex)
            {
                Log.Error(_JwDataGridKey + "高级搜索设置异常", ex);
            }
        }
        //编辑
        void Button_AdvSearchEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem model = null;
                if (sender is System.Windows.Controls.Button) model = ((System.Windows.Controls.Button)sender).Tag as MAdvSearchTemplateItem;
                if (null == model) return;

                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                // Passing the clicked template opens the editor on that existing template.
                advSearch.IniAdvSearch(this._JwDataGridKey, _SearchColumnAdvType, RefreshAdvData, model);
            }
            catch (Exception ex)
            {
                Log.Error(_JwDataGridKey + "高级搜索编辑异常", ex);
            }
        }
        //删除
        void Button_AdvSearchDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem model = null;
                if (sender is System.Windows.Controls.Button) model = ((System.Windows.Controls.Button)sender).Tag as MAdvSearchTemplateItem;
                if (null == model) return;

                var msgResult = JwMessageBox.Show("确定删除" + model.TemplateName + "模板吗？提示：后续步骤会保存此次操作。", "提示", JwMessageBoxButton.YesNo);
                // Anything other than Yes cancels without touching the stored templates.
                if (msgResult != MessageBoxResult.Yes) return;

                // Templates are reloaded from storage and matched by UUID, and the first match is
                // removed. If none matches, the unchanged list is still saved.
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(_JwDataGridKey, DataCache.UserId, BaiduFeed.DataBase);
                MAdvSearchTemplateItem delModel = null;
                foreach (MAdvSearchTemplateItem item in templates)
                {
                    if (model.UUID == item.UUID)
                    {
                        delModel = item;
                        break;
                    }
                }
                if (delModel != null) templates.Remove(delModel);

                AdvSearchManager.SaveTemplates(_JwDataGridKey, DataCache.UserId, templates);
                // A null template makes RefreshAdvData return at once, so the grid's current
                // filter is left as it is after a delete.
                RefreshAdvData(null);
            }
            catch (Exception ex)
            {
                Log.Error(_JwDataGridKey + "高级搜索编辑异常", ex);
            }
        }

        //添加，编辑后，刷新
        void RefreshAdvData(MAdvSearchTemplateItem model)
        {
            // A null template does nothing, which lets callers such as the delete handler skip
            // reapplying a filter.
            if (null == model) return;

            WhereBuilder where = GetAdvSearchWhere(model.Conditions);
            // Unlike the click handler, this applies the filter even when it has no clauses.
            this.JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", model.TemplateName, where);
            this.JwDataGrid_Report.ToRefreshData();
        }
        #endregion
        #region Grid
        //初始化，Grid
        void Init_ExGrid_Report()
        {
            try
            {
                int key;
                List<ExGridDataColumn> columns = GetExGridDataColumn(out key);
                // The fixed-column count from GetExGridDataColumn goes in as key. The
                // advanced-search column list is then built on a pool thread, so the grid is
                // usable before that list is ready.
                this.JwDataGrid_Report.InitDataGrid(this._SearchCache, columns, null, key, 120, 50, 800);

                //高级搜索配置
                ThreadHelper.Pool(InitAdvSearch, this._JwDataGridKey + "设置搜索下钻条件");
            }
            catch (Exception ex)
            {
                Log.Error("Base分时汇总报表分组Day,初始化异常", ex);
            }
        }
        //获取GridColumn
        List<ExGridDataColumn> GetExGridDataColumn(out int fixedCount)
        {
            int frozenColumn;
            List<ExColumnConfigModel> configModels = ColumnConfigHelper.GetColumnConfig(_ColumnConfigEnums, out frozenColumn);

            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            // The count starts at 3 and grows by one for each fixed configured column that maps to
            // a report column.
            fixedCount = 3;
            foreach (ExColumnConfigModel model in configModels)
            {
                // Configured names are lowercased for the lookup, and names with no matching
                // report column are skipped entirely.
                if (BGroupReport.DisplayBaseDayColumn.TryGetValue(model.ColumnName.ToLower(), out SqlColumn _sqlColumn))
                {
                    ExGridDataColumn _headerColumn;
                    MSearchColumnType _searchType;
                    GetHeaderAndSearchColumn(_sqlColumn, out _headerColumn, out _searchType);
                    if (_headerColumn != null) columns.Add(_headerColumn);

                    if (model.IsFixed) fixedCount = fixedCount + 1;
                }
            }
            GetHeaderAndSearchColumn(BGroupReport.DisplayBaseDayColumn["type"], out ExGridDataColumn typeColumn, out _);
            GetHeaderAndSearchColumn(BGroupReport.DisplayBaseDayColumn["day"], out ExGridDataColumn dayColumn, out _);
            // Type and day are always placed at the front; because day is inserted last, the order
            // is day then type.
            columns.Insert(0, typeColumn);
            columns.Insert(0, dayColumn);
            return columns;
        }
        //初始化搜索下钻设置
        void InitAdvSearch()
        {
            try
            {
                // Day yields no search type, so it is never offered in advanced search, while
                // every other report column gets one entry.
                _SearchColumnAdvType = new List<MSearchColumnType>();
                foreach (var item in BGroupReport.DisplayBaseDayColumn)
                {
                    ExGridDataColumn _headerColumn;
                    MSearchColumnType _searchType;
                    GetHeaderAndSearchColumn(item.Value, out _headerColumn, out _searchType);

                    if (_searchType != null) _SearchColumnAdvType.Add(_searchType);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Base分时汇总报表底表结构，初始化异常", ex);
            }
        }
        //获取 sqlColumns
        void GetHeaderAndSearchColumn(SqlColumn column, out ExGridDataColumn headerColumn, out MSearchColumnType searchColumnType)
        {
            try
            {
                // The lowercased Name selects the case; the Chinese labels are not affected by
                // lowercasing.
                string key = column.Name.ToLower();
                switch (key)
                {
                    case "day":
                        {
                            // Day uses a date-picker filter whose custom delegate turns the picked
                            // dates into an integer day range.
                            headerColumn = new ExGridDataColumn(column, false, true,
                                new ExGridDataFilter(JwDataGridFilterType.DateByPickerWhenUnitDay, null,
                                new ExGridDataFilterCustomDelegate(CreateDeviceWhere)));
                            headerColumn.ColumnTitle = "推广日期";
                            searchColumnType = null;
                            break;
                        }
                    case "推广组ID":
                    case "推广组":
                        {
                            headerColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
                            // Group ID and group name get text filters in both the grid and
                            // advanced search.
                            searchColumnType = new MSearchColumnType(column, FilterEnum.Text);
                            break;
                        }
                    case "inputbps":
                    case "inputpv":
                        {
                            headerColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText());
                            searchColumnType = new MSearchColumnType(column, FilterEnum.Text);
                            break;
                        }
                    case "type":
                        {
                            var filters = new List<MEnumFilterItem>();
                            filters.Add(new MEnumFilterItem() { Text = "全端", Value = 0 });
                            filters.Add(new MEnumFilterItem() { Text = "标准推广", Value = 1 });
                            filters.Add(new MEnumFilterItem() { Text = "原生推广", Value = 2 });

                            // Type filters offer 0, 1 and 2 with the texts given here.
                            headerColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(filters));
                            searchColumnType = new MSearchColumnType(column, FilterEnum.Enum, filters);
                            break;
                        }
                    default:
                        {
                            string headerTitle = column.Title;
                            // The suffix test is case-sensitive on the original Name. For example,
                            // a column named X_PercentRate titled T gets the header T(5000为5%).
                            if (column.Name.EndsWith("_PercentRate"))
                                headerTitle = headerTitle + "(5000为5%)";
                            else if (column.Name.EndsWith("_DecimalRate"))
                                headerTitle = headerTitle + "(500为0.5)";
                            else if (column.Name.EndsWith("_CostRate"))
                                headerTitle = headerTitle + "(500为5.00元)";

                            headerColumn = new ExGridDataColumn(column, headerTitle, false, true, new ExGridDataFilterDigit());
                            searchColumnType = new MSearchColumnType(column, FilterEnum.Digit, null, headerTitle);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // On any failure both outputs are null and the error is logged, so callers must
                // handle a null header or search type.
                headerColumn = null;
                searchColumnType = null;
                Log.Error("Base分时汇总报表分组Day，GetSqlColumns异常", ex);
            }
        }
        WhereBuilder CreateDeviceWhere(SqlColumn column, MSearchFilter filter)
        {
            // Fewer than two picked values gives null. Otherwise the first two values become
            // inclusive start and end days, so picking the same date twice selects that single
            // day.
            if (filter.FilterItem.ValueList.Count > 1)
            {
                var day_start = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                var day_end = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));
                return column.Column >= day_start & column.Column <= day_end;
            }
            return null;
        }
        // 重置列数据
        internal void Grid_ColumnUpdate()
        {
            try
            {
                int key;
                // Columns are rebuilt from the current configuration and the advanced-search list
                // is refreshed in the background. The grid then keeps the same cache, resets its
                // columns and reloads.
                var columns = GetExGridDataColumn(out key);
                ThreadHelper.Pool(InitAdvSearch, this._JwDataGridKey + "设置搜索下钻条件");
                this.JwDataGrid_Report.ResetColumn(_SearchCache, columns, null, key);
                this.JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                Log.Error("BaseReport_GroupDay_ColumnUpdate错误", ex);
            }
        }
        #endregion
    }
}
