/*
 * Shows a plan-level report in a grid. Each load builds one search index per selected left-tree
 * account, each carrying the grid's where condition, and reads rows through a SearchCache. That
 * cache's base query joins plan report statistics with the plan list and account tables. A second
 * query, left-joined from the plan table, feeds the totals row through the client helper. Grid
 * columns come from the user's column configuration, matched against
 * BPlanReport.DisplayBaseStaticColumn, with a date column put first. Advanced-search column types
 * are rebuilt from the same dictionary on a pool thread, and export writes the grid to CSV with
 * per-cell formatting.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using EPlatform = Prilarix.Common.EPlatform;
using TrackingHandler = Prilarix.Control.TrackingHandler;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// BaseReport_PlanStatic.xaml 的交互逻辑
    /// </summary>
    public partial class BaseReport_PlanStatic : MainControlContent
    {
        /// <summary>
        /// Static, so it is shared by all instances; each constructor run reassigns it, and
        /// DataReaderCell calls it to fill the effectdate cell during export.
        /// </summary>
        internal static Func<string> ReportDateString;

        /// <summary>
        /// Holds the base query and the current sort. GetSearchIndexs writes Sort before each load,
        /// and the same instance is handed to the grid at init and at column reset.
        /// </summary>
        private SearchCache searchCache;

        /// <summary>
        /// The type's full name plus an underscore, used as a key prefix for the grid's search key,
        /// the advanced-search templates and log messages.
        /// </summary>
        private readonly string UniquePrefix;

        private global::ClientHelpers.ClientHelper DataCreator;

        /// <summary>
        /// Column configuration categories requested from ColumnConfigHelper when the grid columns
        /// are built.
        /// </summary>
        private static readonly List<ColumnConfigEnum> UsingColumn = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.PlanUnit,
            ColumnConfigEnum.Summary,
            ColumnConfigEnum.Display,
            ColumnConfigEnum.Click
        };

        /// <summary>
        /// Static, so every instance shares one list; TemplateAdvSearch replaces it from a pool
        /// thread, and the template editors receive whatever it holds at that moment.
        /// </summary>
        private static List<MSearchColumnType> AdvSearchColumns = new List<MSearchColumnType>();

        public BaseReport_PlanStatic()
        {
            UniquePrefix = $"{typeof(BaseReport_PlanStatic).FullName}_";
            DataCreator = new global::ClientHelpers.ClientHelper();
            InitializeComponent();

            SelectTreeItems = new List<MLeftTreeFilter>();
            // Must be created before ReportTable_DeconstructReady, which passes searchCache to
            // InitDataGrid.
            searchCache = new SearchCache(CreatbrilaViaCommand(), new Column[] { });

            // Registers the grid callbacks before the grid is initialised with its columns.
            InitDataGridEvent();
            ReportTable_DeconstructReady();

            ReportDateString = GetReportDateString;
        }

        private void InitDataGridEvent()
        {
            JwDataGrid_Report.GetSearchIndex = GetSearchIndexs;
            JwDataGrid_Report.LoadData = LoadData;

            JwDataGrid_Report.SearchWatermark = "搜索 ID/名称";

            // The grid's search key is the unique prefix joined with the literal text and number.
            JwDataGrid_Report.SearchUnique = UniquePrefix + "计划名称" + 304;

            JwDataGrid_Report.TrackingFilterEvent += new TrackingHandler(JwDataGrid_Report_TrackingFilterEvent);

            JwDataGrid_Report.TrackingSortChangedEvent += new TrackingHandler(JwDataGrid_Report_TrackingSortChangedEvent);

            JwDataGrid_Report.TrackingTextSearchEvent += JwDataGrid_Report_TrackingTextSearchEvent;

            Button_Export.Click += Button_Export_Click;

            // The grid asks this delegate for the totals row.
            JwDataGrid_Report.SummaryRowDelegate = SummaryRowDelegateFunc;   // 合计行

            JwDataGrid_Report_LoadEvent();
        }
        /// <summary>
        /// Builds a fresh summary command on each call and reuses the same search indexes as
        /// LoadData, so the totals cover the same accounts and where condition as the rows. Calling
        /// GetSearchIndexs here also resets searchCache.Sort and repeats the per-account statistics
        /// update.
        /// </summary>
        private IJwDataGridItem SummaryRowDelegateFunc(ExGridDataCondition condition, List<IJwDataGridItem> datagrid_items)
        {
            Command cmd = CreateSummaryRowCommand();

            SearchIndex[] searchIndexes = GetSearchIndexs(condition);

            return DataCreator.CreateSummaryRow(JwDataGrid_Report, cmd,
                searchIndexes, BPlanReport.SummaryBaseStaticColumn, BPlanReport.DisplayBaseStaticColumn);
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_Report.ToRefreshData();
        }

        private IJwDataGridItem[] LoadData(ExGridDataCondition condition)
        {
            // Every row comes back as BaseReportPlanStaticItem, queried across all of the indexes
            // built from the current selection.
            IJwDataGridItem[] items = searchCache.GetIndexs<BaseReportPlanStaticItem>(GetSearchIndexs(condition));
            return items;
        }

        /// <summary>
        /// Produces one SearchIndex per selected tree item, each pointing at that account's
        /// database index and copying the grid's where condition. For example, three selected
        /// accounts give three indexes with identical where clauses, and an empty selection gives
        /// an empty array. The cache's sort is set after the loop, even when the selection is
        /// empty.
        /// </summary>
        private SearchIndex[] GetSearchIndexs(ExGridDataCondition condition)
        {
            List<SearchIndex> SearchIndexList = new List<SearchIndex>();

            foreach (MLeftTreeFilter item in SelectTreeItems)
            {
                SearchIndex searchIndex = new SearchIndex();
                // 索引
                searchIndex.Index = DBKeyHelper.GetDBIndex(item.accId);
                // 搜索条件
                WhereBuilder where = new WhereBuilder();
                where.And(condition.Where);
                searchIndex.Where = where;
                SearchIndexList.Add(searchIndex);

                // 更新统计索引
                DBKeyHelper.ReportStatis(Prilarix.Data.V3.BaiduFeed.PlanReportConvertStatis, searchIndex.Index, _SDate, _EDate, _Device);
            }

            searchCache.Sort = condition.Sort;

            return SearchIndexList.ToArray();
        }

        /// <summary>
        /// 构造一条搜索语句
        /// </summary>
        /// <returns></returns>
        private Command CreatbrilaViaCommand()
        {
            // Selects every display column from the plan report statistics table. The inner joins
            // below drop any statistics row that has no matching plan list row or account row.
            Command _Command = BaiduFeed.PlanReportConvertStatis.Select(BPlanReport.DisplayBaseStaticColumn.Values.ToArray());

            _Command.InnerJoin(BaiduFeed.PlanList, new ColumnPair(BaiduFeed.PlanList.PlanId, BaiduFeed.PlanReportConvertStatis.PlanId));

            _Command.InnerJoin(BaiduFeed.Account, new ColumnPair(BaiduFeed.PlanList.AccountId, BaiduFeed.Account.AccountId));

            return _Command;
        }

        private Command CreateSummaryRowCommand()
        {
            // Starts from the plan table and uses left joins, so plans without report rows still
            // count toward the totals.
            Command cmd = BaiduFeed.Plan.Select(BPlanReport.SummaryBaseStaticColumn.Values.ToArray());

            cmd.LeftJoin(BaiduFeed.PlanReportConvertStatis, new ColumnPair(BaiduFeed.Plan.PlanId, BaiduFeed.PlanReportConvertStatis.PlanId));
            // The plan list joins on the plan table's PlanId, not on the statistics table, so the
            // join holds even when a plan has no statistics row.
            cmd.LeftJoin(BaiduFeed.PlanList, new ColumnPair(BaiduFeed.PlanList.PlanId, BaiduFeed.Plan.PlanId));
            cmd.LeftJoin(BaiduFeed.Account, new ColumnPair(BaiduFeed.PlanList.AccountId, BaiduFeed.Account.AccountId));

            return cmd;
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="param"></param>
        private void JwDataGrid_Report_TrackingTextSearchEvent(object param)
        {
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="param"></param>
        private void JwDataGrid_Report_TrackingSortChangedEvent(object param)
        {
            string name = string.Empty;
            JwDataGridColumnSort list = param as JwDataGridColumnSort;
            if (list != null)
            {
                name = list.ColumnSortName;
            }
        }

        private void JwDataGrid_Report_TrackingFilterEvent(object arg)
        {
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            // Export failures are logged and not rethrown, so the button click never raises.
            try
            {
                ExportHelper.Export(JwDataGrid_Report, "地域报表.csv", DataReaderCell);
            }
            catch (Exception ex)
            {
                Log.Error("导出报表", ex);
            }
        }

        /// <summary>
        /// 单元格格式化
        /// </summary>
        private object DataReaderCell(DataReaderItem item, SqlColumn column)
        {
            // Matches on the lower-cased Name, or on AsName as it stands when Name is null or
            // empty.
            string name = column.Name?.ToLower();
            if (string.IsNullOrEmpty(name))
            {
                name = column.AsName;
            }
            // The date column is answered before the cell is read, and it gets the whole report
            // range in the form yyyy-MM-dd~yyyy-MM-dd.
            if (name == "effectdate")
            {
                return ReportDateString();
            }
            string value = (string)item[column];
            // A null or empty cell exports as "-", before any case-specific formatting is applied.
            if (value == null || string.IsNullOrEmpty(value))
            {
                return "-";
            }
            switch (name)
            {
                case "sourcemedia":
                    // The stored integer is cast to EPlatform and exported as its description.
                    return ((EPlatform)MyConvert.ToInt(value)).ToDesc();
                case "bd_campaignstatus":
                    return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(value));
                case "bd_isofflinepause":
                    return CommonTypeManager.GetPauseDesc(value);
                case "movepc":
                    // Value 2 exports as fully mobile, 1 as partly mobile, and any other value as
                    // PC promotion.
                    switch ((int)item[column])
                    {
                        case 2:
                            return "全部移动化";
                        case 1:
                            return "部分移动化";
                        default:
                            return "PC推广";
                    }
                case "averageph":
                    // The value is read as a nullable double and formatted by
                    // DisplayHelper.DoublePercent.
                    return DisplayHelper.DoublePercent((double?)item[column]);
                default:
                    if (!string.IsNullOrEmpty(column.Name))
                    {
                        // Columns whose lower-cased name is a key in ExportHelper.DicRateName
                        // export as two-decimal percentages.
                        if (ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
                        {
                            return ConvertRateDisplay(value);
                        }
                    }
                    // Double columns are re-read as double and printed with the default ToString.
                    if (column.Column.Type == Prilarix.Data.V3.DataType.Double)
                    {
                        return ((double)item[column]).ToString();
                    }
                    return value;
            }
        }

        private string GetReportDateString()
        {
            // Built from the same start and end dates that GetSearchIndexs passes to the
            // statistics update.
            return _SDate.ToString("yyyy-MM-dd") + "~" + _EDate.ToString("yyyy-MM-dd");
        }

        private string ConvertRateDisplay(object obj)
        {
            // The number is not scaled: 0.456 becomes "0.46%", and 3.5 becomes "3.50%".
            double value = MyConvert.ToDouble(obj);

            return value.ToString("#0.00") + "%";
        }

        #region 预留高级搜索

        /// <summary>
        /// The template comes from the Tag of the clicked Border. A missing template, or one whose
        /// conditions build no clause, leaves the grid untouched.
        /// </summary>
        private void AdvSearch_MAdvSearchTemplateClickEvent(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem template = null;
            Border sender_btn = sender as Border;
            if (sender_btn != null)
            {
                template = sender_btn.Tag as MAdvSearchTemplateItem;
            }
            if (template == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(template.Conditions);
            if (where.WhereCount <= 0)
            {
                return;
            }
            // Stored under the "modeladvsearch" key with the template name, then the grid reloads
            // so the filter applies.
            JwDataGrid_Report.SetFilterCustomWhere("modeladvsearch", template.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// ANDs together the clause of each condition that yields at least one clause and skips the
        /// rest; a null or empty list returns a new builder with nothing added.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (MAdvSearchColumnCondition item in conditions)
            {
                WhereBuilder w = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (w.WhereCount > 0)
                {
                    where.And(w);
                }
            }
            return where;
        }

        /// <summary>
        /// Opens the template editor on the template held in the clicked Button's Tag;
        /// Advsearch_Finished runs when editing ends.
        /// </summary>
        private void AdvSearch_MAdvSearchTemplateEditClickEvent(object sender, RoutedEventArgs args)
        {
            try
            {
                Button btn = sender as Button;
                MAdvSearchTemplateItem template;
                if (btn != null)
                {
                    template = btn.Tag as MAdvSearchTemplateItem;
                    if (template == null)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
                ModuleAdvSearch adv = new ModuleAdvSearch();
                adv.IniAdvSearch(UniquePrefix, AdvSearchColumns, Advsearch_Finished, template);
            }
            catch (Exception ex)
            {
                Log.Error(this.UniquePrefix + "编辑高级搜索", ex);
            }
        }

        private void AdvSearch_MAdvSearchTemplateDelClickEvent(object sender, RoutedEventArgs args)
        {
            try
            {
                Button btn = sender as Button;
                MAdvSearchTemplateItem template = null;
                if (btn != null)
                {
                    template = btn.Tag as MAdvSearchTemplateItem;
                    if (template == null)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
                // On confirmation, reloads the stored templates, removes the first one with the
                // same UUID, and saves the list even when nothing matched.
                if (JwMessageBox.Show("确认删除 " + template.TemplateName + " 推广模式吗？", "删除", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(UniquePrefix, DataCache.UserId, BaiduFeed.DataBase);
                    MAdvSearchTemplateItem delete = null;
                    foreach (var item in templates)
                    {
                        if (template.UUID == item.UUID)
                        {
                            delete = item;
                            break;
                        }
                    }
                    if (delete != null)
                    {
                        templates.Remove(delete);
                    }
                    AdvSearchManager.SaveTemplates(UniquePrefix, DataCache.UserId, templates);
                    JwDataGrid_Report_LoadEvent();
                }
            }
            catch (Exception ex)
            {
                Log.Error(this.UniquePrefix + "删除高级搜索", ex);
            }
        }

        private void AdvSearch_MAdvSearchTemplateNewClickEvent(object sender, RoutedEventArgs args)
        {
            try
            {
                ModuleAdvSearch adv = new ModuleAdvSearch();
                // A null template opens the editor for a new template.
                adv.IniAdvSearch(UniquePrefix, AdvSearchColumns, Advsearch_Finished, null);
            }
            catch (Exception ex)
            {
                Log.Error(this.UniquePrefix + "新增高级搜索", ex);
            }
        }

        /// <summary>
        /// Reloads the template list first. Unlike the Border click handler, it applies the
        /// returned template's where clause even when that clause is empty.
        /// </summary>
        private void Advsearch_Finished(MAdvSearchTemplateItem template)
        {
            JwDataGrid_Report_LoadEvent();
            if (template == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(template.Conditions);
            JwDataGrid_Report.SetFilterCustomWhere("modeladvsearch", template.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        private void JwDataGrid_Report_LoadEvent()
        {
        }

        #endregion 预留高级搜索

        #region 表格初始化设置，列宽，排序，显示规则

        /// <summary>
        /// 初始化设置
        /// </summary>
        private void ReportTable_DeconstructReady()
        {
            // Builds the columns, initialises the grid with the cache and the fixed column count,
            // and then fills the advanced-search columns on a pool thread. Any exception is
            // logged, and the grid is left uninitialised.
            try
            {
                List<ExGridDataColumn> datagridcolumn = InitGridDataConfigColumns(out int FixedColumnCount);

                JwDataGrid_Report.InitDataGrid<ExGridDataColumn>(searchCache, datagridcolumn, null, FixedColumnCount, 120, 50, 800);

                ThreadHelper.Pool(TemplateAdvSearch, UniquePrefix + "高级搜索模板初始化");
            }
            catch (Exception ex)
            {
                Log.Error("表格初始化设置异常", ex);
            }
        }

        private List<ExGridDataColumn> InitGridDataConfigColumns(out int FixedColumnCount)
        {
            List<ExColumnConfigModel> cccm = ColumnConfigHelper.GetColumnConfig(UsingColumn, out _);

            List< ExGridDataColumn> datagridcolumn = new List<ExGridDataColumn>();

            // Starts at 1 to count the date column inserted at position 0.
            FixedColumnCount = 1;

            foreach (ExColumnConfigModel ccm in cccm)
            {
                // Config entries whose lower-cased name is not a key in DisplayBaseStaticColumn
                // are skipped entirely.
                if (!BPlanReport.DisplayBaseStaticColumn.TryGetValue(ccm.ColumnName.ToLower(),out SqlColumn sql))
                {
                    continue;
                }
                AddDataGridColumn(sql,out ExGridDataColumn gdc, out _);
                if (gdc != null)
                {
                    datagridcolumn.Add(gdc);
                }
                // Counted for each matched entry marked fixed, even if AddDataGridColumn returned
                // no column. For example, two matched fixed entries give 3 fixed columns: the date
                // column and those two.
                if (ccm.IsFixed)
                {
                    FixedColumnCount++;
                }
            }

            // 增加日期
            datagridcolumn.Insert(0, new ExGridDataColumn("计划日期", "effectdate", null, 173));
            // The date column is always first, whatever order the configuration gives.
            return datagridcolumn;
        }

        private void TemplateAdvSearch()
        {
            try
            {
                // A new list replaces the old one before it is filled, so readers may see it
                // partly filled while this thread is still running.
                AdvSearchColumns = new List<MSearchColumnType>();

                foreach (KeyValuePair<string, SqlColumn> keyValuePair in BPlanReport.DisplayBaseStaticColumn)
                {
                    // The effectdate column returns no search type, so it is left out of advanced
                    // search.
                    AddDataGridColumn(keyValuePair.Value, out _, out MSearchColumnType type);
                    if (type != null)
                    {
                        AdvSearchColumns.Add(type);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("初始化高级搜索模板", ex);
            }
        }

        /// <summary>
        /// Chooses the grid column and filter by the lower-cased SQL name. effectdate gets a
        /// calendar filter through CalcDay and no search type. accountname, plandate and planid get
        /// text filters, movepc gets an enum filter with values 0 to 2, and every other column gets
        /// a digit filter. On an exception, both outputs are set to null and the error is logged.
        /// </summary>
        private void AddDataGridColumn(SqlColumn sqlcolumn, out ExGridDataColumn gridcolumn, out MSearchColumnType msearchtype)
        {
            try
            {
                string name = sqlcolumn.Name.ToLower();

                switch (name)
                {
                    case "effectdate":
                        gridcolumn = new ExGridDataColumn(sqlcolumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Calendar, null, CalcDay), null)
                        {
                            ColumnTitle = "日期"
                        };
                        msearchtype = null;
                        return;
                    case "accountname":
                    case "plandate":
                        gridcolumn = new ExGridDataColumn(sqlcolumn, false, true, new ExGridDataFilterText(null), null);
                        msearchtype = new MSearchColumnType(sqlcolumn, FilterEnum.Text);
                        return;
                    case "planid":
                        gridcolumn = new ExGridDataColumn(sqlcolumn, true, true, new ExGridDataFilterText(null), null);
                        msearchtype = new MSearchColumnType(sqlcolumn, FilterEnum.Text);
                        return;
                    case "movepc":
                        List<MEnumFilterItem> sourceMedia = new List<MEnumFilterItem>();
                        sourceMedia.Add(new MEnumFilterItem() { Text = "共用", Value = 0 });
                        sourceMedia.Add(new MEnumFilterItem() { Text = "部分移动化", Value = 1 });
                        sourceMedia.Add(new MEnumFilterItem() { Text = "全部移动化", Value = 2 });

                        gridcolumn = new ExGridDataColumn(sqlcolumn, false, true, new ExGridDataFilterEnum(sourceMedia, null), null);

                        msearchtype = new MSearchColumnType(sqlcolumn, FilterEnum.Enum, sourceMedia);
                        return;
                    default:
                        string title = sqlcolumn.Title;
                        // The suffix test uses the original Name case-sensitively, unlike the
                        // lower-cased switch, so a name ending in "Cost" gets no "(元)".
                        if (sqlcolumn.Name.EndsWith("cost"))
                        {
                            title += "(元)";
                        }
                        else if (sqlcolumn.Name.EndsWith("cpc"))
                        {
                            title += "(元)";
                        }
                        else if (sqlcolumn.Name.EndsWith("cpm"))
                        {
                            title += "(元)";
                        }
                        gridcolumn = new ExGridDataColumn(sqlcolumn, title, false, true, new ExGridDataFilterDigit(null), null);
                        msearchtype = new MSearchColumnType(sqlcolumn, FilterEnum.Digit, null, title);
                        return;
                }
            }
            catch (Exception ex)
            {
                gridcolumn = null;
                msearchtype = null;
                Log.Error("DataGridAddColumn", ex);
            }
        }

        private WhereBuilder CalcDay(SqlColumn column, MSearchFilter filter)
        {
            // Needs at least two picked values. The first two are converted to day numbers by
            // DateTimeHelper.GetDay and combined into an inclusive range; with fewer values it
            // returns null.
            if (filter.FilterItem.ValueList.Count > 1)
            {
                int min = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                int max = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));
                return column.Column >= min & column.Column <= max;
            }
            return null;
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        internal void PreRefreshData()
        {
            try
            {
                // Rebuilds the columns from the current configuration, so changes to the column
                // settings take effect here.
                List<ExGridDataColumn> datagridcolumn = InitGridDataConfigColumns(out int FixedColumnCount);

                // 加载高级搜索元素
                ThreadHelper.Pool(TemplateAdvSearch,UniquePrefix + "高级搜索模板初始化");

                // 刷新列内容
                JwDataGrid_Report.ResetColumn<ExGridDataColumn>(searchCache, datagridcolumn, null, FixedColumnCount);
                // The advanced-search refill runs on its pool thread alongside the column reset
                // and this refresh.
                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                Log.Error("PreRefreshData", ex);
            }
        }
        #endregion 表格初始化设置，列宽，排序，显示规则
    }
}
