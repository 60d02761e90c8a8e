/*
 * Shows per-hour keyword statistics in a grid, built from hourly keyword report rows inner-joined
 * to the keyword, plan, group and account lists. The constructor must run in a set order: it
 * creates the search cache from that join query, wires the grid's load, search-index and summary
 * delegates, and then builds the columns. On each load, every selected left-tree item becomes one
 * SearchIndex, routed by its account id and filtered by device, day range and the grid's own
 * filter. The summary row reuses those same indexes with a parallel summary query. Export formats
 * each cell through a lambda. Saved advanced-search templates can be added, edited, deleted and
 * applied as a custom grid filter, and their column types live in a static list that is rebuilt on
 * a pool thread.
 */
#pragma warning disable CS8618 // 在退出构造函数时，不可为 null 的字段必须包含非 null 值。请考虑声明为可以为 null。
#pragma warning disable CS1591 // 缺少对公共可见类型或成员的 XML 注释
namespace Prilarix.HuiChuan.Client.Controls
{
    using Prilarix.Common;
    using Prilarix.Control;
    using Prilarix.Data.V3;
    using Prilarix.Data.V3.Huichuan;
    using Prilarix.Data.V3.Ellanix;
    using Prilarix.ExControl;
    using Prilarix.HuiChuan.Bll;
    using Prilarix.HuiChuan.Client.Common;
    using Prilarix.HuiChuan.Common;
    using Prilarix.HuiChuan.Helper;
    using Prilarix.HuiChuan.Model;
    using QuaveNor;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using MultipleReportHelper = Prilarix.HuiChuan.Client.Helpers.OperationHelper;
    using LogProvider = Prilarix.HuiChuan.Client.LogHelper;
    using ColumnConfigEnum = Prilarix.HuiChuan.ColumnConfigEnum;

    /// <summary>
    /// 拓展功能-关键词分时报表
    /// </summary>
    public partial class BaseReport_KeywordHour : MainControlContent
    {
        /// <summary>
        /// Built from the detail join query. The grid reads rows through it, and GetSearchIndex
        /// overwrites its Sort every time indexes are built.
        /// </summary>
        private SearchCache _SearchCache;

        /// <summary>
        /// Holds the type's full name, so every instance of this report gets the same value. It
        /// keys the grid's SearchUnique and the stored advanced-search templates, so those
        /// templates are shared across instances.
        /// </summary>
        private readonly string GUID;

        /// <summary>
        /// MultipleReportHelper
        /// </summary>
        private MultipleReportHelper _MultipleReportHelper;

        /// <summary>
        /// 列配置枚举
        /// </summary>
        private static readonly List<ColumnConfigEnum> COLUMN_CONFIG_ENUMS = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.HourReport,
        };

        /// <summary>
        /// 高级搜索类型
        /// </summary>
        private static List<MSearchColumnType> AdvSearchTypes = new List<MSearchColumnType>();

        /// <summary>
        /// 报表-关键词分时报表
        /// </summary>
        public BaseReport_KeywordHour()
        {
            // Must run first so that JwDataGrid_Report and Button_Export exist before IniDataGrid
            // attaches delegates and handlers to them.
            this.InitializeComponent();
            this.GUID = typeof(BaseReport_KeywordHour).ToString();
            this._MultipleReportHelper = new MultipleReportHelper();
            // While this list is empty, GetSearchIndex returns an empty index array, so neither
            // rows nor summary get an index to query.
            this.SelectTreeItems = new List<MLeftTreeFilter>();
            // The cache needs the join command before IniColumnConfig hands it to InitDataGrid.
            this._SearchCache = new SearchCache(this.GetSearchCacheCommand());
            // Delegates and events are attached here before IniColumnConfig initializes the grid
            // with its columns.
            this.IniDataGrid();
            this.IniColumnConfig();
        }

