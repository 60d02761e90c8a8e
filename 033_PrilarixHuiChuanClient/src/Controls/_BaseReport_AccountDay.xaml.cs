/*
 * Shows per-day account report rows in a data grid, with filtering, sorting, a summary row, export
 * and saved advanced-search templates. The constructor builds a search cache around a command that
 * selects the report columns, joined to the account and conversion tables, and then wires the
 * grid's delegates. For each load, the grid calls GetSearchIndexs to build one query target per
 * selected tree item, with a database index and a where clause for device, date range and grid
 * filters; LoadGridData then reads items through the cache. The summary row uses a separate
 * command over the summary columns with the same targets. Filter column types are collected on a
 * pool thread into a static list, which the template editor receives.
 */
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.Control;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Data.V3;
using System;
using Prilarix.HuiChuan.Model;
using Prilarix.Data.V3.Ellanix;
using QuaveNor;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Bll;
using System.Linq;
using System.Windows.Threading;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls;
using FilterOrEditExpectRateHelper = Prilarix.HuiChuan.Client.Helpers.OperationHelper;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Controls
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    public partial class BaseReport_AccountDay : MainControlContent
    {
        #region 变量
        /// <summary>
        /// 搜索缓存
        /// </summary>
        private SearchCache _SearchCache;

        /// <summary>
        /// Set from TabName during construction and used as the key prefix for the grid's saved
        /// search, for template storage and for the pool-thread calls.
        /// </summary>
        private readonly string _UniquePageName;
        /// <summary>
        /// Builds the grid's summary row from the summary command and the current search targets.
        /// </summary>
        private readonly FilterOrEditExpectRateHelper _FilterHelper;

        /// <summary>
        /// 列配置
        /// </summary>
        private static readonly List<ColumnConfigEnum> ColumnConfigEnums = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.BaseDay_bdStatus,
            ColumnConfigEnum.BaseDay_pauseType,
            ColumnConfigEnum.BaseDay_device,
            ColumnConfigEnum.BaseDay_totalBudget,
            ColumnConfigEnum.BaseDay_day,
            ColumnConfigEnum.BaseDay_cost,
            ColumnConfigEnum.BaseDay_placementCost
        };


        /// <summary>
        /// 列类型
        /// </summary>
        private static List<MSearchColumnType> _MSearchColumnType = new List<MSearchColumnType>();

        #endregion


        #region 初始化

        #region 界面初始化
        /// <summary>
        /// The order matters. SelectTreeItems and the cache must exist before the grid can ask for
        /// data. JwDataGrid_Report exists only after InitializeComponent, so InitEvent and Inidata
        /// must follow it. InitEvent runs before Inidata so that the grid's delegates are set
        /// before InitDataGrid runs.
        /// </summary>
        public BaseReport_AccountDay()
        {
            // Starts empty, so GetSearchIndexs returns an empty array until tree items are
            // selected.
            SelectTreeItems = new List<MLeftTreeFilter>();
            // The cache is built from GetCommand's select plus an empty extra column array; its
            // Sort is updated on every GetSearchIndexs call.
            _SearchCache = new SearchCache(GetCommand(), new Column[]
            {

            });

            _UniquePageName = TabName;
            _FilterHelper = new FilterOrEditExpectRateHelper();

            InitializeComponent();

            InitEvent();
            Inidata();
        }

        private void InitEvent()
        {
            // The grid pulls its query targets and its rows through these two delegates instead of
            // querying the data itself.
            this.JwDataGrid_Report.GetSearchIndex = GetSearchIndexs;
            this.JwDataGrid_Report.LoadData = LoadGridData;

            this.JwDataGrid_Report.SearchWatermark = DictionaryExtensionTranslation.MyTips;
            // The saved text-search key combines the page name, a page-name suffix and 307, so
            // this grid's search history is kept apart from other pages.
            this.JwDataGrid_Report.SearchUnique = _UniquePageName + PageName.MySearch + 307.ToString();
            this.JwDataGrid_Report.TrackingFilterEvent += ReportData_TrackingFilterEvent;
            this.JwDataGrid_Report.TrackingSortChangedEvent += ReportData_TrackingSortChangedEvent;
            this.JwDataGrid_Report.TrackingTextSearchEvent += ReportData_TrackingTextSearchEvent;
            this.Button_Export.Click += Button_Export_Click;
            // Starts the background template load as soon as the page is wired.
            RefreshAdvSearchTemplateUC();
            this.JwDataGrid_Report.SummaryRowDelegate = GetSummaryDataProvider;
        }

        private void Inidata()
        {
            try
            {
                // Builds the columns first so that the frozen count computed from the column
                // config can be passed into InitDataGrid.
                var dataGridColumnExs = GetDataGridColumnsEx(out int frozenColumnCount);
                this.JwDataGrid_Report.InitDataGrid(_SearchCache, dataGridColumnExs, null, frozenColumnCount, 120, 50, 800);

                // Runs off the UI thread, so _MSearchColumnType can still be empty or partly
                // filled if a template editor opens very soon after the page loads.
                ThreadHelper.Pool(this.LoadColumnType, _UniquePageName + PageName.AllSearch);
            }
            catch (Exception ex)
            {
                // A failure here is only logged, which leaves the page up with whatever state the
                // grid had reached.
                App.CurrentLog.Error(ColumnNameType.PageInitError.ToDescription(), ex);
            }

        }

        /// <summary>
        /// Walks the user's column config in order and keeps only names found in
        /// DisplayBaseDayColumn. Day is always placed first, however the config orders it.
        /// frozenColumnCount starts at 3 and grows by one for each fixed item, Day included; for
        /// example, two fixed items give 5.
        /// </summary>
        private List<ExGridDataColumn> GetDataGridColumnsEx(out int frozenColumnCount)
        {
            int frozenCount;
            var columnConfigExs = ColumnConfigHelper.GetColumnConfig(ColumnConfigEnums, out frozenCount);
            var columnExs = new List<ExGridDataColumn>();
            frozenColumnCount = 3;
            foreach (ExColumnConfigModel item in columnConfigExs)
            {
                // The lookup uses the lowercased config name, so it matches only dictionary keys
                // stored in lowercase.
                if (Bll.BAccountReport.DisplayBaseDayColumn.TryGetValue(item.ColumnName.ToLower(), out var sqlColumn))
                {
                    GetDataGridColumn(sqlColumn, out var dataGridColumnEx, out var filter);
                    // A null column means GetDataGridColumn caught an error. Day is skipped here
                    // because it is inserted at index 0 after the loop.
                    if (dataGridColumnEx != null && item.ColumnName.ToLower() != ReportColumn.Day)
                    {
                        columnExs.Add(dataGridColumnEx);
                    }
                    // Fixed items are counted even when their column was skipped above, including
                    // Day.
                    if (item.IsFixed == true)
                    {
                        frozenColumnCount++;
                    }
                }
            }

            // The indexer throws if DisplayBaseDayColumn has no Day entry, which the catch in
            // Inidata or SaveDataGridColumn would then log.
            GetDataGridColumn(Bll.BAccountReport.DisplayBaseDayColumn[ReportColumn.Day], out var dataGridColumnEx2,out _);
            columnExs.Insert(0, dataGridColumnEx2);
            return columnExs;
        }

        #endregion


        /// <summary>
        /// 转换过滤列
        /// </summary>
        private void LoadColumnType()
        {
            try
            {
                // Replaces the static list, which every instance of this page shares, and rebuilds
                // it from every display column. Day returns no search type, so it never appears in
                // advanced search.
                _MSearchColumnType = new List<MSearchColumnType>();
                foreach (KeyValuePair<string, SqlColumn> item in Bll.BAccountReport.DisplayBaseDayColumn)
                {
                    GetDataGridColumn(item.Value, out _, out var searchColumnType);
                    if (searchColumnType != null)
                    {
                        _MSearchColumnType.Add(searchColumnType);
                    }
                }
            }
            catch (Exception ex)
            {
                App.CurrentLog.Error(ColumnNameType.LoadFilterColumnError.ToDescription(), ex);
            }
        }
        /// <summary>
        /// Chooses the grid filter and advanced-search type from the lowercased column name. Status
        /// and pause type get text filters, device gets a three-value enum, Day gets the custom
        /// WhereDate range, and every other column is numeric. On any exception, both outputs are
        /// set to null and the error is logged, so callers must check for null.
        /// </summary>
        private void GetDataGridColumn(SqlColumn columinfo, out ExGridDataColumn exGridDataColumn, out MSearchColumnType searchColumnType)
        {
            try
            {
                switch (columinfo.Name.ToLower())
                {
                    case ReportColumn.bdStatus:
                    case ReportColumn.pauseType:
                        exGridDataColumn = new ExGridDataColumn(columinfo
                          , true
                          , true
                          , new ExGridDataFilterText()
                          );
                        searchColumnType = new MSearchColumnType(columinfo, FilterEnum.Text);
                        break;

                    case ReportColumn.device:
                        List<MEnumFilterItem> device = new List<MEnumFilterItem>();
                        // The values 0, 1 and 2 are the same device codes that export maps back to
                        // text.
                        device.Add(new MEnumFilterItem() { Text = FilterHelper.Unknown, Value = 0 });
                        device.Add(new MEnumFilterItem() { Text = FilterHelper.VelsaLix, Value = 1 });
                        device.Add(new MEnumFilterItem() { Text = FilterHelper.Desk, Value = 2 });

                        exGridDataColumn = new ExGridDataColumn(columinfo
                              , false
                              , true
                              , new ExGridDataFilterEnum(device)
                              );
                        searchColumnType = new MSearchColumnType(columinfo, FilterEnum.Enum, device);
                        break;
                    // Day uses a custom filter whose where clause comes from WhereDate rather than
                    // a built-in filter type.
                    case ReportColumn.Day:
                        exGridDataColumn = new ExGridDataColumn(columinfo
                              , false
                              , true
                              , new ExGridDataFilter(JwDataGridFilterType.Custom, null, WhereDate)
                              );
                        // Replaces the column's own title with the date-time caption.
                        exGridDataColumn.ColumnTitle = TypeTranslation.DateTime;
                        searchColumnType = null;
                        break;
                    default:
                        var otherTitle = columinfo.Title;
                        // The suffix checks use the original-case name and run in this order. A
                        // name ending in "rate", such as "clickrate", gets only the partial
                        // suffix, and names matching none of the three keep their title unchanged.
                        if (columinfo.Name.EndsWith("rate"))
                        {
                            otherTitle = otherTitle + DictionaryExtensionTranslation._PartialSuffix;
                        }
                        else if (columinfo.Name.EndsWith("avg"))
                        {
                            otherTitle = otherTitle + DictionaryExtensionTranslation._AverageSuffix;
                        }
                        else if (columinfo.Name.EndsWith("share"))
                        {
                            otherTitle = otherTitle + DictionaryExtensionTranslation._ShareSuffix;
                        }

                        exGridDataColumn = new ExGridDataColumn(columinfo
                               , otherTitle
                               , false
                               , true
                               , new ExGridDataFilterDigit()
                               );
                        // The suffixed title is passed to the search type too, so advanced search
                        // shows the same caption as the grid.
                        searchColumnType = new MSearchColumnType(columinfo, FilterEnum.Digit,null, otherTitle);
                        break;
                }
            }
            catch (Exception ex)
            {
                exGridDataColumn = null;
                searchColumnType = null;
                App.CurrentLog.Error("GetDataGridColumn Error", ex);
            }
        }

        /// <summary>
        /// Builds an inclusive day-number range from the first two filter values, where the first
        /// is the start and the second is the end; values after the second are ignored. With fewer
        /// than two values it returns null, which adds no date condition.
        /// </summary>
        private WhereBuilder WhereDate(SqlColumn item, MSearchFilter filter)
        {
            if (filter.FilterItem.ValueList.Count > 1)
            {
                var dataTime1 = MyConvert.ToDateTime(filter.FilterItem.ValueList[0]);
                var dataTime2 = MyConvert.ToDateTime(filter.FilterItem.ValueList[1]);

                var day1 = DateTimeHelper.GetDay(dataTime1);
                var day2 = DateTimeHelper.GetDay(dataTime2);
                return item.Column >= day1 & item.Column <= day2;
            }

            return null;
        }

        #endregion


        #region 操作相关
        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            // Refresh goes through the grid, which calls LoadGridData and the summary delegate
            // again.
            this.JwDataGrid_Report.ToRefreshData();
        }
        /// <summary>
        /// 搜索列表
        /// </summary>
        private SearchIndex[] GetSearchIndexs(ExGridDataCondition condition)
        {
            List<SearchIndex> allDbSearchIndexs = new List<SearchIndex>();
            var sDay = DateTimeHelper.GetDay(this._SDate);
            var eDay = DateTimeHelper.GetDay(this._EDate);
            foreach (var item in SelectTreeItems)
            {
                var where = new WhereBuilder();
                if (_Device >= 0)
                {
                    where.And(AccountReport.Device == _Device);
                }

                where.And(AccountReport.Day >= sDay & AccountReport.Day <= eDay);

                where.And(condition.Where);

                var allDbSearchIndex = new SearchIndex();
                allDbSearchIndex.Index = DBKeyHelper.GetDBIndex(item.accId);
                allDbSearchIndex.Where = where;
                allDbSearchIndexs.Add(allDbSearchIndex);
            }

            // Storing the sort here affects the cache for every caller, including the summary
            // path.
            _SearchCache.Sort = condition.Sort;
            return allDbSearchIndexs.ToArray();

        }

        /// <summary>
        /// 加载列表数据
        /// </summary>
        private IJwDataGridItem[] LoadGridData(ExGridDataCondition condition)
        {
            // Rows come back typed as BaseReportAccountDayItem from all targets together.
            IJwDataGridItem[] items = _SearchCache.GetIndexs<BaseReportAccountDayItem>(GetSearchIndexs(condition));
            return items;
        }

        /// <summary>
        /// The inner join drops report rows that have no matching account. The left join on both
        /// account id and day keeps every report row and leaves the conversion columns empty where
        /// no conversion row exists for that day.
        /// </summary>
        private Command GetCommand()
        {
            var command = AccountReport.Select(Bll.BAccountReport.DisplayBaseDayColumn.Values.ToArray());
            command.InnerJoin(HuiChuan.Account, new ColumnPair(AccountReport.AccountId, HuiChuan.Account.AccountId));
            command.LeftJoin(AccountReportConvert, new ColumnPair(AccountReport.AccountId, AccountReportConvert.AccountId), new ColumnPair(AccountReport.Day, AccountReportConvert.Day));
            return command;
        }


        /// <summary>
        /// 获取汇总行
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        private IJwDataGridItem GetSummaryDataProvider(ExGridDataCondition condition, List<IJwDataGridItem> items)
        {
            // The summary row uses the same targets and filters as the visible rows but a separate
            // summary command.
            var dataGridColumnExSummary = GetCommandSummary();
            var dbSearchIndex = GetSearchIndexs(condition);
            return _FilterHelper.CreateSummaryRow(this.JwDataGrid_Report, dataGridColumnExSummary, dbSearchIndex, Bll.BAccountReport.DisplayBaseDaySummaryColumn, Bll.BAccountReport.DisplayBaseDayColumn);
        }



        /// <summary>
        /// 获取Command 用来Select的列
        /// </summary>
        /// <returns></returns>
        private Command GetCommandSummary()
        {
            // Unlike GetCommand, this select has no conversion-table join and uses the summary
            // column set.
            var command = AccountReport.Select(Bll.BAccountReport.DisplayBaseDaySummaryColumn.Values.ToArray());
            command.InnerJoin(HuiChuan.Account, new ColumnPair(AccountReport.AccountId, HuiChuan.Account.AccountId));
            return command;
        }
        #endregion

        /// <summary>
        /// Exports the grid and converts each cell to display text through the callback. Null or
        /// empty values become the default text. Columns without a Name are matched by AsName,
        /// which is not lowercased. Errors are logged and not shown to the user.
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ExportHelper.ExportByFlow(this.JwDataGrid_Report, _title: DictionaryExtensionTranslation.MyAccount_Analysis,
                    getExportConvertValue: delegate (DataReaderItem row, SqlColumn column)
                {
                    var value = (string)row[column];
                    if (value == null || string.IsNullOrEmpty(value)) return DictionaryExtensionTranslation.Default;
                    var name = column.Name?.ToLower();
                    if (string.IsNullOrEmpty(name))
                        name = column.AsName;
                    switch (name)
                    {
                        case ReportColumn.platform:
                            {
                                // Unparsable platform values fall back to 0 and then go through
                                // the same name lookup; unknown codes give the default text.
                                var device = MyConvert.ToInt(value, 0);
                                if (FilterManager.PlatformName.TryGetValue(device, out string name1))
                                {
                                    return name1;
                                }
                                return DictionaryExtensionTranslation.Default;
                            }
                        case ReportColumn.bdStatus:
                            {
                                return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(value, 0));
                            }
                        case ReportColumn.pauseType:
                            {
                                return CommonTypeManager.GetPauseDesc(value);
                            }
                        case ReportColumn.device:
                            {
                                // Reads the raw cell again as an int instead of parsing the string
                                // value.
                                var deviceEnum = (int)row[column];
                                // The mapping 2 = desk, 1 = VelsaLix, anything else = unknown
                                // matches the values used by the device enum filter items.
                                switch (deviceEnum)
                                {
                                    case 2:
                                        return DictionaryExtensionTranslation.Desk;
                                    case 1:
                                        return DictionaryExtensionTranslation.VelsaLix;
                                    default:
                                        return DictionaryExtensionTranslation.Unknown;
                                }
                            }
                        case ReportColumn.Day:
                            {
                                // Day cells hold day numbers; for example, the day number for 5
                                // March 2024 exports as "2024-03-05".
                                var dayInt = (int)row[column];
                                var date1 = DateTimeHelper.GetDateTimeByDay(dayInt);
                                return date1.ToString("yyyy-MM-dd");
                            }
                        case ReportColumn.time:
                            {
                                // Hours below 10 are zero-padded and used twice, so hour 7 exports
                                // as "07" plus the hour text, "07" and the trailing text.
                                int hour = (int)row[column];
                                string str = MyConvert.ToString(hour);
                                if (hour < 10)
                                {
                                    str = "0" + hour;
                                }

                                return str + DictionaryExtensionTranslation.Hour + str + DictionaryExtensionTranslation.MoreHour;
                            }
                        default:
                            {
                                if (!string.IsNullOrEmpty(column.Name))
                                {
                                    // Columns listed in DicRateName are formatted as percentages
                                    // before the generic double check runs.
                                    if (ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
                                    {
                                        return GetDicRateString(value);
                                    }
                                }

                                // Other double columns are rounded to two decimals; everything
                                // else is exported as the raw string.
                                if (column.Column.Type == DataType.Double)
                                {
                                    return ((double)row[column]).ToString("F2");
                                }
                                return value;
                            }
                    }
                });
            }
            catch (Exception ex)
            {
                App.CurrentLog.Error(ColumnNameType.ExportError.ToDescription(), ex);
            }
        }
        /// <summary>
        /// Formats with four decimals and appends "%" without scaling, so 0.1234 becomes "0.1234%".
        /// Values that cannot be converted become "0.0000%".
        /// </summary>
        private string GetDicRateString(object value)
        {
            return MyConvert.ToDouble(value,0).ToString("F4")+"%";
        }

        /// <summary>
        /// 搜索埋点
        /// </summary>
        /// <param name="t1"></param>
        private void ReportData_TrackingTextSearchEvent(object t1)
        {
            // Sends an asynchronous tracking click for a text search; the search argument is
            // ignored.
            TrackingManager.ClickAsync(ETrackCode.Account_Day_Search, 2001001, PageName.Report_ClickSearch, PageName.Page);
        }
        /// <summary>
        /// 修改了排序字段
        /// </summary>
        /// <param name="args"></param>
        private void ReportData_TrackingSortChangedEvent(object args)
        {
            // Stays empty when the argument is not a column sort, so the event is still tracked,
            // just without a column name.
            string colName = string.Empty;
            if (args is JwDataGridColumnSort item)
            {
                colName = item.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.Account_Day_Search, 2003001, PageName.Report_ClickSort + colName, PageName.Page);
        }

        /// <summary>
        /// 修改了搜索过滤条件列
        /// </summary>
        private void ReportData_TrackingFilterEvent(object args)
        {
            // Only filter changes on a grid column are tracked; other arguments send nothing.
            if (args is ExGridDataColumn comment)
            {
                TrackingManager.ClickAsync(ETrackCode.Account_Day_Search, 2002001, PageName.Report_ClickFilter + comment.ColumnName, PageName.Page);
            }
        }


        /// <summary>
        /// Applies a saved template as the grid's custom filter. Nothing happens when the sender is
        /// not a Border tagged with a template or when its conditions give an empty where clause,
        /// so the current filter stays in place.
        /// </summary>
        private void Template_Click(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem template = null;
            if (sender is Border element)
            {
                template = element.Tag as MAdvSearchTemplateItem;
            }

            if (template == null)
            {
                return;
            }

            var where = GetAdvSearchWhere(template.Conditions);
            if (where.WhereCount <= 0)
            {
                return;
            }

            this.JwDataGrid_Report.SetFilterCustomWhere(DictionaryExtensionTranslation._AdvSearchTitle, template.TemplateName, where);
            this.JwDataGrid_Report.ToRefreshData();
        }
        /// <summary>
        /// 获取高级搜索Where
        /// </summary>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // ANDs together the where clause of each condition and skips conditions whose clause
            // is empty. A null or empty list returns a fresh builder.
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (MAdvSearchColumnCondition item in conditions)
            {
                var whereCon = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (whereCon.WhereCount > 0)
                {
                    where.And(whereCon);
                }
            }

            return where;
        }

        /// <summary>
        /// 编辑模版
        /// </summary>
        private void EditTemplate(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only buttons tagged with a template can start editing.
                if (sender is not Button element || element.Tag is not MAdvSearchTemplateItem template)
                    return;
                ModuleAdvSearch uc = new ModuleAdvSearch()
                {

                };
                // Opens the editor with the current static column list and the refresh callback
                // that runs after saving.
                uc.IniAdvSearch(_UniquePageName, _MSearchColumnType, RefreshAdvSearchTemplateUC, template);

            }
            catch (Exception ex)
            {
                App.CurrentLog.Error(_UniquePageName + TitleKey.AdvSearchError, ex);
            }
        }


        /// <summary>
        /// 删除模板
        /// </summary>
        private void RemoveTemplate(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender is not Button element || element.Tag is not MAdvSearchTemplateItem template)
                    return;
                if (JwMessageBox.Show(TipType.AreYouDeleteTemplate + template.TemplateName + TipType.Question, TitleKey.Tip, JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Reloads the stored templates, removes the first one with the same UUID and
                    // saves the list back. When nothing matches, the unchanged list is saved.
                    var templates = AdvSearchManager.GetSearchTemplates(_UniquePageName, Prilarix.Data.V3.Ellanix.DataCache.UserId, DataBase);
                    MAdvSearchTemplateItem rm = null;
                    foreach (MAdvSearchTemplateItem item in templates)
                    {
                        if (template.UUID == item.UUID)
                        {
                            rm = item;
                            break;
                        }
                    }
                    if (rm != null)
                    {
                        templates.Remove(rm);
                    }
                    AdvSearchManager.SaveTemplates(_UniquePageName, Prilarix.Data.V3.Ellanix.DataCache.UserId, templates);
                    RefreshAdvSearchTemplateUC();
                }
            }
            catch (Exception ex)
            {
                App.CurrentLog.Error(_UniquePageName + TitleKey.MoveTemplateError, ex);
            }
        }

        /// <summary>
        /// 添加模版
        /// </summary>
        private void AddTemplate(object sender, RoutedEventArgs e)
        {
            try
            {

                ModuleAdvSearch uc = new ModuleAdvSearch()
                {

                };
                // Passing null opens the editor for a new template.
                uc.IniAdvSearch(_UniquePageName, _MSearchColumnType, RefreshAdvSearchTemplateUC, null);

            }
            catch (Exception ex)
            {
                App.CurrentLog.Error(_UniquePageName + "AddTemplateError", ex);
            }
        }

        /// <summary>
        /// Refreshes the template list and then applies the returned template. Unlike
        /// Template_Click, it applies the where clause even when the clause has no conditions.
        /// </summary>
        private void RefreshAdvSearchTemplateUC(MAdvSearchTemplateItem item)
        {
            RefreshAdvSearchTemplateUC();
            if (item == null)
            {
                return;
            }

            var where = GetAdvSearchWhere(item.Conditions);
            this.JwDataGrid_Report.SetFilterCustomWhere(DictionaryExtensionTranslation._AdvSearchTitle, item.TemplateName, where);
            this.JwDataGrid_Report.ToRefreshData();
        }


        private void RefreshAdvSearchTemplateUC()
        {
            // Loads the page's templates on a pool thread and then queues a dispatcher call at
            // normal priority.
            ThreadHelper.Pool(delegate
            {
                AdvSearchManager.GetSearchTemplates(_UniquePageName, Prilarix.Data.V3.Ellanix.DataCache.UserId, DataBase);

                InvokeHelper.BeginInvoke(() => { }, null, true, DispatcherPriority.Normal);

            }, "");
        }







        /// <summary>
        /// 保存列表数据
        /// </summary>
        internal void SaveDataGridColumn()
        {
            // Called after the column configuration changes. It rebuilds the columns and frozen
            // count, reloads the filter types in the background, resets the grid and refreshes its
            // data.
            try
            {
                var dataGridColumnExs = GetDataGridColumnsEx( out var frozenColumnCount);
                ThreadHelper.Pool(LoadColumnType, _UniquePageName + PageName.AllSearch);
                this.JwDataGrid_Report.ResetColumn(_SearchCache, dataGridColumnExs, null, frozenColumnCount);
                this.JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                App.CurrentLog.Error(ColumnNameType.LoadDataError.ToDescription(), ex);
            }
        }

        
    }
}
