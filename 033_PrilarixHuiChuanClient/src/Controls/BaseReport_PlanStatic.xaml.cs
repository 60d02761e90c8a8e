/*
 * Shows a plan-level report grid over per-plan statistics rows, with a summary row, Excel-style
 * export and saved advanced-search templates. The constructor builds a SearchCache around a query
 * that inner-joins the statistics table to plans, groups and accounts. It then wires the grid so
 * that every data or summary request goes through GetRequestGridData. That method turns the
 * selected tree items into one SearchIndex each and stores the grid's sort on the shared cache.
 * Grid columns and advanced-search filter descriptors both come from dealExColumn, which maps each
 * lower-cased column name to a column kind and filter type. Template clicks and saves turn stored
 * conditions into a WhereBuilder and apply it as the grid's custom "STemplate" filter before
 * refreshing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using QuaveNor;
using DateTimeHelper = Prilarix.Common.DateTimeHelper;
using HuiChuanDb = Prilarix.Data.V3.HuiChuan;
using PlanReportService = Prilarix.HuiChuan.Client.Helpers.OperationHelper;
using _log = Prilarix.HuiChuan.Client.MyLogger;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// BaseReport_PlanStatic.xaml 的交互逻辑
    /// </summary>
    public partial class BaseReport_PlanStatic : MainControlContent
    {

        #region 构造

        /// <summary>
        /// Order matters here: SelectTreeItems must exist before any data request, and _searchCache
        /// must be built before InitAdvSearch, because InitAdvSearch hands the cache to
        /// JwDataGrid_Report.InitDataGrid. The cache starts with an empty column array; the visible
        /// columns are supplied to the grid later by GetExColumns.
        /// </summary>
        public BaseReport_PlanStatic()
        {
            InitializeComponent();
            SelectTreeItems = new List<MLeftTreeFilter>();
            // The cache holds the joined detail query from GetReportCommand; per-request indexes,
            // where clauses and sort are added to it later.
            _searchCache = new SearchCache(GetReportCommand(), new Column[] { });
            InitDataGrid();
            InitAdvSearch();
            // DateRangeText is static, so every instance shares it and it reads the dates of the
            // most recently constructed report.
            DateRangeText = FormatDateRange;
        }
        #endregion

        #region 字段公用
        /// <summary>
        /// Shared by the detail load, the column setup and DisplayColumnChanged; GetRequestGridData
        /// overwrites its Sort on every detail and summary request.
        /// </summary>
        private SearchCache _searchCache;//搜索缓存

        /// <summary>
        /// Invoking GetDayText before any instance has been constructed invokes a null delegate and
        /// throws NullReferenceException.
        /// </summary>
        internal static Func<string> DateRangeText;
        internal static string GetDayText() => DateRangeText();

        #endregion

        #region 绑定
        /// <summary>
        /// The grid refresh calls back into the GetSearchIndex and LoadData delegates that
        /// InitDataGrid installs.
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_Report.ToRefreshData();
        }
        #endregion
        #region 初始化控件

        #region DataGrid 部分
        /// <summary>
        /// Serves as the storage key for saved templates, as the prefix of the grid's SearchUnique
        /// key, and in pool-thread names and log messages.
        /// </summary>
        private readonly string UserControlKey = "PlanStatic_Base";

        private PlanReportService planReportService = new PlanReportService();

        private void InitDataGrid()
        {
            // Both delegates build their indexes through GetRequestGridData, so detail rows and
            // search indexes use the same accounts, where clause and sort.
            JwDataGrid_Report.GetSearchIndex = GetRequestGridData;
            JwDataGrid_Report.LoadData = condition => _searchCache.GetIndexs<BaseReportPlanStaticItem>(GetRequestGridData(condition));
            JwDataGrid_Report.SearchWatermark = "搜账户名称";//搜索控件的 提示文字
            // Evaluates to "PlanStatic_Base_RuleList_307".
            JwDataGrid_Report.SearchUnique = UserControlKey + "_" + $"RuleList_{307}";//搜索Key
            JwDataGrid_Report.TrackingFilterEvent += JwDataGrid_List_TrackingFilterEvent;
            JwDataGrid_Report.TrackingSortChangedEvent += JwDataGrid_List_TrackingSortChangedEvent;
            JwDataGrid_Report.TrackingTextSearchEvent += JwDataGrid_List_TrackingTextSearchEvent;
            Button_Export.Click += Button_Export_Click;

            //添加常用模版
            AddTemplate();
            // The summary row is requested separately from the detail rows, through
            // SummaryRowDelegate.
            JwDataGrid_Report.SummaryRowDelegate = SummaryRowDelegate;
        }


        /// <summary>
        /// Builds one SearchIndex per selected tree item, e.g. two selected accounts give two
        /// indexes with different database indexes from DBKeyHelper.GetDBIndex but the same filter.
        /// Each index gets its own WhereBuilder ANDed with the grid's Where, and
        /// DBKeyHelper.ReportStatis is called for each with _SDate, _EDate and _Device. With no
        /// selected items the array is empty. The grid's sort is stored on the shared cache as a
        /// side effect.
        /// </summary>
        private SearchIndex[] GetRequestGridData(ExGridDataCondition condition)
        {
            var indexs = new List<SearchIndex>();
            foreach (var item in SelectTreeItems)
            {
                var si = new SearchIndex();
                si.Index = DBKeyHelper.GetDBIndex(item.accId);
                var wb = new WhereBuilder();
                wb.And(condition.Where);
                si.Where = wb;
                indexs.Add(si);
                DBKeyHelper.ReportStatis(HuiChuanDb.PlanReportConvertStatis, si.Index, _SDate,
                    _EDate, _Device);
            }

            _searchCache.Sort = condition.Sort;
            return indexs.ToArray();
        }
        /// <summary>
        /// Selects the detail display columns and joins statistics.PlanId to PlanList.PlanId,
        /// PlanList.GroupId to GroupList.GroupId, and GroupList.AccountId to Account.AccountId.
        /// Because all three are inner joins, a statistics row with no matching plan, group or
        /// account is left out of the result.
        /// </summary>
        private Command GetReportCommand()
        {
            var command = HuiChuanDb.PlanReportConvertStatis.Select(BPlanReport.DisplayBaseStaticColumn.Values.ToArray());

            command.InnerJoin(HuiChuanDb.PlanList, new ColumnPair[]
            {
                new ColumnPair(HuiChuanDb.PlanList.PlanId, HuiChuanDb.PlanReportConvertStatis.PlanId)
            });
            command.InnerJoin(HuiChuanDb.GroupList, new ColumnPair[]
            {
                new ColumnPair(HuiChuanDb.PlanList.GroupId, HuiChuanDb.GroupList.GroupId)
            });
            command.InnerJoin(HuiChuanDb.Account, new ColumnPair[]
            {
                new ColumnPair(HuiChuanDb.GroupList.AccountId, HuiChuanDb.Account.AccountId)
            });
            return command;
        }

        /// <summary>
        /// Reuses GetRequestGridData so the summary covers the same accounts and filter as the
        /// detail rows; that call also rewrites the cache's Sort.
        /// </summary>
        private Prilarix.Control.IJwDataGridItem SummaryRowDelegate(ExGridDataCondition condition,
        List<Prilarix.Control.IJwDataGridItem> currentList)
        {

            var command = GetReportSummaryCommand();
            var sis = GetRequestGridData(condition);


            // Both the summary and the detail column maps are passed to CreateSummaryRow.
            return planReportService.CreateSummaryRow(JwDataGrid_Report, command, sis, BPlanReport.DisplayBaseStaticSummaryColumn, BPlanReport.DisplayBaseStaticColumn);
        }

        /// <summary>
        /// Same join chain as GetReportCommand with the summary column set; the two must stay
        /// identical or the totals would be computed over a different row set than the detail grid
        /// shows.
        /// </summary>
        private Command GetReportSummaryCommand()
        {
            var command = HuiChuanDb.PlanReportConvertStatis.Select(BPlanReport.DisplayBaseStaticSummaryColumn.Values.ToArray());

            command.InnerJoin(HuiChuanDb.PlanList, new ColumnPair[]
            {
                new ColumnPair(HuiChuanDb.PlanList.PlanId, HuiChuanDb.PlanReportConvertStatis.PlanId)
            });
            command.InnerJoin(HuiChuanDb.GroupList, new ColumnPair[]
            {
                new ColumnPair(HuiChuanDb.PlanList.GroupId, HuiChuanDb.GroupList.GroupId)
            });
            command.InnerJoin(HuiChuanDb.Account, new ColumnPair[]
            {
                new ColumnPair(HuiChuanDb.GroupList.AccountId, HuiChuanDb.Account.AccountId)
            });
            return command;
        }




        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each exported cell passes through this lambda, which returns the text written
                // for that row and column.
                ExportHelper.ExportByFlow(this.JwDataGrid_Report, "天计划级基础数据", (item, column) =>
                {
                    // The key is the lower-cased Name; when Name is empty, AsName is used as it
                    // stands, without lower-casing.
                    var columnname = column.Name?.ToLower();
                    if (string.IsNullOrEmpty(columnname))
                    {
                        columnname = column.AsName;
                    }

                    // A "date" column is written as the whole selected range on every row, and
                    // this is checked before the empty-value test.
                    if (columnname == "date")
                    {
                        return FormatDateRange();
                    }
                    var s = (string)item[column];
                    // A null or empty cell is exported as "无" for every column kind handled below.
                    if (s == null || string.IsNullOrEmpty(s))
                    {
                        return "无";
                    }

                    switch (columnname)
                    {
                        case "platformid":
                            // The platform id is parsed and looked up in
                            // FilterManager.PlatformName; an id with no entry there exports as
                            // "无".
                            var platformid = Prilarix.Common.MyConvert.ToInt(s);
                            if (FilterManager.PlatformName.TryGetValue(platformid,out var pname))
                            {
                                return pname;
                            }
                            return "无";
                        case "status":
                            return CommonTypeManager.GetBdStatusDesc(Prilarix.Common.MyConvert.ToInt(s));
                        case "pause":
                            return CommonTypeManager.GetPauseDesc(s);
                        case "schedule_type":
                            // Values 2 and 1 have their own labels; any other value falls through
                            // to the fixed text below.
                            var ptype = (int)item[column];
                            switch (ptype)
                            {
                                case 2: return "定时投放";
                                case 1: return "尽快投放";
                            }

                            return "投放类型";
                        case "date": //开始日期
                            var t = DateTimeHelper.GetDateTimeByDay((int)item[column]);
                            return t.ToString("yyyy-MM-dd");
                        case "hour":
                            // Pads single digits, e.g. 7 becomes "07时-07:59" and 14 becomes
                            // "14时-14:59".
                            var date = (int)item[column];
                            var hour = MyConvert.ToString(date);
                            if (date < 10)
                            {
                                hour = "0" + hour;
                            }

                            return hour + "时-" + hour + ":59";
                        case "platformstatus":
                            // Codes 1, 2, 4, 8, 16 and 32 have labels; any other code, e.g. 3, is
                            // exported as its number text "3".
                            var status = (int)item[column];
                            if (s != null)
                            {
                                if (status == 1)
                                {
                                    return "可投";
                                }
                                else if (status == 2)
                                {
                                    return "出价过低";
                                }
                                else if (status == 4)
                                {
                                    return "账户预算不足";
                                }
                                else if (status == 8)
                                {
                                    return "账户余额不足";
                                }
                                else if (status == 16)
                                {
                                    return "没有达到系统的最低投放要求";
                                }
                                else if (status == 32)
                                {
                                    return "账户正在创建中";
                                }
                            }

                            return status.ToString();
                        case "deliver_mode":
                            // The number is cast to the enum and its ToDesc text is written;
                            // deliver_mode and charge_type use the same pattern.
                            return ((EDeliveryMode)Prilarix.Common.MyConvert.ToInt(s)).ToDesc();
                        case "charge_type":
                            return ((EChargeType)Prilarix.Common.MyConvert.ToInt(s)).ToDesc();
                        default:
                            // Rate columns are recognised by their lower-cased Name in
                            // ExportHelper.DicRateName and get a percent sign; other DOUBLE
                            // columns get two decimals; anything else is written as the raw
                            // string.
                            if (!string.IsNullOrEmpty(column.Name) && ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
                            {
                                return GetRateExport(s);
                            }
                            if (column.Column.Type == DataType.DOUBLE)
                            {
                                return ((double)item[column]).ToString("0.00");
                            }
                            return s;
                    }
                });

            }
            catch (Exception exception)
            {
                // Export errors are logged and not rethrown.
                _log.Error("导出", exception);
            }
        }

        /// <summary>
        /// Formats the value as stored with two decimals and a percent sign, without scaling:
        /// "12.3456" becomes "12.35%".
        /// </summary>
        private string GetRateExport(object s)
        {
            var today = Prilarix.Common.MyConvert.ToDouble(s);
            return $"{today:0.00}%";
        }

        /// <summary>
        /// Both ends use yyyy-MM-dd and are joined by a single hyphen, so the result holds hyphens
        /// inside each date and one more between them.
        /// </summary>
        private string FormatDateRange()
        {
            return _SDate.ToString("yyyy-MM-dd") + "-" + _EDate.ToString("yyyy-MM-dd");
        }


        private void JwDataGrid_List_TrackingTextSearchEvent(object obj)
        {
        }

        private void JwDataGrid_List_TrackingSortChangedEvent(object obj)
        {
            var keyName = string.Empty;
            if (obj is JwDataGridColumnSort os)
            {
                keyName = os.ColumnSortName;
            }
        }

        private void JwDataGrid_List_TrackingFilterEvent(object obj)
        {
        }

        /// <summary>
        /// The template travels in the Border's Tag; with no template, or with conditions that
        /// produce no clauses, the current filter and data are left as they are.
        /// </summary>
        private void Border_AdvSearch_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            if (sender is Border b)
            {
                item = b.Tag as MAdvSearchTemplateItem;
            }

            if (item == null)
            {
                return;
            }

            var where = GetAdvSearchWhere(item.Conditions);
            if (where.WhereCount <= 0)
            {
                return;
            }

            // Uses the same "STemplate" key as OnAdvSearchSaved, so both paths set the same custom
            // filter slot on the grid.
            JwDataGrid_Report.SetFilterCustomWhere("STemplate", item.TemplateName, where);

            JwDataGrid_Report.ToRefreshData();
        }
        /// <summary>
        /// A null or empty condition list gives an empty WhereBuilder with WhereCount 0. Each
        /// condition is turned into a clause by AdvSearchManager.FilterValue, and only clauses with
        /// at least one term are ANDed in: three conditions where one yields nothing produce two
        /// ANDed clauses.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            var where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }

            foreach (var condition in conditions)
            {
                var w1 = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (w1.WhereCount > 0)

                    where.And(w1);
            }

            return where;
        }

        /// <summary>
        /// Opens the template editor pre-filled with the clicked template; saving it comes back
        /// through OnAdvSearchSaved.
        /// </summary>
        private void EditorToolButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button b = sender as Button;
                MAdvSearchTemplateItem item;
                if (b == null || (item = b.Tag as MAdvSearchTemplateItem) == null)
                {
                    return;
                }

                var advSearch = new ModuleAdvSearch();
                advSearch.IniAdvSearch(UserControlKey, DisplayColumn, OnAdvSearchSaved, item);
            }
            catch (Exception exception)
            {
                _log.Error($"{UserControlKey}" + ":" + nameof(EditorToolButton_Click), exception);
            }
        }

        /// <summary>
        /// After confirmation the stored templates are reloaded and the first one with the same
        /// UUID is removed, the list is saved back and the template list is reloaded. If no UUID
        /// matches, the list is saved unchanged.
        /// </summary>
        private void DeleteToolButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button b = sender as Button;
                MAdvSearchTemplateItem item;
                if (b == null || (item = b.Tag as MAdvSearchTemplateItem) == null)
                {
                    return;
                }

                if (JwMessageBox.Show($"是否确认删除{item.TemplateName}？", "提示", JwMessageBoxButton.FormYesNO) ==
                    MessageBoxResult.Yes)
                {
                    var templates = AdvSearchManager.GetSearchTemplates(UserControlKey, DataCache.UserId,
                        HuiChuanDb.DataBase);
                    MAdvSearchTemplateItem removeItem = null;
                    foreach (var t in templates)
                    {
                        if (item.UUID == t.UUID)
                        {
                            removeItem = t;
                            break;
                        }
                    }

                    if (removeItem != null)
                    {
                        templates.Remove(removeItem);
                    }

                    AdvSearchManager.SaveTemplates(UserControlKey, DataCache.UserId, templates);
                    AddTemplate();
                }
            }
            catch (Exception exception)
            {
                _log.Error($"{UserControlKey}" + ":" + nameof(DeleteToolButton_Click), exception);
            }
        }

        /// <summary>
        /// Passing null opens the editor for a new template instead of an existing one.
        /// </summary>
        private void Grid_AdvSearch_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            try
            {
                var advSearch = new ModuleAdvSearch();
                advSearch.IniAdvSearch(UserControlKey, DisplayColumn, OnAdvSearchSaved, null);
            }
            catch (Exception exception)
            {
                _log.Error($"{UserControlKey}" + ":" + nameof(Grid_AdvSearch_MouseLeftButtonDown), exception);
            }
        }

        /// <summary>
        /// Reloads the templates first, then applies the saved template. Unlike the Border click,
        /// the filter is applied and the grid refreshed even when the conditions yield no clauses.
        /// </summary>
        private void OnAdvSearchSaved(MAdvSearchTemplateItem item)
        {
            AddTemplate();
            if (item == null)
            {
                return;
            }

            var where = GetAdvSearchWhere(item.Conditions);
            JwDataGrid_Report.SetFilterCustomWhere("STemplate", item.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// Reads the user's templates for this control on a pool thread, then posts an action to
        /// the dispatcher at Normal priority through InvokeHelper.BeginInvoke.
        /// </summary>
        private void AddTemplate()
        {
            ThreadHelper.Pool(() =>
            {
                AdvSearchManager.GetSearchTemplates(UserControlKey, DataCache.UserId, HuiChuanDb.DataBase);
                InvokeHelper.BeginInvoke(new Action(() => { }), null, true, DispatcherPriority.Normal);
            }, "");
        }


        /// <summary>
        /// Static, so all instances share it; LoadDisplayColumn replaces it on a pool thread, and
        /// until that finishes, editors opened by the template handlers receive whatever list it
        /// holds at that time.
        /// </summary>
        private static List<MSearchColumnType> DisplayColumn = new List<MSearchColumnType>();
        /// <summary>
        /// The column groups passed to ColumnConfigHelper.GetColumnConfig, which returns the
        /// configured columns that GetExColumns turns into grid columns.
        /// </summary>
        private static readonly List<ColumnConfigEnum> columnConfig = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.Media, ColumnConfigEnum.Device, ColumnConfigEnum.PlatformId, ColumnConfigEnum.IPad, ColumnConfigEnum.PhoneIOS, ColumnConfigEnum.ScheduleType, ColumnConfigEnum.ScheduleType2,
        };

        /// <summary>
        /// Grid columns are built and the grid initialised synchronously, so it is usable at once;
        /// the filter descriptors for advanced search are loaded afterwards on a pool thread.
        /// </summary>
        private void InitAdvSearch()
        {
            try
            {
                var exColumns = GetExColumns(out var placeNum);
                JwDataGrid_Report.InitDataGrid(_searchCache, exColumns, null, placeNum, 120, 50, 800);
                ThreadHelper.Pool(LoadDisplayColumn, $"{UserControlKey}_IniAdvSearch");
            }
            catch (Exception e)
            {
                _log.Error("账户排除页面-高级搜索：", e);
            }
        }

        /// <summary>
        /// Keeps only configured columns whose lower-cased name is in
        /// BPlanReport.DisplayBaseStaticColumn, skips repeated names, and counts fixed columns.
        /// placeNum starts at 1 for the date column inserted at index 0. Example: configured A
        /// (fixed), B, then A (fixed) again gives [date, A, B] with placeNum 2, because the repeat
        /// hits continue before the fixed count.
        /// </summary>
        private List<ExGridDataColumn> GetExColumns(out int placeNum)
        {
            var result = ColumnConfigHelper.GetColumnConfig(columnConfig, out var fixNum);
            var exColumns = new List<ExGridDataColumn>();
            placeNum = 1;
            foreach (var item in result)
            {
                if (BPlanReport.DisplayBaseStaticColumn.TryGetValue(item.ColumnName.ToLower(),out var display))
                {
                    dealExColumn(display, out var excolumn, out var filterColumn);
                    if (excolumn != null)
                    {
                        if (exColumns.Any(p => p.ColumnName == item.ColumnName))
                        {
                            continue;
                        }
                        else
                        {
                            exColumns.Add(excolumn);
                        }

                    }


                    // Reached when dealExColumn failed and returned null too, so a fixed column
                    // still adds to the count.
                    if (item.IsFixed) placeNum++;
                }

            }
            // Inserted after the loop so the date search column is first whatever the
            // configuration returns.
            exColumns.Insert(0, new ExGridDataColumn("圆通搜索", "date", null,173));
            return exColumns;
        }

        /// <summary>
        /// Builds filter descriptors for every column in DisplayBaseStaticColumn, not only the
        /// configured ones; the date column yields no descriptor and is left out.
        /// </summary>
        private void LoadDisplayColumn()
        {
            try
            {
                DisplayColumn = new List<MSearchColumnType>();
                foreach (var column in BPlanReport.DisplayBaseStaticColumn)
                {
                    dealExColumn(column.Value, out var excolumn, out var filterColumn);
                    if (filterColumn != null)
                    {
                        DisplayColumn.Add(filterColumn);
                    }
                }

            }
            catch (Exception e)
            {
                _log.Error("", e);
            }
        }

        /// <summary>
        /// Maps a column by lower-cased name to a grid column and an advanced-search descriptor.
        /// Date gets a custom range filter and no descriptor; name-like columns get text filters;
        /// sys_status and pstatus differ from those only in the first constructor flag; coded
        /// columns get single-choice enum filters; all others are numeric. Any exception sets both
        /// outputs to null, which callers check before use.
        /// </summary>
        private void dealExColumn(SqlColumn column, out ExGridDataColumn exColumns,
            out MSearchColumnType filterColumn)
        {
            try
            {
                switch (column.Name.ToLower())
                {
                    case "date":
                        // The custom filter delegates to JwDataGrid_Report_FilterValue, which
                        // turns the two picked values into a day range.
                        exColumns = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.Custom, null, JwDataGrid_Report_FilterValue));
                        exColumns.ColumnTitle = "圆通搜索字段";
                        filterColumn = null;
                        break;
                    case "platformid":
                    case "sp":
                    case "platformname":
                    case "mainplatform":
                        exColumns = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
                        filterColumn = new MSearchColumnType(column,
                            FilterEnum.Text, null, "", "", true);
                        break;
                    case "sys_status":
                    case "pstatus":
                        exColumns = new ExGridDataColumn(column, true, true, new ExGridDataFilterText());
                        filterColumn = new MSearchColumnType(column,
                            FilterEnum.Text, null, "", "", true);
                        break;
                    case "platformstatus":
                        var statusListItems = new List<MEnumFilterItem>();
                        statusListItems.Add(new MEnumFilterItem()
                        {
                            Text = "可投",
                            Value = 1,
                        });
                        statusListItems.Add(new MEnumFilterItem()
                        {
                            Text = "出价过低",
                            Value = 2,
                        });
                        statusListItems.Add(new MEnumFilterItem()
                        {
                            Text = "账户预算不足",
                            Value = 4,
                        });
                        // The same item list backs both the grid's enum filter and the
                        // single-choice advanced-search filter, so both offer the same choices.
                        exColumns = new ExGridDataColumn(column
                            , false, true, new ExGridDataFilterEnum(statusListItems));
                        filterColumn = new MSearchColumnType(column, FilterEnum.OnlyOne, statusListItems, "", "",
                            true);
                        break;
                    case "deliver_mode":
                        var typeListItems1 = new List<MEnumFilterItem>();
                        typeListItems1.Add(new MEnumFilterItem()
                        {
                            Text = "持续投放",
                            Value = 1,
                        });
                        typeListItems1.Add(new MEnumFilterItem()
                        {
                            Text = "专项投放",
                            Value = 2,
                        });
                        typeListItems1.Add(new MEnumFilterItem()
                        {
                            Text = "循环投放",
                            Value = 4,
                        });
                        typeListItems1.Add(new MEnumFilterItem()
                        {
                            Text = "均时投放",
                            Value = 8,
                        });
                        exColumns = new ExGridDataColumn(column
                            , false, true, new ExGridDataFilterEnum(typeListItems1));
                        filterColumn = new MSearchColumnType(column, FilterEnum.OnlyOne, typeListItems1, "", "",
                            true);
                        break;
                    case "charge_type":
                        var typeListItems2 = new List<MEnumFilterItem>();
                        typeListItems2.Add(new MEnumFilterItem()
                        {
                            Text = "实时",
                            Value = 1,
                        });
                        typeListItems2.Add(new MEnumFilterItem()
                        {
                            Text = "延时",
                            Value = 2,
                        });
                        typeListItems2.Add(new MEnumFilterItem()
                        {
                            Text = "额度用完实时(体验预算)",
                            Value = 4,
                        });
                        exColumns = new ExGridDataColumn(column
                            , false, true, new ExGridDataFilterEnum(typeListItems2));
                        filterColumn = new MSearchColumnType(column, FilterEnum.OnlyOne, typeListItems2, "", "",
                            true);
                        break;

                    case "schedule_type":
                        var typeListItems3 = new List<MEnumFilterItem>();
                        typeListItems3.Add(new MEnumFilterItem()
                        {
                            Text = "监测中",
                            Value = 0,
                        });
                        typeListItems3.Add(new MEnumFilterItem()
                        {
                            Text = "尽快投放",
                            Value = 1,
                        });
                        typeListItems3.Add(new MEnumFilterItem()
                        {
                            Text = "定时投放",
                            Value = 2,
                        });
                        exColumns = new ExGridDataColumn(column
                            , false, true, new ExGridDataFilterEnum(typeListItems3));
                        filterColumn = new MSearchColumnType(column, FilterEnum.OnlyOne, typeListItems3, "", "",
                            true);
                        break;
                    // Numeric columns get a unit suffix from their case-sensitive Name ending:
                    // "_num" adds "(个)", "_pv" adds "(次)", "_rate" adds "(%)"; other names keep
                    // the plain Title.
                    default:
                        var name = column.Title;
                        if (column.Name.EndsWith("_num"))
                        {
                            name = name + "(个)";
                        }
                        else if (column.Name.EndsWith("_pv"))
                        {
                            name = name + "(次)";
                        }
                        else if (column.Name.EndsWith("_rate"))
                        {
                            name = name + "(%)";
                        }

                        exColumns = new ExGridDataColumn(column, name, false, true, new ExGridDataFilterDigit());
                        filterColumn = new MSearchColumnType(column,
                            FilterEnum.DoubleText, null, name, "", true);
                        break;
                }

            }
            catch (Exception e)
            {
                exColumns = null;
                filterColumn = null;
                _log.Error("初始化列报错：", e);
            }
        }

        /// <summary>
        /// Needs at least two values: both are converted to DateTime and then to day numbers with
        /// GetDay, giving an inclusive range column &gt;= start and column &lt;= end. With fewer
        /// than two values it returns null.
        /// </summary>
        private WhereBuilder JwDataGrid_Report_FilterValue(SqlColumn column, MSearchFilter filter)
        {
            if (filter.FilterItem.ValueList.Count > 1)
            {
                var startTime = Prilarix.Common.DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                var endTime = Prilarix.Common.DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));
                return column.Column >= startTime & column.Column <= endTime;
            }

            return null;
        }
        /// <summary>
        /// Rebuilds grid columns from the current configuration, reloads filter descriptors in the
        /// background, and resets the grid with the same cache before refreshing, so the refresh
        /// already uses the new columns.
        /// </summary>
        internal void DisplayColumnChanged()
        {
            try
            {
                var exColumns = GetExColumns(out var placeNum);

                ThreadHelper.Pool(LoadDisplayColumn, $"{UserControlKey}_IniAdvSearch");
                JwDataGrid_Report.ResetColumn(_searchCache,
                    exColumns, null, placeNum);
                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception e)
            {
                _log.Error("IniDisplayColumn", e);
            }
        }
        #endregion
        #endregion

    }
}