        private void IniDataGrid()
        {
            // LoadData also calls this same method itself, so both paths build identical indexes
            // from one condition.
            this.JwDataGrid_Report.GetSearchIndex = this.JwDataGrid_Report_GetSearchIndex;
            this.JwDataGrid_Report.LoadData = this.JwDataGrid_Report_LoadData;
            this.JwDataGrid_Report.SearchWatermark = "根据关键词名搜索";
            // 初始化表格
            this.JwDataGrid_Report.SearchUnique = this.GUID + "_" + 307.ToString();
            // The three tracking handlers only send click statistics; they never change the filter
            // or the data.
            this.JwDataGrid_Report.TrackingFilterEvent += this.JwDataGrid_Report_TrackingFilterEvent;
            this.JwDataGrid_Report.TrackingSortChangedEvent += this.JwDataGrid_Report_TrackingSortChangedEvent;
            this.JwDataGrid_Report.TrackingTextSearchEvent += this.JwDataGrid_Report_TrackingTextSearchEvent;
            this.Button_Export.Click += this.Button_Export_Click;
            // Returns at once, because the template load runs on a pool thread.
            this.IniAdvSearch();
            // The grid calls this to get a totals row computed over the same indexes as the detail
            // rows.
            this.JwDataGrid_Report.SummaryRowDelegate = this.JwDataGrid_Report_SummaryDelegate;
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            // Delegates straight to the grid. The date range, device and tree selection are read
            // again from the fields the next time indexes are built.
            this.JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 加载表格数据
        /// </summary>
        /// <param name="condition">表格条件参数</param>
        /// <returns>数据行</returns>
        private IJwDataGridItem[] JwDataGrid_Report_LoadData(ExGridDataCondition condition)
        {
            // One SearchIndex per selected tree item is passed to the cache, which returns the
            // rows typed as BaseReportKeywordHourItem.
            IJwDataGridItem[] items = this._SearchCache.GetIndexs<BaseReportKeywordHourItem>(this.JwDataGrid_Report_GetSearchIndex(condition));
            return items;
        }

        /// <summary>
        /// 获取缓存搜索条件
        /// </summary>
        /// <param name="condition">表格条件参数</param>
        /// <returns>搜索条件集合</returns>
        private SearchIndex[] JwDataGrid_Report_GetSearchIndex(ExGridDataCondition condition)
        {
            List<SearchIndex> items = new List<SearchIndex>();
            // Both ends become integer day numbers comparable with the Day column. The range is
            // inclusive, so equal sDay and eDay select a single day.
            int sDay = DateTimeHelper.GetDay(this._SDate);
            int eDay = DateTimeHelper.GetDay(this._EDate);
            MLeftTreeFilter filter;
            WhereBuilder where;
            SearchIndex index;
            for (int i = 0; i < this.SelectTreeItems.Count; i++)
            {
                filter = this.SelectTreeItems[i];
                where = new WhereBuilder();
                // A negative _Device means all devices. Zero or above adds an equality filter on
                // Device.
                if (this._Device >= 0)
                {
                    where.And(HuiChuan.KeywordReportHour.Device == this._Device);
                }

                where.And(HuiChuan.KeywordReportHour.Day >= sDay & HuiChuan.KeywordReportHour.Day <= eDay);
                where.And(condition.Where);
                // A fresh WhereBuilder is built for each item, but every clause is the same. The
                // tree item contributes only the database index derived from its accId, so two
                // items with the same account yield two identical indexes.
                index = new SearchIndex();
                index.Index = DBKeyHelper.GetDBIndex(filter.accId);
                index.Where = where;
                items.Add(index);
            }

            // Sort is set on the shared cache as a side effect, so the summary delegate's call to
            // this method also resets it.
            this._SearchCache.Sort = condition.Sort;
            return items.ToArray();
        }

        /// <summary>
        /// 获取缓存查询
        /// </summary>
        private Command GetSearchCacheCommand()
        {
            // Selects the DisplayBaseHourColumn columns from KeywordReportHour. The chain of inner
            // joins (keyword, then plan, then group, then account) drops any report row whose
            // keyword, plan, group or account row is missing.
            Command cmd = HuiChuan.KeywordReportHour.Select(BKeywordReport.DisplayBaseHourColumn.Values.ToArray());
            cmd.InnerJoin(HuiChuan.KeywordList, new ColumnPair[]
            {
                new ColumnPair(HuiChuan.KeywordReportHour.KeywordId, HuiChuan.KeywordList.KeywordId)
            });

            cmd.InnerJoin(HuiChuan.PlanList, new ColumnPair[]
            {
                new ColumnPair(HuiChuan.KeywordList.PlanId, HuiChuan.PlanList.PlanId)
            });

            cmd.InnerJoin(HuiChuan.GroupList, new ColumnPair[]
            {
                new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.GroupList.GroupId)
            });

            cmd.InnerJoin(HuiChuan.Account, new ColumnPair[]
            {
                new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId)
            });

