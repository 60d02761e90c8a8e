/*
 * Shows an idea-level report in a data grid. The grid calls back into LoadData and GetSearchIndex,
 * and both build one SearchIndex per selected left-tree account carrying the grid's filter;
 * LoadData then runs those indexes against the cached query from GetCommand. The summary row uses
 * the same indexes with the left-joined query from GetSummaryCommand. Visible columns come from
 * the user's column configuration mapped onto BIdeaReport.DisplayBaseStaticColumn, while the
 * advanced-search column list is rebuilt on a pool thread. Export formats each exported value, and
 * advanced-search templates turn stored conditions into a custom grid filter followed by a
 * refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Baidu.Feed.Model;
using QuaveNor;
using Prilarix.Baidu.Feed.Client.Common;
using EPlatform = Prilarix.Common.EPlatform;
namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// BaseReport_IdeaStatic.xaml 的交互逻辑
    /// </summary>
    public partial class BaseReport_IdeaStatic : MainControlContent
    {
        /// <summary>
        /// 导出时的日期区间文本
        /// </summary>
        internal static Func<string> FormatSearchDate;
        /// <summary>
        /// 报表查询缓存
        /// </summary>
        SearchCache _Command;
        /// <summary>
        /// Prefix used to key the grid's search storage, the advanced-search templates and their
        /// log messages.
        /// </summary>
        private readonly string searchuid = "20200109";

        /// <summary>
        /// 高级查询列配置
        /// </summary>
        static readonly List<ColumnConfigEnum> AdvColumnList = new List<ColumnConfigEnum> {
            ColumnConfigEnum.基础指标,
            ColumnConfigEnum.基础转化,
            ColumnConfigEnum.原子转化,
            ColumnConfigEnum.过程转化,
            ColumnConfigEnum.客次转化,
        };
        /// <summary>
        /// 高级筛选可选列集合
        /// </summary>
        static List<MSearchColumnType> advSearchColumnType = new List<MSearchColumnType>();
        /// <summary>
        /// 控制台统计构造器
        /// </summary>
        global::ClientHelpers.ClientHelper serviceColumnSum = new global::ClientHelpers.ClientHelper();

        /// <summary>
        /// 构造函数
        /// </summary>
        public BaseReport_IdeaStatic()
        {
            // Must run first so JwDataGrid_Report exists before the wiring below.
            InitializeComponent();
            // FormatSearchIndex iterates this list, so it must be non-null before any load; while
            // it is empty, loads get an empty index array.
            SelectTreeItems = new List<MLeftTreeFilter>();
            // Must exist before InitDataGrid hands it to the grid.
            _Command = new SearchCache(GetCommand(), new Column[0]);
            InitEvent();
            InitDataGrid();
            // Joins the two yyyy-MM-dd dates of the current range with "~"; the lambda reads the
            // fields at call time, so it reflects later range changes.
            FormatSearchDate = () => _SDate.ToString("yyyy-MM-dd") + "~" + _EDate.ToString("yyyy-MM-dd");
        }
        /// <summary>
        /// 初始化事件
        /// </summary>
        private void InitEvent()
        {
            // Both callbacks go through FormatSearchIndex, so index requests and data loads use
            // the same per-account filters.
            JwDataGrid_Report.GetSearchIndex = this.GetSearchIndex;
            this.JwDataGrid_Report.LoadData = this.LoadData;
            this.JwDataGrid_Report.SearchWatermark = "";
            // Concatenates the prefix, a literal and the number 304 into one string key.
            this.JwDataGrid_Report.SearchUnique = searchuid + "ReportStaticIdea" + 304;
            this.JwDataGrid_Report.TrackingFilterEvent += JwDataGrid_Report_TrackingFilterEvent;
            this.JwDataGrid_Report.TrackingSortChangedEvent += JwDataGrid_Report_TrackingSortChangedEvent;
            this.JwDataGrid_Report.TrackingTextSearchEvent += JwDataGrid_Report_TrackingTextSearchEvent;
            this.Button_Export.Click += Button_Export_Click;
            // The summary row is built with its own command rather than _Command.
            this.JwDataGrid_Report.SummaryRowDelegate = SummaryRow;

            InitAdvSearch();
        }
        /// <summary>
        /// Builds the totals row from the same per-account indexes as the grid data but with the
        /// summary command, passing both the summary and display column maps to the helper.
        /// </summary>
        private IJwDataGridItem SummaryRow(ExGridDataCondition filterCondition, List<IJwDataGridItem> displayData)
        {
            Command cmd = GetSummaryCommand();
     
            // Calling FormatSearchIndex here also re-runs ReportStatis for each account and
            // overwrites _Command.Sort.
            SearchIndex[] searchIndexs = FormatSearchIndex(filterCondition);
     
            return serviceColumnSum.CreateSummaryRow(JwDataGrid_Report, cmd, searchIndexs, BIdeaReport.SummaryBaseStaticColumn, BIdeaReport.DisplayBaseStaticColumn);
        }
        /// <summary>
        /// 报表数据统计命令
        /// </summary>
        /// <returns></returns>
        private Command GetSummaryCommand()
        {
            // Starts from the idea table and left-joins the statistics and list tables, so ideas
            // without statistics rows still reach the summary, unlike the inner-joined GetCommand.
            var cmd = BaiduFeed.Idea.Select(BIdeaReport.SummaryBaseStaticColumn.Values.ToArray());
            cmd.LeftJoin(BaiduFeed.IdeaReportConvertStatis, new ColumnPair(BaiduFeed.Idea.IdeaId, BaiduFeed.IdeaReportConvertStatis.IdeaId));
            cmd.LeftJoin(BaiduFeed.IdeaList, new ColumnPair(BaiduFeed.Idea.IdeaId, BaiduFeed.IdeaList.IdeaId));
            // Group and plan are joined on IdeaList's keys and account on PlanList's, so each of
            // these joins relies on a table joined earlier.
            cmd.LeftJoin(BaiduFeed.GroupList, new ColumnPair(BaiduFeed.GroupList.GroupId, BaiduFeed.IdeaList.GroupId));
            cmd.LeftJoin(BaiduFeed.PlanList, new ColumnPair(BaiduFeed.PlanList.PlanId, BaiduFeed.IdeaList.PlanId));
            cmd.LeftJoin(BaiduFeed.Account, new ColumnPair(BaiduFeed.Account.AccountId, BaiduFeed.PlanList.AccountId));
            return cmd;
        }
        public override void RefreshData()
        {
            // The grid reloads through the LoadData callback.
            JwDataGrid_Report.ToRefreshData();
        }
        /// <summary>
        /// 获取查询索引
        /// </summary>
        /// <param name="filterCondition"></param>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition filterCondition)
        {
            return FormatSearchIndex(filterCondition);
        }
        /// <summary>
        /// 加载表格数据
        /// </summary>
        /// <param name="filterCondition"></param>
        /// <returns></returns>
        private IJwDataGridItem[] LoadData(ExGridDataCondition filterCondition)
        {
            // Rows come back as BaseReportIdeaStaticItem instances.
            IJwDataGridItem[] items = _Command.GetIndexs<BaseReportIdeaStaticItem>(FormatSearchIndex(filterCondition));
            return items;
        }
        /// <summary>
        /// Produces one SearchIndex per selected account, each holding that account's database
        /// index and the grid's Where; two selected accounts give two indexes with the same filter,
        /// and no selection gives an empty array.
        /// </summary>
        private SearchIndex[] FormatSearchIndex(ExGridDataCondition filterCondition)
        {
            List<SearchIndex> searchIndexList = new List<SearchIndex>();
            foreach (var item in base.SelectTreeItems)
            {
                SearchIndex searchIndex = new SearchIndex();
                searchIndex.Index = DBKeyHelper.GetDBIndex(item.accId);

                // A new builder for each index, so the indexes never share one WhereBuilder
                // object.
                var WhereBuilder = new WhereBuilder();
                WhereBuilder.And(filterCondition.Where);
                searchIndex.Where = WhereBuilder;

                searchIndexList.Add(searchIndex);

                // Runs for every account each time indexes are formatted, with the current date
                // range and device, before the query executes.
                DBKeyHelper.ReportStatis(BaiduFeed.IdeaReportConvertStatis, searchIndex.Index,_SDate,_EDate, _Device);
            }

            // Sort is stored once on the shared cache, not per index.
            _Command.Sort = filterCondition.Sort;

            return searchIndexList.ToArray();
        }
        /// <summary>
        /// 报表数据统计命令
        /// </summary>
        /// <returns></returns>
        private Command GetCommand()
        {

            // Starts from the statistics table and inner-joins the idea, group, plan and account
            // lists, so only statistics rows that match all of them appear.
            var cmd = BaiduFeed.IdeaReportConvertStatis.Select(BIdeaReport.DisplayBaseStaticColumn.Values.ToArray());
            cmd.InnerJoin(BaiduFeed.IdeaList, new ColumnPair(BaiduFeed.IdeaReportConvertStatis.IdeaId, BaiduFeed.IdeaList.IdeaId));
            cmd.InnerJoin(BaiduFeed.GroupList, new ColumnPair(BaiduFeed.GroupList.GroupId, BaiduFeed.IdeaList.GroupId));
            cmd.InnerJoin(BaiduFeed.PlanList, new ColumnPair(BaiduFeed.PlanList.PlanId, BaiduFeed.IdeaList.PlanId));
            cmd.InnerJoin(BaiduFeed.Account, new ColumnPair(BaiduFeed.Account.AccountId, BaiduFeed.PlanList.AccountId));
            return cmd;
        }


        #region 数据导出
        /// <summary>
        /// 导出报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Export(DataReaderItem, SqlColumn) is passed as the value formatter; any
                // exception is logged and the click returns without rethrowing.
                ExportHelper.Export(JwDataGrid_Report, "关键词报表_基础指标", Export);
            }
            catch (Exception ex)
            {
                LogHelper.Error("导出报表_Button_Export_Click", ex);
            }
        }
        /// <summary>
        /// 导出报表用,根据标签值获取值
        /// </summary>
        /// <param name="dataReader"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private object Export(DataReaderItem dataReader, SqlColumn item)
        {
            // Uses the lowercased Name and falls back to AsName as written when Name is null or
            // empty, so a fallback name is compared to the cases below with its original casing.
            var name = item.Name?.ToLower();
            if (string.IsNullOrEmpty(name))
            {
                name = item.AsName;
            }
            // The date column exports the whole query range text rather than a per-row value.
            if (name == "date")
            {
                return FormatSearchDate.Invoke();
            }

            // The value is converted to its text form before the switch; the typed cases below
            // read the raw value again.
            var str = (string)dataReader[item];
            // Null or empty values export as "-" before any type-specific formatting.
            if (str == null || string.IsNullOrEmpty(str))
            {
                return "-";
            }

            switch (name)
            {
                case "platform":
                    // The text is parsed as an int and shown as the EPlatform description.
                    return ((EPlatform)MyConvert.ToInt(str)).ToDesc();
                case "bdstatus":
                    return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(str));
                case "pausestatus":
                    return CommonTypeManager.GetPauseDesc(str);

                case "convetwaysname":
                    // Maps 1 and 2 to their names and any other value to 未署名, the same three
                    // choices GetColumnType offers as the enum filter.
                    switch((int)dataReader[item])
                    {
                        case 2:
                            return ConvertName.图片咨询; 
                        case 1:
                            return ConvertName.在线咨询;
                        default:
                            return ConvertName.未署名;
                    }
                case "convetratio":
                case "ctr":
                    // Both ratio columns are written as percentages by DisplayHelper.
                    return DisplayHelper.DoublePercent((double?)dataReader[item]);
            }


            //JwDataGrid中有的属性需要导出一样的结果
            if (!string.IsNullOrEmpty(item.Name) && ExportHelper.DicRateName.ContainsKey(item.Name.ToLower()))
            {
                // Rate columns listed in DicRateName go through the percent formatter so the
                // export matches the grid's display.
                return Export(str);
            }
            // Decimal columns are written with two places, so 3.456 becomes "3.46"; all other
            // columns export their text unchanged.
            if (item.Column.Type == DataType.小数)
            {
                return ((double)dataReader[item]).ToString("f2");
            }
            return str;
        }
        /// <summary>
        /// 导出报表用,百分比样式
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private string Export(object obj)
        {
            // Formats the number with two decimals and appends "%", so 12.3 becomes "12.30%".
            return MyConvert.ToDouble(obj, 0).ToString("f2") + "%";
        }

        #endregion


        #region 服务端查询


        private void JwDataGrid_Report_TrackingTextSearchEvent(object obj)
        {
            
        }


        private void JwDataGrid_Report_TrackingSortChangedEvent(object obj)
        {
            string ColumnSort = string.Empty;
            if (obj is JwDataGridColumnSort)
            {
                var sortInfo = obj as JwDataGridColumnSort;
                ColumnSort = sortInfo.ColumnSortName;
            }
        }
        #endregion

        #region  埋点
        private void JwDataGrid_Report_TrackingFilterEvent(object obj)
        {
        }
        #endregion

        #region  高级查询

        /// <summary>
        /// 保存事件点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void advSaveTemplate_MouseUp(object sender, RoutedEventArgs e)
        {
            // The template comes from the clicked Border's Tag; any other sender or a missing tag
            // ends the handler with no change.
            MAdvSearchTemplateItem template = null;
            var border = sender as Border;
            if (border != null) template = border.Tag as MAdvSearchTemplateItem;

            if (template == null)
            {
                return;
            }

            var where1 = GetAdvSearchWhere(template.Conditions);
            // A template without effective conditions leaves the current filter untouched.
            if (where1.WhereCount <= 0)
            {
                return;
            }

            // Uses the same "customwhere" key as TemplateComplete, labelled with the template
            // name, then reloads.
            JwDataGrid_Report.SetFilterCustomWhere("customwhere", template.TemplateName, where1);
            JwDataGrid_Report.ToRefreshData();

            return;
        }
        /// <summary>
        /// 获取高级查询的查询条件
        /// </summary>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Conditions are combined with AND, and conditions that yield no clauses are skipped;
            // a null or empty list returns an empty builder, which callers detect through
            // WhereCount.
            WhereBuilder where = new WhereBuilder();

            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (var condition in conditions)
            {
                var where2 = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (where2.WhereCount > 0)
                {
                    where.And(where2);
                }
            }
            return where;
        }

        private void btnEditTemplate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var btn = sender as Button;
                MAdvSearchTemplateItem template = null;
                if (btn != null) template = btn.Tag as MAdvSearchTemplateItem;
                if (template == null)
                {
                    return;
                }

                ModuleAdvSearch module = new ModuleAdvSearch();
                // Opens the editor on the given template with the current column list, and
                // TemplateComplete as its completion callback.
                module.IniAdvSearch(searchuid, advSearchColumnType, TemplateComplete, template);
            }
            catch (Exception ex)
            {
                LogHelper.Error(searchuid + "->编辑模板", ex);
            }
        }

        private void btnDeleteTemplate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var btn = sender as Button;
                MAdvSearchTemplateItem template = null;
                if (btn != null) template = btn.Tag as MAdvSearchTemplateItem;
                if (template == null)
                {
                    return;
                }

                // Any answer other than Yes cancels the delete.
                if (JwMessageBox.Show("确定删除当前模板【" + template.TemplateName + "】！", "确认", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes) return;

                // The saved list is loaded again, so the entry to remove is matched by UUID
                // instead of by the tag object.
                var templates = AdvSearchManager.GetSearchTemplates(searchuid, DataCache.UserId, BaiduFeed.DataBase);
                MAdvSearchTemplateItem deleteItem = null;
                foreach (var itT in templates)
                {
                    if (template.UUID == itT.UUID)
                    {
                        deleteItem = itT;
                        break;
                    }
                }
                if (deleteItem != null)
                {
                    templates.Remove(deleteItem);
                }

                // The list is saved whether or not a match was found, then InitAdvSearch is
                // called.
                AdvSearchManager.SaveTemplates(searchuid, DataCache.UserId, templates);
                InitAdvSearch();
            }
            catch (Exception ex)
            {
                LogHelper.Error(searchuid + "->删除模板", ex);
            }
        }

        private void btnAddTemplate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch module = new ModuleAdvSearch();
                // Same editor without a template, which creates a new one.
                module.IniAdvSearch(searchuid, advSearchColumnType, TemplateComplete);
            }
            catch (Exception ex)
            {
                LogHelper.Error(searchuid + "->新增模板", ex);
            }
        }
        /// <summary>
        /// Completion callback of the editor; a null item only re-runs InitAdvSearch. Unlike
        /// advSaveTemplate_MouseUp, it applies the filter even when the conditions produce no
        /// clauses.
        /// </summary>
        private void TemplateComplete(MAdvSearchTemplateItem item)
        {
            InitAdvSearch();
            if (item == null)
            {
                return;
            }

            var where1 = GetAdvSearchWhere(item.Conditions);

            JwDataGrid_Report.SetFilterCustomWhere("customwhere", item.TemplateName, where1);
            JwDataGrid_Report.ToRefreshData();
        }

        private void InitAdvSearch()
        {
        }

        #endregion
        void InitDataGrid()
        {
            try
            {
                Int32 FixedNum;
                List<ExGridDataColumn> columns = GetColumn(out FixedNum);
                // Columns and the fixed-column count are built before the grid is initialized with
                // _Command; the advanced-search list is filled afterwards on a pool thread.
                JwDataGrid_Report.InitDataGrid(_Command, columns, null, FixedNum, 120, 50, 800);

                ThreadHelper.Pool(AdvSearchSetting, searchuid + "AdvSearchSetting");
            }
            catch (Exception ex)
            {
                LogHelper.Error("初始化表格_InitDataGrid", ex);
            }
        }

        /// <summary>
        /// 获取表格的列
        /// </summary>
        /// <param name="FixedNum"></param>
        /// <returns></returns>
        public List<ExGridDataColumn> GetColumn(out Int32 FixedNum)
        {
            // Starts with 3 fixed columns and adds one for each configured column marked IsFixed
            // that exists in the display map, so two such columns give 5; the count grows even if
            // GetColumnType returned no grid column.
            FixedNum = 3;

            List<ExColumnConfigModel> models = ColumnConfigHelper.GetColumnConfig(AdvColumnList, out _);

            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            foreach (var item in models)
            {
                // Config names are lowercased before lookup, and names missing from
                // DisplayBaseStaticColumn are dropped.
                if (BIdeaReport.DisplayBaseStaticColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn SqlColumn))
                {
                    GetColumnType(SqlColumn, out ExGridDataColumn showColumn, out _);
                    if (showColumn != null)
                    {
                        columns.Add(showColumn);
                    }
                    if (item.IsFixed)
                        ++FixedNum;
                }
            }

            // The date column is put first on every call, regardless of the configuration.
            columns.Insert(0, new ExGridDataColumn("check", "date", null, 173));

            return columns;
        }

        /// <summary>
        /// 高级搜索列配置
        /// </summary>
        void AdvSearchSetting()
        {
            try
            {
                advSearchColumnType = new List<MSearchColumnType>();
                // Every display column with a search type is added; date is left out because
                // GetColumnType gives it no search type.
                foreach (var item in BIdeaReport.DisplayBaseStaticColumn)
                {
                    GetColumnType(item.Value, out _, out MSearchColumnType MSearchColumnType);
                    if (MSearchColumnType != null)
                    {
                        advSearchColumnType.Add(MSearchColumnType);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("高级搜索设置_advSearchColumnType", ex);
            }
        }
        /// <summary>
        /// 获取列类
        /// </summary>
        /// <param name="item"></param>
        /// <param name="ExGridDataColumn"></param>
        /// <param name="MSearchColumnType"></param>
        private void GetColumnType(SqlColumn item, out ExGridDataColumn ExGridDataColumn, out MSearchColumnType MSearchColumnType)
        {
            try
            {

                // Picks the grid filter and the advanced-search type from the lowercased column
                // name.
                switch (item.Name.ToLower())
                {
                    case "date":
                        // The date column gets the custom range filter FilterCustom and no
                        // advanced-search entry.
                        ExGridDataColumn = new ExGridDataColumn(item, false, true, new ExGridDataFilter(JwDataGridFilterType.Custom, null, FilterCustom));
                        ExGridDataColumn.ColumnTitle = "推广账户";
                        MSearchColumnType = null;
                        break;
                    // These columns use text filters in both the grid and advanced search.
                    case "account": case "packetname": case "owneraccountname":
                    case "platform": case "bdstatus": case "posttype": case "takestatus":
                        ExGridDataColumn = new ExGridDataColumn(item, false, true, new ExGridDataFilterText());
                        MSearchColumnType = new MSearchColumnType(item, FilterEnum.输入搜索, null);
                        break;
                    case "pausestatus": case "liststatus": case "accountstatus":
                        ExGridDataColumn = new ExGridDataColumn(item, true, true, new ExGridDataFilterText());
                        MSearchColumnType = new MSearchColumnType(item, FilterEnum.输入搜索, null);
                        break;
                    case "convetwaysname":
                        // The same three value and text pairs feed the grid's enum filter and
                        // advanced search.
                        List<MEnumFilterItem> dataSource4 = new List<MEnumFilterItem>();
                        dataSource4.Add(new MEnumFilterItem() { Text = ConvertName.未署名, Value = 0 });
                        dataSource4.Add(new MEnumFilterItem() { Text = ConvertName.在线咨询, Value = 1 });
                        dataSource4.Add(new MEnumFilterItem() { Text = ConvertName.图片咨询, Value = 2 });
                        ExGridDataColumn = new ExGridDataColumn(item, false, true, new ExGridDataFilterEnum(dataSource4));
                        MSearchColumnType = new MSearchColumnType(item, FilterEnum.枚举搜索, dataSource4);
                        break;
                    default:
                        // Any other column is numeric. A name ending in "_m", "_d" or "_u" gets a
                        // suffix on its title, for example a name ending in "_d" gets ",环比"; the
                        // suffix test runs on the original-case Name.
                        string title = item.Title;
                        if (item.Name.EndsWith("_m"))
                        {
                            title += ",同比";
                        }
                        else if (item.Name.EndsWith("_d"))
                        {
                            title += ",环比";
                        }
                        else if (item.Name.EndsWith("_u"))
                        {
                            title += ",升降";
                        }

                        ExGridDataColumn = new ExGridDataColumn(item, title, false, true, new ExGridDataFilterDigit());
                        MSearchColumnType = new MSearchColumnType(item, FilterEnum.数字搜索, null, title);
                        break;
                }
            }
            catch (Exception ex)
            {
                // On any exception both outputs are null, and both callers skip null results.
                ExGridDataColumn = null;
                MSearchColumnType = null;
                LogHelper.Error("获取列类型_GetColumnType", ex);
            }
        } 

        /// <summary>
        /// Needs at least two values, first the start and then the end, each reduced with GetDay,
        /// and builds an inclusive range on the column; with fewer values it returns null.
        /// </summary>
        private WhereBuilder FilterCustom(SqlColumn column, MSearchFilter searchFilter)
        {
            if (searchFilter.FilterItem.ValueList.Count > 1)
            {
                var start = searchFilter.FilterItem.ValueList[0].ToDateTime().GetDay();
                var end = searchFilter.FilterItem.ValueList[1].ToDateTime().GetDay();

                WhereBuilder whereBuilder = column.Column >= start & column.Column <= end;
                return whereBuilder;
            }
            return null;
        }

        /// <summary>
        /// 更新表格表头
        /// </summary>
        internal void JwDataGrid_Report_RefreshColumn()
        {
            // Rebuilds the columns after a configuration change, starts another advanced-search
            // list rebuild, resets the grid's columns on the same cache and reloads.
            try
            {
                Int32 FixedNum;
                List<ExGridDataColumn> columns = GetColumn(out FixedNum);
                ThreadHelper.Pool(AdvSearchSetting, searchuid + "AdvSearchSetting");

                JwDataGrid_Report.ResetColumn(_Command, columns, null, FixedNum);
                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error("刷新列头_JwDataGrid_Report_RefreshColumn", ex);
            }
        }
    }
}
