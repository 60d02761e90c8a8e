/*
 * Shows a per-day report grid over BaiduFeed.IdeaReport rows, with a summary row, Excel-style
 * export and saved advanced-search templates. The constructor builds one SearchCache around the
 * joined report query. The grid then pulls rows through GetJwDataGridItems and the summary row
 * through GetSummaryJwDataGridItem, and both rebuild their filters with GetSearchIndex.
 * GetSearchIndex makes one SearchIndex per selected tree item and also copies the grid sort onto
 * the shared cache. Grid columns and the advanced-search column list both come from the per-column
 * GetColumn builder, and the search list is rebuilt on a pool thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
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
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// BaseReport_IdeaDay.xaml 的交互逻辑
    /// </summary>
    public partial class BaseReport_IdeaDay : MainControlContent
    {
        /// <summary>
        /// Created once in the constructor from GetDataCommand and handed to the grid. Its Sort is
        /// rewritten on every GetSearchIndex call, so the sort is always in place before rows are
        /// fetched.
        /// </summary>
        SearchCache _SummaryCache;
        /// <summary>
        /// Module id as text. It keys the saved templates, the search box identity, the pool job
        /// name and log messages.
        /// </summary>
        readonly string _PageUUID = ModuleId.BaseIdeaAnalyseAggregateDay + "";
        global::ClientHelpers.ClientHelper _SummaryHelper = new global::ClientHelpers.ClientHelper();
        /// <summary>
        /// Column categories passed to ColumnConfigHelper.GetColumnConfig to decide which
        /// configured columns the grid shows.
        /// </summary>
        static readonly List<ColumnConfigEnum> _DataGridColumns = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.Attribute,
            ColumnConfigEnum.Convert,
            ColumnConfigEnum.Basic,
            ColumnConfigEnum.Rate,
            ColumnConfigEnum.Other
        };
        /// <summary>
        /// Static, so it is shared by every instance of this control. InitGetSearch replaces it on
        /// a pool thread, and the template dialogs receive whatever list is current when they open.
        /// </summary>
        static List<MSearchColumnType> _AdvSearchInfos = new List<MSearchColumnType>();

        public BaseReport_IdeaDay()
        {
            InitializeComponent();
            // Starts empty, so GetSearchIndex yields no indexes and the grid no rows until tree
            // items are assigned.
            SelectTreeItems = new List<MLeftTreeFilter>();
            // Must exist before InitDataGrid, which passes it to the grid.
            _SummaryCache = new SearchCache(GetDataCommand(), new Column[0] { });
            InitEvents();
            InitDataGrid();
        }

        private void InitEvents()
        {
            // The grid calls back through these delegates instead of being given data directly.
            JwDataGrid_Report.GetSearchIndex = GetSearchIndex;
            JwDataGrid_Report.LoadData = GetJwDataGridItems;
            JwDataGrid_Report.SearchWatermark = "请输入关键词\r\n创意ID";
            // Combines the page id with a fixed suffix so this search box has its own identity.
            JwDataGrid_Report.SearchUnique = _PageUUID + "_txt_" + 304;
            JwDataGrid_Report.TrackingFilterEvent += JwDataGrid_Report_TrackingFilterEvent;
            JwDataGrid_Report.TrackingSortChangedEvent += JwDataGrid_Report_TrackingSortChangedEvent;
            JwDataGrid_Report.TrackingTextSearchEvent += JwDataGrid_Report_TrackingTextSearchEvent;
            Button_Export.Click += Button_Export_Click;
            // The grid asks for its total row through this delegate, passing the current condition
            // and rows.
            JwDataGrid_Report.SummaryRowDelegate = GetSummaryJwDataGridItem;
            RefreshAdvSearch();
        }

        /// <summary>
        /// GetSearchIndex runs first, which also applies the grid sort to the cache, and then the
        /// cache runs the data command once per index.
        /// </summary>
        private IJwDataGridItem[] GetJwDataGridItems(ExGridDataCondition condition)
        {
            var items = _SummaryCache.GetIndexs<BaseReportIdeaDayItem>(GetSearchIndex(condition));
            return items;
        }

        /// <summary>
        /// Uses GetDisplayCommand rather than the row query, but the same search indexes as the
        /// rows, so the totals follow the same tree, device, date and grid filters.
        /// </summary>
        private IJwDataGridItem GetSummaryJwDataGridItem(ExGridDataCondition arg1, List<IJwDataGridItem> arg2)
        {
            var command = GetDisplayCommand();
            var indexs = GetSearchIndex(arg1);
            return _SummaryHelper.CreateSummaryRow(JwDataGrid_Report, command, indexs, BIdeaReport.SummaryBaseDayColumn, BIdeaReport.DisplayBaseDayColumn);
        }

        private Command GetDisplayCommand()
        {
            // Summary columns come from Idea. The left join keeps ideas that have no
            // conversion-statistics row.
            var command = BaiduFeed.Idea.Select(BIdeaReport.SummaryBaseDayColumn.Values.ToArray());
            command.LeftJoin(BaiduFeed.IdeaReportConvertStatis, new ColumnPair(BaiduFeed.Idea.IdeaId, BaiduFeed.IdeaReportConvertStatis.IdeaId));
            return command;
        }

        public override void RefreshData()
        {
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// Each selected tree item becomes one index whose database is chosen by DBKeyHelper from
        /// the item's accId. For example, two items for different accounts give two indexes, each
        /// with its own plan filter. _SDate and _EDate become day numbers, and both ends are
        /// inclusive.
        /// </summary>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            var indexs = new List<SearchIndex>();
            var SDay = DateTimeHelper.GetDay(_SDate);
            var EDay = DateTimeHelper.GetDay(_EDate);
            foreach (var item in SelectTreeItems)
            {
                var where = new WhereBuilder();
                // A negative _Device means no device restriction.
                if (_Device >= 0)
                {
                    where.And(BaiduFeed.IdeaReport.Device == _Device);
                }
                // A null or empty Ids list leaves plans unrestricted for that account.
                if (item.Ids != null && item.Ids.Count > 0)
                {
                    where.And(BaiduFeed.PlanList.PlanId == item.Ids.ToArray());
                }
                where.And(BaiduFeed.IdeaReport.Day >= SDay & BaiduFeed.IdeaReport.Day <= EDay);
                where.And(condition.Where);
                // Besides its own conditions, the grid condition's Where is ANDed into every
                // index.
                var index = new SearchIndex();
                index.Index = DBKeyHelper.GetDBIndex(item.accId);
                index.Where = where;
                indexs.Add(index);
            }
            // A side effect on the shared cache. Any call, including the summary's, overwrites the
            // sort.
            _SummaryCache.Sort = condition.Sort;
            return indexs.ToArray();
        }

        /// <summary>
        /// The inner joins drop report rows whose idea, plan, group or account row is missing.
        /// Conversion data is matched on idea, device and day together, so each report row gets its
        /// own same-day, same-device figures or nulls.
        /// </summary>
        private Command GetDataCommand()
        {
            var command = BaiduFeed.IdeaReport.Select(BIdeaReport.DisplayBaseDayColumn.Values.ToArray());
            command.InnerJoin(BaiduFeed.IdeaList, new ColumnPair(BaiduFeed.IdeaReport.IdeaId, BaiduFeed.IdeaList.IdeaId));
            command.InnerJoin(BaiduFeed.PlanList, new ColumnPair(BaiduFeed.PlanList.PlanId, BaiduFeed.IdeaList.PlanId));
            command.InnerJoin(BaiduFeed.GroupList, new ColumnPair(BaiduFeed.GroupList.GroupId, BaiduFeed.IdeaList.GroupId));
            command.InnerJoin(BaiduFeed.Account, new ColumnPair(BaiduFeed.Account.AccountId, BaiduFeed.PlanList.AccountId));
            command.LeftJoin(BaiduFeed.IdeaReportConvert, new ColumnPair(BaiduFeed.IdeaReport.IdeaId, BaiduFeed.IdeaReportConvert.IdeaId), new ColumnPair(BaiduFeed.IdeaReport.Device, BaiduFeed.IdeaReportConvert.Device), new ColumnPair(BaiduFeed.IdeaReport.Day, BaiduFeed.IdeaReportConvert.Day));
            return command;
        }

        /// <summary>
        /// 数据导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // DataReader_Export formats each exported cell. A failure is only logged, and the
                // user sees no message.
                ExportHelper.Export(this.JwDataGrid_Report, "创意提升验证", DataReader_Export);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("导出出错", ex);
            }
        }

        private object DataReader_Export(DataReaderItem readerItem, SqlColumn column)
        {
            // Concatenating with "" turns a null cell into an empty string, so the next check
            // covers null as well as empty values, and both export as "- -".
            var value = readerItem[column] + "";
            if (value == null || string.IsNullOrEmpty(value))
            {
                return "- -";
            }
            // The lower-cased Name is preferred. The AsName fallback is used as it is, without
            // lower-casing.
            var columnName = column.Name?.ToLower();
            if (string.IsNullOrEmpty(columnName))
            {
                columnName = column.AsName;
            }
            switch (columnName)
            {
                case "todaystatus":
                    // The integer is cast to EPlatform and exported as that value's description.
                    return ((EPlatform)MyConvert.ToInt(value)).ToDesc();
                case ColumnNameHelper.bd_status:
                    return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(value));
                case ColumnNameHelper.pause:
                    return CommonTypeManager.GetPauseDesc(value);
                case ColumnNameHelper.ExamineStatus:
                    // Reads the raw cell as int. For example, 1 exports as 变更, 2 as 审核中, and 0 or
                    // any other value as 有效.
                    switch ((int)readerItem[column])
                    {
                        case 1:
                            return "变更";
                        case 2:
                            return "审核中";
                        default:
                            return "有效";
                    }
                case ColumnNameHelper.SubmitTime:
                    // The stored value is an int day number, converted back to a date and time
                    // through DateTimeHelper.
                    return DateTimeHelper.GetDateTimeByDay((int)readerItem[column]).ToString("yyyy/MM/dd HH:mm:ss");
                case ColumnNameHelper.ExamineFailReason:
                    return value;
                case ColumnNameHelper.ConvertRate:
                    // Here the raw double? goes through DisplayHelper.DoublePercent instead of
                    // RetainRateNumeral.
                    return DisplayHelper.DoublePercent((double?)readerItem[column]);
                default:
                    // Rate names are checked before the Double type. A rate stored as double
                    // therefore gets a percent sign rather than the plain two-decimal form.
                    if (!string.IsNullOrEmpty(column.Name) && ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
                    {
                        return RetainRateNumeral(value);
                    }
                    else if (column.Column.Type == DataType.Double)
                    {
                        return ((double)readerItem[column]).ToString("0.00");
                    }
                    return value;
            }
        }

        /// <summary>
        /// Appends % without scaling the number. For example, 12.5 gives "12.5%", 3 gives "3%" and
        /// 0.456 gives "0.46%", because "0.##" drops trailing zeros.
        /// </summary>
        private string RetainRateNumeral(object value)
        {
            return MyConvert.ToDouble(value).ToString("0.##") + "%";
        }

        private void JwDataGrid_Report_TrackingTextSearchEvent(object o)
        {

        }

        private void JwDataGrid_Report_TrackingSortChangedEvent(object o)
        {
        }

        private void JwDataGrid_Report_TrackingFilterEvent(object o)
        {
        }

        /// <summary>
        /// The template comes from the Tag of the tapped Border. If its conditions yield no clause,
        /// the current filter is left untouched. Otherwise the template is installed as a named
        /// custom filter and the grid reloads.
        /// </summary>
        private void AdvSearch_Tap(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem template = null;
            if (sender is Border border)
            {
                template = border.Tag as MAdvSearchTemplateItem;
            }
            if (template == null) return;
            var where = GetAdvSearchWhere(template.Conditions);
            if (where.WhereCount <= 0) return;
            JwDataGrid_Report.SetFilterCustomWhere("基准推广(日)", template.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 得到高级搜索的条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            var where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0) return where;
            foreach (var condition in conditions)
            {
                var itemWhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (itemWhere.WhereCount > 0)
                {
                    where.And(itemWhere);
                }
            }
            return where;
        }

        /// <summary>
        /// Opens the template editor on the tagged template and passes RefreshAdvSearch as the
        /// callback for when it is saved.
        /// </summary>
        private void ModifyTemplate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var btn = sender as Button;
                if (btn == null) return;
                var template = btn.Tag as MAdvSearchTemplateItem;
                if (template == null) return;
                var moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.IniAdvSearch(_PageUUID, _AdvSearchInfos, RefreshAdvSearch, template);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(_PageUUID + "修改模板出错", ex);
            }
        }

        /// <summary>
        /// After confirmation, reloads this page's stored templates for the current user and
        /// removes the first one whose UUID matches the tagged template. It then saves the list
        /// back. If none matches, the list is saved unchanged.
        /// </summary>
        private void DeleteTemplate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var btn = sender as Button;
                if (btn == null) return;
                var template = btn.Tag as MAdvSearchTemplateItem;
                if (template == null) return;
                if (JwMessageBox.Show("是否确定删除吗\r\n" + template.TemplateName + "这个模板", "询问", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    var templates = AdvSearchManager.GetSearchTemplates(_PageUUID, DataCache.UserId, BaiduFeed.DataBase);
                    MAdvSearchTemplateItem delTemplate = null;
                    foreach (var t in templates)
                    {
                        if (template.UUID == t.UUID)
                        {
                            delTemplate = t;
                            break;
                        }
                    }
                    if (delTemplate != null)
                    {
                        templates.Remove(delTemplate);
                    }
                    AdvSearchManager.SaveTemplates(_PageUUID, DataCache.UserId, templates);
                    RefreshAdvSearch();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(_PageUUID + "删除模板出错", ex);
            }
        }

        private void AdvSearchAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.IniAdvSearch(_PageUUID, _AdvSearchInfos, RefreshAdvSearch, null);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(_PageUUID + "添加模板出错", ex);
            }
        }

        /// <summary>
        /// 刷新高级搜索默认
        /// </summary>
        /// <param name="template">新添加的模板</param>
        private void RefreshAdvSearch(MAdvSearchTemplateItem template)
        {
            RefreshAdvSearch();
            if (template == null) return;
            var where = GetAdvSearchWhere(template.Conditions);
            JwDataGrid_Report.SetFilterCustomWhere("基准推广(日)", template.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        private void RefreshAdvSearch()
        {

        }

        /// <summary>
        /// The column list and its left index go to the grid with default, minimum and maximum
        /// widths. The advanced-search list is then built off the UI thread. Any exception is
        /// logged and the grid stays uninitialized.
        /// </summary>
        private void InitDataGrid()
        {
            try
            {
                int leftIndex;
                var columns = GetColumn(out leftIndex);
                JwDataGrid_Report.InitDataGrid(_SummaryCache, columns, null, leftIndex, aWidth: 120d, aMinWidth: 50, aMaxWidth: 800d);
                ThreadHelper.Pool(InitGetSearch, _PageUUID + "_advSearch");
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("初始化表格出错", ex);
            }
        }

        /// <summary>
        /// The left index starts at 3 and gains one for each fixed config that maps to a known
        /// display column. For example, two such fixed columns give 5.
        /// </summary>
        private List<ExGridDataColumn> GetColumn(out int leftIndex)
        {
            ExGridDataColumn column;
            MSearchColumnType searchColumn;
            var columnConfigs = ColumnConfigHelper.GetColumnConfig(_DataGridColumns, out leftIndex);
            var lColumns = new List<ExGridDataColumn>();
            leftIndex = 3;
            foreach (var config in columnConfigs)
            {
                // Config names are lower-cased to match the dictionary keys. A config with no
                // matching column is skipped, and if it is fixed it does not raise the left index.
                if (BIdeaReport.DisplayBaseDayColumn.TryGetValue(config.ColumnName.ToLower(), out var sqlColumn))
                {
                    GetColumn(sqlColumn, out column, out searchColumn);
                    // GetColumn yields null when building the column threw.
                    if (column != null)
                    {
                        lColumns.Add(column);
                    }
                    if (config.IsFixed)
                    {
                        leftIndex += 1;
                    }
                }
            }
            // These two columns are looked up directly rather than through the config. Inserting
            // each at index 0 leaves SubmitTime first and ExamineStatus second, ahead of the
            // configured columns.
            GetColumn(BIdeaReport.DisplayBaseDayColumn[ColumnNameHelper.ExamineStatus], out var examineStatusColumn, out var examineStatusSearchColumn);
            GetColumn(BIdeaReport.DisplayBaseDayColumn[ColumnNameHelper.SubmitTime], out var submitTimeColumn, out var submitTimbrilaViaColumn);
            lColumns.Insert(0, examineStatusColumn);
            lColumns.Insert(0, submitTimeColumn);
            return lColumns;
        }

        /// <summary>
        /// A new list is assigned before filling, so a failure part-way leaves a partial list.
        /// Columns whose builder returns no search entry, such as SubmitTime, are not offered in
        /// advanced search.
        /// </summary>
        private void InitGetSearch()
        {
            try
            {
                _AdvSearchInfos = new List<MSearchColumnType>();
                foreach (var sqlColumn in BIdeaReport.DisplayBaseDayColumn)
                {
                    GetColumn(sqlColumn.Value, out var column, out var searchColumn);
                    if (searchColumn != null)
                    {
                        _AdvSearchInfos.Add(searchColumn);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("Account_IdeaDay-InitGetSearch", ex);
            }
        }

        /// <summary>
        /// The builder is chosen by lower-cased column name. If anything throws, both outputs are
        /// null and the error is logged.
        /// </summary>
        private void GetColumn(SqlColumn sqlColumn, out ExGridDataColumn column, out MSearchColumnType searchColumn)
        {
            try
            {
                var lowerName = sqlColumn.Name.ToLower();
                switch (lowerName)
                {
                    case ColumnNameHelper.SubmitTime:
                        {
                            // Filtered as a date range through FilterDayRange, with no
                            // advanced-search entry.
                            column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Date, null, FilterDayRange));
                            column.ColumnTitle = "计划状态";
                            searchColumn = null;
                        }
                        break;
                    case ColumnNameHelper.title:
                    case ColumnNameHelper.planName:
                    case ColumnNameHelper.accountName:
                    case ColumnNameHelper.groupName:
                    case ColumnNameHelper.userName:
                    case ColumnNameHelper.brand:
                    case ColumnNameHelper.subtitle:
                    case ColumnNameHelper.url:
                        {
                            // Free-text columns get a text filter in the grid and a text search
                            // entry.
                            column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText());
                            searchColumn = new MSearchColumnType(sqlColumn, Prilarix.ExControl.FilterEnum.文本, null, "", "");
                            break;
                        }
                    case ColumnNameHelper.ideaId:
                    case ColumnNameHelper.groupId:
                        {
                            // Same text filter and search entry as above. Only the second
                            // constructor argument differs.
                            column = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText());
                            searchColumn = new MSearchColumnType(sqlColumn, Prilarix.ExControl.FilterEnum.文本, null, "", "");
                            break;
                        }
                    case ColumnNameHelper.ExamineStatus:
                        {
                            // Values 0, 1 and 2 are offered. 0 is shown as "-" here, while the
                            // export writes 有效 for it.
                            var enums = new List<MEnumFilterItem>();
                            enums.Add(new MEnumFilterItem { Text = "-", Value = 0 });
                            enums.Add(new MEnumFilterItem { Text = "变更", Value = 1 });
                            enums.Add(new MEnumFilterItem { Text = "审核中", Value = 2 });
                            column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(enums));
                            searchColumn = new MSearchColumnType(sqlColumn, Prilarix.ExControl.FilterEnum.枚举, enums, "", "");
                            break;
                        }
                    default:
                        {
                            // Unit suffixes are matched case-sensitively on the original name,
                            // unlike the lower-cased switch. For example, "x_mb" or "x_sc" gets
                            // "(万)" and "x_kj" gets "(千)". The extended title is used for both the
                            // grid column and the search entry.
                            var title = sqlColumn.Title;
                            if (sqlColumn.Name.EndsWith("_mb"))
                            {
                                title = title + "(万)";
                            }
                            else if (sqlColumn.Name.EndsWith("_sc"))
                            {
                                title = title + "(万)";
                            }
                            else if (sqlColumn.Name.EndsWith("_kj"))
                            {
                                title = title + "(千)";
                            }
                            column = new ExGridDataColumn(sqlColumn, title, false, true, new ExGridDataFilterDigit());
                            searchColumn = new MSearchColumnType(sqlColumn, Prilarix.ExControl.FilterEnum.数字, null, title, "");
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                column = null;
                searchColumn = null;
                LogHelper.Logger.Error("BaseReport_IdeaDay_GetColumn", ex);
            }
        }

        /// <summary>
        /// 日期范围过滤
        /// </summary>
        /// <param name="column"></param>
        /// <param name="searchFilter"></param>
        /// <returns></returns>
        private WhereBuilder FilterDayRange(SqlColumn column, MSearchFilter searchFilter)
        {
            if (searchFilter.FilterItem.ValueList.Count > 1)
            {
                var SDay = DateTimeHelper.GetDay(MyConvert.ToDateTime(searchFilter.FilterItem.ValueList[0]));
                var EDay = DateTimeHelper.GetDay(MyConvert.ToDateTime(searchFilter.FilterItem.ValueList[1]));
                return column.Column >= SDay & column.Column <= EDay;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same column build as InitDataGrid, but it re-applies columns to the existing grid and
        /// cache and then reloads the data. The search list is rebuilt in the background meanwhile.
        /// </summary>
        internal void ResetColumnStyle()
        {
            try
            {
                int leftIndex;
                var columns = GetColumn(out leftIndex);
                ThreadHelper.Pool(InitGetSearch, _PageUUID + "_advSearch");
                JwDataGrid_Report.ResetColumn(_SummaryCache, columns, null, leftIndex);
                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("BaseReport_IdeaDay_ResetColumnStyle", ex);
            }
        }
    }
}
