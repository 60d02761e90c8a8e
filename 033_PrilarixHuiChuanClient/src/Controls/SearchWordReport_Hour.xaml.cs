/*
 * Shows an hourly search-word report in a data grid whose rows come from one database index per
 * account chosen in the left tree. The constructor builds a SearchCache around a base query that
 * joins the hourly search-word table with the group, plan and account tables. It then wires the
 * grid's index, load, summary and export callbacks and builds the column set. On every grid load,
 * GetReportSearchIndex turns the selected accounts, the date range and the grid's own filter into
 * search indexes, and the cache reads rows through them. GetColumn maps each SQL column to a grid
 * column and an advanced-search column; the latter fill the static _ColumnInfo list, shared by
 * every instance and passed to the advanced-search dialog.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Effects;
using System.Linq.Expressions;
using chrExp = Prilarix.Data.V3.HuiChuan;
using hcExp = Prilarix.Data.V3.Huichuan;
using xlExp = Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Model;
using System.Windows.Threading;
using static Prilarix.HuiChuan.Helper.DBKeyHelper;
using System.Data;
using System.Collections.Concurrent;
using System.Windows.Media.Animation;
using Prilarix.Login.V3;
using ReportSummaryHelper = Prilarix.HuiChuan.Client.Helpers.OperationHelper;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 关键词明细的小时报表，搜索词报告
    /// </summary>
    public partial class SearchWordReport_Hour : MainControlContent
    {
        #region const、static、public 
        /// <summary>
        /// 搜索相关的唯一标识符
        /// </summary>
        private readonly string SearchIdentifying;

        /// <summary>
        /// 合计行的计算
        /// </summary>
        private ReportSummaryHelper _SummaryHelper = new ReportSummaryHelper();

        /// <summary>
        /// 筛选列的配置
        /// </summary>
        private static readonly List<ColumnConfigEnum> _ConfigEnums = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.SearchWordReport_Hour,
        };

        /// <summary>
        /// 存放所有列的信息，用于搜索的筛选框
        /// *** 注意是本地缓存，不从数据库拿 ***
        /// * 因为要缓存，所以是 static，这样只加载一次，避免每次加载窗口都要从数据库查询
        /// </summary>
        private static List<MSearchColumnType> _ColumnInfo = new List<MSearchColumnType>();


        #endregion

        /// <summary>
        /// 缓存
        /// </summary>
        private SearchCache _SearchCache;

        #region Constructors

        /// <summary>
        /// Order matters here: SelectTreeItems and _SearchCache must exist before IniDataGrid
        /// registers lambdas that read them, and before IniReportColumnConfig hands the cache to
        /// the grid. The cache starts with the base query from GetQuery and an empty extra-column
        /// array; its where and sort are filled in later from each search.
        /// </summary>
        public SearchWordReport_Hour()
            : base()
        {
            InitializeComponent();

            // This identifier is the key under which advanced-search templates are stored and
            // loaded per user. It is also the prefix of the grid's SearchUnique and of several log
            // names.
            this.SearchIdentifying = nameof(SearchWordReport_Hour);

            // Starting empty means GetReportSearchIndex yields no search indexes until accounts
            // are selected in the left tree.
            this.SelectTreeItems = new List<MLeftTreeFilter>();

            // 缓存
            this._SearchCache = new SearchCache(this.GetQuery(), new Column[] { });

            // 初始化表格
            this.IniDataGrid();

            // 获取报表数据。慢，另开线程执行
            this.IniReportColumnConfig();
        }

        /// <summary>
        /// 初始化数据表格
        /// </summary>
        private void IniDataGrid()
        {
            // The grid calls this when it needs the search indexes for its current condition
            // without loading rows.
            this.JwDataGrid_Report.GetSearchIndex = (ExGridDataCondition cond) =>
            {
                return this.GetReportSearchIndex(cond);
            };
            this.JwDataGrid_Report.LoadData = (ExGridDataCondition cond) =>
            {
                // GetReportSearchIndex runs first, as the argument, so it has already copied the
                // grid's sort onto the cache before GetIndexs reads rows through those indexes.
                return this._SearchCache.GetIndexs<SearchWordReportHourItem>(this.GetReportSearchIndex(cond));
            };

            this.JwDataGrid_Report.SearchWatermark = "";
            // SearchUnique is the identifier plus a fixed suffix, so it stays the same each time
            // this report is opened.
            this.JwDataGrid_Report.SearchUnique = this.SearchIdentifying + "_" + 307;

            this.JwDataGrid_Report.TrackingFilterEvent += JwDataGrid_Report_TrackingFilterEvent;
            this.JwDataGrid_Report.TrackingSortChangedEvent += JwDataGrid_Report_TrackingSortChangedEvent;
            this.JwDataGrid_Report.TrackingTextSearchEvent += JwDataGrid_Report_TrackingTextSearchEvent;
            this.Button_Export.Click += Button_Export_Click;

            // 左侧高级搜索模板
            this.OnRefreshAdvSearchData();

            // The summary row is produced by a separate aggregate query (see GetSummary), not by
            // adding up the loaded items.
            this.JwDataGrid_Report.SummaryRowDelegate = this.GetSummary;
        }

        /// <summary>
        /// Refreshing the grid makes it call LoadData again, so the selected accounts and dates are
        /// read afresh.
        /// </summary>
        public override void RefreshData()
        {
            this.JwDataGrid_Report.ToRefreshData();
        }
        #endregion

        /// <summary>
        /// 获取报表  获取索引
        /// </summary>
        /// <param name="searchCondition"></param>
        /// <returns></returns>
        private SearchIndex[] GetReportSearchIndex(ExGridDataCondition searchCondition)
        {

            // Builds one SearchIndex per selected account. Each gets the same where clause: the
            // day range from _SDate to _EDate, both ends inclusive, ANDed with the grid's own
            // filter. For example, three selected accounts give three indexes that differ only in
            // their database index.
            List<SearchIndex> searchs = new List<SearchIndex>();

            // Both dates are reduced to day numbers by DateTimeHelper.GetDay, the same unit the
            // Day column is compared in.
            var SDay = DateTimeHelper.GetDay(this._SDate);
            var EDay = DateTimeHelper.GetDay(this._EDate);

            //  缓存操作
            foreach (var item in this.SelectTreeItems) // 左侧选中的账户
            {
                WhereBuilder _where = new WhereBuilder();
                _where.And(chrExp.SearchwordReportHour.Day >= SDay & chrExp.SearchwordReportHour.Day <= EDay);
                _where.And(searchCondition.Where);

                var index = new SearchIndex();
                // The account decides only which database index is queried; the where clause
                // itself has no account-id condition.
                index.Index = Helper.DBKeyHelper.GetDBIndex(item.accId);
                index.Where = _where;
                searchs.Add(index);
            }

            // Copying the sort onto the shared cache is a side effect of every call, including the
            // ones made from GetSummary.
            this._SearchCache.Sort = searchCondition.Sort;

            return searchs.ToArray();
        }

        private Command GetQuery()
        {
            // Selects every column in DisplayHourColumn. The account table is joined through
            // GroupList.AccountId, so that join relies on the GroupList join before it.
            Command _cmd = chrExp.SearchwordReportHour.Select(Bll.BSearchWordReport.DisplayHourColumn.Values.ToArray());

            _cmd.InnerJoin(chrExp.GroupList, new ColumnPair(chrExp.SearchwordReportHour.GroupId, chrExp.GroupList.GroupId));//计划信息
            _cmd.InnerJoin(chrExp.PlanList, new ColumnPair(chrExp.SearchwordReportHour.PlanId, chrExp.PlanList.PlanId));//单元信息
            _cmd.InnerJoin(chrExp.Account, new ColumnPair(chrExp.GroupList.AccountId, chrExp.Account.AccountId));//账户信息


            //条件和排序由缓存读取后 自动赋值

            return _cmd;
        }

        /// <summary>
        /// 获取搜索计算总结行
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        private IJwDataGridItem GetSummary(ExGridDataCondition condition, List<IJwDataGridItem> items)
        {
            // The items argument is not used. The summary comes from its own query run over the
            // same search indexes as the rows, so it covers every row that matches the filter
            // across all selected accounts.
            Command _cmd = this.GetSummaryQuery();

            //条件
            SearchIndex[] searchIndex = this.GetReportSearchIndex(condition);

            return this._SummaryHelper.CreateSummaryRow(this.JwDataGrid_Report, _cmd, searchIndex, Bll.BSearchWordReport.DisplayHourSummaryColumn, Bll.BSearchWordReport.DisplayHourColumn);
        }

        /// <summary>
        /// 获取计算总结行的查询对象
        /// </summary>
        /// <returns></returns>
        private Command GetSummaryQuery()
        {
            // The joins must stay the same as in GetQuery so that the summary and the rows are
            // drawn from the same set of records; only the selected columns differ.
            Command _cmd = chrExp.SearchwordReportHour.Select(Bll.BSearchWordReport.DisplayHourSummaryColumn.Values.ToArray());

            _cmd.InnerJoin(chrExp.GroupList, new ColumnPair(chrExp.SearchwordReportHour.GroupId, chrExp.GroupList.GroupId));//计划信息
            _cmd.InnerJoin(chrExp.PlanList, new ColumnPair(chrExp.SearchwordReportHour.PlanId, chrExp.PlanList.PlanId));//单元信息
            _cmd.InnerJoin(chrExp.Account, new ColumnPair(chrExp.GroupList.AccountId, chrExp.Account.AccountId));//账户信息


            return _cmd;
        }

        #region Private Event

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // ExportByFlow calls this formatter for each cell. A null or empty value becomes
                // an empty string before any column-specific rule is applied.
                ExportHelper.ExportByFlow(this.JwDataGrid_Report, "小时搜索词报表", (DataReaderItem reader, SqlColumn column) =>
                {
                    var temp = (string)reader[column];
                    if (temp == null || string.IsNullOrEmpty(temp))
                        return "";
                    // The column name is lowercased for the switch. When it is missing, the AsName
                    // alias is used as it stands, without lowercasing.
                    string columnName = column.Name?.ToLower();
                    if (string.IsNullOrEmpty(columnName))
                        columnName = column.AsName;
                    switch (columnName)
                    {
                        case "pyid":
                            // The platform id is looked up in FilterManager.PlatformName; a value
                            // that does not parse or is not in the table exports as an empty
                            // string.
                            int pyid = MyConvert.ToInt(temp, 0);
                            string py_name;
                            if (FilterManager.PlatformName.TryGetValue(pyid, out py_name))
                            {
                                return py_name;
                            }
                            return "";
                        case "bdstatus":
                            return SDK.CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(temp, 0));
                        case "pausebczt":
                            return SDK.CommonTypeManager.GetPauseDesc(temp);
                        case "infoopen":
                            // Reads the raw integer again rather than the string. The mapping 1 =
                            // 支持, 2 = 不支持, anything else = 未知 matches the enum filter built in
                            // GetColumn.
                            int infoOpen = (int)reader[column];
                            switch (infoOpen)
                            {
                                case 2://老版本不支持变化
                                    return "不支持";
                                case 1:
                                    return "支持";
                                default:
                                    return "未知";
                            }
                        case "daytf":
                            // The stored day number is turned back into a date and written as
                            // year, month and day without leading zeros.
                            var time = DateTimeHelper.GetDateTimeByDay((int)reader[column]);
                            return time.ToString("yyyy年M月d日");
                        case "daytimetf":
                            // The hour is padded to two digits, so 7 exports as "07点-07点" and 15
                            // as "15点-15点".
                            var hour = (int)reader[column];
                            var hour_d = MyConvert.ToString(hour);
                            if (hour < 10)
                                hour_d = "0" + hour;
                            return hour_d + "点" + "-" + hour_d + "点";
                        default:
                            break;
                    }
                    // Columns not handled by the switch fall through to here. Names listed in
                    // ExportHelper.DicRateName are written as percentages, Double columns with two
                    // decimals, and anything else as the raw string.
                    if (!string.IsNullOrEmpty(column.Name) && ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
                    {
                        return GetRatio(temp);
                    }
                    else if (column.Column.Type == DataType.Double)
                    {
                        return ((double)reader[column]).ToString("0.00");
                    }
                    return temp;
                });
            }
            catch (Exception ex)
            {
                // Any exception during export is logged and not rethrown, so the click handler
                // returns normally.
                LogHelper.log.Error("SearchWordReport_Hour.Button_Export_Click", ex);
            }
        }

        private string GetRatio(object value)
        {
            // Parses the value with 0 as the fallback and trims trailing zeros: "12.50" becomes
            // "12.5%", "3" becomes "3%".
            return MyConvert.ToDouble(value, 0).ToString("0.##") + "%";
        }

        private void JwDataGrid_Report_TrackingTextSearchEvent(object parm)
        {
        }

        private void JwDataGrid_Report_TrackingSortChangedEvent(object parm)
        {
            string parames = string.Empty;

            var temp = parm as JwDataGridColumnSort;
            if (temp != null)
                parames = temp.ColumnSortName;
        }


        private void JwDataGrid_Report_TrackingFilterEvent(object parm)
        {
        }

        /// <summary>
        /// 查询保存的模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdvSearchBoxRun_MouseDown(object sender, RoutedEventArgs e)
        {
            // The clicked Border's Tag holds the saved template. A missing template, or one whose
            // conditions produce no where clause, leaves the grid untouched.
            var border = sender as Border;
            if (border == null)
                return;
            var item = border.Tag as MAdvSearchTemplateItem;
            if (item == null)
                return;

            WhereBuilder _where = this.GetAdvSearchWhere(item.Conditions);
            if (_where.WhereCount <= 0)
                return;

            // The template replaces the grid's custom filter in the "高级搜索" group under its own
            // name, and the grid then reloads with it.
            this.JwDataGrid_Report.SetFilterCustomWhere("高级搜索", item.TemplateName, _where);
            this.JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 得到高级弹框返回的条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // ANDs together the where clause produced by each condition and skips conditions that
            // produce nothing. A null or empty list returns an empty builder, which
            // AdvSearchBoxRun_MouseDown treats as "do nothing".
            WhereBuilder _where = new WhereBuilder();

            if (conditions == null || conditions.Count <= 0)
                return _where;

            foreach (var condition in conditions)
            {
                // For example, with two conditions where only one yields a clause, the result
                // holds that single clause.
                WhereBuilder _where2 = Prilarix.ExControl.AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (_where2.WhereCount > 0)
                {
                    _where.And(_where2);
                }
            }
            return _where;
        }

        /// <summary>
        /// 编辑保存的搜索条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdvSearchBoxConfig_MouseDown(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the advanced-search dialog on an existing template (the button's Tag) with
                // the shared column list. SetTemplateToFilter is the callback that applies the
                // saved result.
                var btn = sender as Button;
                if (btn == null)
                    return;
                var item = btn.Tag as MAdvSearchTemplateItem;
                if (item == null)
                    return;

                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                advSearch.IniAdvSearch(this.SearchIdentifying, _ColumnInfo, this.SetTemplateToFilter, item);
            }
            catch (Exception ex)
            {
                LogHelper.log.Error(this.SearchIdentifying + "_AdvSearchBoxConfig_MouseDown", ex);
            }
        }

        /// <summary>
        /// 清空保存的搜索条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdvSearchBoxClear_MouseDown(object sender, RoutedEventArgs e)
        {
            try
            {
                var btn = sender as Button;
                if (btn == null)
                    return;
                var item = btn.Tag as MAdvSearchTemplateItem;
                if (item == null)
                    return;
                // Only after the user confirms: the templates are reloaded for the current user,
                // the one with a matching UUID is removed, and the whole list is saved back. If no
                // UUID matches, the list is saved unchanged. The left panel is refreshed either
                // way.
                if (JwMessageBox.Show("确认要\"删除模板(" + item.TemplateName + ")\"吗?", "提醒", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    MSearchTemplates _MSearchTemplate = AdvSearchManager.GetSearchTemplates(this.SearchIdentifying, DataCache.UserId, chrExp.DataBase);
                    MAdvSearchTemplateItem del = null;
                    foreach (var item2 in _MSearchTemplate)
                    {
                        if (item.UUID == item2.UUID)
                        {
                            del = item2;
                            break;
                        }
                    }

                    if (del != null)
                    {
                        _MSearchTemplate.Remove(del);
                    }
                    AdvSearchManager.SaveTemplates(this.SearchIdentifying, DataCache.UserId, _MSearchTemplate);
                    this.OnRefreshAdvSearchData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.log.Error(this.SearchIdentifying + "_AdvSearchBoxClear_MouseDown", ex);
            }
        }

        /// <summary>
        /// 新建高级搜索条件模塊
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdvSearch_MouseDown(object sender, RoutedEventArgs e)
        {
            try
            {
                // Passing null as the template opens the dialog to create a new template rather
                // than edit one.
                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                advSearch.IniAdvSearch(this.SearchIdentifying, _ColumnInfo, this.SetTemplateToFilter, null);
            }
            catch (Exception ex)
            {
                LogHelper.log.Error(this.SearchIdentifying + "_AdvSearch_MouseDown", ex);
            }
        }

        /// <summary>
        /// 将保存到模板，应用到当前报表的搜索中
        /// </summary>
        /// <param name="template"></param>
        private void SetTemplateToFilter(MAdvSearchTemplateItem template)
        {
            // The template list is refreshed even when no template comes back. Unlike
            // AdvSearchBoxRun_MouseDown, a template with an empty where clause is still set as the
            // filter, and the grid is still refreshed.
            this.OnRefreshAdvSearchData();

            if (template == null)
                return;

            WhereBuilder _where = this.GetAdvSearchWhere(template.Conditions);
            this.JwDataGrid_Report.SetFilterCustomWhere("高级搜索", template.TemplateName, _where);
            this.JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 刷新左侧 高级搜索
        /// </summary>
        private void OnRefreshAdvSearchData()
        {
            // Template loading runs on a pool thread so the database read does not block the UI
            // thread; the follow-up work is posted back through InvokeHelper.
            ThreadHelper.Pool(() =>
            {
                //左侧自建高级搜索条件
                AdvSearchManager.GetSearchTemplates(this.SearchIdentifying, DataCache.UserId, chrExp.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                }, null, true);
            }, "");
        }

        /// <summary>
        /// 获得报表列信息
        /// </summary>
        private void IniReportColumnConfig()
        {
            // The grid is initialised with the shared cache, so every later load goes through the
            // cache's query and the indexes from GetReportSearchIndex.
            try
            {
                int freezeCount;

                List<ExGridDataColumn> columns = this.GetReportColumnConfig(out freezeCount);

                this.JwDataGrid_Report.InitDataGrid(this._SearchCache, columns, null, freezeCount, 120, 50, 800);



                // 异步 初始化 高级搜索的列名 筛选条件
                ThreadHelper.Pool(this.ReportGetColumnConfig_DefAdvSearch, this.SearchIdentifying + "_ReportGetColumnConfig_DefAdvSearch");
            }
            catch (Exception ex)
            {
                LogHelper.log.Error("TaskReport_Hour.ReportGetColumnConfig", ex);
            }
        }

        /// <summary>
        /// Keeps only the user's configured columns that exist in DisplayHourColumn, in configured
        /// order, and skips repeats. The freeze count starts at 3 and grows by one for each fixed
        /// column kept. Example: a fixed keyword column and an unfixed charge column give [daytf,
        /// daytimetf, keyword, charge] and a freeze count of 4.
        /// </summary>
        private List<ExGridDataColumn> GetReportColumnConfig(out int freezeCount)
        {
            int currentFreezeCount;

            // 设置表格的列信息
            List<ExColumnConfigModel> allConfigColumns = ColumnConfigHelper.GetColumnConfig(_ConfigEnums, out currentFreezeCount);

            // initDataGrid 执行前，生成可显示的列
            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            int tempFreeze = 3;

            foreach (var item in allConfigColumns)
            {
                // 该属性是在设置界面生成的，表示用户需要显示的列名

                SqlColumn column;
                // Configured names are lowercased to match the lowercase keys of
                // DisplayHourColumn; names not in it are dropped and never count toward the
                // freeze.
                if (Prilarix.HuiChuan.Bll.BSearchWordReport.DisplayHourColumn.TryGetValue(item.ColumnName.ToLower(), out column))
                {

                    this.GetColumn(column, out ExGridDataColumn gridDataColumn, out MSearchColumnType gridSearchColumn);
                    if (gridDataColumn != null)
                    {
                        // A repeated column leaves the loop early, so its IsFixed flag is not
                        // counted a second time.
                        if (columns.Any(p => p.ColumnName == item.ColumnName))
                            continue;

                        // 数据表实际显示的列
                        columns.Add(gridDataColumn);
                    }


                    if (item.IsFixed)
                    {
                        tempFreeze++;
                    }
                }

            }
            //日期和小时列放在最前
            GetColumn(Bll.BSearchWordReport.DisplayHourColumn["daytf"], out ExGridDataColumn gridDataColumn2, out MSearchColumnType gridSearchColumn2);
            GetColumn(Bll.BSearchWordReport.DisplayHourColumn["daytimetf"], out ExGridDataColumn gridDataColumn3, out MSearchColumnType gridSearchColumn3);
            // The date and hour columns are inserted after the loop, so they always come first, at
            // positions 0 and 1, whatever the user's configuration.
            columns.Insert(0, gridDataColumn2);
            columns.Insert(1, gridDataColumn3);

            freezeCount = tempFreeze;
            return columns;
        }


        /// <summary>
        /// 异步 初始化 高级搜索的列名 筛选条件
        /// </summary>
        private void ReportGetColumnConfig_DefAdvSearch()
        {
            try
            {
                // Rebuilds the shared list from every column in DisplayHourColumn, not only the
                // visible ones, so advanced search can filter on any column. Columns for which
                // GetColumn returns no search column, such as daytf, are left out.
                _ColumnInfo = new List<MSearchColumnType>();

                foreach (var item in Prilarix.HuiChuan.Bll.BSearchWordReport.DisplayHourColumn)
                {
                    this.GetColumn(item.Value, out ExGridDataColumn _, out MSearchColumnType searchColumn);
                    if (searchColumn != null)
                    {
                        _ColumnInfo.Add(searchColumn);
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.log.Error("TaskReport_Hour.ReportGetColumnConfig_DefAdvSearchFilter", ex);
            }
        }

        /// <summary>
        /// 可显示的列，用于数据表格，
        /// 高级搜索可以搜索所有的列，用于高级搜索
        /// </summary>
        /// <returns></returns>
        private void GetColumn(SqlColumn column, out ExGridDataColumn gridDataColumn, out MSearchColumnType gridSearchColumn)
        {
            // Picks the filter kind from the lowercased column name. daytf gets a day-range filter
            // through Filter_Times and no advanced-search entry. Text columns get text filters,
            // infoopen gets a three-value enum, and every other column gets a numeric filter.
            try
            {
                switch (column.Name.ToLower())
                {

                    case "daytf":
                        {
                            gridDataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.Double, null, this.Filter_Times));
                            gridDataColumn.ColumnTitle = "{容错}";
                            gridSearchColumn = null;
                            break;
                        }
                    case "keyword":
                    case "showurl":
                    case "creativetitle":
                    case "creativeurl":
                    case "creativename":
                    case "showtype"://展现方式
                        {
                            gridDataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText(null));
                            gridSearchColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                            break;
                        }
                    case "matchtype":
                        {
                            gridDataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText(null));
                            gridSearchColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                            break;
                        }
                    case "matchtypedesc":
                    case "keyword_merge":
                    case "creative_merge":
                        {
                            gridDataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText(null));
                            gridSearchColumn = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                            break;
                        }
                    case "infoopen":
                        {
                            List<MEnumFilterItem> statuslist = new List<MEnumFilterItem>();
                            // The values 0, 1 and 2 must stay in line with the infoopen mapping
                            // used in the export formatter.
                            statuslist.Add(new MEnumFilterItem() { Text = "未知", Value = 0 });
                            statuslist.Add(new MEnumFilterItem() { Text = "支持", Value = 1 });
                            statuslist.Add(new MEnumFilterItem() { Text = "不支持", Value = 2 });
                            gridDataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(statuslist, null));
                            gridSearchColumn = new MSearchColumnType(column, FilterEnum.Enum, statuslist, "", "", true);
                            break;
                        }
                    default:
                        {
                            // The unit suffix is chosen from the column name as written, not
                            // lowercased: a name ending in "charge" with title T becomes "T|元",
                            // and names ending in "time" or "pv" become "T|次".
                            string _columnTitle = column.Title;
                            if (column.Name.EndsWith("charge"))//消费
                            {
                                _columnTitle += "|元";
                            }
                            else if (column.Name.EndsWith("time"))//预约 下载 电话
                            {
                                _columnTitle += "|次";
                            }
                            else if (column.Name.EndsWith("pv"))
                            {
                                _columnTitle += "|次";
                            }
                            gridDataColumn = new ExGridDataColumn(column, _columnTitle, false, true, new ExGridDataFilterDigit(null));

                            gridSearchColumn = new MSearchColumnType(column, FilterEnum.Digit, null, _columnTitle, "", true);
                            break;

                        }
                }
            }
            catch (Exception ex)
            {
                // On any failure, such as a column with no name, both outputs are null; callers
                // check for null before using them.
                gridDataColumn = null;
                gridSearchColumn = null;
                LogHelper.log.Error("BReportJivePage.GetColumn", ex);
            }
        }

        /// <summary>
        /// 重塑 列
        /// </summary>
        internal void ReportSetColumnConfig()
        {
            try
            {
                // Called after the column settings change. It rebuilds the column list and freeze
                // count the same way as at start-up, refills the advanced-search list in the
                // background, resets the grid columns on the same cache and reloads.
                List<ExGridDataColumn> columns = this.GetReportColumnConfig(out int freezeCount);

                //异步获取高级筛选的条件
                ThreadHelper.Pool(this.ReportGetColumnConfig_DefAdvSearch, this.SearchIdentifying + "_ReportGetColumnConfig_DefAdvSearch");

                this.JwDataGrid_Report.ResetColumn(this._SearchCache, columns, null, freezeCount);

                this.JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.log.Error("BSearchWordReport_Hour.ReportResetColumnConfig", ex);
            }
        }

        /// <summary>
        /// 数据表格 内容筛选，可以另写筛选方式
        /// 要先通过GetColumn中，将列设置为此筛选方法的列，才能触发此事件，否则会触发默认的筛选方法。

        /// 启用数据库筛选主要是防止数据不同步，界面筛选时数据可能还没有拿到数据库中
        /// </summary>
        /// <param name="column"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private WhereBuilder Filter_Times(SqlColumn column, MSearchFilter filter)
        {
            // Needs at least two values, taken as start and end. Both are converted to day
            // numbers, giving the inclusive range Day >= start & Day <= end. With fewer than two
            // values it returns null, and this filter adds no condition.
            if (filter.FilterItem.ValueList.Count > 1)
            {
                var time1 = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                var time2 = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));

                return column.Column >= time1 & column.Column <= time2;
            }

            return null;
        }


        #endregion
    }

}
