/*
 * Shows group-level static report statistics in a paged data grid, with per-column filters, a
 * summary row, saved advanced-search templates and export. The constructor binds the grid
 * callbacks in BindDataGrid and builds the columns in Output. When the grid loads rows it calls
 * GetData, which asks GetSearchIndexHandler for one SearchIndex per selected tree item and queries
 * the SearchCache built from CreateCommand's joined select. The summary row reuses the same
 * indexes with a separate command over the summary columns. GetColumnForType produces both a
 * column's grid filter and its advanced-search type, so the two stay in step.
 */
using QuaveNor;
using Prilarix.Control;
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Data.V3;
using System.Windows.Threading;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using ReportSummaryHelper = Prilarix.HuiChuan.Client.Helpers.OperationHelper;

namespace Prilarix.HuiChuan.Client.Controls
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// 报告-分组-基础-静态数据
    /// </summary>
    public partial class BaseReport_GroupStatic : MainControlContent
    {
        /// <summary>
        /// 导出日期
        /// </summary>
        internal static Func<string> _ExportDate;

        /// <summary>
        /// 报告配置文件名
        /// </summary>
        private readonly string _ContentName = "BaseReport_GroupStatic";

        /// <summary>
        /// 查询缓存类
        /// </summary>
        private SearchCache _dataCache = null;

        /// <summary>
        /// 汇总行数据
        /// </summary>
        private ReportSummaryHelper _SummaryHelper = new ReportSummaryHelper();

        /// <summary>
        /// Column configuration keys passed to ColumnConfigHelper.GetColumnConfig when the grid
        /// columns are built; being static and read-only, every instance shares the same set.
        /// </summary>
        private static readonly List<ColumnConfigEnum> _SearchColumn = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.作用域,
            ColumnConfigEnum.搜索引擎,
            ColumnConfigEnum.设备,
            ColumnConfigEnum.推广状态,
            ColumnConfigEnum.暂停标记,
            ColumnConfigEnum.用户ID,
            ColumnConfigEnum.项目类型
        };

        /// <summary>
        /// Static, so each run of SetAdvSearchColumnConfig from any instance replaces the list that
        /// every instance hands to ModuleAdvSearch; it is empty until the first run assigns its new
        /// list.
        /// </summary>
        private static List<MSearchColumnType> _AdvSearchColumnConfig = new List<MSearchColumnType>();

        /// <summary>
        /// 初始化合川数据类
        /// </summary>
        public BaseReport_GroupStatic()
        {
            // Must run first, because every step below uses JwDataGrid_Report or Button_Export,
            // which come from the XAML.
            InitializeComponent();

            // Starting with an empty selection means GetSearchIndexHandler returns no indexes
            // until tree items are added.
            SelectTreeItems = new List<MLeftTreeFilter>();
            // The cache is given the base joined command once; its Sort is updated later, on each
            // index request, by GetSearchIndexHandler.
            _dataCache = new SearchCache(CreateCommand(), new Column[] { });

            // Callbacks and handlers are bound before Output calls InitDataGrid with the cache and
            // columns.
            BindDataGrid();
            Output();
            // _ExportDate is static and is reassigned by each new instance, so it gives the date
            // range of the most recently constructed view.
            _ExportDate = GetExportDate;
        }

        /// <summary>
        /// Asks the grid to reload; its rows come through the LoadData delegate bound in
        /// BindDataGrid.
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 绑定搜索索引回调主函数
        /// </summary>
        private void BindDataGrid()
        {
            JwDataGrid_Report.GetSearchIndex = GetSearchIndexHandler;
            JwDataGrid_Report.LoadData = GetData;
            JwDataGrid_Report.SearchWatermark = "搜索订阅名称 / 推广单元名称 / 关键词 / 创意 / URL";
            // Built from the content name plus the numeric value of LoginTemplateEnum.合川, giving
            // "BaseReport_GroupStatic_" followed by that number.
            JwDataGrid_Report.SearchUnique = _ContentName + "_" + ((int)LoginTemplateEnum.合川).ToString();
            JwDataGrid_Report.TrackingFilterEvent += JwDataGrid_Report_TrackingFilterEvent;
            JwDataGrid_Report.TrackingSortChangedEvent += JwDataGrid_Report_TrackingSortChangedEvent;
            JwDataGrid_Report.TrackingTextSearchEvent += JwDataGrid_Report_TrackingTextSearchEvent;
            Button_Export.Click += Button_Export_Click;
            // Template loading starts here and is repeated after a template is deleted or the
            // advanced-search window calls back.
            IniSearchContidion();
            // The summary row is produced by GetSummaryRowData, which runs its own query rather
            // than adding up the loaded rows.
            JwDataGrid_Report.SummaryRowDelegate = this.GetSummaryRowData;
        }

        /// <summary>
        /// 获取搜索索引（分解表名）
        /// </summary>
        /// <param name="condition">DataGrid条件</param>
        /// <returns>搜索索引</returns>
        private SearchIndex[] GetSearchIndexHandler(ExGridDataCondition condition)
        {
            // One SearchIndex is built per selected tree item. Each holds the database index that
            // DBKeyHelper derives from the item's account id and a fresh WhereBuilder AND-ed with
            // the grid's current where, so every index carries the same filter. Two items with the
            // same account id give two indexes with the same database index.
            List<SearchIndex> list = new List<SearchIndex>();
            foreach (var item in SelectTreeItems)
            {
                SearchIndex index = new SearchIndex();
                index.Index = DBKeyHelper.GetDBIndex(item.accId);
                WhereBuilder whereStatis = new WhereBuilder();
                whereStatis.And(condition.Where);
                index.Where = whereStatis;
                list.Add(index);
                // Runs once per selected item on every call of this handler, with the report
                // table, that index and the current _SDate, _EDate and _Device values;
                // GetSummaryRowData calls the handler too, so a load with a summary row repeats
                // these calls.
                DBKeyHelper.ReportStatis(HuiChuan.GroupReportConvertStatis, index.Index, _SDate, _EDate, _Device);// 统计报告表
            }
            // The cache sort is set here as a side effect, so every caller of this handler leaves
            // the cache sorted by the grid's current sort before it queries.
            _dataCache.Sort = condition.Sort;
            return list.ToArray();
        }

        /// <summary>
        /// 加载表格数据
        /// </summary>
        /// <param name="condition">DataGrid条件</param>
        /// <returns>行数据</returns>
        private IJwDataGridItem[] GetData(ExGridDataCondition condition)
        {
            // Rows are read through the cache for the given indexes and materialised as
            // BaseReportGroupStaticItem.
            IJwDataGridItem[] items = _dataCache.GetIndexs<BaseReportGroupStaticItem>(GetSearchIndexHandler(condition));
            return items;
        }

        /// <summary>
        /// 创建基础命令
        /// </summary>
        /// <returns>基础命令</returns>
        private Command CreateCommand()
        {
            // Selects the display columns from the group report statistics table, inner-joined to
            // the group list on GroupId and to the account table on AccountId, so statistic rows
            // with no matching group or account are left out.
            Command command = HuiChuan.GroupReportConvertStatis.Select(BGroupReport.DisplayBaseStaticColumn.Values.ToArray());
            command.InnerJoin(HuiChuan.GroupList, new ColumnPair(HuiChuan.GroupList.GroupId, HuiChuan.GroupReportConvertStatis.GroupId));
            command.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.Account.AccountId, HuiChuan.GroupList.AccountId));
            return command;
        }

        /// <summary>
        /// 获取汇总行数据
        /// </summary>
        /// <param name="condition">条件</param>
        /// <param name="allItems">所有行数据</param>
        /// <returns>汇总行数据</returns>
        private IJwDataGridItem GetSummaryRowData(ExGridDataCondition condition, List<IJwDataGridItem> allItems)
        {
            // Uses the summary column set but the same indexes, where and sort as the row query.
            Command cmd = GetSummaryCommand();
            var indexs = GetSearchIndexHandler(condition);
            // Both column maps are passed, so the helper can relate each summary column to its
            // display column.
            return _SummaryHelper.CreateSummaryRow(JwDataGrid_Report, cmd, indexs, BGroupReport.DisplayBaseStaticSummaryColumn, BGroupReport.DisplayBaseStaticColumn);
        }

        /// <summary>
        /// Uses the same joins as CreateCommand; if one command's joins change and the other's do
        /// not, the summary row would cover a different set of rows than the grid.
        /// </summary>
        private Command GetSummaryCommand()
        {
            Command command = HuiChuan.GroupReportConvertStatis.Select(BGroupReport.DisplayBaseStaticSummaryColumn.Values.ToArray());
            command.InnerJoin(HuiChuan.GroupList, new ColumnPair(HuiChuan.GroupList.GroupId, HuiChuan.GroupReportConvertStatis.GroupId));
            command.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.Account.AccountId, HuiChuan.GroupList.AccountId));
            return command;
        }

        #region 导出报告功能
        /// <summary>
        /// 导出数据按钮
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件</param>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The export title and GetExcelValue, the per-cell formatter, are handed to
                // ExportHelper; any exception is only logged.
                ExportHelper.ExportByFlow(JwDataGrid_Report, "静态标题数据导出", GetExcelValue);
            }
            catch (Exception exc)
            {
                LogHelper.Error("静态标题数据导出错误", exc);
            }
        }

        /// <summary>
        /// 获取导出日期范围
        /// </summary>
        /// <returns>日期范围</returns>
        private string GetExportDate()
        {
            // Both ends are formatted as yyyy-MM-dd and joined by "至"; the same text fills every
            // date cell in the export.
            return _SDate.ToString("yyyy-MM-dd") + "至" + _EDate.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 获取导出数据
        /// </summary>
        /// <param name="row">行数据</param>
        /// <param name="column">列数据</param>
        /// <returns>导出数据</returns>
        private object GetExcelValue(DataReaderItem row, SqlColumn column)
        {
            // The lower-cased Name is used for matching; when Name is null or empty, AsName is
            // used as it stands, without lower-casing.
            string columnName = column.Name?.ToLower();
            if (string.IsNullOrEmpty(columnName))
            {
                columnName = column.AsName;
            }
            // The date column is checked before the cell is read, so it exports the selected range
            // from GetExportDate rather than the row's own day.
            if (columnName == ColumnEnum.日期.ToString())
            {
                return GetExportDate();
            }
            // The cell is read as a string; null or empty cells export as an empty string before
            // any per-column formatting.
            var value = (string)row[column];
            if (value == null || value == string.Empty)
            {
                return string.Empty;
            }
            switch (columnName)
            {
                case "device":
                    {
                        // The code is parsed as an integer, defaulting to 0 when it cannot be
                        // parsed, then looked up in FilterManager.PlatformName; codes not found
                        // there export as empty.
                        int platform = MyConvert.ToInt(value, 0);
                        string platformName;
                        if (FilterManager.PlatformName.TryGetValue(platform, out platformName))
                        {
                            return platformName;
                        }
                        return string.Empty;
                    }
                case "bdstatus":
                    return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(value, 0));
                case "pause":
                    return CommonTypeManager.GetPauseDesc(value);
                case "pausemark":
                    {
                        // Value 2 exports as 暂停推广, 1 as 硬性暂停, and any other value, including 0, as
                        // 无暂停; these are the same values as the PauseMark filter items in
                        // GetColumnForType.
                        int pauseMark = (int)row[column];
                        switch (pauseMark)
                        {
                            case 2:
                                return "暂停推广";
                            case 1:
                                return "硬性暂停";
                            default:
                                return "无暂停";
                        }
                    }
                case nameof(ColumnEnum.日期):
                    {
                        int day = (int)row[column];
                        DateTime cday = DateTimeHelper.GetDateTimeByDay(day);
                        return cday.ToString(DateFormat.Default);
                    }
                case "hour":
                    {
                        // Hours below 10 are zero-padded: 7 gives "07时-07时59分59秒" and 14 gives
                        // "14时-14时59分59秒".
                        int hour = (int)row[column];
                        string hourStatus = MyConvert.ToString(hour);
                        if (hour < 10)
                            hourStatus = "0" + hour.ToString();
                        return hourStatus + "时-" + hourStatus + "时59分59秒";
                    }
                case "handicap":
                    {
                        int handicap = (int)row[column];
                        if (value == null)
                            return string.Empty;
                        // Values 1, 2, 4, 8, 16 and 32 map to their description texts; any other
                        // value exports as its number.
                        switch (handicap)
                        {
                            case 1:
                                return "龙头";
                            case 2:
                                return "有展现";
                            case 4:
                                return Const.Handicap1Desc;
                            case 8:
                                return Const.Handicap2Desc;
                            case 16:
                                return Const.Handicap3Desc;
                            case 32:
                                return Const.Handicap4Desc;
                            default:
                                return handicap.ToString();
                        }
                    }
                default:
                    // Columns listed in ExportHelper.DicRateName are formatted as percentages,
                    // other Double columns get two decimals, and any remaining type falls through
                    // to return the raw string.
                    if (!string.IsNullOrEmpty(column.Name) && ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
                    {
                        return RateConvertString(value);
                    }
                    else if (column.Column.Type == DataType.Double)
                    {
                        return ((double)row[column]).ToString("0.00");
                    }
                    break;
            }
            return value;
        }

        /// <summary>
        /// 报告率统一格式
        /// </summary>
        /// <param name="convert">报告率值</param>
        /// <returns>返回 0.00%</returns>
        private string RateConvertString(object convert)
        {
            // Non-numeric input falls back to 0, so it gives "0.00%"; a value of 3.5 gives
            // "3.50%".
            return ((MyConvert.ToDouble(convert, 0))).ToString("0.00") + "%";
        }
        #endregion

        #region 搜索条件事件
        /// <summary>
        /// 文本搜索事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        private void JwDataGrid_Report_TrackingTextSearchEvent(object sender)
        {
        }

        /// <summary>
        /// 排序改变事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        private void JwDataGrid_Report_TrackingSortChangedEvent(object sender)
        {
        }

        /// <summary>
        /// 筛选改变事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        private void JwDataGrid_Report_TrackingFilterEvent(object sender)
        {
        }
        #endregion

        #region 高级搜索
        /// <summary>
        /// 应用高级搜索模板
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件</param>
        private void ApplyAdvSearch(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            // Only a Border whose Tag is a template item applies a template; any other sender or
            // Tag is ignored.
            Border ctl = sender as Border;
            if (ctl != null)
            {
                item = ctl.Tag as MAdvSearchTemplateItem;
            }
            if (item == null)
            {
                return;
            }
            List<MAdvSearchColumnCondition> conditions = item.Conditions;
            WhereBuilder where = GetAdvSearchWhere(conditions);
            // A template whose conditions produce no clauses leaves the grid's current filter and
            // data unchanged.
            if (where.WhereCount <= 0)
            {
                return;
            }
            // The template's where is registered under AdvSearchFilterKey with the template name,
            // then the grid reloads.
            JwDataGrid_Report.SetFilterCustomWhere(AdvSearchFilterKey, item.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 获取高级搜索的Where
        /// </summary>
        /// <param name="conditions">条件</param>
        /// <returns>返回所有条件的and</returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Each condition is turned into a where by AdvSearchManager.FilterValue, and the
            // non-empty ones are AND-ed together; a null or empty list gives an empty builder with
            // WhereCount 0.
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (var item in conditions)
            {
                WhereBuilder fileterOr = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (fileterOr.WhereCount > 0)
                {
                    where.And(fileterOr);
                }
            }
            return where;
        }

        /// <summary>
        /// 编辑模板事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件</param>
        private void DoEditTemplate(object sender, RoutedEventArgs e)
        {
            try
            {
                Button ctl = sender as Button;
                MAdvSearchTemplateItem item = null;
                if (ctl != null)
                {
                    item = ctl.Tag as MAdvSearchTemplateItem;
                }
                if (item == null)
                {
                    return;
                }
                ModuleAdvSearch module = new ModuleAdvSearch();
                // The existing template is passed in for editing; OpenAdvSearch passes null
                // instead. Both routes report back through AdvSearchCallback.
                module.IniAdvSearch(_ContentName, _AdvSearchColumnConfig, AdvSearchCallback, item);
            }
            catch (Exception exc)
            {
                LogHelper.Error(_ContentName + "_DoEditTemplate", exc);
            }
        }

        /// <summary>
        /// 删除模板事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件</param>
        private void DoDeleteTemplate(object sender, RoutedEventArgs e)
        {
            try
            {
                Button ctl = sender as Button;
                MAdvSearchTemplateItem item = null;
                if (ctl != null)
                {
                    item = ctl.Tag as MAdvSearchTemplateItem;
                }
                if (item == null)
                {
                    return;
                }
                // Deletion only goes ahead when the user answers Yes.
                if (JwMessageBox.Show("是否删除模板\"" + item.TemplateName + "\"?", "询问", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    return;
                }
                // Templates are reloaded from the store and the match is found by UUID rather than
                // by reference; when no UUID matches, the list is saved back unchanged.
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(_ContentName, DataCache.UserId, HuiChuan.DataBase);
                MAdvSearchTemplateItem getItem = null;
                foreach (var g in templates)
                {
                    if (item.UUID == g.UUID)
                    {
                        getItem = g;
                        break;
                    }
                }
                if (getItem != null)
                {
                    templates.Remove(getItem);
                }
                AdvSearchManager.SaveTemplates(_ContentName, DataCache.UserId, templates);//更新数据
                // Reloads the templates after the save.
                IniSearchContidion();
            }
            catch (Exception exc)
            {
                LogHelper.Error(_ContentName + "_DoDeleteTemplate", exc);
            }
        }

        /// <summary>
        /// 打开高级搜索窗口
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件</param>
        private void OpenAdvSearch(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch(_ContentName, _AdvSearchColumnConfig, AdvSearchCallback, null);
            }
            catch (Exception exc)
            {
                LogHelper.Error(_ContentName + "_OpenAdvSearch", exc);
            }
        }

        /// <summary>
        /// 高级搜索回调函数
        /// </summary>
        /// <param name="item">模板</param>
        private void AdvSearchCallback(MAdvSearchTemplateItem item)
        {
            // Templates are reloaded even when the window returns no item; when an item is
            // returned, its where is applied without the WhereCount check made in ApplyAdvSearch.
            IniSearchContidion();
            if (item == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(item.Conditions);
            JwDataGrid_Report.SetFilterCustomWhere(AdvSearchFilterKey, item.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 初始化搜索条件按钮
        /// </summary>
        void IniSearchContidion()
        {
            // The template lookup for this view and the current user is handed to
            // ThreadHelper.Pool, and its lambda then goes through InvokeHelper.BeginInvoke with
            // waitSync set.
            ThreadHelper.Pool(()=>
            {
                AdvSearchManager.GetSearchTemplates(_ContentName, DataCache.UserId, HuiChuan.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {

                }, waitSync: true);
            });
        }
        #endregion

        /// <summary>
        /// 初始化数据表格
        /// </summary>
        private void Output()
        {
            try
            {
                int defaultFixedCount;
                // The frozen-column count comes from the column builder, together with the
                // columns.
                List<ExGridDataColumn> columns = CreateDataGridWidthColumn(out defaultFixedCount);
                // New columns default to width 120, with a minimum of 50 and a maximum of 800.
                JwDataGrid_Report.InitDataGrid<ExGridDataColumn>(_dataCache, columns, aWidth: 120, aMinWidth: 50
                    , aMaxWidth: 800, aFrozenColumnCount: defaultFixedCount);
                // The advanced-search configuration is built after the grid is set up; until that
                // run assigns its new list, _AdvSearchColumnConfig keeps its earlier contents.
                ThreadHelper.Pool(SetAdvSearchColumnConfig, _ContentName + "_UpdAdvSearchColumnDB");
            }
            catch (Exception exc)
            {
                LogHelper.Error("BaseReport_GroupStatic.Output", exc);
            }
        }

        private List<ExGridDataColumn> CreateDataGridWidthColumn(out int defaultFixedCount)
        {
            int colIndex;
            // Only configured columns that also appear in DisplayBaseStaticColumn, looked up by
            // lower-cased name, become grid columns.
            List<ExColumnConfigModel> models = ColumnConfigHelper.GetColumnConfig(_SearchColumn, out colIndex);
            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            // The frozen count starts at 3 and grows by one for each fixed model that reaches that
            // check, so two fixed columns give 5.
            defaultFixedCount = 3;
            foreach (var item in models)
            {
                if (BGroupReport.DisplayBaseStaticColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn value))
                {
                    GetColumnForType(value, out ExGridDataColumn column, out MSearchColumnType advSearchItem);
                    if (column != null)
                    {
                        // A duplicate name is skipped before its IsFixed flag is counted, so a
                        // duplicate never adds a frozen column.
                        if (columns.Any(p => p.ColumnName == item.ColumnName))
                        {
                            continue;
                        }
                        columns.Add(column);
                    }
                    if (item.IsFixed)
                    {
                        defaultFixedCount += 1;
                    }
                }
            }
            // The date column is always inserted first, with width 173, whatever the configuration
            // says; the frozen count therefore starts with it.
            columns.Insert(0, new ExGridDataColumn(nameof(TableReportConvertStatis.Date), ColumnEnum.日期.ToString(), null, width: 173));
            return columns;
        }

        /// <summary>
        /// 设置高级搜索配置
        /// </summary>
        private void SetAdvSearchColumnConfig()
        {
            try
            {
                // Each display column that GetColumnForType gives an advanced-search type is
                // added; the date column's type is null, so it is left out.
                _AdvSearchColumnConfig = new List<MSearchColumnType>();
                foreach (var item in BGroupReport.DisplayBaseStaticColumn)
                {
                    GetColumnForType(item.Value, out _, out MSearchColumnType column);
                    if (column != null)
                    {
                        _AdvSearchColumnConfig.Add(column);
                    }
                }
            }
            catch (Exception exc)
            {
                LogHelper.Error("设置高级搜索配置", exc);
            }
        }

        /// <summary>
        /// 获取列类型定义
        /// </summary>
        /// <param name="sqlColumn"></param>
        /// <param name="column">列定义</param>
        /// <param name="filterType">类型</param>
        private void GetColumnForType(SqlColumn sqlColumn, out ExGridDataColumn column, out MSearchColumnType filterType)
        {
            try
            {
                // The lower-cased name picks the branch; lower-casing leaves the Chinese date name
                // unchanged, so it still matches the first case.
                string columnName = sqlColumn.Name.ToLower();
                switch (columnName)
                {
                    case nameof(ColumnEnum.日期):// 日期使用过滤器
                        {
                            // The date column uses a DateTime filter backed by GetDateWhere and
                            // has no advanced-search type.
                            column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.DateTime, null, GetDateWhere));
                            column.ColumnTitle = "日期【时间范围】";
                            filterType = null;
                            break;
                        }
                    case string _ when columnName == nameof(TableReportConvertStatis.Scope).ToLower():
                    case string _ when columnName == nameof(TableReportConvertStatis.SearchEngine).ToLower():
                        {
                            // Scope and SearchEngine get a text filter and a Text search type;
                            // UserId and ProjectType, below, differ only in passing true as the
                            // first flag.
                            column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText(null));
                            filterType = new MSearchColumnType(sqlColumn, FilterEnum.Text);
                            break;
                        }
                    case string _ when columnName == nameof(TableReportConvertStatis.UserId).ToLower():
                    case string _ when columnName == nameof(TableReportConvertStatis.ProjectType).ToLower():
                        {
                            column = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText(null));
                            filterType = new MSearchColumnType(sqlColumn, FilterEnum.Text);
                            break;
                        }
                    case string _ when columnName == nameof(BGroupReport.Handicap).ToLower():
                        {
                            // The Handicap filter offers only the values 1, 2 and 4, although
                            // export also names 8, 16 and 32.
                            List<MEnumFilterItem> MEnumFilterItems = new List<MEnumFilterItem>();
                            MEnumFilterItems.Add(new MEnumFilterItem { Text = "龙头", Value = 1 });
                            MEnumFilterItems.Add(new MEnumFilterItem { Text = "有展现", Value = 2 });
                            MEnumFilterItems.Add(new MEnumFilterItem { Text = Const.Handicap1Desc, Value = 4 });
                            column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(MEnumFilterItems, null));
                            filterType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, MEnumFilterItems);
                            break;
                        }
                    case string _ when columnName == nameof(TableReportConvertStatis.PauseMark).ToLower():
                    {
                        List<MEnumFilterItem> MEnumFilterItems = new List<MEnumFilterItem>();
                        MEnumFilterItems.Add(new MEnumFilterItem { Text = "无暂停", Value = 0 });
                        MEnumFilterItems.Add(new MEnumFilterItem { Text = "硬性暂停", Value = 1 });
                        MEnumFilterItems.Add(new MEnumFilterItem { Text = "暂停推广", Value = 2 });
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(MEnumFilterItems, null));
                        filterType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, MEnumFilterItems);
                        break;
                    } 
                    default:
                        {
                            // Title suffixes are chosen by the original, case-sensitive name
                            // ending, checked in order: "_rank" adds 排名, "_rate" adds 率 and
                            // "_price" adds 均价, so a column named click_rate with title 点击 becomes
                            // 点击率.
                            string title = sqlColumn.Title;
                            if (sqlColumn.Name.EndsWith("_rank"))
                            {
                                title += "排名";
                            }
                            else if (sqlColumn.Name.EndsWith("_rate"))
                            {
                                title += "率";
                            }
                            else if (sqlColumn.Name.EndsWith("_price"))
                            {
                                title += "均价";
                            }
                            column = new ExGridDataColumn(sqlColumn, title, false, true
                               , new ExGridDataFilterDigit(null));

                            // The suffixed title is passed to the search type as well, so the grid
                            // and the advanced search show the same label.
                            filterType = new MSearchColumnType(sqlColumn, FilterEnum.Digital, null, title);
                            break;
                        }
                }
            }
            catch (Exception exc)
            {
                // On any error both outputs are null and the error is logged; the callers check
                // for null and skip the column.
                column = null;
                filterType = null;
                LogHelper.Error("GetAdvSearchColumn", exc);
                return;
            }
        }

        /// <summary>
        /// 日期过滤
        /// </summary>
        /// <param name="column">过滤列</param>
        /// <param name="mSearchFilter">过滤条件</param>
        /// <returns>条件</returns>
        private WhereBuilder GetDateWhere(SqlColumn column, MSearchFilter mSearchFilter)
        {
            // At least two values are needed: the first is the start and the second the end, each
            // converted to a day number, giving an inclusive range; with fewer than two values no
            // where is returned.
            if (mSearchFilter.FilterItem.ValueList.Count > 1)
            {
                int sDay = DateTimeHelper.GetDay(MyConvert.ToDateTime(mSearchFilter.FilterItem.ValueList[0]));
                int eDay = DateTimeHelper.GetDay(MyConvert.ToDateTime(mSearchFilter.FilterItem.ValueList[1]));
                return column.Column >= sDay & column.Column <= eDay;
            }
            return null;
        }

        /// <summary>
        /// 重置表格列
        /// </summary>
        internal void ResetColumn()
        {
            try
            {
                int defaultFixedCount;
                // The columns are rebuilt from the current configuration and the advanced-search
                // configuration is refreshed through the pool. The grid then keeps the same cache
                // with the new columns and frozen count, and reloads.
                List<ExGridDataColumn> columns = CreateDataGridWidthColumn(out defaultFixedCount);
                ThreadHelper.Pool(SetAdvSearchColumnConfig, _ContentName + "_UpdAdvSearchColumnDB");
                JwDataGrid_Report.ResetColumn(_dataCache, columns, aFrozenColumnCount: defaultFixedCount);
                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception exc)
            {
                LogHelper.Error("BaseReport_GroupStatic.ResetColumn", exc);
            }
        }
    }
}
