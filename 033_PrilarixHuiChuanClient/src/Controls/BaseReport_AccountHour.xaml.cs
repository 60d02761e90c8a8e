/*
 * Shows an hourly account report in a grid, with export, a summary row, column setup and saved
 * advanced-search templates. GetCommand builds one query over AccountReportHour, joined to Account
 * and to the hourly conversion table, and the constructor hands it to _SC. Each time the grid
 * needs rows, it calls GetSearchIndex, which turns every selected tree item into a database index
 * plus a shared filter, and LoadData then reads rows through _SC. The constructor's order matters:
 * the XAML controls, _SC and SelectTreeItems must exist before the event wiring and InitDataGrid
 * use them. The search-column list is static, so every instance shares it, and a pool thread fills
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using BaseReportAccount = Prilarix.HuiChuan.Client.Helpers.OperationHelper;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Controls
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// BaseReport_AccountHour.xaml 的交互逻辑
    /// </summary>
    public partial class BaseReport_AccountHour : MainControlContent
    {
        #region 定义变量字段
        /// <summary>
        /// Built once in the constructor from GetCommand and passed to the grid by InitDataGrid and
        /// ChangeColumns. GetSearchIndex writes the grid's sort into it, and LoadData reads rows
        /// through it.
        /// </summary>
        private SearchCache _SC;
        /// <summary>
        /// 模块Id
        /// </summary>
        private readonly string ModuleId;
        /// <summary>
        /// 报表业务逻辑
        /// </summary>
        private BaseReportAccount _BA;

        #endregion

        /// <summary>
        /// 构造
        /// </summary>
        public BaseReport_AccountHour()
        {
            // Appending an empty string turns the module id into text. The result is the key for
            // saved templates, SearchUnique, pool thread names and log prefixes.
            ModuleId = ModuleSDUuid.huichuan_base_report_account_hour + "";
            _BA = new BaseReportAccount();
            // Must run before InitEvent and InitDataGrid, because both use JwDataGrid_Report and
            // Button_Export, which the XAML creates here.
            InitializeComponent();

            // Starts empty, so GetSearchIndex returns no indexes until tree items are selected.
            // Each selected item later yields one index.
            SelectTreeItems = new List<MLeftTreeFilter>();
            // Must be created before InitDataGrid, which passes _SC to the grid.
            _SC = new SearchCache(GetCommand());

            InitEvent();
            InitDataGrid();
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        private void InitEvent()
        {
            // The grid calls these two delegates back whenever it refreshes, so any grid filter or
            // sort reaches the query through them.
            JwDataGrid_Report.GetSearchIndex = GetSearchIndex;
            JwDataGrid_Report.LoadData = LoadData;
            JwDataGrid_Report.SearchWatermark = "按时段查询";
            // Joins ModuleId and a fixed suffix with the separator, giving this report's text
            // search its own key.
            JwDataGrid_Report.SearchUnique = ModuleId + Constant.CN_LineSeparated + 307.ToString();
            JwDataGrid_Report.TrackingFilterEvent += Tracking_Filter;
            JwDataGrid_Report.TrackingSortChangedEvent += Tracking_Sort;
            JwDataGrid_Report.TrackingTextSearchEvent += Tracking_TextSearch;
            Button_Export.Click += Button_Export_Click;
            // Starts loading the saved templates on a pool thread, so the constructor does not
            // wait for the database.
            AddAdvSearchMenu();
            // The grid asks CreateSummaryRow for its totals row with the same condition it uses
            // for paging.
            JwDataGrid_Report.SummaryRowDelegate = CreateSummaryRow;
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            // The grid then calls LoadData again with its current condition.
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// Returns one SearchIndex for each selected tree item. All of them share the same filter,
        /// but each targets the database index that DBKeyHelper.GetDBIndex gives for that item's
        /// accId.
        /// </summary>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            List<SearchIndex> indexs = new List<SearchIndex>();
            // The start and end dates become day numbers, the form AccountReportHour.Day is stored
            // in. Both ends of the range are inclusive.
            int day1_2 = DateTimeHelper.GetDay(_SDate);
            int day2_2 = DateTimeHelper.GetDay(_EDate);
            foreach (MLeftTreeFilter item in SelectTreeItems)
            {
                // Each item gets a fresh builder: an optional device clause, the day range, and
                // then the grid's own condition.Where, all joined with AND.
                WhereBuilder where = new WhereBuilder();
                // A negative _Device means no device filter. For example, -1 adds no clause, while
                // 0 or higher keeps only that device.
                if (_Device >= 0)
                {
                    where.And(AccountReportHour.Device == _Device);
                }
                where.And(AccountReportHour.Day >= day1_2
                    & AccountReportHour.Day <= day2_2);
                where.And(condition.Where);
                indexs.Add(new SearchIndex()
                {
                    Index = DBKeyHelper.GetDBIndex(item.accId),
                    Where = where
                });
            }
            // A side effect: both LoadData and CreateSummaryRow call this method, so _SC always
            // carries the grid's latest sort.
            _SC.Sort = condition.Sort;
            return indexs.ToArray();
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private IJwDataGridItem[] LoadData(ExGridDataCondition condition)
        {
            // Reads the rows as BaseReportAccountHourItem objects from every index in one call.
            IJwDataGridItem[] items = _SC.GetIndexs<BaseReportAccountHourItem>(GetSearchIndex(condition));
            return items;
        }

        /// <summary>
        /// 返回构建查询命令
        /// </summary>
        /// <returns></returns>
        private Command GetCommand()
        {
            // The selected columns come from DisplayBaseHourColumn. CreateColumns and
            // CreatbrilaViaColumn look up grid columns by lower-cased name in the same dictionary,
            // so a column must be added there to be queryable.
            Command command = AccountReportHour.Select(BAccountReport.DisplayBaseHourColumn.Values.ToArray());
            // Being an inner join, it drops any hourly row that has no matching Account row.
            command.InnerJoin(HuiChuan.Account, new ColumnPair[] {
                new ColumnPair(AccountReportHour.AccountId, HuiChuan.Account.AccountId)
            });
            // Being a left join on account, day and hour, it keeps hourly rows that have no
            // conversion data. For those rows the conversion columns come back empty.
            command.LeftJoin(AccountReportConvertHour, new ColumnPair[] {
                new ColumnPair(AccountReportHour.AccountId, AccountReportConvertHour.AccountId),
                new ColumnPair(AccountReportHour.Day, AccountReportConvertHour.Day),
                new ColumnPair(AccountReportHour.Hour, AccountReportConvertHour.Hour)
            });

            return command;
        }

        /// <summary>
        /// 创建汇总行
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private IJwDataGridItem CreateSummaryRow(ExGridDataCondition condition, List<IJwDataGridItem> items)
        {
            // The summary query selects the summary column set and has only the Account join, not
            // the conversion join.
            Command command = GetCommandExport();
            SearchIndex[] indexs = GetSearchIndex(condition);

            // Passes both the summary columns and the display columns, together with the same
            // indexes the page load uses.
            return _BA.CreateSummaryRow(JwDataGrid_Report, command, indexs, BAccountReport.DisplayBaseHourSummaryColumn, BAccountReport.DisplayBaseHourColumn);
        }

        /// <summary>
        /// 获取模块查询对象
        /// </summary>
        /// <returns></returns>
        private Command GetCommandExport()
        {
            Command command = AccountReportHour.Select(BAccountReport.DisplayBaseHourSummaryColumn.Values.ToArray());
            command.InnerJoin(HuiChuan.Account, new ColumnPair[] {
                new ColumnPair(AccountReportHour.AccountId, HuiChuan.Account.AccountId)
            });
            return command;
        }

        /// <summary>
        /// 导出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            // Export failures are only written to the business log. The user sees no message.
            try
            {
                // The export flow calls ExportBaseCallback for each cell to turn the raw value
                // into text.
                ExportHelper.ExportByFlow(JwDataGrid_Report, "时段报表", ExportBaseCallback);
            }
            catch (Exception ex)
            {
                LogHelper.Error(JwLogName.Business, ex);
            }
        }

        /// <summary>
        /// 导出回调
        /// </summary>
        /// <param name="item"></param>
        /// <param name="column"></param>
        private object ExportBaseCallback(DataReaderItem item, SqlColumn column)
        {
            // The raw cell value is read as a string. Null or empty cells always export as "-".
            string value = (string)item[column];
            if (value == null || string.IsNullOrEmpty(value))
            {
                return "-";
            }

            // The name is lower-cased to match the case labels. When Name is empty, AsName is used
            // unchanged, so it only matches a label if it is already lower case.
            string columnName = column.Name?.ToLower();
            if (string.IsNullOrEmpty(columnName))
            {
                columnName = column.AsName;
            }
            switch (columnName)
            {
                case "platformid":
                    {
                        // Text that does not parse becomes 0. Any id missing from
                        // FilterManager.PlatformName exports as "-".
                        int platformId = value.ToInt(0);
                        if (FilterManager.PlatformName.TryGetValue(platformId, out var name1))
                        {
                            return name1;
                        }
                        return "-";
                    }
                case "status":
                    return value.ToInt(0).GetBdStatusDesc();
                case "pause":
                    return value.GetPauseDesc();
                case "hasrealtimelog":
                    int pause2 = (int)item[column];
                    // The value 2 exports as 有日志 and 1 as 无日志. Every other value, 0 included,
                    // exports as 未知.
                    switch (pause2)
                    {
                        case 2:
                            return "有日志";
                        case 1:
                            return "无日志";
                        default:
                            return "未知";
                    }
                case "day":
                    {
                        // Converts the stored day number back to a date and writes it as
                        // yyyy-MM-dd.
                        DateTime time = DateTimeHelper.GetDateTimeByDay((int)item[column]);
                        return time.ToString("yyyy-MM-dd");
                    }
                case "hour":
                    {
                        int hour = (int)item[column];
                        string hourStr = MyConvert.ToString(hour);
                        // Single-digit hours get a leading zero, so 7 becomes "07:00~07:59" and 13
                        // becomes "13:00~13:59".
                        if (hour < 10)
                        {
                            hourStr = "0" + hour;
                        }
                        return hourStr + ":00" + "~" + hourStr + ":59";
                    }
                default:
                    // Columns listed in ExportHelper.DicRateName export as percentages. That check
                    // comes before the double check, so a rate column that is also a double still
                    // gets "%".
                    if (!string.IsNullOrEmpty(column.Name)
                        && ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
                    {
                        return ExportForPercent(value);
                    }
                    //浮点数
                    if (column.Column.Type == DataType.Double)
                    {
                        // Other double columns use the shared ExportHelper.Format_Df2 format.
                        return ((double)item[column]).ToString(ExportHelper.Format_Df2);
                    }
                    break;
            }
            // Any column no case handles exports as its raw text.
            return value;
        }

        /// <summary>
        /// 百分比转换
        /// </summary>
        /// <param name="objValue"></param>
        /// <returns></returns>
        private string ExportForPercent(object objValue)
        {
            // Text that does not parse becomes 0 and exports as "0.00%". For example, "3.5"
            // becomes "3.50%".
            return objValue.ToDouble(0).ToString("0.00") + "%";
        }

        private void Tracking_TextSearch(object obj)
        {
            // Each tracking call sends the same code and report name. A fixed numeric id tells
            // search, sort and filter events apart.
            TrackingManager.ClickAsync(ETrackCode.rp_time, 2001001L, "按时段搜索", "时段报表");
        }

        /// <summary>
        /// 跟踪列排序，点击事件
        /// </summary>
        /// <param name="obj"></param>
        private void Tracking_Sort(object obj)
        {
            // If obj is not a JwDataGridColumnSort, the event is still sent, with the bare name
            // "sort_".
            string columnName = string.Empty;
            if (obj is JwDataGridColumnSort sort)
            {
                columnName = sort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.rp_time, 2003001L, "sort_" + columnName, "时段报表");
        }

        /// <summary>
        /// 跟踪事件
        /// </summary>
        /// <param name="obj"></param>
        private void Tracking_Filter(object obj)
        {
            // Only ExGridDataColumn senders are tracked. Any other object is ignored.
            if (obj is ExGridDataColumn column)
            {
                TrackingManager.ClickAsync(ETrackCode.rp_time, 2002001L, "filter_" + column.ColumnName, "时段报表");
            }
        }

        /// <summary>
        /// 高级搜索筛选点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ItemBorder_Common_MouseDown(object sender, RoutedEventArgs e)
        {
            // The clicked Border carries its template in Tag. A sender with no template does
            // nothing.
            MAdvSearchTemplateItem item = null;
            if (sender is Border border)
            {
                item = border.Tag as MAdvSearchTemplateItem;
            }
            if (item == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(item.Conditions);
            // A template whose conditions produce no clause is not applied, so the grid keeps its
            // current filter and is not refreshed.
            if (where.WhereCount <= 0)
            {
                return;
            }
            // The where is set under the custom filter key "advsearch", with the template name as
            // its label, and then the grid reloads.
            JwDataGrid_Report.SetFilterCustomWhere("advsearch", item.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
            return;
        }

        /// <summary>
        /// 获取高级查询条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Null or empty conditions give an empty builder, with WhereCount 0. Conditions that
            // produce no clause are skipped, and the rest are joined with AND.
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (MAdvSearchColumnCondition item in conditions)
            {
                WhereBuilder cwb = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (cwb.WhereCount > 0)
                {
                    where.And(cwb);
                }
            }
            return where;
        }

        /// <summary>
        /// 模版item点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnEditItem_Common_MouseDown(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem item = null;
                if (sender is Button tmpEditItem)
                {
                    item = tmpEditItem.Tag as MAdvSearchTemplateItem;
                }
                if (item == null)
                {
                    return;
                }
                // Opens the editor with the current _SearchColumns, so it only offers the columns
                // CreatbrilaViaColumn has added by then. EventCallBackAdvChange runs when the
                // editor reports a change.
                ModuleAdvSearch moduleAdv = new ModuleAdvSearch();
                moduleAdv.IniAdvSearch(ModuleId, _SearchColumns, EventCallBackAdvChange, item);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ModuleId + "," + "BtnEditItem_Common_MouseDown异常", ex);
            }
        }

        /// <summary>
        /// 模版item删除事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDeleteItem_Common_MouseDown(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem item = null;
                if (sender is Button tmpEditItem)
                {
                    item = tmpEditItem.Tag as MAdvSearchTemplateItem;
                }
                if (item == null)
                {
                    return;
                }
                // Deletion continues only if the user answers Yes.
                if (JwMessageBox.Show($"确定要删除 {item.TemplateName} 筛选条件？", "删除提示", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    return;
                }
                // The templates are reloaded and matched by UUID, because the item taken from Tag
                // is not the object held in this freshly loaded list.
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(ModuleId, DataCache.UserId, DataBase);
                MAdvSearchTemplateItem itemTemplate = null;
                foreach (MAdvSearchTemplateItem templateItem in templates)
                {
                    if (item.UUID == templateItem.UUID)
                    {
                        itemTemplate = templateItem;
                        break;
                    }
                }
                if (itemTemplate != null)
                {
                    templates.Remove(itemTemplate);
                }
                // When no UUID matches, the unchanged list is saved. Either way, the menu is
                // rebuilt afterwards.
                AdvSearchManager.SaveTemplates(ModuleId, DataCache.UserId, templates);
                AddAdvSearchMenu();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ModuleId + "," + "BtnDeleteItem_Common_MouseDown异常", ex);
            }
        }

        /// <summary>
        /// 新建模版
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewItem_Common_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleAdv = new ModuleAdvSearch();
                // Passing null as the item opens the editor for a new template.
                moduleAdv.IniAdvSearch(ModuleId, _SearchColumns, EventCallBackAdvChange, null);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ModuleId + "," + "NewItem_Common_Click异常", ex);
            }
        }

        /// <summary>
        /// 高级查询发生变化
        /// </summary>
        private void EventCallBackAdvChange(MAdvSearchTemplateItem writeItem)
        {
            // The menu is rebuilt even when writeItem is null. In that case no filter is applied.
            AddAdvSearchMenu();
            if (writeItem == null)
            {
                return;
            }
            // Unlike the menu click, this path sets the filter and refreshes even when the
            // conditions give an empty where.
            WhereBuilder where = GetAdvSearchWhere(writeItem.Conditions);
            JwDataGrid_Report.SetFilterCustomWhere("advsearch", writeItem.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 添加高级搜索到菜单
        /// </summary>
        private void AddAdvSearchMenu()
        {
            // Runs the template database read on a pool thread. This method discards the loaded
            // templates, and AfterAddAdvSearchMenu is called next, still on that thread.
            ThreadHelper.Pool(new Action(() =>
            {
                AdvSearchManager.GetSearchTemplates(ModuleId, DataCache.UserId, DataBase);
                this.AfterAddAdvSearchMenu();
            }), "");
        }

        /// <summary>
        /// 添加高级搜索到菜单
        /// </summary>
        private void AfterAddAdvSearchMenu()
        {
            // This method runs on the pool thread, so any UI work here must go through
            // InvokeHelper.BeginInvoke.
            InvokeHelper.BeginInvoke(new Action(() =>
            {
            }));
        }

        #region 初始化列表头

        /// <summary>
        /// Builds the visible columns and the frozen count, initializes the grid with _SC, and then
        /// builds the search columns in the background.
        /// </summary>
        private void InitDataGrid()
        {
            try
            {
                int frozen;
                List<ExGridDataColumn> init_columns = CreateColumns(out frozen);
                JwDataGrid_Report.InitDataGrid(_SC, init_columns, null, frozen, new double?(120), new double?(50), new double?(800));
                // The thread name is derived from ModuleId.
                ThreadHelper.Pool(new Action(this.CreatbrilaViaColumn), ModuleId + "_CreatbrilaViaColumn");
            }
            catch (Exception ex)
            {
                LogHelper.Error(JwLogName.Business, ex);
            }
        }

        /// <summary>
        /// 默认显示的列表
        /// </summary>
        private static readonly List<ColumnConfigEnum> _List = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.rptchour_accountstatus,
            ColumnConfigEnum.rptchour_adtype,
            ColumnConfigEnum.rptchour_bid,
            ColumnConfigEnum.rptchour_budget,
            ColumnConfigEnum.rptchour_feedstatus,
            ColumnConfigEnum.rptchour_price,
            ColumnConfigEnum.rptchour_price_include_convert
        };

        /// <summary>
        /// 获取所有开启的列
        /// </summary>
        /// <returns></returns>
        private List<ExGridDataColumn> CreateColumns(out int frozen)
        {
            int num;
            // ColumnConfigHelper receives _List. The grid's columns and their order follow the
            // config list it returns.
            List<ExColumnConfigModel> columnConfig = ColumnConfigHelper.GetColumnConfig(_List, out num);
            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            // Starts at 3 and adds one for each fixed column found in the dictionary. For example,
            // two fixed columns give 5. Config entries whose names are not dictionary keys are
            // neither shown nor counted.
            frozen = 3;
            foreach (ExColumnConfigModel item in columnConfig)
            {
                SqlColumn sqlColumn;
                // The lookup uses the lower-cased config name, because the dictionary keys are
                // lower case.
                if (BAccountReport.DisplayBaseHourColumn.TryGetValue(item.ColumnName.ToLower(), out sqlColumn))
                {
                    ExGridDataColumn dc;
                    MSearchColumnType sc;
                    CreateColumn(sqlColumn, out dc, out sc);
                    // CreateColumn sets dc to null when it throws, and such a column is left out.
                    if (dc != null)
                    {
                        columns.Add(dc);
                    }
                    if (item.IsFixed)
                    {
                        frozen++;
                    }
                }
            }
            ExGridDataColumn exGridDataColumn;
            MSearchColumnType mSearchColumnType;
            // The indexer throws KeyNotFoundException if "day" or "hour" is not a key. That
            // exception reaches the try block in InitDataGrid or ChangeColumns.
            CreateColumn(BAccountReport.DisplayBaseHourColumn["day"], out exGridDataColumn, out mSearchColumnType);
            ExGridDataColumn exGridDataColumn2;
            MSearchColumnType mSearchColumnType2;
            CreateColumn(BAccountReport.DisplayBaseHourColumn["hour"], out exGridDataColumn2, out mSearchColumnType2);
            // The day and hour columns always come first and second, ahead of every configured
            // column.
            columns.Insert(0, exGridDataColumn);
            columns.Insert(1, exGridDataColumn2);
            return columns;
        }

        /// <summary>
        /// 创建搜索项
        /// </summary>
        private void CreatbrilaViaColumn()
        {
            try
            {
                // Assigning a new list replaces the static one for every instance. Columns whose
                // sc is null, such as day, are left out.
                _SearchColumns = new List<MSearchColumnType>();
                foreach (KeyValuePair<string, SqlColumn> item in BAccountReport.DisplayBaseHourColumn)
                {
                    ExGridDataColumn dc;
                    MSearchColumnType sc;
                    CreateColumn(item.Value, out dc, out sc);
                    if (sc != null)
                    {
                        _SearchColumns.Add(sc);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(JwLogName.Business, ex);
            }
        }

        private void CreateColumn(SqlColumn sqlColumn, out ExGridDataColumn dc, out MSearchColumnType sc)
        {
            try
            {
                // The column type is chosen by lower-cased name: day, account name or id,
                // hasrealtimelog, and a numeric default for everything else.
                switch (sqlColumn.Name.ToLower())
                {
                    case "day":
                        {
                            // The day column is filtered by a date range through GetDayWhere, is
                            // not text-searchable, and has the title "搜索".
                            dc = new ExGridDataColumn(sqlColumn, canSearch: false, filter: new ExGridDataFilter(JwDataGridFilterType.Date, null, GetDayWhere)){
                                ColumnTitle = "搜索"
                            };
                            // The day column gets no advanced-search entry, so CreatbrilaViaColumn
                            // skips it.
                            sc = null;
                            break;
                        }
                    case "accountname":
                    case "accountid":
                        {
                            // Account name and id are the only columns that take part in text
                            // search.
                            dc = new ExGridDataColumn(sqlColumn, canSearch: true, filter: new ExGridDataFilterText(null));
                            sc = new MSearchColumnType(sqlColumn, FilterEnum.Text, null, "", "");
                            break;
                        }
                    case "hasrealtimelog":
                        {
                            // The filter choices are 0, 1 and 2, the same stored values
                            // ExportBaseCallback translates on export.
                            List<MEnumFilterItem> list = new List<MEnumFilterItem>();
                            list.Add(new MEnumFilterItem
                            {
                                Text = "已下线",
                                Value = 0L
                            });
                            list.Add(new MEnumFilterItem
                            {
                                Text = "无日志",
                                Value = 1L
                            });
                            list.Add(new MEnumFilterItem
                            {
                                Text = "有日志",
                                Value = 2L
                            });
                            dc = new ExGridDataColumn(sqlColumn, canSearch: false, filter: new ExGridDataFilterEnum(list, null));
                            sc = new MSearchColumnType(sqlColumn, FilterEnum.Enum, list, "", "");
                            break;
                        }
                    default:
                        {
                            string columnTitle = sqlColumn.Title;
                            // Names ending in "ctr" get "(%)" appended to their title, in both the
                            // grid and the advanced search.
                            if (sqlColumn.Name.EndsWith("ctr"))
                            {
                                columnTitle += "(%)";
                            }
                            else if (sqlColumn.Name.EndsWith("shopctr"))
                            {
                                columnTitle += "(%)";
                            }
                            else if (sqlColumn.Name.EndsWith("hitctr"))
                            {
                                columnTitle += "(%)";
                            }
                            dc = new ExGridDataColumn(sqlColumn, columnTitle, canSearch: false, filter: new ExGridDataFilterDigit(null));
                            sc = new MSearchColumnType(sqlColumn, FilterEnum.Digit, null, columnTitle, "");
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // On failure both outputs are null, so callers skip the column instead of adding
                // half-built entries.
                dc = null;
                sc = null;
                LogHelper.Error("获取列异常", ex);
            }
        }

        /// <summary>
        /// 日期范围筛选条件
        /// </summary>
        /// <param name="column"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private WhereBuilder GetDayWhere(SqlColumn column, MSearchFilter filter)
        {
            // Needs at least two values, start and end, and builds an inclusive day-number range
            // from them. With fewer values it returns null.
            if (filter.FilterItem.ValueList.Count > 1)
            {
                int day1 = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                int day2 = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));
                return column.Column >= day1 & column.Column <= day2;
            }
            return null;
        }

        #endregion

        /// <summary>
        /// 重新设置显示的列
        /// </summary>
        internal void ChangeColumns()
        {
            // Re-reads the column config, rebuilds the search columns in the background, resets
            // the grid on the same _SC, and reloads the data.
            try
            {
                int frozen;
                List<ExGridDataColumn> init_columns = CreateColumns(out frozen);
                ThreadHelper.Pool(new Action(this.CreatbrilaViaColumn), ModuleId + "_CreatbrilaViaColumn");
                JwDataGrid_Report.ResetColumn(_SC, init_columns, null, frozen);
                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error("根据权限重新获列异常", ex);
            }
        }

        /*新搜索代码块*/
        /// <summary>
        /// 搜索列
        /// </summary>
        private static List<MSearchColumnType> _SearchColumns = new List<MSearchColumnType>();
    }
}