            return cmd;
        }

        /// <summary>
        /// 获取汇总行
        /// </summary>
        /// <param name="condition">condition</param>
        /// <param name="loadedItems">loadedItems</param>
        /// <returns>汇总行</returns>
        private IJwDataGridItem JwDataGrid_Report_SummaryDelegate(ExGridDataCondition condition, List<IJwDataGridItem> loadedItems)
        {
            // Uses the summary column set with the same join chain. Indexes are rebuilt from the
            // same condition, so the totals cover the same accounts, device, days and grid filter
            // as the loaded rows; loadedItems is not consulted.
            Command cmd = this.GetSearchCacheCommandSummary();
            SearchIndex[] indexes = this.JwDataGrid_Report_GetSearchIndex(condition);
            // Both the summary column map and the detail column map are passed, so the helper can
            // relate summary expressions to grid columns.
            IJwDataGridItem item = this._MultipleReportHelper.CreateSummaryRow(
                this.JwDataGrid_Report,
                cmd,
                indexes,
                BKeywordReport.DisplayBaseHourSummaryColumn,
                BKeywordReport.DisplayBaseHourColumn);
            return item;
        }

        /// <summary>
        /// 获取缓存查询
        /// </summary>
        private Command GetSearchCacheCommandSummary()
        {
            // Must keep the same join chain as GetSearchCacheCommand; otherwise the totals would
            // cover a different row set than the detail grid.
            Command cmd = HuiChuan.KeywordReportHour.Select(BKeywordReport.DisplayBaseHourSummaryColumn.Values.ToArray());
            cmd.InnerJoin(HuiChuan.KeywordList, new ColumnPair[]
            {
                new ColumnPair(HuiChuan.KeywordReportHour.KeywordId, HuiChuan.KeywordList.KeywordId)
            });

            cmd.InnerJoin(HuiChuan.PlanList, new ColumnPair[]
            {
                new ColumnPair(HuiChuan.KeywordList.PlanId, HuiChuan.PlanList.PlanId)
            });

            cmd.InnerJoin(HuiChuan.GroupList, new ColumnPair[]
            {
                new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.GroupList.GroupId)
            });

            cmd.InnerJoin(HuiChuan.Account, new ColumnPair[]
            {
                new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId)
            });

            return cmd;
        }

        /// <summary>
        /// 导出excel
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">eventh args</param>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Turns each exported cell into display text; ExportByFlow calls it per item and
                // column.
                Func<DataReaderItem, SqlColumn, object> displayColumn = (item, column) =>
                {
                    // The raw value is read as a string first; a null or empty value exports as
                    // "-".
                    string value = (string)item[column];
                    if (value == null || string.IsNullOrEmpty(value))
                    {
                        return "-";
                    }

                    // The lower-cased Name drives the switch. When Name is empty, AsName is used
                    // as it is, without lower-casing.
                    string columnName = column.Name?.ToLower();
                    if (string.IsNullOrEmpty(columnName))
                    {
                        columnName = column.AsName;
                    }

                    switch (columnName)
                    {
                        // The numeric platform code is mapped through FilterManager.PlatformName;
                        // unknown or unparseable codes (parsed as 0) give "-" unless 0 is in the
                        // map.
                        case "platform":
                            int platform = MyConvert.ToInt(value, 0);
                            string platformName;
                            if (FilterManager.PlatformName.TryGetValue(platform, out platformName))
                            {
                                return platformName;
                            }

                            return "-";
                        case "indexstatus":
                            return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(value, 0));
                        case "ispause":
                            return CommonTypeManager.GetPauseDesc(value);
                        // Reads the cell again as an int: 1 gives 暂停, 2 gives 未知, and any other
                        // value gives 启用.
                        case "pc_pause_flag":
                            int pauseValuePC = (int)item[column];
                            switch (pauseValuePC)
                            {
                                case 2:
                                    return "未知";
                                case 1:
                                    return "暂停";
                                default:
                                    return "启用";
                            }

                        case "time":
                            // The stored day number is turned back into a date and written as
                            // year年month月day日 without leading zeros.
                            DateTime time = DateTimeHelper.GetDateTimeByDay((int)item[column]);
                            return time.ToString("yyyy年M月d日");
                        // Builds an hour span with a two-digit hour: h = 7 gives "07:00-07:59" and
                        // h = 13 gives "13:00-13:59".
                        case "hour":
                            int h = (int)item[column];
                            string hTxt = MyConvert.ToString(h);
                            if (h < 10)
                            {
                                hTxt = "0" + h.ToString();
                            }

                            return hTxt + ":00-" + hTxt + ":59";
                        default:
                            break;
                    }

                    // Columns named in DicRateName (matched lower-case) are written as percentages
                    // rather than raw ratios.
                    if (!string.IsNullOrEmpty(column.Name) && ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
                    {
                        return this.GetPercent(value);
                    }

                    // Double1 columns get two decimals with group separators, for example 1234.5
                    // becomes "1,234.50" under a culture that uses those separators.
                    if (column.Column.Type == DataType.Double1)
                    {
                        return ((double)item[column]).ToString("N2");
                    }

                    // 其他就不用转换了
                    return value;
                };
                // The grid supplies the current rows and columns, and the page code tags the
                // export.
                ExportHelper.ExportByFlow(this.JwDataGrid_Report, PageFunction.KeywordHour, displayColumn);
            }
            catch (Exception ex)
            {
                // Errors are only logged under the page name; the user sees no message.
                LogProvider.Message.Error(this.GroupPageName, ex);
            }
        }

        /// <summary>
        /// 转换为百分比
        /// </summary>
        private string GetPercent(object value)
        {
            // Unparseable input becomes 0. "P2" multiplies by 100, so 0.1234 becomes 12.34 with a
            // culture-dependent percent sign.
            double v = MyConvert.ToDouble(value, 0d);
            return v.ToString("P2");
        }

        /// <summary>
        /// 点击js统计-查询
        /// </summary>
        private void JwDataGrid_Report_TrackingTextSearchEvent(object parameter)
        {
            // Sends the search click asynchronously, tagged with this page, so the UI does not
            // wait on tracking.
            TrackingManager.ClickAsync(ETrackCode.ResultPage, 2001001L, "表格搜索", PageFunction.KeywordHour);
        }

        /// <summary>
        /// 点击js统计-排序
        /// </summary>
        private void JwDataGrid_Report_TrackingSortChangedEvent(object parameter)
        {
            var column = string.Empty;

            // The name stays empty when the parameter is not a JwDataGridColumnSort, and the event
            // is still sent.
            if (parameter is JwDataGridColumnSort exGridDataSort)
            {
                column = exGridDataSort.ColumnSortName;
            }

            TrackingManager.ClickAsync(ETrackCode.ResultPage, 2003001L, "排序切换：" + column, PageFunction.KeywordHour);
        }

        /// <summary>
        /// 点击js统计-筛选
        /// </summary>
        private void JwDataGrid_Report_TrackingFilterEvent(object parameter)
        {
            // Unlike the sort handler, nothing is tracked unless the parameter is an
            // ExGridDataColumn.
            if (parameter is ExGridDataColumn exGridDataColumn)
            {
                TrackingManager.ClickAsync(ETrackCode.ResultPage, 2002001L, "筛选切换：" + exGridDataColumn.ColumnName, PageFunction.KeywordHour);
            }
        }

        /// <summary>
        /// Border_MouseLeftButtonDown
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Border_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            if (sender is Border border)
            {
                // The template to apply rides on the clicked Border's Tag; anything else ends the
                // handler.
                item = border.Tag as MAdvSearchTemplateItem;
            }

            if (item == null)
            {
                return;
            }

            WhereBuilder advSearchWhere = this.GetAdvSearchWhere(item.Conditions);

            // A template whose conditions all yield no clause is ignored, so the current filter
            // and data stay as they are.
            if (advSearchWhere.WhereCount <= 0)
            {
                return;
            }

            // Uses the same "advSearch" key as the editor callback, so both paths set the same
            // custom filter slot, labelled with the template name.
            this.JwDataGrid_Report.SetFilterCustomWhere("advSearch", item.TemplateName, advSearchWhere);
            this.JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 获取高级搜索where
        /// </summary>
        /// <param name="conditions">conditions</param>
        /// <returns >where</returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();

            // A null or empty list gives an empty builder with WhereCount 0, which callers treat
            // as "nothing to apply".
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }

            foreach (MAdvSearchColumnCondition condition in conditions)
            {
                // Each condition becomes its own clause, and non-empty ones are ANDed, so a row
                // must meet every condition.
                WhereBuilder columnWhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (columnWhere.WhereCount > 0)
                {
                    where.And(columnWhere);
                }
            }

            return where;
        }

        /// <summary>
        /// 编辑条件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Button_AdvancbrilaViaEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem item;
                // The template to edit comes from the button's Tag; the editor reports back
                // through the shared callback.
                if (sender is Button button && (item = button.Tag as MAdvSearchTemplateItem) != null)
                {
                    ModuleAdvSearch advSearch = new ModuleAdvSearch();
                    advSearch.IniAdvSearch(this.GUID, AdvSearchTypes, this.JwDataGrid_Report_AdvSearchText_Callback, item);
                }
            }
            catch (Exception ex)
            {
                LogProvider.Message.Error(this.GUID + "_高级搜索修改", ex);
            }
        }

        /// <summary>
        /// 删除条件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Button_AdvancbrilaViaDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem item;
                if (sender is Button button && (item = button.Tag as MAdvSearchTemplateItem) != null)
                {
                    // Only an explicit Yes continues; closing or No leaves the templates
                    // untouched.
                    if (JwMessageBox.Show("是否删除：“" + item.TemplateName + "”条件？",
                            "删除条件", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                    {
                        return;
                    }

                    // Reloads the stored templates and matches by UUID rather than by reference,
                    // since the Tag object need not be the stored instance. If no UUID matches,
                    // the list is saved back unchanged.
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(this.GUID, DataCache.UserId, HuiChuan.DataBase);
                    MAdvSearchTemplateItem delItem = null;
                    foreach (MAdvSearchTemplateItem template in templates)
                    {
                        if (item.UUID == template.UUID)
                        {
                            delItem = template;
                            break;
                        }
                    }

                    if (delItem != null)
                    {
                        templates.Remove(delItem);
                    }

                    // Saving and then reloading makes the template list reflect the deletion.
                    AdvSearchManager.SaveTemplates(this.GUID, DataCache.UserId, templates);
                    this.IniAdvSearch();
                }
            }
            catch (Exception ex)
            {
                LogProvider.Message.Error(this.GUID + "_删除高级搜索", ex);
            }
        }

        /// <summary>
        /// 添加新条件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Button_AdvancbrilaViaAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                // A null template opens the editor for a new condition instead of an edit.
                advSearch.IniAdvSearch(this.GUID, AdvSearchTypes, this.JwDataGrid_Report_AdvSearchText_Callback, null);
            }
            catch (Exception ex)
            {
                LogProvider.Message.Error(this.GUID + "_新增高级搜索", ex);
            }
        }

        /// <summary>
        /// 组件回调
        /// </summary>
        /// <param name="templateItem">条件模版</param>
        private void JwDataGrid_Report_AdvSearchText_Callback(MAdvSearchTemplateItem templateItem)
        {
            // Templates are reloaded even when the editor returns null, so the list stays current
            // after any save.
            this.IniAdvSearch();

            if (templateItem == null)
            {
                return;
            }

            // An empty result still replaces the advSearch filter before the refresh.
            WhereBuilder searchResult = this.GetAdvSearchWhere(templateItem.Conditions);
            this.JwDataGrid_Report.SetFilterCustomWhere("advSearch", templateItem.TemplateName, searchResult);
            this.JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 初始化高级搜索
        /// </summary>
        private void IniAdvSearch()
        {
            // Runs on a pool thread with an empty name so callers on the UI thread do not wait for
            // storage.
            Prilarix.Common.ThreadHelper.Pool(() =>
            {
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(this.GUID, DataCache.UserId, HuiChuan.DataBase);
            }, string.Empty);
        }

        /// <summary>
        /// 初始化列表
        /// </summary>
        private void IniColumnConfig()
        {
            try
            {
                // GetColumns also reports how many leading columns are fixed.
                List<ExGridDataColumn> exGridDataColumns = this.GetColumns(out int columnPointIndex);
                this.JwDataGrid_Report.InitDataGrid(
                    this._SearchCache, exGridDataColumns, null, columnPointIndex, 120, 50, 800);
                // AdvSearchTypes is rebuilt off the UI thread; until that finishes, the add and
                // edit editors receive the previous static list.
                Prilarix.Common.ThreadHelper.Pool(() =>
                {
                    this.IniAdvSearchType();
                }, this.GUID + "_高级搜索列属性");
            }
            catch (Exception ex)
            {
                LogProvider.Message.Error("关键词分时报表_初始化DataGrid列表", ex);
            }
        }

        /// <summary>
        /// 获取列
        /// </summary>
        /// <param name="columnPointIndex">固定列位置</param>
        /// <returns>列表</returns>
        private List<ExGridDataColumn> GetColumns(out int columnPointIndex)
        {
            // The user's saved column configuration for the hourly report decides which columns
            // appear and which are fixed.
            List<ExColumnConfigModel> configs = ColumnConfigHelper.GetColumnConfig(COLUMN_CONFIG_ENUMS, out _);
            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            // Starts at 3 and adds one per fixed config entry whose name matched, even if its
            // column failed to build; two such fixed entries give 5.
            columnPointIndex = 3;
            foreach (ExColumnConfigModel config in configs)
            {
                // Config entries whose names are not in DisplayBaseHourColumn are skipped
                // entirely, including for the fixed count.
                if (BKeywordReport.DisplayBaseHourColumn.TryGetValue(config.ColumnName.ToLower(), out SqlColumn sqlColumn))
                {
                    ExGridDataColumn column = this.GetColumn(sqlColumn, out _);
                    if (column != null)
                    {
                        columns.Add(column);
                    }

                    if (config.IsFixed)
                    {
                        columnPointIndex++;
                    }
                }
            }

            // Date and hour are always put in the first two positions, whatever the configuration
            // says.
            ExGridDataColumn timeColumn = this.GetColumn(BKeywordReport.DisplayBaseHourColumn["time"], out _);
            ExGridDataColumn hourColumn = this.GetColumn(BKeywordReport.DisplayBaseHourColumn["hour"], out _);
            columns.Insert(0, timeColumn);
            columns.Insert(1, hourColumn);
            return columns;
        }

        /// <summary>
        /// 初始化高级搜索
        /// </summary>
        private void IniAdvSearchType()
        {
            try
            {
                // Replaces the static list, which is shared by every instance, with one search
                // type per display column.
                AdvSearchTypes = new List<MSearchColumnType>();
                foreach (var item in BKeywordReport.DisplayBaseHourColumn)
                {
                    // The time column returns a null search type and is left out; a column whose
                    // build throws is also left out.
                    ExGridDataColumn dataColumn = this.GetColumn(item.Value, out MSearchColumnType searchColumnType);
                    if (searchColumnType != null)
                    {
                        AdvSearchTypes.Add(searchColumnType);
                    }
                }
            }
            catch (Exception ex)
            {
                LogProvider.Message.Error("高级搜索_初始化", ex);
            }
        }

        /// <summary>
        /// 获取列内容
        /// </summary>
        /// <param name="sqlColumn">列</param>
        /// <returns>列属性</returns>
        private ExGridDataColumn GetColumn(SqlColumn sqlColumn, out MSearchColumnType searchColumnType)
        {
            try
            {
                // The switch uses the lower-cased name, but the default branch's EndsWith checks
                // the original Name case-sensitively.
                string columnName = sqlColumn.Name.ToLower();
                switch (columnName)
                {
                    case "time":
                        // The date column uses a custom filter that builds its clause in
                        // CreateWhere_Date, and it offers no advanced-search type.
                        ExGridDataColumn columnDate = new ExGridDataColumn(sqlColumn,
                            false, true, new ExGridDataFilter((JwDataGridFilterType.DefaultCustom), null, this.CreateWhere_Date), null);
                        columnDate.ColumnTitle = "日期";
                        searchColumnType = null;
                        return columnDate;
                    case "accountid":
                    case "userid":
                    case "groupid":
                    case "planid":
                    case "unitid":
                    case "keywordid":
                    case "sourcefrom":
                    case "currentkeywordid":
                    case "clk":
                    case "consume":
                    case "pricenoroyalty":
                    case "showposition":
                    case "referdownpage":
                    case "referdownkeyword":
                    case "referdownkeywordid":
                    case "referdownkeywordcost":
                    case "paytime":
                    case "impression":
                    case "totalcost":
                    case "newcustom":
                    case "newcustomcost":
                    case "turnover":
                    case "deepvisittimes":
                    case "bouncenum":
                    case "visit":
                    case "visitdeep":
                    case "visittime":
                    case "bounce":
                    case "leads":
                    case "leadscost":
                    case "planleads":
                    case "planleadscost":
                    case "status":
                        // Listed id and metric columns get a text filter in the grid and a Text
                        // type in advanced search.
                        ExGridDataColumn columnStatus = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText(), null);
                        searchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.Text, null);
                        return columnStatus;

                    // 置顶+无价格筛选
                    case "ispause":
                    case "qualityfactor":
                    case "avgpos":
                    case "avgprice":
                    case "ctr":
                    case "cpc":
                    case "cpm":
                    case "transrate":
                    case "costperconsume":
                    case "costperorder":
                    case "conversion":
                    case "visitcost":
                    case "bouncerate":
                    case "newcustomratio":
                        // Same text filtering as the group above; only the second constructor
                        // argument differs, set to true here.
                        ExGridDataColumn columnState = new ExGridDataColumn(sqlColumn, true, true, (new ExGridDataFilterText()), null);
                        searchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.Text, null);
                        return columnState;
                    case "pc_pause_flag":
                        var enums = new List<MEnumFilterItem>();
                        // Values 0, 1 and 2 match the export mapping for this column, and the same
                        // list feeds both the grid filter and advanced search.
                        enums.Add(new MEnumFilterItem { Text = CommonTypeManager.GetPauseDesc(2), Value = 0 });
                        enums.Add(new MEnumFilterItem { Text = "暂停", Value = 1 });
                        enums.Add(new MEnumFilterItem { Text = "未知", Value = 2 });
                        ExGridDataColumn columnPCPauseFlag = new ExGridDataColumn(sqlColumn,
                            false, true, new ExGridDataFilterEnum(enums), null);

                        searchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, enums);
                        return columnPCPauseFlag;
                    default:
                        // Any other column is numeric. Its title gets a unit suffix by name
                        // ending, so a name ending in "cost" gets "(元)", "rate" gets "(%)" and
                        // "num" gets "(次)".
                        string title = sqlColumn.Title;
                        if (sqlColumn.Name.EndsWith("cost"))
                        {
                            title += "(元)";
                        }
                        else if (sqlColumn.Name.EndsWith("rate"))
                        {
                            title += "(%)";
                        }
                        else if (sqlColumn.Name.EndsWith("num"))
                        {
                            title += "(次)";
                        }

                        var column = new ExGridDataColumn(sqlColumn, title, false, true, new ExGridDataFilterDigit(), null);
                        searchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.Decimal, null, title);
                        return column;
                }
            }
            catch (Exception ex)
            {
                // Both outputs are null on failure; GetColumns skips a null column and
                // IniAdvSearchType skips a null type.
                searchColumnType = null;
                LogProvider.Message.Error("关键词分时报表_获取列配置失败", ex);
                return null;
            }
        }

        private WhereBuilder CreateWhere_Date(SqlColumn column, MSearchFilter filter)
        {
            // Needs a start and an end value, each turned into a day number and compared
            // inclusively; with fewer than two values it returns null.
            if (filter.FilterItem.ValueList.Count > 1)
            {
                int value1 = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                int value2 = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));
                return column.Column >= value1 & column.Column <= value2;
            }

            return null;
        }

        /// <summary>
        /// 修改列配置
        /// </summary>
        internal void JwDataGrid_Columns_Changed()
        {
            try
            {
                // Rebuilds the columns from the current configuration, refreshes the
                // advanced-search types in the background, then resets the grid's columns before
                // reloading.
                List<ExGridDataColumn> exGridDataColumns = this.GetColumns(out int columnPointIndex);
                Prilarix.Common.ThreadHelper.Pool(() =>
                {
                    this.IniAdvSearchType();
                }, this.GUID + "_高级搜索列属性");
                this.JwDataGrid_Report.ResetColumn(this._SearchCache, exGridDataColumns, null, columnPointIndex);
                this.JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogProvider.Message.Error("关键词分时报表_获取列修改失败", ex);
            }
        }
    }
}
