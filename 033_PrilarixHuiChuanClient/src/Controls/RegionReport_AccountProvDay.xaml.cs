/*
 * Shows a daily per-account, per-province report in a data grid, with an export button, a summary
 * row and saved advanced-search templates. When the grid needs data it calls GetSearchIndexes,
 * which builds one SearchIndex per selected tree item from the device, the date range and the
 * grid's own filter. LoadGridData passes these to a SearchCache, which runs the query built by
 * _Command against each index. The summary row reuses the same indexes with a separate summary
 * query. CreateColumn builds both the grid columns (GetGridColumns) and the shared search columns
 * (LoadSearchColumns) that the advanced-search dialogs use.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using GridDataSummary = Prilarix.HuiChuan.Client.Helpers.OperationHelper;
using EPlatform = Prilarix.Common.EPlatform;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Controls
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    public partial class RegionReport_AccountProvDay : MainControlContent
    {
        private static readonly ILog log = LogHelper.Log;

        /// <summary>
        /// Column configuration groups passed to ColumnConfigHelper.GetColumnConfig; together they
        /// decide which report columns GetGridColumns shows and in what order.
        /// </summary>
        private static readonly List<ColumnConfigEnum> _ColumnConfigTypes = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.RegionBase,
            ColumnConfigEnum.RegionEffect,
            ColumnConfigEnum.RegionConvert
        };

        /// <summary>
        /// Static, so it is shared by every instance of this control. It stays empty until
        /// LoadSearchColumns replaces it on a pool thread, and the advanced-search dialogs receive
        /// whatever list it holds at click time.
        /// </summary>
        private static List<MSearchColumnType> _SearchColumns = new List<MSearchColumnType>();

        /// <summary>
        /// Built once in the constructor from _Command with an empty column array; the grid reads
        /// rows and sort state through it.
        /// </summary>
        private SearchCache _CacheDataSource;

        /// <summary>
        /// Key under which this screen's search templates are stored per user, and prefix for its
        /// log messages and grid search key.
        /// </summary>
        private readonly string m_ScreenName = "RegionReport_AccountProvDay";

        private readonly GridDataSummary _GridDataSummary = new GridDataSummary();

        public RegionReport_AccountProvDay()
        {
            // Must run first, because the following steps use the XAML elements JwDataGrid_Report
            // and Button_Export.
            InitializeComponent();
            // Starts empty, so GetSearchIndexes returns an empty array and nothing is queried
            // until tree items are selected.
            SelectTreeItems = new List<MLeftTreeFilter>();
            // _Command is a property that builds a new Command on each read; the cache keeps the
            // one built here.
            _CacheDataSource = new SearchCache(_Command, new Column[0]);
            InitEvents();
            LoadColumnInfo();
        }


        private void InitEvents()
        {
            // The grid calls back into these delegates, so GetSearchIndexes and LoadGridData run
            // whenever it loads or refreshes.
            JwDataGrid_Report.GetSearchIndex = GetSearchIndexes;
            JwDataGrid_Report.LoadData = LoadGridData;
            JwDataGrid_Report.SearchWatermark = "请输入地域关键字";
            JwDataGrid_Report.SearchUnique = m_ScreenName + "_" + 307;
            JwDataGrid_Report.TrackingFilterEvent += OnTrackingFilter;
            JwDataGrid_Report.TrackingSortChangedEvent += OnTrackingSortChanged;
            JwDataGrid_Report.TrackingTextSearchEvent += OnTrackingTextSearch;
            Button_Export.Click += Button_Export_Click;
            LoadSearchTemplates();
            // Assigned after the data delegates; the grid calls it to build the summary row.
            JwDataGrid_Report.SummaryRowDelegate = GetSummaryItem;
        }

        public override void RefreshData()
        {
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// Makes one SearchIndex per selected tree item, each with its own WhereBuilder. A negative
        /// _Device adds no device clause. The day range is inclusive, using the day numbers of
        /// _SDate and _EDate. The grid's own filter is ANDed in last. For two selected accounts the
        /// result has two entries with identical conditions whose Index comes from each accId, and
        /// entries are not merged if two accounts give the same index.
        /// </summary>
        private SearchIndex[] GetSearchIndexes(ExGridDataCondition condition)
        {
            List<SearchIndex> list = new List<SearchIndex>();
            int day = DateTimeHelper.GetDay(_SDate);
            int day2 = DateTimeHelper.GetDay(_EDate);
            foreach (MLeftTreeFilter selectTreeItem in SelectTreeItems)
            {
                WhereBuilder whereBuilder = new WhereBuilder();
                if (_Device >= 0)
                {
                    whereBuilder.And(AccountReportProvRegion.Device == _Device);
                }

                whereBuilder.And(AccountReportProvRegion.Day >= day & AccountReportProvRegion.Day <= day2);
                whereBuilder.And(condition.Where);
                SearchIndex searchIndex = new SearchIndex();
                searchIndex.Index = DBKeyHelper.GetDBIndex(selectTreeItem.accId);
                searchIndex.Where = whereBuilder;
                list.Add(searchIndex);
            }

            // Side effect: copies the grid's sort into the cache, so LoadGridData depends on this
            // running before GetIndexs reads the cache.
            _CacheDataSource.Sort = condition.Sort;
            return list.ToArray();
        }

        private IJwDataGridItem[] LoadGridData(ExGridDataCondition condition)
        {
            // GetSearchIndexes is evaluated first as the argument, so the sort is already set when
            // the cache runs the query.
            return _CacheDataSource.GetIndexs<AccountProvDayItem>(GetSearchIndexes(condition));
        }

        /// <summary>
        /// Selects every display column from the province region table and inner-joins the account
        /// table on AccountId. It left-joins the conversion table on account, device, day and
        /// province, so rows with no conversion data are still returned.
        /// </summary>
        private Command _Command
        {
            get
            {
                Command command = AccountReportProvRegion.Select(BRegionReport.DisplayAccountProvDayColumn.Values.ToArray());
                command.InnerJoin(HuiChuan.Account, new Prilarix.Data.V3.ColumnPair(AccountReportProvRegion.AccountId, HuiChuan.Account.AccountId));
                command.LeftJoin(AccountReportConvertProvRegion, new Prilarix.Data.V3.ColumnPair(AccountReportProvRegion.AccountId, AccountReportConvertProvRegion.AccountId), new Prilarix.Data.V3.ColumnPair(AccountReportProvRegion.Device, AccountReportConvertProvRegion.Device), new Prilarix.Data.V3.ColumnPair(AccountReportProvRegion.Day, AccountReportConvertProvRegion.Day), new Prilarix.Data.V3.ColumnPair(AccountReportProvRegion.Prov, AccountReportConvertProvRegion.Prov));
                return command;
            }
        }


        /// <summary>
        /// Builds the summary row from the summary columns over the same indexes and filters as the
        /// grid rows; the loaded items are not used to compute it.
        /// </summary>
        private IJwDataGridItem GetSummaryItem(ExGridDataCondition condition, List<IJwDataGridItem> items)
        {
            Command summaryCommand = GetSummaryCommand();
            SearchIndex[] indexInfos = GetSearchIndexes(condition);
            return _GridDataSummary.CreateSummaryRow(JwDataGrid_Report, summaryCommand, indexInfos, BRegionReport.DisplayAccountProvDaySummaryColumn, BRegionReport.DisplayAccountProvDayColumn);
        }

        /// <summary>
        /// Same source and account join as _Command but selects the summary columns and has no join
        /// to the conversion table.
        /// </summary>
        private Command GetSummaryCommand()
        {
            Command command = AccountReportProvRegion.Select(BRegionReport.DisplayAccountProvDaySummaryColumn.Values.ToArray());
            command.InnerJoin(HuiChuan.Account, new Prilarix.Data.V3.ColumnPair(AccountReportProvRegion.AccountId, HuiChuan.Account.AccountId));
            return command;
        }

        /// <summary>
        /// Export failures are only logged; the user gets no message.
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ExportHelper.ExportByFlow(JwDataGrid_Report, "地域表输出.xlsx", FormatExportValue);
            }
            catch (Exception ex)
            {
                log.Error("广告主.Button_Export_Click:", ex);
            }
        }

        /// <summary>
        /// Turns one cell into export text. The key is the lower-cased column Name, or AsName when
        /// Name is empty. Empty values export as an empty string. Known keys get a lookup or a
        /// format. Other columns listed in ExportHelper.DicRateName become percentages, Double
        /// columns get two decimals, and the rest are exported as is.
        /// </summary>
        private object FormatExportValue(DataReaderItem item, SqlColumn column)
        {
            string text = (string)item[column];
            if (text == null || string.IsNullOrEmpty(text))
            {
                return "";
            }

            string text2 = column.Name?.ToLower();
            if (string.IsNullOrEmpty(text2))
            {
                // AsName is used as it stands, without lower-casing, so it only matches a case
                // label that is already lower-case.
                text2 = column.AsName;
            }

            switch (text2)
            {
                case "platform":
                    {
                        // Platform codes missing from FilterManager.PlatformName export as an
                        // empty string.
                        int num = MyConvert.ToInt(text);
                        if (FilterManager.PlatformName.TryGetValue(num, out var value))
                        {
                            return value;
                        }

                        return "";
                    }
                case "bdstatus":
                    return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(text));
                case "pausereason":
                    return CommonTypeManager.GetPauseDesc(text);
                case "device":
                    {
                        int num2 = (int)item[column];
                        // Value 2 and value 1 each map to their own label; every other value, 0
                        // included, maps to the third label.
                        switch (num2)
                        {
                            case 2:
                                return "已删除";
                            case 1:
                                return "已暂停";
                        }

                        return "投放中";
                    }
                case "day":
                    {
                        // Converts the stored day number to a DateTime and formats it with the
                        // current culture's short date pattern.
                        DateTime dateTimeByDay = DateTimeHelper.GetDateTimeByDay((int)item[column]);
                        return dateTimeByDay.ToString("d");
                    }
                case "hour":
                    {
                        // Pads single-digit hours to two digits and writes the hour as a range: 7
                        // gives "07:00-07:59" and 15 gives "15:00-15:59".
                        int num3 = (int)item[column];
                        string text3 = MyConvert.ToString(num3);
                        if (num3 < 10)
                        {
                            text3 = "0" + num3;
                        }

                        return text3 + ":00-" + text3 + ":59";
                    }
                case "prov":
                case "city":
                    {
                        int num4 = (int)item[column];
                        // Region codes are looked up for a fixed platform; an unknown code exports
                        // as an empty string.
                        RegionItem region = RegionManager.GetRegion(EPlatform.BaiduAdv, MyConvert.ToInt(num4));
                        if (region != null)
                        {
                            return region.Name;
                        }

                        return "";
                    }
            }

            // The rate lookup uses the lower-cased Name only, not AsName. Text that does not parse
            // becomes 0.0, so "12.3456" gives "12.35%" and a non-number gives "0.00%".
            if (!string.IsNullOrEmpty(column.Name) && ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
            {
                return MyConvert.ToDouble(text, 0.0).ToString("0.00") + "%";
            }

            // Reached only when the column is not a rate column; the raw cell is cast to double
            // and given two decimals.
            if (column.Column.Type == DataType.Double)
            {
                return ((double)item[column]).ToString("0.00");
            }

            return text;
        }

        private void OnTrackingTextSearch(object obj)
        {
        }

        private void OnTrackingSortChanged(object obj)
        {
            string text = string.Empty;
            // The sort column name is read into a local only; nothing else is done with it.
            if (obj is JwDataGridColumnSort jwDataGridColumnSort)
            {
                text = jwDataGridColumnSort.ColumnSortName;
            }
        }

        private void OnTrackingFilter(object obj)
        {
        }

        /// <summary>
        /// Applies a saved template when its Border is clicked; the template comes from the
        /// Border's Tag. A template whose conditions produce no clauses leaves the grid's current
        /// filter unchanged.
        /// </summary>
        private void AdvSearchTemplate_Click(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem mAdvSearchTemplateItem = null;
            if (sender is Border border)
            {
                mAdvSearchTemplateItem = border.Tag as MAdvSearchTemplateItem;
            }

            if (mAdvSearchTemplateItem != null)
            {
                WhereBuilder advSearchWhere = GetAdvSearchWhere(mAdvSearchTemplateItem.Conditions);
                if (advSearchWhere.WhereCount > 0)
                {
                    // Uses the same "AdvSearch" key as OnAdvSearchSaved, so both write to the same
                    // custom filter slot of the grid.
                    JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", mAdvSearchTemplateItem.TemplateName, advSearchWhere);
                    JwDataGrid_Report.ToRefreshData();
                }
            }
        }


        /// <summary>
        /// ANDs together the clause built for each condition and skips conditions that yield no
        /// clauses. A null or empty list returns an empty builder, which callers detect through
        /// WhereCount.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder whereBuilder = new WhereBuilder();
            if (conditions != null && conditions.Count > 0)
            {
                foreach (MAdvSearchColumnCondition condition in conditions)
                {
                    WhereBuilder whereBuilder2 = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                    if (whereBuilder2.WhereCount > 0)
                    {
                        whereBuilder.And(whereBuilder2);
                    }
                }
            }

            return whereBuilder;
        }

        private void EditAdvSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The clicked Button must carry the template in its Tag; anything else is ignored.
                if (!(sender is Button button) || !(button.Tag is MAdvSearchTemplateItem advItem))
                {
                    return;
                }

                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // Passing the existing item opens the dialog in edit mode; OnAdvSearchSaved runs
                // when the user saves.
                moduleAdvSearch.IniAdvSearch(m_ScreenName, _SearchColumns, OnAdvSearchSaved, advItem);
            }
            catch (Exception ex)
            {
                log.Error(m_ScreenName + ":", ex);
            }
        }

        private void DeleteAdvSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is Button button) || !(button.Tag is MAdvSearchTemplateItem mAdvSearchTemplateItem))
                {
                    return;
                }

                // Nothing is deleted unless the user confirms.
                if (JwMessageBox.Show("确定删除'" + mAdvSearchTemplateItem.TemplateName + "'吗？", "询问", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    return;
                }

                // Reloads the stored list and matches the template by UUID instead of by
                // reference, because the Tag item can be a different object from the ones just
                // loaded.
                MSearchTemplates searchTemplates = AdvSearchManager.GetSearchTemplates(m_ScreenName, DataCache.UserId, DataBase);
                MAdvSearchTemplateItem mAdvSearchTemplateItem2 = null;
                foreach (MAdvSearchTemplateItem item in searchTemplates)
                {
                    if (mAdvSearchTemplateItem.UUID == item.UUID)
                    {
                        mAdvSearchTemplateItem2 = item;
                        break;
                    }
                }

                if (mAdvSearchTemplateItem2 != null)
                {
                    searchTemplates.Remove(mAdvSearchTemplateItem2);
                }

                // The list is saved even when no UUID matched, in which case it is written back
                // unchanged.
                AdvSearchManager.SaveTemplates(m_ScreenName, DataCache.UserId, searchTemplates);
                LoadSearchTemplates();
            }
            catch (Exception ex)
            {
                log.Error(m_ScreenName + ": ", ex);
            }
        }

        private void AddAdvSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // A null template opens the dialog for a new template.
                moduleAdvSearch.IniAdvSearch(m_ScreenName, _SearchColumns, OnAdvSearchSaved, null);
            }
            catch (Exception ex)
            {
                log.Error(m_ScreenName + ": ", ex);
            }
        }

        /// <summary>
        /// Reloads the template list and applies the saved template at once. Unlike
        /// AdvSearchTemplate_Click, the filter is set even if it has no clauses.
        /// </summary>
        private void OnAdvSearchSaved(MAdvSearchTemplateItem templateItem)
        {
            LoadSearchTemplates();
            if (templateItem != null)
            {
                WhereBuilder advSearchWhere = GetAdvSearchWhere(templateItem.Conditions);
                JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", templateItem.TemplateName, advSearchWhere);
                JwDataGrid_Report.ToRefreshData();
            }
        }

        private void LoadSearchTemplates()
        {
            // Runs the template query on a pool thread so the UI thread is not blocked.
            ThreadHelper.Pool(LoadSearchTemplatesWork, "");
        }

        /// <summary>
        /// Runs on the pool thread started by LoadSearchTemplates.
        /// </summary>
        private void LoadSearchTemplatesWork()
        {
            AdvSearchManager.GetSearchTemplates(m_ScreenName, DataCache.UserId, DataBase);
            InvokeHelper.BeginInvoke(() => { }, null, true, DispatcherPriority.Normal);
        }


        private void LoadColumnInfo()
        {
            try
            {
                int fixedColumn;
                List<ExGridDataColumn> list = GetGridColumns(out fixedColumn);
                // The grid is bound to the cache built in the constructor and to the columns and
                // fixed-column count from GetGridColumns.
                JwDataGrid_Report.InitDataGrid(_CacheDataSource, list, null, fixedColumn, 120, 50, 800);
                // Search columns load in the background, so _SearchColumns may still be empty just
                // after construction.
                ThreadHelper.Pool(LoadSearchColumns, m_ScreenName + ": ");
            }
            catch (Exception ex)
            {
                log.Error("广告主.LoadColumnInfo:", ex);
            }
        }


        /// <summary>
        /// Maps each configured column to a display column by lower-cased name and skips any name
        /// already added. The fixed count starts at 3 and grows by one for each fixed configured
        /// column that is not a duplicate. The device and day columns are then put at the front.
        /// For example, configured A (fixed) and B give a count of 4 and the order day, device, A,
        /// B.
        /// </summary>
        private List<ExGridDataColumn> GetGridColumns(out int _FixedColumn)
        {
            List<ExColumnConfigModel> columnConfig = ColumnConfigHelper.GetColumnConfig(_ColumnConfigTypes, out _);
            List<ExGridDataColumn> list2 = new List<ExGridDataColumn>();
            _FixedColumn = 3;
            foreach (ExColumnConfigModel item in columnConfig)
            {
                // Configured names with no matching display column are dropped and do not count
                // toward the fixed total.
                if (BRegionReport.DisplayAccountProvDayColumn.TryGetValue(item.ColumnName.ToLower(), out var sqlColumn))
                {
                    CreateColumn(sqlColumn, out var gridColumn, out _);
                    if (gridColumn != null)
                    {
                        if (list2.Any(p => p.ColumnName == item.ColumnName))
                        {
                            continue;
                        }

                        list2.Add(gridColumn);
                    }

                    // Counted even when CreateColumn returned no grid column, but never for a
                    // duplicate, because the earlier continue skips it.
                    if (item.IsFixed)
                    {
                        _FixedColumn++;
                    }
                }
            }

            // The indexer throws KeyNotFoundException if the display column set has no "device" or
            // "day" entry.
            CreateColumn(BRegionReport.DisplayAccountProvDayColumn["device"], out var jwDataGridTemplateColumn, out var type);
            CreateColumn(BRegionReport.DisplayAccountProvDayColumn["day"], out var jwDataGridTemplateColumn2, out var type2);
            list2.Insert(0, jwDataGridTemplateColumn);
            // Inserting day after device at index 0 leaves day first and device second.
            list2.Insert(0, jwDataGridTemplateColumn2);
            return list2;
        }

        private void LoadSearchColumns()
        {
            try
            {
                // A new list is assigned before it is filled, so readers on other threads can see
                // it partly built.
                _SearchColumns = new List<MSearchColumnType>();
                foreach (KeyValuePair<string, SqlColumn> item3 in BRegionReport.DisplayAccountProvDayColumn)
                {
                    // Day columns return no search column and are skipped, so every other column
                    // that CreateColumn builds without error gets a search entry.
                    CreateColumn(item3.Value, out _, out var searchColumn);
                    if (searchColumn != null)
                    {
                        _SearchColumns.Add(searchColumn);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("广告主.LoadSearchColumn ", ex);
            }
        }


        /// <summary>
        /// Builds the grid column and matching search column for one SQL column, chosen by its
        /// lower-cased name. Day gets a date-range filter and no search column. Province and city
        /// get text filters. Device gets a three-item enum list shared by both. Every other column
        /// is numeric. If anything throws, both outputs are null and the error is logged.
        /// </summary>
        private void CreateColumn(SqlColumn column, out ExGridDataColumn gridColumn, out MSearchColumnType searchColumn)
        {
            try
            {
                switch (column.Name.ToLower())
                {
                    case "day":
                        gridColumn = new ExGridDataColumn(column, canSearch: false, isShow: true, new ExGridDataFilter(JwDataGridFilterType.PlatformType, null, DayRangeFilter));
                        gridColumn.ColumnTitle = "状态";
                        searchColumn = null;
                        return;
                    case "city":
                    case "prov":
                        gridColumn = new ExGridDataColumn(column, canSearch: false, isShow: true, new ExGridDataFilterText());
                        searchColumn = new MSearchColumnType(column, FilterEnum.String);
                        return;
                    case "device":
                        {
                            // Values 0, 1 and 2 are the device values the enum filter and the
                            // advanced search both offer.
                            List<MEnumFilterItem> list = new List<MEnumFilterItem>();
                            list.Add(new MEnumFilterItem
                            {
                                Text = "全部",
                                Value = 0L
                            });
                            list.Add(new MEnumFilterItem
                            {
                                Text = "已暂停",
                                Value = 1L
                            });
                            list.Add(new MEnumFilterItem
                            {
                                Text = "已删除",
                                Value = 2L
                            });
                            gridColumn = new ExGridDataColumn(column, canSearch: false, isShow: true, new ExGridDataFilterEnum(list, null));
                            searchColumn = new MSearchColumnType(column, FilterEnum.EnumFilter, list);
                            return;
                        }
                }

                string text = column.Title;
                // These suffix checks are case-sensitive on the raw Name, so a column named
                // "Ad_Click" gets the click suffix and "ad_click" does not.
                if (column.Name.EndsWith("_Pv"))
                {
                    text += "(展示PV)";
                }
                else if (column.Name.EndsWith("_Click"))
                {
                    text += "(点击量)";
                }
                else if (column.Name.EndsWith("_Cost"))
                {
                    text += "(费用)";
                }

                // The decorated title is used both in the grid and in the advanced-search column
                // list.
                gridColumn = new ExGridDataColumn(column, text, canSearch: false, isShow: true, new ExGridDataFilterDigit());
                searchColumn = new MSearchColumnType(column, FilterEnum.DigitRange, null, text);
            }
            catch (Exception ex)
            {
                gridColumn = null;
                searchColumn = null;
                log.Error("广告主.AddColumnToConfig ", ex);
            }
        }

        /// <summary>
        /// Turns a two-value filter into an inclusive day-number range on the column: the first
        /// value is the start date and the second is the end date. With fewer than two values it
        /// returns null, so no clause is added. Values beyond the second are ignored.
        /// </summary>
        private WhereBuilder DayRangeFilter(SqlColumn column, MSearchFilter filter)
        {
            if (filter.FilterItem.ValueList.Count > 1)
            {
                int day = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                int day2 = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));
                return column.Column >= day & column.Column <= day2;
            }

            return null;
        }

        /// <summary>
        /// Rebuilds the columns from the current column configuration, reloads the search columns
        /// in the background, resets the grid's columns on the same cache and reloads its data.
        /// </summary>
        internal void RefreshTitle()
        {
            try
            {
                int fixedColumn;
                List<ExGridDataColumn> list = GetGridColumns(out fixedColumn);
                ThreadHelper.Pool(LoadSearchColumns, m_ScreenName + ": ");
                JwDataGrid_Report.ResetColumn(_CacheDataSource, list, null, fixedColumn);
                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                log.Error("广告主.RefreshTitle ", ex);
            }
        }
    }
}
