/*
 * Shows a grid of per-group statistics by province and region, loaded through a search cache built
 * on one select over the statistics table, inner-joined to the group list and account tables. The
 * constructor creates the cache, wires the grid's callbacks for search indexes, data loading and
 * the summary row, and then builds the columns from the user's column configuration. When the grid
 * loads, GetSearchIndex turns each selected left-tree account into a SearchIndex carrying the
 * grid's filter, and LoadData and LoadSummaryRow run the main and summary commands against those
 * indexes. Export rewrites each cell according to its column name. Saved advanced-search templates
 * become a custom where filter on the grid, and a pool thread builds the list of searchable
 * columns that the template editor uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.CodeDom.Compiler;
using System.Windows.Markup;
using System.Windows.Threading;

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Client.Common;
using PositionStatisOptDetail = Prilarix.HuiChuan.Client.Helpers.OperationHelper;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class RegionReport_GroupProvStatis : MainControlContent
    {
        #region 属性
        /// <summary>
        /// Module key used as the prefix for the grid's search key, for storing templates and in
        /// log messages.
        /// </summary>
        readonly string keyModuleName = DBKeyHelper.GetDBIndex(DBKey.EHuiChuanModule_RegionReport_ProvStatis);

        PositionStatisOptDetail ohOptDetail = new PositionStatisOptDetail();

        /// <summary>
        /// Created once in the constructor from the main command and handed to the grid by
        /// InitDataGrid and ResetSearchCache; its Sort is overwritten on every call to
        /// GetSearchIndex.
        /// </summary>
        SearchCache _searchCache = null;

        static readonly List<ColumnConfigEnum> _listFixed = new List<ColumnConfigEnum>() { ColumnConfigEnum.控件_广告, ColumnConfigEnum.控件_平台, ColumnConfigEnum.控件_地域 };

        /// <summary>
        /// Static, so all instances share it; InitAndAvdSearchFilter replaces it with a new list
        /// rather than clearing it, and the template editor receives whatever list is current when
        /// it opens.
        /// </summary>
        static List<MSearchColumnType> _sourceAvdSearch = new List<MSearchColumnType> { };
        #endregion

        public RegionReport_GroupProvStatis()
        {
            InitializeComponent();

            // Starts empty, so GetSearchIndex returns no indexes until tree items are assigned.
            this.SelectTreeItems = new List<Model.MLeftTreeFilter>();

            // The cache has to exist before InitDataGrid runs, because InitDataGrid passes it to
            // the grid.
            _searchCache = new Prilarix.Data.V3.SearchCache(GetCommand());

            Init();

            InitDataGrid();
        }

        #region 界面操作 --------------
        /// <summary>
        /// 重置分页上方法
        /// </summary>
        void Init()
        {
            // The grid calls back into these delegates to build the query and fetch rows.
            JwDataGrid_Report.GetSearchIndex = GetSearchIndex;
            JwDataGrid_Report.LoadData = LoadData;

            this.JwDataGrid_Report.SearchWatermark = "搜 索 地 域";
            // Search key is the module key plus a fixed suffix, giving keyModuleName + "_307".
            this.JwDataGrid_Report.SearchUnique = keyModuleName + "_" + 307.ToString();
            this.JwDataGrid_Report.TrackingFilterEvent += JwDataGrid_Report_TrackingFilterEvent;
            this.JwDataGrid_Report.TrackingSortChangedEvent += JwDataGrid_Report_TrackingSortChangedEvent;
            this.JwDataGrid_Report.TrackingTextSearchEvent += JwDataGrid_Report_TrackingTextSearchEvent;

            Button_Export.Click += Button_Export_Click;

            // Loads the saved templates on a pool thread, so the constructor does not wait for
            // them.
            advSearch_InitRecentTemplate();

            JwDataGrid_Report.SummaryRowDelegate = LoadSummaryRow;
        }

        public override void RefreshData()
        {
            // The grid's refresh calls back into LoadData and, for its summary row,
            // LoadSummaryRow.
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        IJwDataGridItem[] LoadData(ExGridDataCondition condition)
        {
            // GetSearchIndex also sets the cache's Sort from the condition, so the rows come back
            // in the grid's current sort order.
            IJwDataGridItem[] items = _searchCache.GetIndexs<GroupProvStatisItem>(GetSearchIndex(condition));
            return items;
        }

        #region 汇总行
        /// <summary>
        /// 获取WHERE INDEX
        /// </summary>
        Prilarix.Data.V3.SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            // Builds one index per selected tree item, all with the same filter; for example, two
            // selected accounts give two indexes that both carry condition.Where.
            List<SearchIndex> list = new List<SearchIndex>();

            foreach (Model.MLeftTreeFilter leftFilter in SelectTreeItems)
            {
                SearchIndex si = new SearchIndex();
                si.Index = DBKeyHelper.GetDBIndex(leftFilter.accId);

                // Each index gets its own WhereBuilder that ANDs in the grid condition, so no
                // builder is shared between indexes.
                WhereBuilder where = new WhereBuilder();
                where.And(condition.Where);

                si.Where = where;
                list.Add(si);

                DBKeyHelper.ReportStatis(Prilarix.Data.V3.HuiChuan.GroupReportConvertProvRegionStatis, si.Index, _SDate, _EDate, this._Device);


            }

            // Sort is set on the shared cache as a side effect, and LoadData depends on it.
            _searchCache.Sort = condition.Sort;

            return list.ToArray();
        }

        /// <summary>
        /// 总SQL
        /// </summary>
        Command GetCommand()
        {
            // The inner joins drop statistic rows whose GroupId has no group entry, and groups
            // whose AccountId has no account entry.
            var cmd = Prilarix.Data.V3.HuiChuan.GroupReportConvertProvRegionStatis.Select(Bll.BRegionReport.DisplayGroupProvStatisColumn.Values.ToArray());
            cmd.InnerJoin(Prilarix.Data.V3.HuiChuan.GroupList, new ColumnPair(Prilarix.Data.V3.HuiChuan.GroupReportConvertProvRegionStatis.GroupId, Prilarix.Data.V3.HuiChuan.GroupList.GroupId));
            cmd.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new ColumnPair(Prilarix.Data.V3.HuiChuan.GroupList.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountId));
            return cmd;
        }

        /// <summary>
        /// 汇总行
        /// </summary>
        IJwDataGridItem LoadSummaryRow(ExGridDataCondition condition, List<IJwDataGridItem> items)
        {
            // Runs the same filter and joins as the main query, but selects the summary columns.
            Command cmd = GetSummaryCommand();
            // The indexes are rebuilt from the same condition, so the summary covers the same
            // accounts and filter as the rows; this also sets the cache's Sort again.
            SearchIndex[] indexs = GetSearchIndex(condition);
            return ohOptDetail.CreateSummaryRow(JwDataGrid_Report, cmd, indexs, Bll.BRegionReport.DisplayGroupProvStatisSummaryColumn, Bll.BRegionReport.DisplayGroupProvStatisColumn);
        }

        /// <summary>
        /// 汇总SQL
        /// </summary>
        Command GetSummaryCommand()
        {
            // Same joins as GetCommand with a different column list; the two must stay in step so
            // that totals match the rows.
            var cmd = Prilarix.Data.V3.HuiChuan.GroupReportConvertProvRegionStatis.Select(Bll.BRegionReport.DisplayGroupProvStatisSummaryColumn.Values.ToArray());
            cmd.InnerJoin(Prilarix.Data.V3.HuiChuan.GroupList, new ColumnPair(Prilarix.Data.V3.HuiChuan.GroupReportConvertProvRegionStatis.GroupId, Prilarix.Data.V3.HuiChuan.GroupList.GroupId));
            cmd.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new ColumnPair(Prilarix.Data.V3.HuiChuan.GroupList.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountId));
            return cmd;
        }
        #endregion

        #region 导出
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each exported cell passes through ExportFormat; any failure is only logged, and
                // the user sees no message.
                ExportHelper.ExportByFlow(JwDataGrid_Report, "区域分析-省份统计", ExportFormat);
            }
            catch (Exception ex)
            {
                Log.Error("导出失败", ex);
            }
        }

        object ExportFormat(DataReaderItem reader, SqlColumn column)
        {
            // Matching uses the lower-cased Name and falls back to AsName when Name is empty;
            // AsName is not lower-cased.
            string columnName = column.Name?.ToLower();
            if (string.IsNullOrEmpty(columnName))
            {
                columnName = column.AsName;
            }

            // The date column exports the selected date range, such as "yyyy-MM-dd ~ yyyy-MM-dd",
            // rather than a per-row value, and the reader is not read for it.
            if (columnName == "filterday")
            {
                return GetExportDateText();
            }

            // Null or empty values export as "-" before any per-column mapping runs.
            string value = (string)reader[column];
            if (value == null || string.IsNullOrEmpty(value))
            {
                return "-";
            }

            switch (columnName)
            {
                case "platform":
                    // The text is parsed as a platform id (0 on failure) and looked up in the
                    // platform name map; an unknown id exports as "-".
                    int platformId = MyConvert.ToInt(value, 0);
                    string platformName;
                    if (FilterManager.PlatformName.TryGetValue(platformId, out platformName))
                    {
                        return platformName;
                    }
                    return "-";
                case "status":
                    // Parsed to an int, defaulting to 0, and passed as a nullable status code for
                    // its description.
                    return QuaveNor.CommonTypeManager.GetBdStatusDesc((int?)MyConvert.ToInt(value, 0));
                case "pause":
                    return QuaveNor.CommonTypeManager.GetPauseDesc(value);
                case "adstatus":
                    // Only 2 and 1 have their own texts; every other status exports as the
                    // fallback text.
                    int adStatus = (int)reader[column];
                    switch (adStatus)
                    {
                        case 2:
                            return "已暂停";
                        case 1:
                            return "投放中";
                    }
                    return "未知";
                case "filterday":
                    DateTime day = Prilarix.Common.DateTimeHelper.GetDateTimeByDay((int)reader[column]);
                    return day.ToString("yyyy/MM/dd");
                case "hour":
                    int hour = (int)reader[column];
                    string hourText = MyConvert.ToString(hour);
                    // Hours below 10 are zero-padded, so 7 exports as "07:00-07:59" and 14 as
                    // "14:00-14:59".
                    if (hour < 10)
                    {
                        hourText = "0" + hour.ToString();
                    }
                    return hourText + ":00-" + hourText + ":59";
                case "regionname":
                case "provname":
                    // These columns hold a region id, which is resolved to its name through the
                    // region lookup for the HuiChuan platform; an id with no region exports as
                    // "-".
                    int regionId = (int)reader[column];
                    QuaveNor.Model.RegionItem region = QuaveNor.RegionManager.GetRegion(EPlatform.HuiChuan, MyConvert.ToInt(regionId, 0));
                    if (region != null)
                    {
                        return region.Name;
                    }
                    return "-";
            }

            // Columns whose lower-cased Name is a key in DicRateName are shown as percentages.
            if (!string.IsNullOrEmpty(column.Name) && ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
            {
                return FormatRate(value);
            }

            if (column.Column.Type == DataType.Double)
            {
                // For example, 3.456 becomes "3.46" and 2.0 becomes "2".
                return ((double)reader[column]).ToString("0.##");
            }

            return value;
        }

        string FormatRate(object value)
        {
            // For example, "12.3" becomes "12.30%", and a value that cannot be parsed becomes
            // "0.00%".
            return MyConvert.ToDouble(value, 0d).ToString("0.00") + "%";
        }

        string GetExportDateText()
        {
            return _SDate.ToString("yyyy-MM-dd") + " ~ " + _EDate.ToString("yyyy-MM-dd");
        }
        #endregion

        #region 表格事件
        void JwDataGrid_Report_TrackingTextSearchEvent(object obj)
        {
        }

        void JwDataGrid_Report_TrackingSortChangedEvent(object obj)
        {
            string sortName = string.Empty;
            JwDataGridColumnSort sort = obj as JwDataGridColumnSort;
            if (sort != null)
            {
                sortName = sort.ColumnSortName;
            }
        }

        void JwDataGrid_Report_TrackingFilterEvent(object obj)
        {
        }
        #endregion

        #region 高级检索
        /// <summary>
        /// A template is taken from the clicked Border's Tag; a missing template, or one whose
        /// conditions produce no clauses, leaves the grid unchanged.
        /// </summary>
        void AdvSearchTemplate_Click(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem template = null;
            Border border = sender as Border;
            if (border != null)
            {
                template = border.Tag as MAdvSearchTemplateItem;
            }

            if (template == null)
                return;

            WhereBuilder where = GetAdvSearchWhere(template.Conditions);
            if (where.WhereCount <= 0)
                return;

            // The filter is set under the fixed key "AdvSearch", labelled with the template name,
            // and the grid reloads.
            JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", template.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// ANDs together the clause of every condition that produces one and skips the rest; a null
        /// or empty list gives an empty builder with WhereCount 0.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder result = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
                return result;

            foreach (MAdvSearchColumnCondition condition in conditions)
            {
                WhereBuilder where = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (where.WhereCount > 0)
                {
                    result.And(where);
                }
            }

            return result;
        }

        void AdvSearchEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                if (button == null)
                    return;

                MAdvSearchTemplateItem template = button.Tag as MAdvSearchTemplateItem;
                if (template == null)
                    return;

                ModuleAdvSearch module = new ModuleAdvSearch();
                // Opens the editor on the existing template; AdvSearchSaved runs when it saves.
                module.IniAdvSearch(keyModuleName, _sourceAvdSearch, AdvSearchSaved, template);
            }
            catch (Exception ex)
            {
                Log.Error(keyModuleName + "_编辑高级检索模板失败", ex);
            }
        }

        void AdvSearchDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                if (button == null)
                    return;

                MAdvSearchTemplateItem template = button.Tag as MAdvSearchTemplateItem;
                if (template == null)
                    return;

                // Templates are reloaded from the store and matched by UUID, not by reference; if
                // there is no match, the list is saved back unchanged, and the visible list is
                // then reloaded either way.
                if (JwMessageBox.Show("确定删除模板【" + template.TemplateName + "】吗？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(keyModuleName, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
                    MAdvSearchTemplateItem found = null;
                    foreach (MAdvSearchTemplateItem item in templates)
                    {
                        if (template.UUID == item.UUID)
                        {
                            found = item;
                            break;
                        }
                    }

                    if (found != null)
                    {
                        templates.Remove(found);
                    }

                    AdvSearchManager.SaveTemplates(keyModuleName, Prilarix.Data.V3.Ellanix.DataCache.UserId, templates);
                    advSearch_InitRecentTemplate();
                }
            }
            catch (Exception ex)
            {
                Log.Error(keyModuleName + "_删除高级检索模板失败", ex);
            }
        }

        void AdvSearchAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch module = new ModuleAdvSearch();
                // Passing null for the template opens the editor for a new one.
                module.IniAdvSearch(keyModuleName, _sourceAvdSearch, AdvSearchSaved, null);
            }
            catch (Exception ex)
            {
                Log.Error(keyModuleName + "_新增高级检索模板失败", ex);
            }
        }

        void AdvSearchSaved(MAdvSearchTemplateItem template)
        {
            // The template list is refreshed first; the saved template's filter is then applied
            // even when it is empty, unlike AdvSearchTemplate_Click, which ignores an empty
            // filter.
            advSearch_InitRecentTemplate();

            if (template == null)
                return;

            WhereBuilder where = GetAdvSearchWhere(template.Conditions);
            JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", template.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        void advSearch_InitRecentTemplate()
        {
            ThreadHelper.Pool(LoadSearchTemplates, "");
        }

        void LoadSearchTemplates()
        {
            AdvSearchManager.GetSearchTemplates(keyModuleName, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
            InvokeHelper.BeginInvoke(() => { }, null, true, DispatcherPriority.Normal);
        }
        #endregion

        /// <summary>
        /// 初始化数据表格
        /// </summary>
        void InitDataGrid()
        {
            try
            {
                int frozenColumnCount = 0;
                List<ExGridDataColumn> columns = GetDataGridColumns(out frozenColumnCount);
                // Configured columns and the frozen count go to the grid together with the shared
                // cache; the searchable column list is then built on a pool thread.
                JwDataGrid_Report.InitDataGrid(_searchCache, columns, null, frozenColumnCount, 120, 50, 800);


                ThreadHelper.Pool(InitAndAvdSearchFilter, keyModuleName + "_GetSearchTemplates");
            }
            catch (Exception e)
            {
                Log.Error("初始化数据表格失败", e);
            }
        }

        /// <summary>
        /// 重置列
        /// </summary>
        internal void ResetSearchCache()
        {
            try
            {
                int frozenColumnCount = 0;
                // Rebuilds the columns from the current configuration, starts rebuilding the
                // searchable column list, replaces the grid's columns and reloads the data.
                List<ExGridDataColumn> columns = GetDataGridColumns(out frozenColumnCount);
                ThreadHelper.Pool(InitAndAvdSearchFilter, keyModuleName + "_GetSearchTemplates");
                JwDataGrid_Report.ResetColumn(_searchCache, columns, null, frozenColumnCount);
                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception e)
            {
                Log.Error("重置列失败", e);
            }
        }

        /// <summary>
        /// 获取列配置
        /// </summary>
        List<ExGridDataColumn> GetDataGridColumns(out int frozenColumnCount)
        {
            int tt;
            var config = ColumnConfigHelper.GetColumnConfig(_listFixed, out tt);

            List<ExGridDataColumn> result = new List<ExGridDataColumn>();
            // The frozen count starts at 3 and gains one for each configured column that has a
            // display-column entry and IsFixed; for example, fixed A, unfixed B and a duplicate
            // fixed A give 4.
            frozenColumnCount = 3;
            foreach (var item in config)
            {
                SqlColumn column;
                // Configured columns with no display-column entry under their lower-cased name are
                // ignored.
                if (Bll.BRegionReport.DisplayGroupProvStatisColumn.TryGetValue(item.ColumnName.ToLower(), out column))
                {
                    ExGridDataColumn gridColumn = null;
                    MSearchColumnType advType = null;
                    GetGridDataColumn(column, out gridColumn, out advType);

                    if (gridColumn != null)
                    {
                        // A duplicate ColumnName is skipped, and the continue also skips the
                        // frozen-count increment for it.
                        if (result.Any(p => p.ColumnName == item.ColumnName))
                            continue;
                        result.Add(gridColumn);
                    }

                    if (item.IsFixed)
                    {
                        frozenColumnCount = frozenColumnCount + 1;
                    }
                }
            }


            ExGridDataColumn column_date;
            MSearchColumnType advType_date;
            // The indexer needs an "adstatus" entry in the display columns and throws
            // KeyNotFoundException without one.
            this.GetGridDataColumn(Bll.BRegionReport.DisplayGroupProvStatisColumn["adstatus"], out column_date, out advType_date);

            // Both inserts go at position 0, so the final order is the filterday column, then
            // adstatus, then the configured columns.
            result.Insert(0, column_date);
            result.Insert(0, new ExGridDataColumn("高级检索", "filterday", null, 173));

            return result; ;
        }

        /// <summary>
        /// 初始化搜索器
        /// </summary>
        void InitAndAvdSearchFilter()
        {
            try
            {
                // A new list is built and assigned to the shared field.
                _sourceAvdSearch = new List<MSearchColumnType>();

                foreach (var item in Bll.BRegionReport.DisplayGroupProvStatisColumn)
                {
                    ExGridDataColumn gridColumn = null;
                    MSearchColumnType advType = null;
                    GetGridDataColumn(item.Value, out gridColumn, out advType);

                    // Only columns that produce a search type are added, so filterday, and any
                    // column whose build failed, is left out.
                    if (advType != null)
                    {
                        _sourceAvdSearch.Add(advType);
                    }
                }
            }
            catch(Exception e)
            {
                Log.Error("初始化搜索器失败", e);
            }
        }

        /// <summary>
        /// 获取列
        /// </summary>
        /// <param name="sqlColumn"></param>
        void GetGridDataColumn(SqlColumn sqlColumn, out ExGridDataColumn dgColumn, out MSearchColumnType advType)
        {
            try
            {
                #region 根据类型识别样式
                // The style is chosen by lower-cased name; the default branch tests suffixes
                // against the original-case Name.
                var columnName = sqlColumn.Name.ToLower();

                switch (columnName)
                {
                    case "filterday":
                        // The date column gets a time-range filter handled by ExGridFilter_Day,
                        // and it is not offered for advanced search.
                        dgColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.FilterTimeRange, null, ExGridFilter_Day));
                        dgColumn.ColumnTitle = "日期";
                        advType = null;
                        break;
                    case "adname":
                    case "platformname":
                    case "regionname":
                    case "provname":
                    case "cityname":
                        dgColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText(null));
                        advType = new MSearchColumnType(sqlColumn, FilterEnum.文字, null, "", "");
                        break;
                    case "campaignname":
                    case "adgroupname":
                        // These two differ from the other name columns only in the true passed as
                        // the second constructor argument.
                        dgColumn = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText(null));
                        advType = new MSearchColumnType(sqlColumn, FilterEnum.文字, null, "", "");
                        break;
                    case "creativename":
                        dgColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText(null));
                        advType = new MSearchColumnType(sqlColumn, FilterEnum.文字, null, "", "");
                        break;
                    case "adstatus":
                        // One item list feeds both the grid's enum filter and advanced search;
                        // values 1 and 2 match the export's status texts, and 0 is the "all"
                        // entry.
                        List<MEnumFilterItem> _itemSource = new List<MEnumFilterItem>();
                        _itemSource.Add(new MEnumFilterItem { Text = "全部", Value = 0 });
                        _itemSource.Add(new MEnumFilterItem { Text = "投放中", Value = 1 });
                        _itemSource.Add(new MEnumFilterItem { Text = "已暂停", Value = 2 });
                        dgColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(_itemSource, null));
                        advType = new MSearchColumnType(sqlColumn, FilterEnum.枚举, _itemSource, "", "");
                        break;
                    default:
                        // Every other column is treated as a number with a digit filter; names
                        // ending in cost_rate, click_prob or show_cost get "(万)" added to the
                        // title, so title T becomes "T(万)" in both the grid and advanced search.
                        string columnTitle = sqlColumn.Title;
                        if (sqlColumn.Name.EndsWith("cost_rate"))
                        {
                            columnTitle += "(万)";
                        }
                        else if (sqlColumn.Name.EndsWith("click_prob"))
                        {
                            columnTitle += "(万)";
                        }
                        else if (sqlColumn.Name.EndsWith("show_cost"))
                        {
                            columnTitle += "(万)";
                        }
                        dgColumn = new ExGridDataColumn(sqlColumn, columnTitle, false, true, new ExGridDataFilterDigit(null));
                        advType = new MSearchColumnType(sqlColumn, FilterEnum.数值, null, columnTitle, "");
                        break;
                }
                #endregion
            }
            catch (Exception e)
            {
                // On any failure both outputs are null, and callers check for null before using
                // them.
                dgColumn = null;
                advType = null;
                Log.Error("获取列失败", e);
            }
        }

        private WhereBuilder ExGridFilter_Day(Prilarix.Data.V3.SqlColumn column, MSearchFilter filter)
        {
            // Needs at least two values, a start and an end; each is converted to a day value, and
            // the range includes both ends. With fewer values it returns null.
            if (filter.FilterItem.ValueList.Count > 1)
            {
                var startTmp = Prilarix.Common.DateTimeHelper.GetDay(Prilarix.Common.MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                var endTmp = Prilarix.Common.DateTimeHelper.GetDay(Prilarix.Common.MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));

                return (column.Column >= startTmp & column.Column <= endTmp);
            }

            return null;
        }
        #endregion
    }
}
