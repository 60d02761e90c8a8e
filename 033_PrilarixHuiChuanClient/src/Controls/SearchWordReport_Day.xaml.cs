/*
 * A WPF control that shows a per-day search word report in a data grid, with a summary row,
 * advanced search templates and export. The constructor builds one SearchCache around a joined
 * query, wires the grid's data delegates, then builds the columns from the user's column
 * configuration. Each time the grid loads rows or its summary, GetSearchIndexs_Report turns the
 * selected tree items, the _SDate to _EDate range and the grid's own filter into one SearchIndex
 * per item. Advanced search templates are fetched on a pool thread and applied to the grid as a
 * named custom filter. Export formats each cell through ValueConpare.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BSearchWordReport_Summary = Prilarix.HuiChuan.Client.Helpers.OperationHelper;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 天维度
    /// </summary>
    public partial class SearchWordReport_Day : MainControlContent
    {
        /// <summary>
        /// Created once in the constructor and handed to the grid in InitDefColumn and
        /// ColumnConfigClosed; its Sort is overwritten every time search indexes are built.
        /// </summary>
        private SearchCache _SearchCache_Report;//搜索词数据
        /// <summary>
        /// Assigned as a side effect of GetCommand_Report; the summary row builds its own separate
        /// command.
        /// </summary>
        private Command _Command_Report;//搜索词报告数据库搜索条件
        /// <summary>
        /// Used as the key for saving and loading advanced search templates, as the prefix of the
        /// grid's search key, in log messages and in a pool thread name.
        /// </summary>
        private readonly string _SearchUserTag = "SearchWordReport_Day";//过滤标识
        private BSearchWordReport_Summary _BSearchWordReport_Summary = new BSearchWordReport_Summary();//汇总计算

        /// <summary>
        /// Passed to ColumnConfigHelper to pick which saved column configuration this grid uses.
        /// </summary>
        private static readonly List<ColumnConfigEnum> CollumnConfigEnums = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.搜索词Day
        };//【账号报告】列配置枚举

        /// <summary>
        /// Static, so it is shared by every instance; InitSearchColumnType replaces it on a pool
        /// thread, and the advanced search editor reads it, getting an empty list if opened before
        /// that thread has filled it.
        /// </summary>
        private static List<MSearchColumnType> _MSearchColumnType = new List<MSearchColumnType>();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SearchWordReport_Day()
        {
            //初始化控件
            InitializeComponent();
            // Starts empty, so until the tree selection is filled GetSearchIndexs_Report returns
            // no indexes and the grid shows no rows.
            SelectTreeItems = new List<MLeftTreeFilter>();
            // The cache must exist before InitEvent installs delegates that use it and before
            // InitDefColumn hands it to the grid.
            _SearchCache_Report = new Data.V3.SearchCache(GetCommand_Report(), new Column[] { });
            //初始化事件
            InitEvent();
            //载入默认列
            InitDefColumn();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitEvent()
        {
            //数据提供DataGrid
            JwDataGrid_Report.GetSearchIndex = (a) => { return GetSearchIndexs_Report(a); };
            // Indexes are rebuilt on every load, so a changed date range or account selection
            // takes effect on the next refresh without recreating the cache.
            JwDataGrid_Report.LoadData = (a) => { return _SearchCache_Report.GetIndexs<SearchWordReportDayItem>(GetSearchIndexs_Report(a)); };
            JwDataGrid_Report.SearchWatermark = "搜索 搜索词、触发词";
            // The key becomes "SearchWordReport_Day_SearchWord_307".
            JwDataGrid_Report.SearchUnique = _SearchUserTag + "_SearchWord_" + 307;
            JwDataGrid_Report.TrackingFilterEvent += TrackingFilterEvents;
            JwDataGrid_Report.TrackingSortChangedEvent += TrackingSortChangedEvent;
            JwDataGrid_Report.TrackingTextSearchEvent += TrackingTextSearchEvent;
            //导出
            Button_Export.Click += Button_Export_Click;
            //初始化高级搜索
            LoadAdvSearch();
            //添加汇总
            JwDataGrid_Report.SummaryRowDelegate = (a, b) =>
            {
                // The summary receives the same grid condition as the rows, so its totals cover
                // the same filtered set.
                return GetSummaryData(a, b);
            };
        }

        /// <summary>
        /// Only asks the grid to reload; the grid then calls LoadData, which rebuilds the search
        /// indexes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void RefreshData()
        {
            //刷新本地数据
            JwDataGrid_Report.ToRefreshData();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private SearchIndex[] GetSearchIndexs_Report(ExGridDataCondition dataGridCondition)
        {
            // One SearchIndex per selected tree item, each with its own WhereBuilder: for two
            // selected accounts the result holds two entries whose Where is the same but whose
            // Index differs.
            var indexs = new List<SearchIndex>();
            // Dates are turned into day numbers with DateTimeHelper.GetDay, the same form the Day
            // column and BlackBoxFilter compare against; both bounds are inclusive.
            var minSDay = DateTimeHelper.GetDay(_SDate);
            var maxEDay = DateTimeHelper.GetDay(_EDate);
            foreach (MLeftTreeFilter item in SelectTreeItems)
            {
                var where = new WhereBuilder();
                where.And(Data.V3.HuiChuan.SearchwordReport.Day >= minSDay & Data.V3.HuiChuan.SearchwordReport.Day <= maxEDay);
                where.And(dataGridCondition.Where);

                SearchIndex searchIndex = new SearchIndex();
                // The index is derived from the item's account id, so each account's rows are
                // searched under its own index.
                searchIndex.Index = DBKeyHelper.GetDBIndex(item.accId);
                searchIndex.Where = where;
                indexs.Add(searchIndex);
            }
            // Sort is stored on the shared cache even when no items are selected, and the summary
            // path resets it too because it calls this method.
            _SearchCache_Report.Sort = dataGridCondition.Sort;
            return indexs.ToArray();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Command GetCommand_Report()
        {
            // Selects the day report columns and inner joins group, plan and account, so a report
            // row whose group, plan or account row is missing is left out.
            Command command = Data.V3.HuiChuan.SearchwordReport.Select(BSearchWordReport.DisplayDayColumn.Values.ToArray());
            command.InnerJoin(Data.V3.HuiChuan.GroupList, new ColumnPair(Data.V3.HuiChuan.SearchwordReport.GroupId, Data.V3.HuiChuan.GroupList.GroupId));
            command.InnerJoin(Data.V3.HuiChuan.PlanList, new ColumnPair(Data.V3.HuiChuan.SearchwordReport.PlanId, Data.V3.HuiChuan.PlanList.PlanId));
            // The account join goes through GroupList.AccountId, so it depends on the group join
            // added above.
            command.InnerJoin(Data.V3.HuiChuan.Account, new ColumnPair(Data.V3.HuiChuan.GroupList.AccountId, Data.V3.HuiChuan.Account.AccountId));
            _Command_Report = command;
            return command;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private IJwDataGridItem GetSummaryData(ExGridDataCondition dataGridCondition, List<IJwDataGridItem> items)
        {
            // Uses the summary column set but the same three joins as the report, so it aggregates
            // over the same rows.
            Command command = GetCommand_Summary();
            var searchIndexs = GetSearchIndexs_Report(dataGridCondition);
            // Both column dictionaries are passed so the summary row can be laid out against the
            // report's columns.
            return _BSearchWordReport_Summary.CreateSummaryRow(JwDataGrid_Report, command, searchIndexs, BSearchWordReport.DisplayDaySummaryColumn, BSearchWordReport.DisplayDayColumn);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Command GetCommand_Summary()
        {
            Command command = Data.V3.HuiChuan.SearchwordReport.Select(BSearchWordReport.DisplayDaySummaryColumn.Values.ToArray());
            command.InnerJoin(Data.V3.HuiChuan.GroupList, new ColumnPair(Data.V3.HuiChuan.SearchwordReport.GroupId, Data.V3.HuiChuan.GroupList.GroupId));
            command.InnerJoin(Data.V3.HuiChuan.PlanList, new ColumnPair(Data.V3.HuiChuan.SearchwordReport.PlanId, Data.V3.HuiChuan.PlanList.PlanId));
            command.InnerJoin(Data.V3.HuiChuan.Account, new ColumnPair(Data.V3.HuiChuan.GroupList.AccountId, Data.V3.HuiChuan.Account.AccountId));
            return command;
        }

        //导出
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            // Any export failure is only logged; the user sees no error.
            try
            {
                //导出
                ExportHelper.ExportByFlow(JwDataGrid_Report, "搜索词报告按(天)导出", ValueConpare);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog.Error(null, ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        object ValueConpare(DataReaderItem source, SqlColumn sqlColumn)
        {
            //判断是否为空
            string value = (string)source[sqlColumn];
            if (value == null || string.IsNullOrEmpty(value))
            {
                return "/";
            }
            //初始化列名
            var columnName = sqlColumn.Name?.ToLower();
            if (string.IsNullOrEmpty(columnName))
            {
                columnName = sqlColumn.AsName;
            }

            switch (columnName)
            {
                case "plandisplaydevice":
                    // The value is parsed with a default of 0; a device id missing from
                    // FilterManager.PlatformName exports as "/".
                    int plandisplaydevice = MyConvert.ToInt(value, 0);
                    if (FilterManager.PlatformName.TryGetValue(plandisplaydevice, out var deviceStr))
                    {
                        return deviceStr;
                    }
                    return "/";
                case "groupbdstatus":
                    return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(value, 0));
                case "planpausestatus":
                    return CommonTypeManager.GetPauseDesc(value);
                case "expectstatus":
                    // 2 exports as "已达预期", 1 as "未达预期", and 0 or any other value as "无预期设置".
                    var da = (int)source[sqlColumn];
                    switch (da)
                    {
                        case 2:
                            return "已达预期";
                        case 1:
                            return "未达预期";
                        case 0:
                            return "无预期设置";
                        default:
                            return "无预期设置";
                    }
                case "day":
                    // Day is stored as a day number and converted back to a date, then written as
                    // "yyyy-MM-dd".
                    DateTime dateTime = DateTimeHelper.GetDateTimeByDay((int)source[sqlColumn]);
                    return dateTime.ToString("yyyy-MM-dd");
                case "hour":
                    // Hours below 10 get a leading zero: 7 exports as "07:00:00至07:59:59" and 15
                    // as "15:00:00至15:59:59".
                    int hour = (int)source[sqlColumn];
                    var hours = MyConvert.ToString(hour);
                    if (hour < 10)
                    {
                        hours = "0" + hour;
                    }
                    return hours + ":00:00至" + hours + ":59:59";
                default:
                    break;
            }

            //汇率转换
            if (!string.IsNullOrEmpty(sqlColumn.Name)
                && ExportHelper.DicRateName.ContainsKey(sqlColumn.Name.ToLower()))
            {
                return GetRateString(value);
            }

            //字段类型
            if (sqlColumn.Column.Type == DataType.Double)
            {
                // "F" gives fixed-point text with the current culture's default number of
                // decimals.
                return ((double)source[sqlColumn]).ToString("F");
            }
            return value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        string GetRateString(object obj)
        {
            // The value is not scaled, only suffixed: 12.5 becomes "12.50%", and text that cannot
            // be parsed becomes "0.00%".
            return MyConvert.ToDouble(obj, 0).ToString("F2") + "%";
        }

        #region 表格交互
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TrackingTextSearchEvent(object arg)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TrackingSortChangedEvent(object arg)
        {
            string columnSortName = string.Empty;
            if (arg is JwDataGridColumnSort sort)
            {
                columnSortName = sort.ColumnSortName;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TrackingFilterEvents(object arg)
        {
        }
        #endregion

        #region 高级搜索
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Button_AdvSearch_Click(object sender, RoutedEventArgs e)
        {
            // The template comes from the Tag of the clicked Border; a missing template, or one
            // whose conditions produce no where clause, leaves the current filter untouched.
            MAdvSearchTemplateItem item = null;
            //把模板数据找到
            if (sender is Border)
            {
                var btn = sender as Border;
                item = btn.Tag as MAdvSearchTemplateItem;
            }
            if (item == null)
                return;
            //获取自定义搜索条件
            var where = GetAdvSearchWhere(item?.Conditions);
            if (where.WhereCount <= 0)
            {
                return;
            }
            // The custom filter is keyed by the advanced search type and the template name, then
            // the grid reloads with it.
            JwDataGrid_Report.SetFilterCustomWhere(JwDataGridFilterCustomType.AdvSearch, item.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Null or empty conditions give an empty builder with a WhereCount of 0, which callers
            // use to mean "no filter".
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (var item in conditions)
            {
                // Conditions that produce no clause are skipped; the remaining ones are combined
                // with AND.
                WhereBuilder whereBuilder = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (whereBuilder.WhereCount > 0)
                {
                    where.And(whereBuilder);
                }
            }
            return where;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Button_AdvSearchEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem item;
                // Only a Button whose Tag holds a template is handled; anything else returns
                // quietly.
                if (!(sender is Button btn && (item = btn.Tag as MAdvSearchTemplateItem) != null))
                    return;

                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // Edit passes the existing template, while add passes null; both report back
                // through AdvSearchCallbackDo.
                moduleAdvSearch.IniAdvSearch(_SearchUserTag, _MSearchColumnType, AdvSearchCallbackDo, item);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog.Error(_SearchUserTag + "搜索页_搜索_编辑查询", ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Button_AdvSearchRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem item;
                if (!(sender is Button btn && (item = btn.Tag as MAdvSearchTemplateItem) != null))
                    return;
                // Nothing is changed unless the user confirms with Yes.
                var result = JwMessageBox.Show("确定要删除'" + item.TemplateName + "' 查询模板吗？", "提示!", JwMessageBoxButton.YesNo);
                if (result == MessageBoxResult.Yes)
                {
                    // The template list is reloaded from storage and matched by UUID, not by
                    // reference; if no UUID matches, the list is saved back unchanged.
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(_SearchUserTag, Data.V3.Xiaolu.DataCache.UserId, Data.V3.HuiChuan.DataBase);
                    MAdvSearchTemplateItem removeMAdvSearchTemplateItem = null;
                    foreach (var templateItem in templates)
                    {
                        if (item.UUID == templateItem.UUID)
                        {
                            removeMAdvSearchTemplateItem = templateItem;
                            break;
                        }
                    }
                    if (removeMAdvSearchTemplateItem != null)
                    {
                        templates.Remove(removeMAdvSearchTemplateItem);
                    }

                    // After saving, the templates are fetched again so the local cache reflects
                    // the removal.
                    AdvSearchManager.SaveTemplates(_SearchUserTag, Data.V3.Xiaolu.DataCache.UserId, templates);
                    LoadAdvSearch();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog.Error(_SearchUserTag + "搜索页_搜索_删除查询", ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Button_AdvAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.IniAdvSearch(_SearchUserTag, _MSearchColumnType, AdvSearchCallbackDo, null);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog.Error(_SearchUserTag + "搜索页_搜索_添加为查询", ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AdvSearchCallbackDo(MAdvSearchTemplateItem item)
        {
            // Templates are reloaded first in every case, so a null item only refreshes them.
            LoadAdvSearch();
            if (item == null)
                return;

            // Unlike Button_AdvSearch_Click, the filter is applied here even when the where clause
            // is empty.
            WhereBuilder where = GetAdvSearchWhere(item.Conditions);
            JwDataGrid_Report.SetFilterCustomWhere(JwDataGridFilterCustomType.AdvSearch, item.TemplateName, where);
            //刷新数据
            JwDataGrid_Report.ToRefreshData();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadAdvSearch()
        {
            //把加载高级筛选放到子线程进行
            Prilarix.Common.ThreadHelper.Pool(new System.Action(delegate
            {
                //把数据库的模板下载下来，放到本地缓存
                AdvSearchManager.GetSearchTemplates(_SearchUserTag, Data.V3.Xiaolu.DataCache.UserId, Data.V3.HuiChuan.DataBase);
                //回到UI线程
                InvokeHelper.BeginInvoke(new System.Action(delegate
                {

                }));
            }), "");
        }
        #endregion

        #region 列配置
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitDefColumn()
        {
            try
            {
                // InitColumn returns the columns and, through defWid, the count used for the
                // grid's fixed area.
                List<ExGridDataColumn> columns = InitColumn(out int defWid);
                JwDataGrid_Report.InitDataGrid(_SearchCache_Report, columns, default, defWid, 120, 50, 800);
                //初始化高级搜索的字段类型 
                Prilarix.Common.ThreadHelper.Pool(new System.Action(InitSearchColumnType), _SearchUserTag + "_HiddenItems");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog.Error(null, ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<ExGridDataColumn> InitColumn(out int filterWidth)
        {
            var columnConfig = ColumnConfigHelper.GetColumnConfig(CollumnConfigEnums, out int height);
            var columns = new List<ExGridDataColumn>();
            // Starts at 3 and grows by one per fixed configured column: with two fixed columns it
            // returns 5.
            filterWidth = 3;

            foreach (var item in columnConfig)
            {
                // Only configured names found, lowercased, in DisplayDayColumn become columns; any
                // other names are ignored.
                if (BSearchWordReport.DisplayDayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn sqlColumn))
                {
                    CreateColumn(sqlColumn, out ExGridDataColumn column, out MSearchColumnType mSearchColumnType);
                    if (column != null)
                    {
                        //判断是否重复
                        if (columns.Any(p => p.ColumnName == item.ColumnName))
                            continue;
                        columns.Add(column);
                    }

                    if (item.IsFixed)
                    {
                        filterWidth = filterWidth + 1;
                    }
                }
            }

            // The day column is always created and put first, whatever the configuration says;
            // DisplayDayColumn must contain a "day" key for this lookup.
            CreateColumn(BSearchWordReport.DisplayDayColumn["day"], out ExGridDataColumn cc, out MSearchColumnType xx);
            columns.Insert(0, cc);

            return columns;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitSearchColumnType()
        {
            try
            {
                //初始化搜索词列类型 
                _MSearchColumnType = new List<MSearchColumnType>();
                //处理日报表所有列
                foreach (var item in BSearchWordReport.DisplayDayColumn)
                {
                    // The day column yields no search type, so it is left out of advanced search,
                    // while every other column in DisplayDayColumn is included.
                    CreateColumn(item.Value, out ExGridDataColumn column, out MSearchColumnType mSearchColumnType);
                    if (mSearchColumnType != null)
                    {
                        _MSearchColumnType.Add(mSearchColumnType);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog.Error(null, ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CreateColumn(SqlColumn sqlColumn, out ExGridDataColumn column, out MSearchColumnType mSearchColumnType)
        {
            try
            {
                // If anything here throws, both outputs are set to null and the error is logged;
                // InitColumn skips a null column.
                string columnName = sqlColumn.Name.ToLower();
                switch (columnName)
                {
                    case "day":
                        // The day column filters with a date picker whose range is turned into a
                        // where clause by BlackBoxFilter.
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.时间选择, null, BlackBoxFilter));
                        column.ColumnTitle = sqlColumn.Title;
                        mSearchColumnType = null;
                        break;
                    case "accountalias":
                    case "groupname":
                    case "planname":
                    case "word":
                    case "triggerword":
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText());
                        mSearchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.搜索词文本框);
                        break;
                    case "triggerwordmatchmethod":
                    case "triggerwordbid":
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText());
                        mSearchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.搜索词文本框);
                        break;
                    case "expectstatus":
                        var enums = new List<MEnumFilterItem>();
                        enums.Add(new MEnumFilterItem() { Text = "无限预算", Value = 0 });
                        enums.Add(new MEnumFilterItem() { Text = "未达预期", Value = 1 });
                        enums.Add(new MEnumFilterItem() { Text = "已达预期", Value = 2 });
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(enums));
                        // The same item list backs both the grid's enum filter and the advanced
                        // search type.
                        mSearchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.枚举类型, enums);
                        break;
                    default:
                        //汇率
                        var columnTitle = sqlColumn.Title;
                        // The suffix test uses Name as it stands, not lowercased: a name ending in
                        // "rate" gets "(%)", and one ending in "cost" or "cpc" gets "(￥)".
                        if (sqlColumn.Name.EndsWith("rate"))
                        {
                            columnTitle = columnTitle + "(%)";
                        }
                        else if (sqlColumn.Name.EndsWith("cost"))
                        {
                            columnTitle = columnTitle + "(￥)";
                        }
                        else if (sqlColumn.Name.EndsWith("cpc"))
                        {
                            columnTitle = columnTitle + "(￥)";
                        }
                        // Every column not listed above is treated as numeric, with a digit filter
                        // and a number box in advanced search.
                        column = new ExGridDataColumn(sqlColumn, columnTitle, false, true, new ExGridDataFilterDigit());
                        mSearchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.数字框, null, columnTitle);
                        break;
                }
            }
            catch (Exception ex)
            {
                column = null;
                mSearchColumnType = null;
                LogHelper.WriteLog.Error("创建单列出现异常", ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private WhereBuilder BlackBoxFilter(SqlColumn sqlColumn, MSearchFilter filter)
        {
            // The filter needs at least two values, read as start and end dates and turned into
            // day numbers for an inclusive range; with fewer it returns null.
            if (filter.FilterItem.ValueList.Count > 1)
            {
                var d1 = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                var d2 = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));
                return sqlColumn.Column >= d1 & sqlColumn.Column <= d2;
            }
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ColumnConfigClosed()
        {
            try
            {
                //重新载入列表数据
                List<ExGridDataColumn> columns = InitColumn(out int defWid);
                // Search column types are rebuilt in the background, as in InitDefColumn.
                Prilarix.Common.ThreadHelper.Pool(new System.Action(InitSearchColumnType), _SearchUserTag + "_HiddenItems");

                JwDataGrid_Report.ResetColumn(_SearchCache_Report, columns, default, defWid);
                //更新数据
                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog.Error(null, ex);
            }
        }
        #endregion
    }
}
