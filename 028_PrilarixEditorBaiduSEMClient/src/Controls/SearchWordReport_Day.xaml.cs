/*
 * Shows a daily search-word report in a paged grid, exports it, and turns selected search terms
 * into keywords or negative words through dialogs. It also manages saved advanced-search
 * templates. The constructor builds a SearchCache from GetSelectCommand and Ini wires the grid
 * delegates before InitDataGrid builds the columns. After that, each grid reload calls back into
 * GetIndexs, which turns the shared fields sdate, edate, device and selectTreeItems into one
 * filtered SearchIndex per selected account. RefreshData updates those fields and reloads. Ini2
 * fills the static SearchColumnTypeList on a pool thread, and the advanced-search dialogs later
 * read that list.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.Linq; 
using System.Windows.Controls;
using log4net;
using QuaveNor.SEM;
using QuaveNor.SEM.Model;
using PlanEdit = QuaveNor.Model.PlanEdit;
using GroupEdit = QuaveNor.Model.GroupEdit;
using Prilarix.Editor.BaiduSEM.Common;
using System.Windows;
using System.Windows.Threading;
using EPlatform = QuaveNor.EPlatform;
using Auth = QuaveNor.Auth;
using Device = QuaveNor.EDevice;
using EResult = Prilarix.Editor.BaiduSEM.Client.Controls.ResultState;
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// SearchWordReport_Day.xaml 的交互逻辑
    /// </summary>
    public partial class SearchWordReport_Day : UserControl, IRefreshControl
    {
        #region  变量
        /// <summary>
        /// Serves as the key under which advanced-search templates are stored and loaded, as the
        /// prefix of pool-thread names, and as the base of the grid's SearchUnique key.
        /// </summary>
        readonly string SearchUnique = "SearchWordReport_Day";
        /// <summary>
        /// Stays empty until RefreshData assigns it, so GetIndexs returns an empty index array
        /// until then. RefreshData stores the caller's list reference, not a copy.
        /// </summary>
        private List<MLeftTreeFilter> selectTreeItems = new();

        /// <summary>
        /// The column set handed to ColumnConfigHelper.GetColumnConfig. GetColumns keeps only the
        /// configured entries that also exist in BSearchWord.DisplayDayColumn.
        /// </summary>
        static readonly List<ColumnConfigEnum> columns = new List<ColumnConfigEnum>
            {
                ColumnConfigEnum.Searchword,
                ColumnConfigEnum.Day,
                ColumnConfigEnum.Status,
                ColumnConfigEnum.Conflict,
                ColumnConfigEnum.Keyword
            };
        /// <summary>
        /// Taken from the StatusTemplate resource in the constructor and used for the "Status"
        /// column, which is inserted as the first grid column in both InitDataGrid and Ini_Click.
        /// </summary>
        private DataTemplate cellTemplate;
        private SearchCache dbCache;
        /// <summary>
        /// This instance is used only by ExGridData_SummaryRowDelegate to build the grid's summary
        /// row.
        /// </summary>
        readonly Bll.EditorHelper SummaryRow = new Bll.EditorHelper();
        /// <summary>
        /// The defaults cover the last seven days up to yesterday, evaluated when the control is
        /// constructed. For example, constructing on the 10th gives sdate on the 3rd and edate on
        /// the 9th. GetIndexs reduces both to whole days.
        /// </summary>
        private DateTime sdate = DateTime.Now.AddDays(-7);
        private DateTime edate = DateTime.Now.AddDays(-1);
        /// <summary>
        /// Defaults to 0. GetIndexs adds a device filter for any value of 0 or more, so the default
        /// filters Device == 0, and only a negative value removes the device filter.
        /// </summary>
        private int device;
        /// <summary>
        /// Static, so every instance of the control shares it. Ini2 replaces it with a new list on
        /// a pool thread and then appends to it, so a dialog opened before Ini2 finishes may see an
        /// incomplete list.
        /// </summary>
        static List<MSearchColumnType> SearchColumnTypeList = new List<MSearchColumnType>();
        #endregion

        #region 构造函数
        /// <summary>
        /// The order matters. InitializeComponent must run before Resources is read, and
        /// cellTemplate and dbCache must exist before InitDataGrid uses them. Ini sets the grid's
        /// GetSearchIndex, LoadData and SummaryRowDelegate before InitDataGrid initialises the
        /// grid.
        /// </summary>
        public SearchWordReport_Day()
        {
            InitializeComponent();
            // The "as" cast yields null if the resource is not a DataGridTemplateColumn, and
            // reading CellTemplate then throws a NullReferenceException.
            cellTemplate = (Resources["StatusTemplate"] as DataGridTemplateColumn).CellTemplate;
            dbCache = new SearchCache(GetSelectCommand());
            Ini();

            InitDataGrid();
        }

        /// <summary>
        /// Selects the DisplayDayColumn columns from the search-word report. The inner joins to
        /// idea, keyword list, group, plan and account drop report rows that have no match in any
        /// of those tables. The left joins to Keyword and the conversion table keep rows that lack
        /// a keyword detail or conversion data.
        /// </summary>
        Command GetSelectCommand()
        {
            var cmd = Sem.SearchwordReportSup.Select(BSearchWord.DisplayDayColumn.Values.ToArray());
            cmd.InnerJoin(Sem.IdeaList, new[] { new ColumnPair(Sem.SearchwordReportSup.IdeaId, Sem.IdeaList.IdeaId) });
            cmd.InnerJoin(Sem.KeywordList, new[] { new ColumnPair(Sem.SearchwordReportSup.KeywordId, Sem.KeywordList.KeywordId) });
            cmd.LeftJoin(Sem.Keyword, new[] { new ColumnPair(Sem.SearchwordReportSup.KeywordId, Sem.Keyword.KeywordId) });
            cmd.InnerJoin(Sem.GroupList, new[] { new ColumnPair(Sem.KeywordList.GroupId, Sem.GroupList.GroupId) });
            cmd.InnerJoin(Sem.PlanList, new[] { new ColumnPair(Sem.GroupList.PlanId, Sem.PlanList.PlanId) });
            cmd.InnerJoin(Sem.Account, new[] { new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId) });
            // The conversion rows are matched on device, day, idea, keyword and search word
            // together, so each report row pairs only with conversion data for that exact
            // combination.
            cmd.LeftJoin(Sem.SearchwordReportConvert, new[]
            {
                new ColumnPair(Sem.SearchwordReportSup.Device, Sem.SearchwordReportConvert.Device),
                new ColumnPair(Sem.SearchwordReportSup.Day, Sem.SearchwordReportConvert.Day),
                new ColumnPair(Sem.SearchwordReportSup.IdeaId, Sem.SearchwordReportConvert.IdeaId),
                new ColumnPair(Sem.SearchwordReportSup.KeywordId, Sem.SearchwordReportConvert.KeywordId),
                new ColumnPair(Sem.SearchwordReportSup.Searchword, Sem.SearchwordReportConvert.Searchword)
            });
            return cmd;
        }

        /// <summary>
        /// Mirrors GetSelectCommand, but it selects the DaySummaryColumn aggregates and has no left
        /// join to Keyword. ExGridData_SummaryRowDelegate uses it.
        /// </summary>
        Command GetSummaryCommand()
        {
            var cmd = Sem.SearchwordReportSup.Select(BSearchWord.DaySummaryColumn.Values.ToArray());
            cmd.InnerJoin(Sem.IdeaList, new[] { new ColumnPair(Sem.SearchwordReportSup.IdeaId, Sem.IdeaList.IdeaId) });
            cmd.InnerJoin(Sem.KeywordList, new[] { new ColumnPair(Sem.SearchwordReportSup.KeywordId, Sem.KeywordList.KeywordId) });
            cmd.InnerJoin(Sem.GroupList, new[] { new ColumnPair(Sem.KeywordList.GroupId, Sem.GroupList.GroupId) });
            cmd.InnerJoin(Sem.PlanList, new[] { new ColumnPair(Sem.GroupList.PlanId, Sem.PlanList.PlanId) });
            cmd.InnerJoin(Sem.Account, new[] { new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId) });
            cmd.LeftJoin(Sem.SearchwordReportConvert, new[]
            {
                new ColumnPair(Sem.SearchwordReportSup.Device, Sem.SearchwordReportConvert.Device),
                new ColumnPair(Sem.SearchwordReportSup.Day, Sem.SearchwordReportConvert.Day),
                new ColumnPair(Sem.SearchwordReportSup.IdeaId, Sem.SearchwordReportConvert.IdeaId),
                new ColumnPair(Sem.SearchwordReportSup.KeywordId, Sem.SearchwordReportConvert.KeywordId),
                new ColumnPair(Sem.SearchwordReportSup.Searchword, Sem.SearchwordReportConvert.Searchword)
            });
            return cmd;
        }

        /// <summary>
        /// Builds the grid columns from the user's column config, prepends the Status column, and
        /// initialises the grid with the shared dbCache. Any exception is logged and the grid is
        /// left uninitialised.
        /// </summary>
        void InitDataGrid()
        {
            try
            {
                var columns1 = GetColumns(out var searchTypeCount);
                var columns2 = columns1.ToList();
                columns2.Insert(0, new ExGridDataColumn("Status", "后台状态", cellTemplate, null, 80));
                // searchTypeCount, which GetColumns computes, is passed as the grid's fixed-column
                // count.
                JwDataGrid_SearchWord.InitDataGrid(dbCache, columns2, null, searchTypeCount, 120, 50, 800);
                // Builds the advanced-search column list off the calling thread, so InitDataGrid
                // returns before SearchColumnTypeList is filled.
                ThreadHelper.Pool(Ini2, $"{SearchUnique}_InitSearch_");
            }
            catch(Exception ex)
            {
                LogHelper.log.Error("InitDataGrid", ex);
            }
        }

        /// <summary>
        /// For each configured column whose lower-cased name is found in DisplayDayColumn, adds the
        /// grid column that GetColumn builds. Configs not found in the dictionary are skipped
        /// before the fixed check, so they never count as fixed.
        /// </summary>
        List<ExGridDataColumn> GetColumns(out int FixdeNumber)
        {
            var configs = ColumnConfigHelper.GetColumnConfig(columns, out FixdeNumber);
            var columns2 = new List<ExGridDataColumn>();
            // The count from GetColumnConfig is overwritten with a base of 2, and each fixed
            // config found adds one. For example, two fixed matching configs give 4.
            FixdeNumber = 2;
            foreach (var item in configs)
            {
                if (!BSearchWord.DisplayDayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn column))
                    continue;

                GetColumn(column, out var col, out var colSearch);
                // col is null only when GetColumn threw, and such columns are left out.
                if (col != null)
                    columns2.Add(col);
                if (item.IsFixed)
                    FixdeNumber++;
            }
            return columns2;
        }
        /// <summary>
        /// Uses every entry of DisplayDayColumn, not just the user's configured columns, so
        /// advanced search can offer columns that are hidden in the grid. Entries whose search type
        /// is null, such as "day", are omitted.
        /// </summary>
        void Ini2()
        {
            try
            {
                SearchColumnTypeList = new List<MSearchColumnType>();//搜索按钮列表
                foreach (var item in BSearchWord.DisplayDayColumn)
                {
                    GetColumn(item.Value, out var _, out var colSearch);
                    if (colSearch != null)
                        SearchColumnTypeList.Add(colSearch);
                }
            }
            catch (Exception ex)
            {
                LogHelper.log.Error("InitSearch", ex);
            }
        }

        /// <summary>
        /// Maps a SQL column, by its lower-cased name, to a grid column with a suitable filter and
        /// to a search type for advanced search. Unlisted names fall through to a numeric filter.
        /// </summary>
        void GetColumn(SqlColumn column, out ExGridDataColumn col, out MSearchColumnType colSearch)
        {
            try
            {
                var name = column.Name.ToLower();
                switch (name)
                {
                    // The day column gets a ProductStatus-type filter whose where clause comes
                    // from SearchFilterCustom. Its search type is null, so day is not offered in
                    // advanced search.
                    case "day":
                        col = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.ProductStatus, null, SearchFilterCustom))
                        {
                            ColumnTitle = "状态"
                        };
                        colSearch = null;
                        break;
                    case "searchword":
                    case "keywordname":
                        // Search-word and keyword-name columns get a text filter, a 200-pixel
                        // minimum width and the SearchWord cell template.
                        col = new ExGridDataColumn(column, filter: new ExGridDataFilterText(), MinWidth: 200, TemplateType: ExTemplateType.SearchWord);
                        colSearch = new MSearchColumnType(column, FilterEnum.Text, null, align: "");
                        break;
                    case "conflict":
                        col = new ExGridDataColumn(column, true, true, new ExGridDataFilterText()) { };
                        colSearch = new MSearchColumnType(column, FilterEnum.Text, null, align: "");
                        break;
                    case "campaignname":
                    case "adgroupname":
                    case "ideaid":
                    case "keyword":
                    case "cost":
                    case "cpc":
                    case "cpa":
                    case "cpm":
                    case "ctr":
                    case "convertrate":
                    case "transform_rate":
                    case "bid":
                        col = new ExGridDataColumn(column, false, true, new ExGridDataFilterText()) { };
                        colSearch = new MSearchColumnType(column, FilterEnum.Text, null, align: "");
                        break;
                    // The same 0/1/2 item list backs both the grid's enum filter and the
                    // advanced-search enum, so the two stay consistent.
                    case "device":
                        var list = new List<MEnumFilterItem>
                        {
                            new MEnumFilterItem { Text = "全部", Value = 0 },
                            new MEnumFilterItem { Text = "电脑端", Value = 1 },
                            new MEnumFilterItem { Text = "移动端", Value = 2 }
                        };
                        col = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(list)) { };
                        colSearch = new MSearchColumnType(column, FilterEnum.Enum, list);
                        break;
                    // Numeric columns get a digit filter. The suffix checks run on the original,
                    // case-sensitive Name, while the switch uses the lower-cased name. For
                    // example, a name ending "_pc" gets the desktop label appended to its title,
                    // one ending "_m" gets the mobile label, and one ending "_c" gets the
                    // convertible label.
                    default:
                        string title = column.Title;
                        if (column.Name.EndsWith("_m"))
                        {
                            title += "(移动)";
                        }
                        else if (column.Name.EndsWith("_pc"))
                        {
                            title += "(电脑)";
                        }
                        else if (column.Name.EndsWith("_c"))
                        {
                            title += "(可转化)";
                        }
                        col = new ExGridDataColumn(column, title, false, true, new ExGridDataFilterDigit());
                        colSearch = new MSearchColumnType(column, columnTitle: title);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Both outputs are nulled so that GetColumns and Ini2 skip this column instead of
                // reading a partly built result.
                col = null;
                colSearch = null;
                LogHelper.log.Error("表格列设置异常", ex);
            }
        }

        /// <summary>
        /// Reads the first two filter values as the start and end of the range, converts each to
        /// the day-number form with DateTimeHelper.GetDay, and returns an inclusive range on the
        /// column. With fewer than two values it returns null and builds no clause.
        /// </summary>
        WhereBuilder SearchFilterCustom(SqlColumn column, MSearchFilter filter)
        {
            if (filter.FilterItem.ValueList.Count > 1)
            {
                var sd = DateTimeHelper.GetDay(filter.FilterItem.ValueList[0].ToDateTime());
                var ed = DateTimeHelper.GetDay(filter.FilterItem.ValueList[1].ToDateTime());
                return column.Column >= sd & column.Column <= ed;
            }
            return null;
        }


        /// <summary>
        /// Replaces the date range, device and tree selection together, then reloads, so the next
        /// GetIndexs call sees all four new values.
        /// </summary>
        public void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<MLeftTreeFilter> _selectTreeItems)
        {
            this.sdate = _sdate;
            this.edate = _edate;
            this.device = _device;
            this.selectTreeItems = _selectTreeItems;
            ReFresh();
        }
        /// <summary>
        /// Only asks the grid to reload. The grid then calls back into ExGridData_GetIndex and
        /// ExGridData_LoadData.
        /// </summary>
        public void ReFresh()
        {
            JwDataGrid_SearchWord.ToRefreshData();
        }
        /// <summary>
        /// Builds one SearchIndex per selected tree item, pointing at that platform and account's
        /// table. Each index carries the same device, date and grid-condition filters, plus plan
        /// ids when only part of the account is selected. For example, two selected accounts give
        /// two indexes that differ only in table and plan filter.
        /// </summary>
        SearchIndex[] GetIndexs(ExGridDataCondition condition)
        {
            var idxs = new List<SearchIndex>();
            // Both dates are converted with DateTimeHelper.GetDay once per call, and the day
            // filter compares them inclusively.
            var isd = DateTimeHelper.GetDay(sdate);
            var ied = DateTimeHelper.GetDay(edate);
            foreach (var item in selectTreeItems)
            {
                var idx = new SearchIndex();
                idx.Index = DBKeyHelper.GetTableIndex(item.plat, item.accId);
                var where = new WhereBuilder();
                if (device >= 0)
                    where.And(Sem.SearchwordReportSup.Device == device);
                // When the item is not selected as a whole account and has ids, a plan-id filter
                // is added to the clause.
                if (!item.IsCheckedAcc && item.Ids != null && item.Ids.Count > 0)
                {
                    where.And(Sem.PlanList.PlanId == item.Ids.ToArray());
                }
                where.And(Sem.SearchwordReportSup.Day >= isd & Sem.SearchwordReportSup.Day <= ied);
                where.And(condition.Where);
                idx.Where = where;
                idxs.Add(idx);
            }
            // The sort is stored on the shared cache rather than on each index. The summary path
            // also calls GetIndexs, so it sets Sort as well.
            dbCache.Sort = condition.Sort;
            return idxs.ToArray();
        }
        /// <summary>
        /// Fetches typed rows for the indexes that GetIndexs builds, so the loaded data follows the
        /// same filters as the search index.
        /// </summary>
        IJwDataGridItem[] ExGridData_LoadData(ExGridDataCondition condition)
        {
            var idxs = GetIndexs(condition);
            var datas = dbCache.GetIndexs<SearchWordReportDayItem>(idxs);
            return datas;
        }

        /// <summary>
        /// Builds the totals row from GetSummaryCommand over the same indexes the grid uses, so the
        /// totals follow the current date, device, tree and grid filters.
        /// </summary>
        IJwDataGridItem ExGridData_SummaryRowDelegate(ExGridDataCondition arg1, List<IJwDataGridItem> arg2)
        {
            var cmd = GetSummaryCommand();
            var idxs = GetIndexs(arg1);
            return SummaryRow.CreateSummaryRow(JwDataGrid_SearchWord, cmd, idxs, BSearchWord.DaySummaryColumn, BSearchWord.DisplayDayColumn);
        }
        #endregion

        #region 导出
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the grid with a formatter that the export calls with c and d and that
                // returns each cell's export text. Empty cell text becomes "--".
                ExportHelpers.Export(JwDataGrid_SearchWord, "搜索词列表", (c, d) =>
                {
                    var value = (string)c[d];
                    if (value == null || string.IsNullOrEmpty(value))
                        return "--";
                    // Falls back to AsName when the column has no Name, so aliased columns still
                    // reach the named cases below.
                    var name = d.Name?.ToLower();
                    if (string.IsNullOrEmpty(name))
                        name = d.AsName;
                    switch (name)
                    {
                        case "status":
                            return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(value));
                        case "pause":
                            return CommonTypeManager.GetPauseDesc(value);
                        case "device":
                            // Device value 2 maps to mobile and 1 to desktop, and every other
                            // value, including 0, maps to all devices.
                            switch ((int)c[d])
                            {
                                case 2: return "移动端";
                                case 1: return "电脑端";
                                default: return "全部";
                            }
                        case "day":
                            // The stored day number is turned back into a date with
                            // DateTimeHelper.GetDateTimeByDay and written as yyyy-MM-dd.
                            return DateTimeHelper.GetDateTimeByDay((int)c[d]).ToString("yyyy-MM-dd");
                        default:
                            // Rate columns listed in DicRateName get up to four decimals and a
                            // percent sign. For example, "12.345678" becomes "12.3457%". Other
                            // double columns are rounded to two decimals.
                            if (!string.IsNullOrEmpty(d.Name) && ExportHelpers.DicRateName.ContainsKey(d.Name.ToLower()))
                                return $"{MyConvert.ToDouble(value).ToString("0.####")}%";
                            if (d.Column.Type == DataType.Double)
                                return ((double)c[d]).ToString("0.##");
                            return value;
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.log.Error("导出", ex);
            }
        }
        #endregion

        #region 添加否词
        /// <summary>
        /// 获取选中项按平台和账户分组后的索引列表
        /// </summary>
        /// <returns>索引列表</returns>
        List<QuaveNor.Ellanix.V4.SelectedIndex<long>> GetMultiLevelIds()
        {
            // Flattens the platform → account → ids map from SplitByAccount into one SelectedIndex
            // per platform and account. If an exception occurs, the entries gathered so far are
            // still returned.
            var list = new List<SelectedIndex<long>>();
            try
            {
                foreach (var item in SplitByAccount(JwDataGrid_SearchWord.GetSelectedKeys()))
                {
                    foreach (var item2 in item.Value)
                    {
                        list.Add(new SelectedIndex<long>(item.Key, item2.Key, item2.Value));
                    }
                }
            }
            catch(Exception ex)
            {
                LogHelper.log.Error("获取指定层级的id和所对应", ex);
            }
            return list;
        }
        /// <summary>
        /// 按账户分组
        /// </summary>
        Dictionary<int, Dictionary<long, List<long>>> SplitByAccount(List<SearchKey> list)
        {
            // Groups the selected keys as platform → account → ids, using the first key element as
            // the id. Duplicates are kept. For example, keys (1, 5, "10"), (1, 5, "11") and (1, 6,
            // "12") give {1: {5: [10, 11], 6: [12]}}.
            var dic = new Dictionary<int, Dictionary<long, List<long>>>();
            var keys = list.ToArray();
            if (keys == null || keys.Length == 0)
                return dic;
            foreach (var item in keys)
            {
                var plat = item.DBIndex.RealPlat;
                var accId = item.DBIndex.ID;
                var id = MyConvert.ToLong((string)item.Key[0]);

                if (!dic.ContainsKey(plat))
                    dic[plat] = new Dictionary<long, List<long>>();
                if (!dic[plat].ContainsKey(accId))
                    dic[plat][accId] = new List<long>();
                dic[plat][accId].Add(id);
            }
            return dic;
        }
        /// <summary>
        /// Returns a row only when exactly one key is selected, and returns null otherwise. Because
        /// of the "as" cast, it also returns null when the selected key is not a
        /// SearchWordReportDayItem.
        /// </summary>
        SearchWordReportDayItem GetSelectedData()
        {
            var keys = JwDataGrid_SearchWord.GetSelectedKeys();
            if (keys == null || keys.Count != 1)
                return null;
            return (object)keys[0] as SearchWordReportDayItem;
        }

        private void Button_Add_Keyword_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // TryEditor gates every edit action, and a false result ends the handler without
                // opening a dialog.
                if (!Bll.EditorHelper.TryEditor())
                    return;
                // Selections of 10000 rows or more are refused with a message before anything else
                // runs.
                if (JwDataGrid_SearchWord.SelectedCount >= 10000)

                {
                    JwMessageBox.Show("最大支持10000条同时处理");
                    return;
                }
                var list = JwDataGrid_SearchWord.GetSelectedDataList<SearchWordReportDayItem>();
                if (list == null)
                    return;
                List<string> searchwordList = new();
                // Collects distinct, non-empty search words in the order they were first seen,
                // which become the dialog's prefilled words.
                foreach (var item in list)
                {
                    if (!string.IsNullOrEmpty(item.searchword) && !searchwordList.Contains(item.searchword))
                        searchwordList.Add(item.searchword);
                }
                string title = "添加关键词";
                ModuleAddKeyword myControl;
                bool isPartSucessed = false;
                myControl = new ModuleAddKeyword { Width = 1024, Height = 500 };
                myControl.SetValue(new ModuleAddKeyword.Model { SearchWords = searchwordList });
                // Runs on submit. It starts one progress per selected group index and returns the
                // dialog's own result on full success. It returns a partial-failure message when
                // isPartSucessed is set, and otherwise returns the runner's result.
                myControl.ClickSubmit += (button, data) =>
                {
                    var value = myControl.Result.Data;
                    var result = Bll.EditorHelper.RunSelectedIndexProgress(() => value.Groups, (_item) =>
                      {
                          return GetProgress(_item.plat, _item.accId, _item.keys, value, ref isPartSucessed);
                      });
                    if (result.State == EResult.Successed)
                        return myControl.Result;
                    if (isPartSucessed)
                        return myControl.Result.Fail("部分操作成功，请稍后刷新查看结果");
                    return result;
                };
                // The grid is refreshed only when the dialog returns true.
                if (ShellWindow.PopupShowDialog(title, myControl, Window.GetWindow(this)) == true)
                {
                    FreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.log.Error("批量添加关键词操作失败", ex);
            }
        }
        /// <summary>
        /// Returns a Progress whose work is deferred until the runner calls StartRunFunction. When
        /// it runs, it reads the groups for idList and builds one keyword per search word for each
        /// group with the dialog's match type, price and URLs. Each group is then added with its
        /// own BKeyword.Add call.
        /// </summary>
        Prilarix.Common.Progress GetProgress(int plat, long accId, List<long> idList, ModuleAddKeyword.Model itemResultData, ref bool sucess)
        {
            var sp = new Prilarix.Common.Progress();
            sp.StartRunFunction = (p, parent) =>
            {
                try
                {
                    var keywordIdList = new List<long>();
                    var failuresList = new List<long>();
                    var failureCount = 0;
                    var matchType = itemResultData.MatchType[plat];
                    DataReader dr = BGroup.SelectEditors(plat, accId, idList
                        , new SqlColumn[] { Sem.GroupEditor.GroupId, Sem.PlanEditor.PlanId, Sem.GroupList.GroupName });
                    foreach (var item3 in dr.Read())
                    {
                        var id = (long)item3[Sem.GroupEditor.GroupId];
                        var planId = (long)item3[Sem.PlanEditor.PlanId];
                        var groupName = (string)item3[Sem.GroupList.GroupName];
                        var list = new List<MKeyword>();
                        foreach (var item2 in itemResultData.SearchWords)
                        {
                            // With 3 groups and 4 search words, this builds 3 lists of 4 keywords
                            // each and makes 3 BKeyword.Add calls.
                            var item4 = new MKeyword
                            {
                                GroupId = id,
                                PlanId = planId,
                                Keyword = item2,
                                MatchType = matchType,
                                Pause = EPause.Run,
                                Price = itemResultData.Price.ToDouble(),
                                VisitUrl = itemResultData.PCUrl,
                                MobileDestinationUrl = itemResultData.MBUrl
                            };
                            list.Add(item4);
                        }

                        // When a group's add fails, a log line is written to the progress with the
                        // account name, account id and group name, and the loop continues with the
                        // next group.
                        if (!BKeyword.Add(accId, list, sp, out keywordIdList, out failuresList))
                        {
                            failureCount++;
                            var plateName = Bll.EditorHelper.GetAccountName((EPlatform)plat, accId);
                            sp.WriteLog("失败", $"{plateName}『{accId}』", groupName);
                        }
                    }

                    // Returns UIRefresh whether the work completed or threw, because exceptions
                    // are only logged.
                    return ProgressState.UIRefresh;
                }
                catch (Exception ex)
                {
                    LogHelper.log.Error("批量添加关键词操作失败", ex);
                }
                return ProgressState.UIRefresh;
            };
            return sp;
        }

        private void Button_Add_NegativeWord_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //添加否定词
                if (!Bll.EditorHelper.TryEditor())
                    return;
                if (JwDataGrid_SearchWord.SelectedCount >= 10000)
                {
                    JwMessageBox.Show("最大支持10000条同时处理");
                    return;
                }
                var list = JwDataGrid_SearchWord.GetSelectedDataList<SearchWordReportDayItem>();
                if (list == null)
                    return;
                List<string> searchWordList = new();
                foreach (var item in list)
                {
                    if (!string.IsNullOrEmpty(item.searchword) && !searchWordList.Contains(item.searchword))
                        searchWordList.Add(item.searchword);
                }
                string title = "批量添加否定词";

                var myControl2 = new ModuleAddNegativeWords { Width = 800, Height = 400 };
                myControl2.SetValue(new ModuleAddNegativeWords.Model { SearchWords = searchWordList });
                myControl2.ClickSubmit += (button, data) =>
                {
                    var itemResultData = myControl2.Result.Data;
                    // Created once per submit and captured by every progress closure in that
                    // submit, so a success in any account sets it.
                    var isPartSucess = false;
                    var result = Bll.EditorHelper.RunSelectedIndexProgress(() => itemResultData.Items, (item) =>
                      {
                          var sp2 = new Prilarix.Common.Progress();
                          sp2.StartRunFunction = (p, parent_) =>
                            {
                                // IsPlan decides whether item.keys are read through
                                // BPlan.SelectEditors or BGroup.SelectEditors, and so whether
                                // negative words go on plans or groups.
                                if (itemResultData.IsPlan)
                                {
                                    if (PlanNegativeWordsAdd(itemResultData, item, sp2))
                                        isPartSucess = true;
                                }
                                else if (GroupNegativeWordsAdd(itemResultData, item, sp2))
                                    isPartSucess = true;
                                return ProgressState.UIRefresh;
                            };
                          return sp2;
                      });
                    if (result.State == EResult.Successed)
                        return myControl2.Result;
                    if (isPartSucess)
                        return myControl2.Result.Fail("部分操作成功，请稍后刷新查看结果");
                    return result;
                };
                ShellWindow.PopupShowDialog(title, myControl2, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.log.Error("批量添加关键词操作失败", ex);
            }
        }

        /// <summary>
        /// Builds one plan edit per plan row, holding the dialog's words for all devices.
        /// IsExNegativeWord chooses between the exact and the other negative-word edit builders.
        /// All edits for the account are then sent in a single UpdateReportNegaWords call, whose
        /// result is returned.
        /// </summary>
        bool PlanNegativeWordsAdd(ModuleAddNegativeWords.Model AddNegativeWordsData, SelectedIndex<long> item, Prilarix.Common.Progress sp)
        {
            List<PlanEdit> editList = new();
            DataReader dr = BPlan.SelectEditors(item.plat, item.accId, item.keys
                               , new SqlColumn[] { Sem.PlanEditor.PlanId, Sem.PlanList.PlanName, Sem.PlanEditor.Tag });
            var valueNames = new Dictionary<long, string>();

            foreach (var dt2 in dr.Read())
            {
                var id = (long)dt2[Sem.PlanEditor.PlanId];
                var planName = (string)dt2[Sem.PlanList.PlanName];
                valueNames[id] = planName;
                PlanEdit editData;
                if (AddNegativeWordsData.IsExNegativeWord)
                    editData = Bll.EditorHelper.GetPlanExactNegativeWordsEdit(item.plat, item.accId, id, new MNegativeword { NegativeWordsType = (int)Device.Total, NegativeWords = AddNegativeWordsData.SearchWords }, out _);
                else
                    editData = Bll.EditorHelper.GetPlanNegativeWordsEdit(item.plat, item.accId, id, new MNegativeword { NegativeWordsType = (int)Device.Total, NegativeWords = AddNegativeWordsData.SearchWords }, out _);

                // A null Tag becomes 0 through the int? cast and the ?? operator.
                editData.Tag = (int?)dt2[Sem.PlanEditor.Tag] ?? 0;
                editData.PlanId = id;
                editList.Add(editData);
            }
            return BPlan.UpdateReportNegaWords(DBKeyHelper.GetTableIndex(item.plat, item.accId), editList);
        }

        /// <summary>
        /// Builds one group edit per group row in the same way as the plan variant, then sends the
        /// edits to the platform in batches sized by the platform's group-edit quantity limit. For
        /// example, 250 edits with a limit of 100 are sent as batches of 100, 100 and 50.
        /// </summary>
        bool GroupNegativeWordsAdd(ModuleAddNegativeWords.Model AddNegativeWordsData, SelectedIndex<long> item, Prilarix.Common.Progress sp)
        {
            List<GroupEdit> editList = new();
            DataReader dr2 = BGroup.SelectEditors(item.plat, item.accId, item.keys
                    , new SqlColumn[] { Sem.GroupEditor.GroupId, Sem.PlanEditor.PlanId, Sem.GroupList.GroupName });
            var valueNames = new Dictionary<long, string>();
            foreach (var dt2 in dr2.Read())
            {
                var id = (long)dt2[Sem.GroupEditor.GroupId];
                var planId = (long)dt2[Sem.PlanEditor.PlanId];
                var groupName = (string)dt2[Sem.GroupList.GroupName];
                valueNames[id] = groupName;
                var planIdValue = planId;
                GroupEdit editData;
                if (AddNegativeWordsData.IsExNegativeWord)
                    editData = Bll.EditorHelper.GetGroupExactNegativeWordsEdit(item.plat, item.accId, id, new MNegativeword { NegativeWordsType = (int)Device.Total, NegativeWords = AddNegativeWordsData.SearchWords }, out _);
                else
                    editData = Bll.EditorHelper.GetGroupNegativeWordsEdit(item.plat, item.accId, id, new MNegativeword { NegativeWordsType = (int)Device.Total, NegativeWords = AddNegativeWordsData.SearchWords }, out _);

                // Only Baidu edits carry the plan id of the group.
                if (item.plat == (int)EPlatform.Baidu)
                    editData.PlanId = planIdValue;
                editList.Add(editData);
            }

            var sucess = false;
            var limitCount = OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Group , EOperationType.Edit );
            foreach (var list in ListSplitHelper<GroupEdit>.SplitByCount(editList, limitCount))
            {
                var rt = QuaveNor.SEM.Group.Edit(Auth.GetAuth((EPlatform)item.plat, item.accId), list.ToArray());
                // Fail-log lines for each batch are written to the progress with group names from
                // valueNames.
                Bll.EditorHelper.WriteFailLog(item.plat, item.accId, item.keys, rt, sp, 0, valueNames);
                // The method returns true if any batch's status is Successed or Failed. Other
                // statuses leave it false.
                if (rt.Status == EStatus.Successed || rt.Status == EStatus.Failed)
                    sucess = true;
            }
            return sucess;
        }
        #endregion

        /// <summary>
        /// Works like Button_Add_Keyword_Click but prefills only the word from GetSelectedData.
        /// When that returns null, the list holds a single null entry.
        /// </summary>
        private void Button_Query_Policy_Click(object sender, RoutedEventArgs e)
        {
            if (!Bll.EditorHelper.TryEditor())
                return;
            var itemData = GetSelectedData();
            string title = "添加关键词";
            ModuleAddKeyword myControl;
            var isPartSucessed = false;
            myControl = new ModuleAddKeyword { Width = 1024, Height = 500 };
            myControl.SetValue(new ModuleAddKeyword.Model { SearchWords = new List<string> { itemData?.searchword } });
            myControl.ClickSubmit += (button, data) =>
            {
                var value = myControl.Result.Data;
                var result = Bll.EditorHelper.RunSelectedIndexProgress(() => value.Groups, (_item) =>
                {
                    return GetProgress(_item.plat, _item.accId, _item.keys, value, ref isPartSucessed);
                });
                if (result.State == EResult.Successed)
                    return myControl.Result;
                if (isPartSucessed)
                    return myControl.Result.Fail("部分操作成功，请稍后刷新查看结果");
                return result;
            };
            ShellWindow.PopupShowDialog(title, myControl, Window.GetWindow(this));
        }

        /// <summary>
        /// The single-row counterpart of Button_Add_NegativeWord_Click, using the same submit logic
        /// and a dialog prefilled with one word.
        /// </summary>
        private void Button_Query_Policy_Click2(object sender, RoutedEventArgs e)
        {
            if (!Bll.EditorHelper.TryEditor())
                return;
            var itemData = GetSelectedData();
            string title = "批量添加否定词";

            var myControl2 = new ModuleAddNegativeWords { Width = 800, Height = 400 };
            myControl2.SetValue(new ModuleAddNegativeWords.Model { SearchWords = new List<string> { itemData?.searchword } });
            myControl2.ClickSubmit += (button, data) =>
            {
                var itemResultData = myControl2.Result.Data;
                var isPartSucessed = false;
                var result = Bll.EditorHelper.RunSelectedIndexProgress(() => itemResultData.Items, (item) =>
                {
                    var sp2 = new Prilarix.Common.Progress();
                    sp2.StartRunFunction = (p, parent_) =>
                    {
                        if (itemResultData.IsPlan)
                        {
                            if (PlanNegativeWordsAdd(itemResultData, item, sp2))
                                isPartSucessed = true;
                        }
                        else if (GroupNegativeWordsAdd(itemResultData, item, sp2))
                            isPartSucessed = true;
                        return ProgressState.UIRefresh;
                    };
                    return sp2;
                });
                if (result.State == EResult.Successed)
                    return myControl2.Result;
                if (isPartSucessed)
                    return myControl2.Result.Fail("部分操作成功，请稍后刷新查看结果");
                return result;
            };

            ShellWindow.PopupShowDialog(title, myControl2, Window.GetWindow(this));
        }

        /// <summary>
        /// Queues FreshControl through InvokeHelper.BeginInvoke at Normal dispatcher priority
        /// instead of calling it inline.
        /// </summary>
        void FreshData()
        {
            InvokeHelper.BeginInvoke(FreshControl, null, true, DispatcherPriority.Normal);
        }

        void FreshControl()
        {
            try
            {
                JwDataGrid_SearchWord.FreshChontrol();
            }
            catch (Exception ex)
            {
                LogHelper.log.Error("FreshData", ex);
            }
        }

        #region AdvSearch
        /// <summary>
        /// Rebuilds the columns after a column-config change. It follows the same steps as
        /// InitDataGrid but calls ResetColumn and then reloads explicitly. It also restarts Ini2 so
        /// that the search-type list is rebuilt.
        /// </summary>
        internal void Ini_Click()
        {
            try
            {
                var columns1 = GetColumns(out var searchTypeCount);
                columns1.Insert(0, new ExGridDataColumn("Status", "后台状态", cellTemplate, null, 80));
                ThreadHelper.Pool(Ini2, $"{SearchUnique}_InitSearch_");
                JwDataGrid_SearchWord.ResetColumn(dbCache, columns1, null, searchTypeCount);
                JwDataGrid_SearchWord.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.log.Error("Ini_Click", ex);
            }
        }

        /// <summary>
        /// Wires the buttons, the template combo box and the grid delegates, and starts an
        /// asynchronous load of the saved templates. It must run before InitDataGrid, because the
        /// grid relies on GetSearchIndex, LoadData and SummaryRowDelegate.
        /// </summary>
        void Ini()
        {
            Button_Export.Click += Button_Export_Click;
            Button_Add_Keyword.Click += Button_Add_Keyword_Click;
            Button_Add_NegativeWord.Click += Button_Add_NegativeWord_Click;

            //高级搜索相关代码开始
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            // The combo box is bound to MAdvSearchTemplateItem objects, using UUID as the value
            // and TemplateName as the displayed text.
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;

            ReFreshAdvSearch();

            JwDataGrid_SearchWord.GetSearchIndex = ExGridData_GetIndex;
            JwDataGrid_SearchWord.LoadData = ExGridData_LoadData;
            JwDataGrid_SearchWord.SearchWatermark = "根据搜索词搜索";
            JwDataGrid_SearchWord.SearchUnique = $"{SearchUnique}:{154}";

            JwDataGrid_SearchWord.SummaryRowDelegate = ExGridData_SummaryRowDelegate;
            //高级搜索相关代码结束
        }

        /// <summary>
        /// The search-index path and the load path both go through GetIndexs, so they apply
        /// identical filters.
        /// </summary>
        SearchIndex[] ExGridData_GetIndex(ExGridDataCondition arg)
        {
            return GetIndexs(arg);
        }

        /// <summary>
        /// The clicked Border's Tag carries the template. A template whose conditions build no
        /// clauses is ignored, and otherwise its where clause is applied under the template's name
        /// before the grid reloads.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            if (sender is Border border)
                item = border.Tag as MAdvSearchTemplateItem;
            if (item == null)
                return;
            var where = GetAdvSearchWhere(item.Conditions);
            if (where.WhereCount <= 0)
                return;
            JwDataGrid_SearchWord.SetFilterCustomWhere("高级搜索", item.TemplateName, where);
            ReFresh();
        }

        /// <summary>
        /// ANDs together the clauses from each condition through AdvSearchManager.FilterValue and
        /// skips conditions that produce none. For example, three conditions where one yields
        /// nothing give two ANDed clauses. Null or empty input returns an empty builder.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            var where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
                return where;
            foreach (var condition in conditions)
            {
                var filterWhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (filterWhere.WhereCount > 0)
                    where.And(filterWhere);
            }
            return where;
        }

        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The Button's Tag carries the template being edited, and the dialog opens
                // prefilled with it. Saving calls AdvSearchSaved.
                if (!(sender is Button button) || !(button.Tag is MAdvSearchTemplateItem item))
                    return;
                var module = new ModuleAdvSearch();
                module.IniAdvSearch(SearchUnique, SearchColumnTypeList, AdvSearchSaved, item);
                ShellWindow.PopupShowDialog("高级搜索", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.log.Error($"{SearchUnique}_EditAdvSearch", ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is Button button) || !(button.Tag is MAdvSearchTemplateItem item))
                    return;
                // After confirmation, reloads this user's templates and removes the first one
                // whose UUID matches the clicked item. It then saves the list back and reloads the
                // combo box. If no UUID matches, the list is saved unchanged.
                if (JwMessageBox.Show("确定删除搜索模板『" + item.TemplateName + "』吗？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    var templates = AdvSearchManager.GetSearchTemplates(SearchUnique, User.UserId, Sem.DataBase);
                    MAdvSearchTemplateItem removeItem = null;
                    foreach (var template in templates)
                    {
                        if (item.UUID == template.UUID)
                        {
                            removeItem = template;
                            break;
                        }
                    }
                    if (removeItem != null)
                        templates.Remove(removeItem);
                    AdvSearchManager.SaveTemplates(SearchUnique, User.UserId, templates);
                    ReFreshAdvSearch();
                }
            }
            catch (Exception ex)
            {
                LogHelper.log.Error($"{SearchUnique}_DeleteAdvSearch", ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Passing null as the template opens the dialog empty, for creating a new
                // template.
                var module = new ModuleAdvSearch();
                module.IniAdvSearch(SearchUnique, SearchColumnTypeList, AdvSearchSaved, null);
                ShellWindow.PopupShowDialog("高级搜索", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.log.Error($"{SearchUnique}_AddAdvSearch", ex);
            }
        }

        /// <summary>
        /// Always reloads the combo box. When a template is given, its where clause is applied even
        /// if empty, unlike the click handler, which skips templates with no clauses.
        /// </summary>
        void AdvSearchSaved(MAdvSearchTemplateItem item)
        {
            ReFreshAdvSearch();
            if (item == null)
                return;
            var where = GetAdvSearchWhere(item.Conditions);
            JwDataGrid_SearchWord.SetFilterCustomWhere("高级搜索", item.TemplateName, where);
            ReFresh();
        }

        void ReFreshAdvSearch()
        {
            // The storage read happens on a pool thread, so the combo box updates later than this
            // call returns.
            ThreadHelper.Pool(LoadAdvSearchTemplates, "");
        }

        void LoadAdvSearchTemplates()
        {
            var templates = AdvSearchManager.GetSearchTemplates(SearchUnique, User.UserId, Sem.DataBase);
            // The templates are read off the UI thread and then assigned to ItemsSource through
            // BeginInvoke.
            InvokeHelper.BeginInvoke(() => JwComboBoxSearch_AdvSearch.ItemsSource = templates, null, true, DispatcherPriority.Normal);
        }
        #endregion
    }
}
