/*
 * Shows idea-level advertising statistics in a data grid, with a totals row, export, and saved
 * advanced-filter templates. The constructor builds a select command that joins the statistics
 * table to idea, plan, group and account tables, and wraps it in a SearchCache. It then wires the
 * grid callbacks and builds the columns. Each grid load goes through jwdatagridLoadData, which
 * uses GetSearchIndex to turn every selected left-tree account into a SearchIndex carrying the
 * grid's current where. StatisticsCalculation reuses those indexes with a summary command. The
 * static timeRange delegate and searchColumTypeList are shared by all instances, and the latest
 * constructor or ColumnIni run overwrites them.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using Prilarix.Common;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 默认样式 报表
    /// </summary>
    public partial class BaseReport_IdeaStatic : MainControlContent
    {
        /// <summary>
        /// Static, so it returns the date range of the most recently constructed report instance;
        /// the constructor reassigns it each time.
        /// </summary>
        internal static Func<string> timeRange;
        /// <summary>
        /// Invokes whatever instance last assigned timeRange; before any report is constructed the
        /// delegate is null and the call throws NullReferenceException.
        /// </summary>
        internal static string GetSelectedDay() => timeRange();
        /// <summary>
        /// Built once in the constructor around the detail select command; it serves rows to the
        /// grid, and GetSearchIndex overwrites its Sort on every call.
        /// </summary>
        private SearchCache cache;
        /// <summary>
        /// A "Class.Method" string taken from the call stack. It scopes the grid's search key, the
        /// advanced-filter templates, log tags and pool-thread names, so changing it hides
        /// templates saved under the old value.
        /// </summary>
        private readonly string ModuleName;
        private Helpers.OperationHelper gridHelper = new Helpers.OperationHelper();
        /// <summary>
        /// Column set passed to ColumnConfigHelper to read the user's column configuration for this
        /// report.
        /// </summary>
        static readonly List<ColumnConfigEnum> ColumnStatisConfigEnumStatisList =
            new List<ColumnConfigEnum>()
            {
                ColumnConfigEnum.IdeaStaticIdeaName,
                ColumnConfigEnum.IdeaStaticIdeaStatus,
                ColumnConfigEnum.IdeaStaticPause,
                ColumnConfigEnum.IdeaStaticDevice,
                ColumnConfigEnum.IdeaStaticDate,
                ColumnConfigEnum.BaseReportAppId,
                ColumnConfigEnum.BaseReportPackageId,
            };
        /// <summary>
        /// Static and shared by every instance; ColumnIni replaces it on a pool thread, and the
        /// advanced-search editor receives whatever list is current when it opens.
        /// </summary>
        static List<MSearchColumnType> searchColumTypeList = new List<MSearchColumnType>();
        public BaseReport_IdeaStatic()
        {
            this.ModuleName = string.Format("{0}.{1}", StackHelper.GetCallerClass(false), StackHelper.GetCallingMethod());
            InitializeComponent();
            SelectTreeItems = new List<MLeftTreeFilter>();
            // The detail command starts with an empty extra-column array; the column set comes
            // from DisplayBaseStaticColumn inside GameStatisStatementMake.
            this.cache = new SearchCache(GameStatisStatementMake(), new Prilarix.Data.V3.Column[] { });
            // Callbacks are wired here, before JwDataGridIni calls InitDataGrid, so the grid
            // already has LoadData and GetSearchIndex when it is initialized.
            GridEventIni();
            JwDataGridIni();
            // Rebinds the static delegate to this instance, so GetSelectedDay reports the date
            // range of the most recently constructed report.
            timeRange = GetTimeRange;
        }

        /// <summary>
        /// 表格事件绑定
        /// </summary>
        private void GridEventIni()
        {
            // The grid asks GetSearchIndex for per-account query targets whenever it loads data or
            // builds the summary row.
            JwDataGrid_Report.GetSearchIndex = GetSearchIndex;
            JwDataGrid_Report.LoadData = this.jwdatagridLoadData; //加载数据
            JwDataGrid_Report.SearchWatermark = "名称 | ID";
            // Key that keeps this grid's saved search text separate from other modules by
            // prefixing ModuleName.
            JwDataGrid_Report.SearchUnique = this.ModuleName + "_" + 307.ToString();
            JwDataGrid_Report.TrackingFilterEvent += TrackingFilterEvent;
            JwDataGrid_Report.TrackingSortChangedEvent += TrackingSortEvent;
            JwDataGrid_Report.TrackingTextSearchEvent += TrackingTextSearchEvent;
            this.Button_Export.Click += this.Button_Export_Click;
            this.AdvSearchIni();
            // The totals row is produced by StatisticsCalculation rather than summed from loaded
            // rows.
            JwDataGrid_Report.SummaryRowDelegate = StatisticsCalculation;
        }

        public override void RefreshData()
        {
            // Triggers the grid to call jwdatagridLoadData again with its current condition.
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 构造搜索语句
        /// </summary>
        /// <returns></returns>
        SearchIndex[] GetSearchIndex(ExGridDataCondition ExGridCondition)
        {
            // One SearchIndex per selected tree item; with nothing selected the array is empty and
            // the grid loads no rows.
            List<SearchIndex> list = new List<SearchIndex>();
            foreach (MLeftTreeFilter item in SelectTreeItems)
            {
                SearchIndex search = new SearchIndex();
                search.Index = DBKeyHelper.GetDBIndex(item.accId);
                // Each index gets its own WhereBuilder ANDed with the grid's where, so later
                // changes to one index's where do not touch another.
                WhereBuilder where = new WhereBuilder();
                where.And(ExGridCondition.Where);
                search.Where = where;
                list.Add(search);

                // For each account index, ReportStatis is called with the statistics table, the
                // index, and the report's current start date, end date and device; this repeats on
                // every load and every summary request.
                DBKeyHelper.ReportStatis(Prilarix.Data.V3.HuiChuan.IdeaReportConvertStatis, search.Index, this._SDate, this._EDate, this._Device);

            }
            // The grid's sort is copied onto the cache here, so any caller of GetSearchIndex also
            // resets the cache sort.
            this.cache.Sort = ExGridCondition.Sort;
            return list.ToArray();
        }
        /// <summary>
        /// 攒动态语句
        /// </summary>
        /// <returns></returns>
        private Command GameStatisStatementMake()
        {
            // Selects the display columns and inner-joins stat→idea on IdeaId, idea→plan on
            // PlanId, idea→group on GroupId, and group→account on AccountId; statistics rows with
            // no matching idea, plan, group or account are dropped.
            Command cmd = Prilarix.Data.V3.HuiChuan.IdeaReportConvertStatis.Select(BIdeaReport.DisplayBaseStaticColumn.Values.ToArray());
            cmd.InnerJoin(Prilarix.Data.V3.HuiChuan.IdeaList, new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaReportConvertStatis.IdeaId, Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId));
            cmd.InnerJoin(Prilarix.Data.V3.HuiChuan.PlanList, new ColumnPair(Prilarix.Data.V3.HuiChuan.PlanList.PlanId, Prilarix.Data.V3.HuiChuan.IdeaList.PlanId));
            cmd.InnerJoin(Prilarix.Data.V3.HuiChuan.GroupList, new ColumnPair(Prilarix.Data.V3.HuiChuan.GroupList.GroupId, Prilarix.Data.V3.HuiChuan.IdeaList.GroupId));
            cmd.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new ColumnPair(Prilarix.Data.V3.HuiChuan.Account.AccountId, Prilarix.Data.V3.HuiChuan.GroupList.AccountId));

            return cmd;
        }

        /// <summary>
        /// 小计合计
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private IJwDataGridItem StatisticsCalculation(ExGridDataCondition condition, List<IJwDataGridItem> list)
        {
            // Uses the same joins as the detail command with summary columns, so the totals cover
            // the same row set the grid shows.
            Command cmd = GameStatisSummaryStatementMake();
            // Rebuilding the indexes here repeats the ReportStatis calls and re-applies the
            // condition's sort to the cache.
            Prilarix.Data.V3.SearchIndex[] search = this.GetSearchIndex(condition);
            // CreateSummaryRow receives both the summary and the detail column maps.
            return gridHelper.CreateSummaryRow(this.JwDataGrid_Report, cmd, search, BIdeaReport.DisplayBaseStaticSummaryColumn, BIdeaReport.DisplayBaseStaticColumn);
        }

        /// <summary>
        /// 攒动态语句
        /// </summary>
        /// <returns></returns>
        private Command GameStatisSummaryStatementMake()
        {
            // Keep these joins identical to GameStatisStatementMake; any difference makes the
            // totals row disagree with the listed rows.
            Command cmd = Prilarix.Data.V3.HuiChuan.IdeaReportConvertStatis.Select(BIdeaReport.DisplayBaseStaticSummaryColumn.Values.ToArray());
            cmd.InnerJoin(Prilarix.Data.V3.HuiChuan.IdeaList, new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaReportConvertStatis.IdeaId, Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId));
            cmd.InnerJoin(Prilarix.Data.V3.HuiChuan.PlanList, new ColumnPair(Prilarix.Data.V3.HuiChuan.PlanList.PlanId, Prilarix.Data.V3.HuiChuan.IdeaList.PlanId));
            cmd.InnerJoin(Prilarix.Data.V3.HuiChuan.GroupList, new ColumnPair(Prilarix.Data.V3.HuiChuan.GroupList.GroupId, Prilarix.Data.V3.HuiChuan.IdeaList.GroupId));
            cmd.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new ColumnPair(Prilarix.Data.V3.HuiChuan.Account.AccountId, Prilarix.Data.V3.HuiChuan.GroupList.AccountId));

            return cmd;
        }

        #region 导出

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports through ExportHelper, formatting each cell with ExportColumnFormat.
                Prilarix.HuiChuan.Client.Common.ExportHelper.ExportByFlow(this.JwDataGrid_Report, "BaseReport_IdeaStaticExport", ExportColumnFormat);
            }
            catch (Exception ex)
            {
                // Export failures are only logged; the user gets no message from this handler.
                Prilarix.Data.V3.Ellanix.DataCache.LoggerError.Error("BaseReport_IdeaStaticExport", ex);
            }
        }
        /// <summary>
        /// 格式化导出
        /// </summary>
        /// <param name="item"></param>
        /// <param name="SqlColumn"></param>
        /// <returns></returns>
        object ExportColumnFormat(Prilarix.Data.V3.DataReaderItem item, SqlColumn SqlColumn)
        {
            // Name is lowercased, but the AsName fallback is not, so an alias is matched
            // case-sensitively in the checks below.
            string StrName = SqlColumn.Name?.ToLower();
            if (string.IsNullOrEmpty(StrName)) StrName = SqlColumn.AsName;

            // The date cell ignores the row value and always shows the whole report range, in the
            // form "yyyy/MM/dd ~ yyyy/MM/dd".
            if (StrName == "date")
            {
                return GetTimeRange();
            }
            var val = (string)item[SqlColumn];
            // A null or empty value yields "" for every remaining case, including rate and double
            // columns.
            if (val == null || string.IsNullOrEmpty(val))
            {
                return "";
            }
            switch (StrName)
            {
                case "platform":
                    // Unknown platform ids produce "" instead of the numeric id.
                    int PlatformId = Prilarix.Common.MyConvert.ToInt(val);
                    var PlatformStr = string.Empty;
                    if (FilterManager.PlatformName.TryGetValue(PlatformId, out PlatformStr))
                    {
                        return PlatformStr;
                    }
                    return "";
                case "ideastatus":
                    return QuaveNor.CommonTypeManager.GetBdStatusDesc(Prilarix.Common.MyConvert.ToInt(val));
                case "ideapause":
                    return QuaveNor.CommonTypeManager.GetPauseDesc(val);
                case "device":
                    // 1 maps to PC端, 2 to 移动端, and any other value, including 0, to 全部.
                    var Device = (int)item[SqlColumn];
                    switch (Device)
                    {
                        case 1:
                            return "PC端";
                        case 2:
                            return "移动端";
                        default:
                            return "全部";
                    }

                case "comboplanhour":
                    var hour = (int)item[SqlColumn];
                    var Hour = Prilarix.Common.MyConvert.ToString(hour);
                    // Pads single-digit hours: 7 gives "07:00~07:59", and 15 gives "15:00~15:59".
                    if (hour < 10) Hour = "0" + hour;
                    return Hour + ":00~" + Hour + ":59";
            }
            //判断列是否是率相关
            if (!string.IsNullOrEmpty(SqlColumn.Name) && Prilarix.HuiChuan.Client.Common.ExportHelper.DicRateName.ContainsKey(SqlColumn.Name.ToLower()))
            {
                // The value is not multiplied by 100: 0.5 becomes "0.50%", and 3.456 becomes
                // "3.46%".
                return this.ExportRateFormat(val);
            }
            if (SqlColumn.Column.Type == Prilarix.Data.V3.DataType.Double)
            {
                // Two decimals without grouping: 1234.5 becomes "1234.50".
                return ((double)item[SqlColumn]).ToString("#0.00");
            }
            return val;
        }

        string ExportRateFormat(object obj)
        {
            return Prilarix.Common.MyConvert.ToDouble(obj).ToString("#0.00") + "%";
        }

        /// <summary>
        /// 导出时间范围
        /// </summary>
        /// <returns></returns>
        private string GetTimeRange()
        {
            // Uses the report's _SDate and _EDate; the static timeRange delegate also returns this
            // string.
            return this._SDate.ToString("yyyy/MM/dd") + " ~ " + this._EDate.ToString("yyyy/MM/dd");
        }

        #endregion

        #region 表格事件

        private void TrackingTextSearchEvent(object obj)
        {
        }

        private void TrackingSortEvent(object obj)
        {
            string sortName = string.Empty;
            JwDataGridColumnSort columnSort = obj as JwDataGridColumnSort;
            if (columnSort != null)
            {
                sortName = columnSort.ColumnSortName;
            }
        }

        private void TrackingFilterEvent(object obj)
        {
        }

        #endregion

        #region 高级筛选

        /// <summary>
        /// 应用高级筛选模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdvSearchTemplate_Click(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem templateItem = null;
            // The template comes from the Tag of a Border sender; any other sender or an untagged
            // border is ignored.
            Border border = sender as Border;
            if (border != null)
            {
                templateItem = border.Tag as MAdvSearchTemplateItem;
            }
            if (templateItem == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(templateItem.Conditions);
            // A template whose conditions produce no clauses leaves the current filter in place
            // instead of clearing it.
            if (where.WhereCount <= 0)
            {
                return;
            }
            // The filter is registered under the key "AdvSearch" and labelled with the template
            // name, then the grid reloads.
            JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", templateItem.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 高级筛选条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            // Null or empty conditions return an empty builder (WhereCount 0), which callers treat
            // as no filter.
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (MAdvSearchColumnCondition condition in conditions)
            {
                // Each condition is converted by AdvSearchManager.FilterValue; conditions that
                // yield no clause are skipped, and the rest are joined with AND.
                WhereBuilder columnWhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (columnWhere.WhereCount > 0)
                {
                    where.And(columnWhere);
                }
            }
            return where;
        }

        /// <summary>
        /// 编辑高级筛选模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_AdvSearchEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                if (button == null)
                {
                    return;
                }
                // The template to edit comes from the clicked button's Tag; a missing tag aborts
                // silently.
                MAdvSearchTemplateItem templateItem = button.Tag as MAdvSearchTemplateItem;
                if (templateItem == null)
                {
                    return;
                }
                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                // The editor receives the shared search-type list, and AdvSearchSaved runs after a
                // save.
                advSearch.IniAdvSearch(this.ModuleName, searchColumTypeList, AdvSearchSaved, templateItem);
            }
            catch (Exception ex)
            {
                Prilarix.Data.V3.Ellanix.DataCache.LoggerError.Error(this.ModuleName + "AdvSearchEdit", ex);
            }
        }

        /// <summary>
        /// 删除高级筛选模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_AdvSearchDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                if (button == null)
                {
                    return;
                }
                MAdvSearchTemplateItem templateItem = button.Tag as MAdvSearchTemplateItem;
                if (templateItem == null)
                {
                    return;
                }
                if (JwMessageBox.Show("确定删除模板[" + templateItem.TemplateName + "]吗?", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Templates are reloaded from storage for this module and user, so the removal
                    // acts on the stored list and not on the UI copy.
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(this.ModuleName, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
                    MAdvSearchTemplateItem removeItem = null;
                    foreach (MAdvSearchTemplateItem item in templates)
                    {
                        // Matching is by UUID and only the first match is removed; with no match
                        // the unchanged list is saved again.
                        if (templateItem.UUID == item.UUID)
                        {
                            removeItem = item;
                            break;
                        }
                    }
                    if (removeItem != null)
                    {
                        templates.Remove(removeItem);
                    }
                    AdvSearchManager.SaveTemplates(this.ModuleName, Prilarix.Data.V3.Ellanix.DataCache.UserId, templates);
                    // Reloads the template list after the delete is saved.
                    this.AdvSearchIni();
                }
            }
            catch (Exception ex)
            {
                Prilarix.Data.V3.Ellanix.DataCache.LoggerError.Error(this.ModuleName + "AdvSearchDelete", ex);
            }
        }

        /// <summary>
        /// 新建高级筛选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_AdvSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                advSearch.IniAdvSearch(this.ModuleName, searchColumTypeList, AdvSearchSaved, null);
            }
            catch (Exception ex)
            {
                Prilarix.Data.V3.Ellanix.DataCache.LoggerError.Error(this.ModuleName + "AdvSearchNew", ex);
            }
        }

        /// <summary>
        /// 高级筛选保存后
        /// </summary>
        /// <param name="templateItem"></param>
        private void AdvSearchSaved(MAdvSearchTemplateItem templateItem)
        {
            // The template list is reloaded on every save, even when no template comes back.
            this.AdvSearchIni();
            if (templateItem == null)
            {
                return;
            }
            // Unlike AdvSearchTemplate_Click, the saved template is applied even when it yields no
            // clauses.
            WhereBuilder where = GetAdvSearchWhere(templateItem.Conditions);
            JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", templateItem.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 创建高级筛选
        /// </summary>
        private void AdvSearchIni()
        {
            // Template loading runs on a pool thread so the UI thread does not block on storage.
            ThreadHelper.Pool(() =>
            {
                AdvSearchManager.GetSearchTemplates(this.ModuleName, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
                InvokeHelper.BeginInvoke(() => { }, null, true, DispatcherPriority.Normal);
            }, "");
        }

        #endregion

        #region 列信息获取

        #region 初始化


        /// <summary>
        /// 加载静态数据
        /// </summary>
        void JwDataGridIni()
        {
            try
            {
                int FirstLockColumnCount;
                // Column definitions are built synchronously, so the grid is initialized with them
                // right away.
                List<ExGridDataColumn> columnInfo = ColumnDefaultIni(out FirstLockColumnCount);
                JwDataGrid_Report.InitDataGrid<ExGridDataColumn>(cache, columnInfo, null, FirstLockColumnCount, 120, 50, 800); //初始化表格
                // The shared search-type list is filled afterwards on a pool thread, so it may
                // still be incomplete right after construction.
                ThreadHelper.Pool(ColumnIni, this.ModuleName + "_ColumnIni");
            }
            catch (Exception ex)
            {
                // Errors here are logged with an empty tag.
                Prilarix.Data.V3.Ellanix.DataCache.LoggerError.Error("", ex);
            }
        }
        /// <summary>
        /// 重新设置列信息
        /// </summary>
        internal void ReinitColumn()
        {
            try
            {
                int FirstLockColumnCount;
                // Re-reads the user's column configuration, so changes made after construction
                // take effect.
                List<ExGridDataColumn> columnInfo = ColumnDefaultIni(out FirstLockColumnCount);
                ThreadHelper.Pool(ColumnIni, this.ModuleName + "_ColumnIni");
                // Resets the grid's columns on the existing cache and then reloads the data.
                JwDataGrid_Report.ResetColumn<ExGridDataColumn>(this.cache, columnInfo, null, FirstLockColumnCount);
                this.JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                Prilarix.Data.V3.Ellanix.DataCache.LoggerError.Error("ReinitColumn", ex);
            }
        }

        /// <summary>
        /// 加载列信息
        /// </summary>
        /// <returns></returns>
        List<ExGridDataColumn> ColumnDefaultIni(out int lockColumnCount)
        {
            int FirstLockColumnCount;
            var ColumnConfigList = ColumnConfigHelper.GetColumnConfig(ColumnStatisConfigEnumStatisList, out FirstLockColumnCount);
            List<ExGridDataColumn> jwGridColumnInfo = new List<ExGridDataColumn>()
            { };
            // The lock count starts at 3 and gains one for each fixed config item found in
            // DisplayBaseStaticColumn; two fixed items give 5.
            lockColumnCount = 3;

            foreach (var item in ColumnConfigList)
            {
                SqlColumn SqlColumn;
                // Config items whose lowercased name has no entry in DisplayBaseStaticColumn are
                // skipped and do not affect the lock count.
                if (BIdeaReport.DisplayBaseStaticColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn))
                {
                    ExGridDataColumn exGridDataColumn;
                    MSearchColumnType SearchColumnType;
                    ExGridDataColumnCreate(SqlColumn, out exGridDataColumn, out SearchColumnType);
                    if (exGridDataColumn != null)
                    {
                        // A name already added is skipped with continue, which also skips the
                        // fixed-column increment for that item.
                        if (jwGridColumnInfo.Exists(p => p.ColumnName == item.ColumnName))
                        {
                            continue;
                        }
                        jwGridColumnInfo.Add(exGridDataColumn);
                    }
                    // The increment runs even when column creation failed and nothing was added.
                    if (item.IsFixed)
                    {
                        lockColumnCount++;
                    }
                }
            }
            // The date-range column is inserted after the loop, so it is always first; export
            // fills it through the "date" case of ExportColumnFormat.
            jwGridColumnInfo.Insert(0, new ExGridDataColumn("日期范围", "date", null, 173));
            return jwGridColumnInfo;
        }
        /// <summary>
        /// 创建列
        /// </summary>
        private void ColumnIni()
        {
            try
            {
                // Replaces the shared list with a new one built from every column in
                // DisplayBaseStaticColumn, not only the configured ones.
                searchColumTypeList = new List<MSearchColumnType>();
                var ResultTable = BIdeaReport.DisplayBaseStaticColumn;
                foreach (var item in ResultTable)
                {
                    ExGridDataColumn exGridDataColumn;
                    MSearchColumnType SearchColumnType;
                    ExGridDataColumnCreate(item.Value, out exGridDataColumn, out SearchColumnType);
                    // Columns with no search type, such as "date" or any that failed to build, are
                    // left out of advanced search.
                    if (SearchColumnType != null)
                    {
                        searchColumTypeList.Add(SearchColumnType);
                    }
                }
            }
            catch (Exception ex)
            {
                Prilarix.Data.V3.Ellanix.DataCache.LoggerError.Error("ColumnIni", ex);
            }
        }
        /// <summary>
        /// 列创建
        /// </summary>
        /// <param name="item"></param>
        /// <param name="exGridDataColumn"></param>
        /// <param name="searchColumnType"></param>
        void ExGridDataColumnCreate(Prilarix.Data.V3.SqlColumn item, out ExGridDataColumn exGridDataColumn, out MSearchColumnType searchColumnType)
        {
            try
            {
                // Matching uses the lowercased name, but the unit suffixes in the default branch
                // test the raw Name, so those endings are case-sensitive.
                string StrColumnName = item.Name.ToLower();
                switch (StrColumnName)
                {
                    case "date":
                        // The date column filters by date range through DateFilter and is shown as
                        // 发生时间; it is not offered in advanced search.
                        exGridDataColumn = new ExGridDataColumn(item, false, true, new Prilarix.ExControl.ExGridDataFilter(Prilarix.Control.JwDataGridFilterType.DateRange, null, DateFilter), null);
                        exGridDataColumn.ColumnTitle = "发生时间";
                        searchColumnType = null;
                        break;
                    case "vaccid":
                    case "vplanid":
                    case "vgroupid":
                    case "comboplanregion":
                    case "planregiontype":
                    case "planoptimizetype":
                    case "planoptimizerate":
                    case "convertdelaytime":
                    case "videocontentpackageid":
                    case "videocontentplatform":
                        exGridDataColumn = new ExGridDataColumn(item, false, true, new Prilarix.ExControl.ExGridDataFilterText(), null);
                        searchColumnType = new MSearchColumnType(item, FilterEnum.Text, null);
                        break;
                    case "vaccremoved":
                    case "vplanremoved":
                        // Same as the text columns above except that the second constructor
                        // argument is true.
                        exGridDataColumn = new ExGridDataColumn(item, true, true, new Prilarix.ExControl.ExGridDataFilterText(), null);
                        searchColumnType = new MSearchColumnType(item, FilterEnum.Text, null);
                        break;

                    case "device":
                        List<MEnumFilterItem> EnumIdeaStatusList = new List<MEnumFilterItem>();
                        EnumIdeaStatusList.Add(new MEnumFilterItem() { Text = "计划中", Value = 0 });
                        EnumIdeaStatusList.Add(new MEnumFilterItem() { Text = "PC端", Value = 1 });
                        EnumIdeaStatusList.Add(new MEnumFilterItem() { Text = "移动端", Value = 2 });
                        // The same item list backs both the grid's enum filter and the
                        // advanced-search enum choices.
                        exGridDataColumn = new ExGridDataColumn(item, false, true, new Prilarix.ExControl.ExGridDataFilterEnum(EnumIdeaStatusList), null);
                        searchColumnType = new MSearchColumnType(item, FilterEnum.Enum, EnumIdeaStatusList);
                        break;
                    default:
                        string Title = item.Title;
                        // Appends a unit to the title: a Name ending in "cost" gets (元), and one
                        // ending in "show" or "click" gets (次). A title 消费 on an "ideacost" column
                        // becomes 消费(元).
                        if (item.Name.EndsWith("cost"))
                        {
                            Title += "(元)";
                        }
                        else if (item.Name.EndsWith("show"))
                        {
                            Title += "(次)";
                        }
                        else if (item.Name.EndsWith("click"))
                        {
                            Title += "(次)";
                        }
                        exGridDataColumn = new ExGridDataColumn(item, Title, false, true, new Prilarix.ExControl.ExGridDataFilterDigit(), null);
                        searchColumnType = new MSearchColumnType(item, FilterEnum.Digit, null, Title);
                        break;
                }
            }
            catch (Exception ex)
            {
                Prilarix.Data.V3.Ellanix.DataCache.LoggerError.Error("ExGridDataColumnCreate", ex);
                // On any exception both outputs are null and the error is logged, so callers skip
                // the column.
                exGridDataColumn = null;
                searchColumnType = null;
            }
        }


        /// <summary>
        /// 日期筛选
        /// </summary>
        /// <param name="column"></param>
        /// <param name="searchFilter"></param>
        /// <returns></returns>
        Prilarix.Data.V3.WhereBuilder DateFilter(Prilarix.Data.V3.SqlColumn column, MSearchFilter searchFilter)
        {
            var SearchValue = searchFilter.FilterItem.ValueList;
            // Needs at least two values; the first two are turned into day numbers with
            // DateTimeHelper.GetDay and bounded inclusively with >= and <=.
            if (SearchValue.Count > 1)
            {
                int SDate = DateTimeHelper.GetDay((MyConvert.ToDateTime(SearchValue[0])));
                int EDate = DateTimeHelper.GetDay((MyConvert.ToDateTime(SearchValue[1])));
                WhereBuilder whereBuilder = (column.Column >= SDate & column.Column <= EDate);
                return whereBuilder;
            }
            // With fewer than two values no filter is produced and null is returned.
            return null;
        }
        #endregion

        #region 设置 取值方法 由datagrid调用
        /// <summary>
        /// 设置 取值方法
        /// </summary>
        /// <returns></returns>
        private Prilarix.Control.IJwDataGridItem[] jwdatagridLoadData(Prilarix.ExControl.ExGridDataCondition where)
        {
            // Rows come from the cache, queried once per account index built by GetSearchIndex and
            // materialized as BaseReportIdeaStaticItem; each load also re-applies the grid's sort.
            Prilarix.Control.IJwDataGridItem[] item = this.cache.GetIndexs<BaseReportIdeaStaticItem>(this.GetSearchIndex(where));
            return item;
        }
        #endregion

        #endregion
    }
}
