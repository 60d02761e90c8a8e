/*
 * Drives a report grid of rows per group, province and day, limited to the accounts selected in
 * the left tree, a day range and an optional device value. The constructor builds one SearchCache
 * around a joined select command and then wires the grid callbacks. GetSearchIndexs turns the
 * grid's condition into one SearchIndex per selected account; the cache loads rows through those
 * indexes, and the summary-row helper reuses them with a separate summary command. CreateColumn
 * turns each column found in BRegionReport.DisplayGroupProvDayColumn into both a grid column and
 * an advanced-search column type. Saved advanced-search templates are applied as a custom grid
 * filter under one fixed key, and export formats each cell through FormatExportValue.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using SummaryRowHelper = Prilarix.HuiChuan.Client.Helpers.OperationHelper;
using EPlatform = QuaveNor.EPlatform;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Controls
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    public partial class RegionReport_GroupProvDay : MainControlContent
    {
        /// <summary>
        /// Set to the type's full name in the constructor. It is the module key passed when
        /// templates are loaded, edited and saved, the prefix of the grid's SearchUnique value and
        /// a tag in log messages, so changing the class's full name changes all of these keys.
        /// </summary>
        private readonly string MODULE_PAGE_NAME;
        /// <summary>
        /// Built once in the constructor from GetCommand with an empty extra-column array.
        /// GetSearchIndexs writes the current sort onto it before every load.
        /// </summary>
        private SearchCache _SearchCache;
        private SummaryRowHelper _SummaryRowHelper;

        /// <summary>
        /// The three column-config groups that LoadColumns passes to ColumnConfigHelper to learn
        /// which columns to show and which are fixed.
        /// </summary>
        private static readonly List<ColumnConfigEnum> Columns = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.RegionGroupProvDayAttr,
            ColumnConfigEnum.RegionGroupProvDayReport,
            ColumnConfigEnum.RegionGroupProvDayConvert
        };

        /// <summary>
        /// Order matters here. MODULE_PAGE_NAME must be set before InitDataGridEvent uses it.
        /// InitializeComponent must run before any access to JwDataGrid_Report or Button_Export.
        /// _SearchCache must exist before InitTemplates hands it to InitDataGrid.
        /// </summary>
        public RegionReport_GroupProvDay()
        {
            
            
            //Module key
            MODULE_PAGE_NAME = $"{typeof(RegionReport_GroupProvDay).FullName}";
            _SummaryRowHelper = new SummaryRowHelper();

            InitializeComponent();
            //左侧绑定的树以及顶部选择的账户
            SelectTreeItems = new List<MLeftTreeFilter>();

            _SearchCache = new SearchCache(GetCommand(), new Column[] { });

            InitDataGridEvent();
            InitTemplates();
        }

        private void InitDataGridEvent()
        {
            JwDataGrid_Report.GetSearchIndex = GetSearchIndexs;
            // The grid calls this with its current filter and sort condition. Rows are read as
            // GroupProvDayItem through the indexes built for that same condition.
            JwDataGrid_Report.LoadData = condition =>
            {
                IJwDataGridItem[] items = _SearchCache.GetIndexs<GroupProvDayItem>(GetSearchIndexs(condition));
                return items;
            };
            JwDataGrid_Report.SearchWatermark = "Search group name";
            JwDataGrid_Report.SearchUnique = $"{MODULE_PAGE_NAME}_307".ToString();

            // The filter and text-search handlers take no action. The sort handler only reads the
            // sorted column's name.
            JwDataGrid_Report.TrackingFilterEvent += OnTrackingFilter;//Filter change
            JwDataGrid_Report.TrackingSortChangedEvent += OnTrackingSortChanged;
            JwDataGrid_Report.TrackingTextSearchEvent += OnTrackingTextSearch;
            Button_Export.Click += Button_Export_Click;
           
            // Starts loading this module's saved templates on a pool thread. The constructor does
            // not wait for it.
            GlobalRefreshAdvSearchList();
            // The grid asks for the summary row through this delegate after loading, passing the
            // same kind of condition as LoadData.
            JwDataGrid_Report.SummaryRowDelegate = GetSummaryRow;
        }

        /// <summary>
        /// Hands the refresh to the grid, which calls LoadData again with its current condition.
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// Builds one SearchIndex per selected tree item, each aimed at the index DBKeyHelper
        /// derives from that item's accId. Every where clause holds the inclusive day range, the
        /// device test when _Device is 0 or more, and the grid's own condition. For example, two
        /// selected accounts with _Device at -1 give two indexes, each holding only the day range
        /// and the grid filter.
        /// </summary>
        private SearchIndex[] GetSearchIndexs(ExGridDataCondition condition)
        {
            List<SearchIndex> searchIndexs = new List<SearchIndex>();
            int sdateValue = DateTimeHelper.GetDay(_SDate);
            int edateValue = DateTimeHelper.GetDay(_EDate);
            foreach (var treeItem in SelectTreeItems)
            {
                var index = DBKeyHelper.GetDBIndex(treeItem.accId);
                WhereBuilder where = new WhereBuilder();
                // A negative _Device adds no device test, so rows for every device are kept.
                if(_Device>=0)
                {
                    where.And(GroupReportProvRegion.Device == _Device);
                }
                 
                where.And(GroupReportProvRegion.Day >= sdateValue & GroupReportProvRegion.Day <= edateValue);
                where.And(condition.Where);

                var searchIndex = new SearchIndex();
                searchIndex.Index = index;
                searchIndex.Where = where;
                searchIndexs.Add(searchIndex);
            }
            // This has a side effect on the shared cache: any caller, including GetSummaryRow,
            // resets the cache's sort to the given condition's sort.
            _SearchCache.Sort = condition.Sort;
            return searchIndexs.ToArray();
        }

        /// <summary>
        /// Selects the display columns from the group province report. It inner-joins the group
        /// list on group id and the account on the group's account id, so report rows without a
        /// matching group and account drop out. The conversion table is left-joined on all four
        /// keys (group, device, day, province), so rows with no conversion data still appear, with
        /// empty conversion columns.
        /// </summary>
        private Command GetCommand()
        {

            var command = GroupReportProvRegion.Select(BRegionReport.DisplayGroupProvDayColumn.Values.ToArray());
            command.InnerJoin(HuiChuan.GroupList, new ColumnPair[] { new ColumnPair(GroupReportProvRegion.GroupId, HuiChuan.GroupList.GroupId) });
            command.InnerJoin(HuiChuan.Account, new ColumnPair[] { new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId) });
            command.LeftJoin(GroupReportConvertProvRegion, new ColumnPair[]
            {
                new ColumnPair(GroupReportProvRegion.GroupId, GroupReportConvertProvRegion.GroupId),
                new ColumnPair(GroupReportProvRegion.Device, GroupReportConvertProvRegion.Device),
                new ColumnPair(GroupReportProvRegion.Day, GroupReportConvertProvRegion.Day),
                new ColumnPair(GroupReportProvRegion.Prov, GroupReportConvertProvRegion.Prov)
            });
            return command;
        }

        /// <summary>
        /// Builds the summary row from the same search indexes as the page data, but runs them
        /// against the summary command and passes both column maps to the helper.
        /// </summary>
        private IJwDataGridItem GetSummaryRow(ExGridDataCondition condition, List<IJwDataGridItem> items)
        {
            Command command = GetSummaryCommand();
            SearchIndex[] searchIndexs = GetSearchIndexs(condition);
            return _SummaryRowHelper.CreateSummaryRow(JwDataGrid_Report, command, searchIndexs, BRegionReport.DisplayGroupProvDaySummaryColumn, BRegionReport.DisplayGroupProvDayColumn);
        }

        /// <summary>
        /// Uses the same two inner joins as GetCommand but no conversion join, and selects the
        /// summary column set. The totals therefore cover only columns reachable through those
        /// joins.
        /// </summary>
        private Command GetSummaryCommand()
        {
            var command = GroupReportProvRegion.Select(BRegionReport.DisplayGroupProvDaySummaryColumn.Values.ToArray());
            command.InnerJoin(HuiChuan.GroupList, new ColumnPair[] { new ColumnPair(GroupReportProvRegion.GroupId, HuiChuan.GroupList.GroupId) });
            command.InnerJoin(HuiChuan.Account, new ColumnPair[] { new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId) });
            return command;
        }

        /// <summary>
        /// Export failures are written to the log only. No message is shown to the user.
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ExportHelper.ExportByFlow(JwDataGrid_Report, "组方-省-日-统计数据报表", FormatExportValue);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("导出账户数据", ex);
            }
        }

        /// <summary>
        /// Produces the text for one exported cell. The raw value is first read as a string, and a
        /// null or empty value gives "--". The switch key is the lowercased Name, or AsName as it
        /// stands when Name is empty. Known keys get a lookup or a fixed format. After that, rate
        /// columns get a percent sign, Double columns get at most two decimals, and anything else
        /// is returned unchanged.
        /// </summary>
        private object FormatExportValue(DataReaderItem dataReaderItem, SqlColumn column)
        {
            string value = (string)dataReaderItem[column];
            if (value == null || String.IsNullOrEmpty(value))
            {
                return "--";
            }
            string columnName = column.Name?.ToLower();
            if (String.IsNullOrEmpty(columnName))
            {
                columnName = column.AsName;
            }
            switch (columnName)
            {
                case "platform":
                    // A value that does not parse becomes 0. A platform id missing from
                    // FilterManager.PlatformName exports as "--".
                    int platform = MyConvert.ToInt(value, 0);
                    if (FilterManager.PlatformName.TryGetValue(platform, out String platformName))
                    {
                        return platformName;
                    }
                    return "--";
                case "accountstatus":
                    return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(value, 0));
                case "pause":
                    return CommonTypeManager.GetPauseDesc(value);
                case "stat":
                    // Status 2 and status 1 each have their own label. Every other value falls to
                    // the default label.
                    int stat = (int)dataReaderItem[column];
                    switch (stat)
                    {
                        case 2:
                            return "投放";
                        case 1:
                            return "暂停";
                        default:
                            return "删除";
                    }
                case "day":
                    // Day is stored as an integer day number and exported as yyyy-MM-dd.
                    DateTime dateTime = DateTimeHelper.GetDateTimeByDay((int)dataReaderItem[column]);
                    return dateTime.ToString("yyyy-MM-dd");

                case "devicename":
                    // Values below 10 get a leading zero. For example, device 3 gives "03 03.0"
                    // and device 12 gives "12 12.0".
                    int device = (int)dataReaderItem[column];
                    string deviceStr = MyConvert.ToString(device);
                    if (device < 10)
                    {
                        deviceStr = "0" + device;
                    }
                    return deviceStr + " " + deviceStr + ".0";//主显示 主显示.0
                case "prov":
                case "city":
                    int prov = (int)dataReaderItem[column];
                    // Province and city codes are both looked up as huichuan regions. An unknown
                    // code exports as "--".
                    RegionItem regionItem = RegionManager.GetRegion(EPlatform.huichuan, MyConvert.ToInt(prov, 0));
                    if (regionItem != null)
                    {
                        return regionItem.Name;
                    }
                    return "--";
            }

            
            // The rate-name check uses the lowercased Name only. A column that has only an AsName
            // never reaches this branch.
            if (!String.IsNullOrEmpty(column.Name) && ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
            {
                //百分比类型
                return FormatRate(value);
            }

            if (column.Column.Type == DataType.Double)
            {
                // "0.##" keeps up to two decimals and drops trailing zeros, so 3.14159 gives
                // "3.14" and 2.0 gives "2".
                return ((double)dataReaderItem[column]).ToString("0.##");
            }

            return value;
        }

        private string FormatRate(object value)
        { 
            // A value that does not convert becomes 0, giving "0%". For example, 12.5 gives
            // "12.5%".
            return String.Format("{0}%", MyConvert.ToDouble(value, 0).ToString("0.##"));
        }

        private void OnTrackingTextSearch(object args)
        {
        }

        private void OnTrackingSortChanged(object args)
        {
            var sName = String.Empty;
            if (args is JwDataGridColumnSort dataGridColumnSort)
            {
                sName = dataGridColumnSort.ColumnSortName;
            }
        }

        private void OnTrackingFilter(object args)
        {
        }

        #region Template
        /// <summary>
        /// Applies a template when its Border is clicked. The template is read from the Border's
        /// Tag. If the template's conditions yield no where clauses, the current filter is left
        /// unchanged. Otherwise the template's where is set under the fixed key
        /// "Column_Template_Key", the same key OnAdvSearchSaved uses, and the grid reloads.
        /// </summary>
        private void btnTemplate_Click(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem searchTemplateItem = null;
            Border button = sender as Border;
            if (button != null)
            {
                searchTemplateItem = button.Tag as MAdvSearchTemplateItem;
            }
            if (searchTemplateItem == null)
            {
                return;
            }

            WhereBuilder rwhere = GetAdvSearchWhere(searchTemplateItem.Conditions);
            if (rwhere.WhereCount <= 0)
            {
                return;
            }
            JwDataGrid_Report.SetFilterCustomWhere("Column_Template_Key", searchTemplateItem.TemplateName, rwhere);
            JwDataGrid_Report.ToRefreshData();
        }
        /// <summary>
        /// ANDs together the where built by AdvSearchManager for each condition, skipping
        /// conditions that yield no clauses. A null or empty list returns an empty builder whose
        /// WhereCount is 0.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            var rwhere = new WhereBuilder();
            if (conditions != null && conditions.Count > 0)
            {
                foreach (var condition in conditions)
                {
                    var where = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                    if (where.WhereCount > 0)
                    {
                        rwhere.And(where);
                    }
                }
            }

            return rwhere;
        }
        /// <summary>
        /// Edit and delete read the template from a Button's Tag, while applying reads it from a
        /// Border's Tag. A sender of any other type does nothing. Edit opens the advanced-search
        /// editor pre-filled with the template, and the editor calls OnAdvSearchSaved when done.
        /// </summary>
        private void btnTemplateEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem searchTemplateItem;
                if (button != null)
                {
                    searchTemplateItem = button.Tag as MAdvSearchTemplateItem;
                    if (searchTemplateItem == null)
                    {
                        return;
                    }

                    ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                    moduleAdvSearch.IniAdvSearch(MODULE_PAGE_NAME,_SearchColumns, OnAdvSearchSaved, searchTemplateItem);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error($"{MODULE_PAGE_NAME} 编辑模板模板 Click", ex);
            }
        }

        /// <summary>
        /// After the user confirms, reloads the stored template list for this module and user and
        /// removes the first entry whose UUID matches. It then saves the list back and refreshes
        /// it. If no UUID matches, the list is saved unchanged.
        /// </summary>
        private void btnTemplateDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem searchTemplateItem;
                if (button != null)
                {
                    searchTemplateItem = button.Tag as MAdvSearchTemplateItem;
                    if (searchTemplateItem == null)
                    {
                        return;
                    }
                    if (JwMessageBox.Show("Confirm Delete Template " + searchTemplateItem.TemplateName + " ?", "Hint", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        var templates = AdvSearchManager.GetSearchTemplates(MODULE_PAGE_NAME, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
                        MAdvSearchTemplateItem removeTemplate = null;
                        foreach (MAdvSearchTemplateItem template in templates)
                        {
                            if (searchTemplateItem.UUID == template.UUID)
                            {
                                removeTemplate = template;
                                break;
                            }
                        }
                        if (removeTemplate != null)
                        {
                            templates.Remove(removeTemplate);
                        }
                        AdvSearchManager.SaveTemplates(MODULE_PAGE_NAME, Prilarix.Data.V3.Ellanix.DataCache.UserId, templates);
                        //更新模板列表
                        GlobalRefreshAdvSearchList();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error($"{MODULE_PAGE_NAME} 删除模板 Click", ex);
            }
        }
        /// <summary>
        /// Passing null as the template opens the editor for a new template instead of an existing
        /// one.
        /// </summary>
        private void btnTemplateAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.IniAdvSearch(MODULE_PAGE_NAME,_SearchColumns, OnAdvSearchSaved, null);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error($"{MODULE_PAGE_NAME} 新建模板 Click", ex);
            }
        }
        /// <summary>
        /// Refreshes the template list first, even when nothing was saved. Unlike
        /// btnTemplate_Click, this applies the saved template's where even when it has no clauses.
        /// </summary>
        private void OnAdvSearchSaved(MAdvSearchTemplateItem thing)
        {
           
            GlobalRefreshAdvSearchList();

            if (thing == null)
            {
                return;
            }
            WhereBuilder rwhere = GetAdvSearchWhere(thing.Conditions);
            JwDataGrid_Report.SetFilterCustomWhere("Column_Template_Key", thing.TemplateName, rwhere);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// Fetches this module's templates for the current user on a pool thread and then posts to
        /// the UI thread through InvokeHelper. Neither step touches the grid directly.
        /// </summary>
        private void GlobalRefreshAdvSearchList()
        {
            //处理 高级搜索模板列表的key
            Prilarix.Common.ThreadHelper.Pool(() =>
            {
                AdvSearchManager.GetSearchTemplates(MODULE_PAGE_NAME, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
                InvokeHelper.BeginInvoke(() => { }, null, true, DispatcherPriority.Normal);
            }, "");
        }
        #endregion
        /// <summary>
        /// Static, so every instance of this control shares one list. InitSearchColumns replaces it
        /// on a pool thread, and each template editor is opened with whatever list is current at
        /// that moment.
        /// </summary>
        private static List<MSearchColumnType> _SearchColumns = new List<MSearchColumnType>();

        /// <summary>
        /// The grid is initialized with the shared cache, the loaded columns and the fixed-column
        /// count. The search columns are built afterwards in the background, so the template
        /// editors may open before they are ready.
        /// </summary>
        private void InitTemplates()
        {
            try
            {
                //初始化高级搜索可用筛选条件
                List<ExGridDataColumn> columns = LoadColumns(out int readOnlyColumn);
                JwDataGrid_Report.InitDataGrid(_SearchCache, columns, null, readOnlyColumn, 120, 50, 800);
                ThreadHelper.Pool(InitSearchColumns, MODULE_PAGE_NAME + "搜索Key获取");
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error($"账户报表配置列自检测异常", ex);
            }
        }

        /// <summary>
        /// Keeps only configured columns that exist in DisplayGroupProvDayColumn, looked up by
        /// lowercased name. Column names already added are skipped. The fixed count returned by
        /// GetColumnConfig is overwritten with 3, and each fixed, non-duplicate column adds one
        /// more. For example, five configured columns with two of them fixed give readOnlyColumn 5.
        /// </summary>
        private List<ExGridDataColumn> LoadColumns(out int readOnlyColumn)
        {
            List<ExColumnConfigModel> configColumnList = ColumnConfigHelper.GetColumnConfig(Columns, out readOnlyColumn);
            var dataGridColumns = new List<ExGridDataColumn>();

            // 固定前三列
            readOnlyColumn = 3;

            foreach (var item in configColumnList)
            {
                if (BRegionReport.DisplayGroupProvDayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn column))
                {
                    CreateColumn(column, out ExGridDataColumn dataGridColumn, out MSearchColumnType searchColumnType);
                    if (dataGridColumn != null)
                    {
                        if (dataGridColumns.Any(p => p.ColumnName == item.ColumnName))
                        {
                            continue;
                        }

                        dataGridColumns.Add(dataGridColumn);
                    }
                    if (item.IsFixed)
                    {
                        readOnlyColumn++;
                    }
                }
            }
            // Stat and day are always added, whatever the configuration says. Inserting stat and
            // then day at index 0 leaves day first and stat second.
            CreateColumn(BRegionReport.DisplayGroupProvDayColumn["stat"], out ExGridDataColumn dataGridColumnStat, out MSearchColumnType searchColumnTypeStat);
            CreateColumn(BRegionReport.DisplayGroupProvDayColumn["day"], out ExGridDataColumn dataGridColumnDay, out MSearchColumnType searchColumnTypeDay);
            dataGridColumns.Insert(0, dataGridColumnStat);
            dataGridColumns.Insert(0, dataGridColumnDay);
            return dataGridColumns;
        }

        /// <summary>
        /// Every display column except day adds a search column type, because day returns none. A
        /// column whose CreateColumn failed is also left out.
        /// </summary>
        private void InitSearchColumns()
        {
            try
            {
                _SearchColumns = new List<MSearchColumnType>();
                foreach (var colum in BRegionReport.DisplayGroupProvDayColumn)
                {
                    CreateColumn(colum.Value, out ExGridDataColumn gridColumn, out MSearchColumnType searchColumnType);
                    if (searchColumnType != null)
                    {
                        _SearchColumns.Add(searchColumnType);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("InitSearchColumnConfig exc", ex);
            }
        }

        /// <summary>
        /// Picks the grid filter and the search type from the lowercased column name. Day uses a
        /// date filter through DateFilter and has no search type. Name and id columns, and the
        /// province, city and province-name columns, use text filters. Stat uses an enum filter
        /// with All as 0 and the two states as 1 and 2. Every other column uses a digit filter. If
        /// anything throws, both outputs are null and the error is logged.
        /// </summary>
        private void CreateColumn(SqlColumn column, out ExGridDataColumn dataColumn, out MSearchColumnType searchColumnType)
        {
            try
            {
                string columnName = column.Name.ToLower();
                switch (columnName)
                {
                    case "day":
                        {
                            dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.Date, null, DateFilter));
                            dataColumn.ColumnTitle = "Date";
                            searchColumnType = null;
                            break;
                        }
                    case "loginname":
                    case "groupname":
                        {
                            dataColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(null));
                            searchColumnType = new MSearchColumnType(column, FilterEnum.Text);
                            break;
                        }
                    case "accountid":
                    case "groupid":
                        {
                            dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText(null));
                            searchColumnType = new MSearchColumnType(column, FilterEnum.Text);
                            break;
                        }
                    case "prov":
                    case "city":
                    case "provname":
                        {
                            dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText(null));
                            searchColumnType = new MSearchColumnType(column, FilterEnum.Text);
                            break;
                        }
                    case "stat":
                        {
                            //条目状态
                            List<MEnumFilterItem> enumFilterItems = new List<MEnumFilterItem>();
                            enumFilterItems.Add(new MEnumFilterItem { Text = "All", Value = 0 });
                            enumFilterItems.Add(new MEnumFilterItem { Text = "暂停", Value = 1 });
                            enumFilterItems.Add(new MEnumFilterItem { Text = "投放", Value = 2 });
                            dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(enumFilterItems, null));
                            searchColumnType = new MSearchColumnType(column, FilterEnum.Enum, enumFilterItems);
                            break;
                        }
                    default:
                        {
                            string title = column.Title;
                            // The suffix test runs on the original Name, not the lowercased one,
                            // so it is case-sensitive. A column whose name ends in money, charged
                            // or cost gets the currency mark in both the grid title and the search
                            // title.
                            if (column.Name.EndsWith("money"))
                            {
                                title += "(￥)";
                            }
                            else if (column.Name.EndsWith("charged"))
                            {
                                title += "(￥)";
                            }
                            else if (column.Name.EndsWith("cost"))
                            {
                                title += "(￥)";
                            }
                            dataColumn = new ExGridDataColumn(column, title, false, true, new ExGridDataFilterDigit(null), null);
                            searchColumnType = new MSearchColumnType(column, FilterEnum.Digit, null, title);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                dataColumn = null;
                searchColumnType = null;
                LogHelper.Logger.Error("获取账户控制器配置异常", ex);
            }
        }

        /// <summary>
        /// Needs at least two values in the filter's value list. The first two are converted to day
        /// numbers and combined into an inclusive range, so choosing the same date twice matches
        /// that one day. With fewer than two values it returns null.
        /// </summary>
        private WhereBuilder DateFilter(SqlColumn arg1, MSearchFilter arg2)
        {
            if (arg2.FilterItem.ValueList.Count > 1)
            {
                int sValue = DateTimeHelper.GetDay(MyConvert.ToDateTime(arg2.FilterItem.ValueList[0]));
                int eValue = DateTimeHelper.GetDay(MyConvert.ToDateTime(arg2.FilterItem.ValueList[1]));
                return arg1.Column >= sValue & arg1.Column <= eValue;
            }
            return null;
        }

        /// <summary>
        /// Re-reads the column configuration after it changes, rebuilds the shared search columns
        /// in the background, resets the grid's columns on the same cache and reloads the data.
        /// </summary>
        internal void ChangeColumn()
        {
            try
            {
                List<ExGridDataColumn> columns = LoadColumns(out int readOnlyColumn);
                ThreadHelper.Pool(InitSearchColumns, MODULE_PAGE_NAME + "搜索Key获取");
                JwDataGrid_Report.ResetColumn(_SearchCache, columns, null, readOnlyColumn);
                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("账户报表配置列更改异常", ex);
            }
        }
    }
}
