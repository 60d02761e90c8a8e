/*
 * Drives a daily keyword report grid. The constructor builds a cached base query that joins
 * keyword report rows to keyword, plan, group and account tables. The grid then asks
 * GetSearchIndex, on each load, for one filtered query per selected left-tree account and reads
 * the rows through the shared SearchCache. A summary row comes from a separate aggregate query
 * that uses the same indexes, and export passes every cell through Data_GridExport to turn codes,
 * day numbers and rates into display text. CreateColumn turns each configured column into a grid
 * column and, for the advanced search dialog, a search field kept in the static SearchColumns
 * list; saved search templates become WHERE clauses applied as a named custom filter before a
 * refresh.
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
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using SummaryRowBuilder = Prilarix.HuiChuan.Client.Helpers.OperationHelper;
using MyLogManager = Prilarix.HuiChuan.Client.MyLog;
using AuditStatus = QuaveNor.Feed.Lanmenia.EAuditStatus;

namespace Prilarix.HuiChuan.Client.Controls
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// BaseReport_KeywordDay.xaml 的交互逻辑
    /// </summary>
    public partial class BaseReport_KeywordDay : MainControlContent
    {
        /// <summary>
        /// Holds the base query from DefaultSqlSearch and the current sort, which GetSearchIndex
        /// overwrites on every call. The grid reads its rows through it, so it is created in the
        /// constructor before ini_datagrid passes it to the grid.
        /// </summary>
        SearchCache Cache;
        /// <summary>
        /// Key under which advanced search templates are saved and loaded for the current user; the
        /// grid's own search key is this value with "_307" appended in InitDataGrid.
        /// </summary>
        readonly string SearchUnique = "BaseReport_KeywordDay";
        readonly SummaryRowBuilder SummaryBuilder = new SummaryRowBuilder();

        #region Data Defined
        /// <summary>
        /// Static, so every instance shares it. ini_search_columns replaces the whole list on a
        /// pool thread, and each dialog opening receives whichever list is current at that moment.
        /// </summary>
        static List<MSearchColumnType> SearchColumns = new List<MSearchColumnType>();
        /// <summary>
        /// The three configuration sections are passed together to
        /// ColumnConfigHelper.GetColumnConfig, and GetDataGridColumns keeps the order of the
        /// entries it returns.
        /// </summary>
        static readonly List<ColumnConfigEnum> ColumnConfigEnums = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.BaseReport_KeywordDay_left,
            ColumnConfigEnum.BaseReport_KeywordDay,
            ColumnConfigEnum.BaseReport_KeywordDay_right
        };

        #endregion

        /// <summary>
        /// 初始化报表页面
        /// </summary>
        public BaseReport_KeywordDay()
        {
            InitializeComponent();
            // Starts empty, so GetSearchIndex produces no indexes and the grid shows no rows until
            // tree items are selected.
            SelectTreeItems = new List<MLeftTreeFilter>();
            // Starts with no extra columns; it must exist before ini_datagrid hands it to the
            // grid.
            this.Cache = new SearchCache(DefaultSqlSearch(), new Column[] { });

            // Wires the grid callbacks first; ini_datagrid then builds the columns and initialises
            // the grid with the cache.
            InitDataGrid();
            ini_datagrid();
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        void InitDataGrid()
        {
            // Each load calls these delegates, and both rebuild the per-account WHERE from the
            // current date range, device and grid condition.
            JwDataGrid_Report.GetSearchIndex = GetSearchIndex;
            JwDataGrid_Report.LoadData = GetData;
            JwDataGrid_Report.SearchWatermark = BaseWaterMark.Keyword;
            JwDataGrid_Report.SearchUnique = SearchUnique + "_" + 307;
            JwDataGrid_Report.TrackingFilterEvent += GridFilter;
            JwDataGrid_Report.TrackingSortChangedEvent += GridSorted;
            JwDataGrid_Report.TrackingTextSearchEvent += GridTextSearch;
            Button_Export.Click += Button_Export_Click;
            // Loads the saved templates on a pool thread, so the constructor does not wait for
            // storage.
            BindAdvSearchTemplate();
            // The grid calls this with its current condition and page rows whenever it needs the
            // summary row.
            JwDataGrid_Report.SummaryRowDelegate = SummaryRowDelegate;
        }



        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            // Reloading makes the grid call back into GetData through its LoadData delegate.
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// Builds one SearchIndex per selected tree item, in selection order, so two items with the
        /// same accId give two indexes. Each index targets the database that DBKeyHelper picks from
        /// accId and ANDs three things: a device match, but only when _Device is zero or more, so a
        /// negative value disables the device filter; an inclusive day range from _SDate to _EDate
        /// converted to day numbers; and the grid's own condition. With no selected items the
        /// result is an empty array.
        /// </summary>
        SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            var indexs = new List<SearchIndex>();
            var sDay = DateTimeHelper.GetDay(this._SDate);
            var eDay = DateTimeHelper.GetDay(this._EDate);
            foreach (var x in this.SelectTreeItems)
            {
                var where = new WhereBuilder();
                if (_Device >= 0)
                {
                    where.And(HuiChuan.KeywordReport.Device == _Device);
                }
                where.And(HuiChuan.KeywordReport.Day >= sDay & HuiChuan.KeywordReport.Day <= eDay);

                where.And(condition.Where);
                indexs.Add(new SearchIndex()
                {
                    Index = Helper.DBKeyHelper.GetDBIndex(x.accId),
                    Where = where
                });
            }

            // The sort lives on the shared cache, not on each index. Every call overwrites it,
            // including the call made while the summary row is built.
            Cache.Sort = condition.Sort;
            return indexs.ToArray();
        }

        IJwDataGridItem[] GetData(ExGridDataCondition condition)
        {
            // Runs the cached base query once per index and returns the rows as
            // BaseReportKeywordDayItem objects.
            var items = Cache.GetIndexs<BaseReportKeywordDayItem>(GetSearchIndex(condition));
            return items;
        }

        /// <summary>
        /// Selects the day display columns. The inner joins drop any report row whose keyword,
        /// plan, group or account row is missing. Conversion data is left-joined on both keyword id
        /// and day, so days without conversions still appear, with empty conversion fields.
        /// </summary>
        Command DefaultSqlSearch()
        {
            var cmd = HuiChuan.KeywordReport.Select(Bll.BKeywordReport.DisplayBaseDayColumn.Values.ToArray());
            cmd.InnerJoin(HuiChuan.KeywordList, new ColumnPair(HuiChuan.KeywordReport.KeywordId, HuiChuan.KeywordList.KeywordId));
            cmd.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.KeywordList.PlanId));
            cmd.InnerJoin(HuiChuan.GroupList, new ColumnPair(HuiChuan.GroupList.GroupId, HuiChuan.KeywordList.GroupId));
            cmd.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.Account.AccountId, HuiChuan.GroupList.AccountId));
            cmd.LeftJoin(HuiChuan.KeywordReportConvert, new ColumnPair(HuiChuan.KeywordReport.KeywordId, HuiChuan.KeywordReportConvert.KeywordId),
                                                     new ColumnPair(HuiChuan.KeywordReport.Day, HuiChuan.KeywordReportConvert.Day));
            return cmd;
        }

        /// <summary>
        ///  统计行
        /// </summary>
        IJwDataGridItem SummaryRowDelegate(ExGridDataCondition condition, List<IJwDataGridItem> pagedata)
        {
            //构建查询语句
            var cmd = SummaryCmd();
            //查询索引
            var indexs = GetSearchIndex(condition);
            //查询
            var summaryRow = SummaryBuilder.CreateSummaryRow(JwDataGrid_Report, cmd, indexs, Bll.BKeywordReport.DisplayBaseDaySummaryColumn, Bll.BKeywordReport.DisplayBaseDayColumn);
            return summaryRow;
        }
        /// <summary>
        /// Uses the same inner joins as DefaultSqlSearch but selects the summary column set and has
        /// no conversion join. SummaryRowDelegate pairs it with indexes from GetSearchIndex, so the
        /// totals cover the same accounts, days, device and filters as the grid. The page rows it
        /// receives are not passed to CreateSummaryRow.
        /// </summary>
        Command SummaryCmd()
        {
            var cmd = HuiChuan.KeywordReport.Select(Bll.BKeywordReport.DisplayBaseDaySummaryColumn.Values.ToArray());
            cmd.InnerJoin(HuiChuan.KeywordList, new ColumnPair(HuiChuan.KeywordReport.KeywordId, HuiChuan.KeywordList.KeywordId));
            cmd.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.KeywordList.PlanId));
            cmd.InnerJoin(HuiChuan.GroupList, new ColumnPair(HuiChuan.GroupList.GroupId, HuiChuan.KeywordList.GroupId));
            cmd.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.Account.AccountId, HuiChuan.GroupList.AccountId));
            return cmd;
        }

        #region Export


        /// <summary>
        /// 导出
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the grid's data under the given title and formats each cell through
                // Data_GridExport; any exception is only logged and is not rethrown.
                ExportHelper.ExportByFlow(this.JwDataGrid_Report, "公域报表", Data_GridExport);
            }
            catch (Exception ex)
            {
                MyLogManager.Log.Error("导出", ex);
            }
        }
        /// <summary>
        /// Reads the cell as a string first, and null or empty values export as "", so the later
        /// int and double reads only run for non-empty cells. The column is matched by its
        /// lower-cased Name, with AsName used when Name is empty. Columns that match no case fall
        /// through to the rate and float checks below.
        /// </summary>
        object Data_GridExport(DataReaderItem reader, SqlColumn column)
        {
            var value = (string)reader[column];
            if (value == null || string.IsNullOrEmpty(value))
            {
                return "";
            }
            var name = column.Name?.ToLower();
            if (string.IsNullOrEmpty(name))
            {
                name = column.AsName;
            }
            switch (name)
            {
                case "platform":
                    {
                        // Text that does not parse becomes 0, and codes missing from PlatformName
                        // export as an empty string.
                        int pv = MyConvert.ToInt(value, 0);
                        if (FilterManager.PlatformName.TryGetValue(pv, out var v))
                        {
                            return v;
                        }
                        else
                        {
                            return "";
                        }
                    }
                case "bdstatus":
                    {
                        return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(value, 0));
                    }
                case "pause":
                    {
                        return CommonTypeManager.GetPauseDesc(value);
                    }
                case "auditstatus":
                    {
                        // Only Pass and Audit get their own labels; every other code exports as
                        // 未审核.
                        var v = (int)reader[column];
                        switch (v)
                        {
                            case (int)AuditStatus.Pass:
                                return "审核通过";
                            case (int)AuditStatus.Audit:
                                return "审核中";
                        }
                        return "未审核";
                    }
                case "day":
                    {
                        // Day numbers are turned back into a date and written month first,
                        // followed by hours and minutes.
                        var date = DateTimeHelper.GetDateTimeByDay((int)reader[column]);
                        return date.ToString("MM/dd/yyyy HH:mm");
                    }
                case "hour":
                    {
                        // Hours below 10 get a leading zero, and the padded value fills both of
                        // the first two slots, so 7 gives "07:07:00" and 15 gives "15:15:00".
                        var v = (int)reader[column];
                        var v2 = MyConvert.ToString(v);
                        if (v < 10)
                        {
                            v2 = "0" + v.ToString();
                        }
                        return "" + v2 + ":" +v2 + ":00" + "";
                    }
            }
            //先判断是不是比率
            if (!string.IsNullOrEmpty(column.Name) && ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
            {
                return GetPercentString(value);
            }
            // Other float columns are rounded to two decimals; any remaining column is exported as
            // the string that was read.
            if (column.Column.Type == DataType.Float)
            {
                return ((double)reader[column]).ToString("F2");
            }
            return value;
        }
        string GetPercentString(object value)
        {
            var v = MyConvert.ToDouble(value, 0);
            var v2 = v.ToString("F2");
            return "" + v2 + "%";
        }

        #endregion
        #region 事件处理

        /// <summary>
        /// 文本搜索事件
        /// </summary>
        void GridTextSearch(object q)
        {

        }

        void GridSorted(object e)
        {
            var v = string.Empty;
            if (e is JwDataGridColumnSort sort)
            {
                var v1 = sort.ColumnSortName;
            }
        }

        /// <summary>
        /// 列过滤事件
        /// </summary>
        void GridFilter(object e)
        {

        }
        /// <summary>
        /// 自定义筛选
        /// 应用筛选条件
        /// </summary>
        void Filter_Item_MouseUp(object sender, RoutedEventArgs e)
        {
            // Applies a saved template clicked in the list, which arrives in the Border's Tag. A
            // template whose conditions produce no clauses is ignored, so the filter already in
            // place stays unchanged.
            MAdvSearchTemplateItem filterItem = null;
            Border border = sender as Border;
            if (border != null)
            {
                filterItem = border.Tag as MAdvSearchTemplateItem;
            }
            if (filterItem == null)
            {
                return;
            }
            var where = this.GetAdvSearchWhere(filterItem.Conditions);
            if (where.WhereCount <= 0)
            {
                return;
            }
            // Both this handler and AdvSearchCallBack use the HighSearch key, with the template
            // name as the label.
            this.JwDataGrid_Report.SetFilterCustomWhere("HighSearch", filterItem.TemplateName, where);
            this.JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// Where条件
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // ANDs together the clause for each condition and skips any clause with no terms. A
            // null or empty list gives an empty builder with WhereCount 0, which
            // Filter_Item_MouseUp treats as nothing to apply.
            WhereBuilder Where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return Where;
            }
            foreach (var q in conditions)
            {
                //where语句
                var cnWhere = AdvSearchManager.FilterValue(q.Column, q.Filter);
                if (cnWhere.WhereCount > 0)
                {
                    Where.And(cnWhere);
                }
            }
            return Where;
        }

        /// <summary>
        /// 编辑搜索条件
        /// </summary>
        void AdvSearchTemplate_Edit_MouseUp(object a, RoutedEventArgs b)
        {
            try
            {
                MAdvSearchTemplateItem filterItem;
                // Continues only when the sender is a Button whose Tag is a template. The dialog
                // opens preloaded with that template and reports back through AdvSearchCallBack.
                if (!(a is Button btn) || !((filterItem = btn.Tag as MAdvSearchTemplateItem) is MAdvSearchTemplateItem))
                {
                    return;
                }
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.IniAdvSearch(SearchUnique, SearchColumns, AdvSearchCallBack, filterItem);
            }
            catch (Exception e)
            {
                MyLogManager.Log.Error(SearchUnique + "-编辑搜索条件", e);
            }
        }

        /// <summary>
        /// 删除搜索条件
        /// </summary>
        void AdvSearchTemplate_Del_MouseUp(object a, RoutedEventArgs b)
        {
            try
            {
                MAdvSearchTemplateItem filterItem;
                if (!(a is Button btn) || !((filterItem = btn.Tag as MAdvSearchTemplateItem) is MAdvSearchTemplateItem))
                {
                    return;
                }
                // After confirmation, the full list is reloaded from storage, the entry with the
                // same UUID is removed, and the list is saved back. If no UUID matches, the
                // unchanged list is still saved.
                if (JwMessageBox.Show("确认删除《" + filterItem.TemplateName + "》筛选条件？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    var sts = AdvSearchManager.GetSearchTemplates(SearchUnique, DataCache.UserId, HuiChuan.DataBase);
                    MAdvSearchTemplateItem item = null;
                    foreach (var q in sts)
                    {
                        if (filterItem.UUID == q.UUID)
                        {
                            item = q;
                            break;
                        }
                    }
                    if (item != null)
                    {
                        sts.Remove(item);
                    }
                    AdvSearchManager.SaveTemplates(SearchUnique, DataCache.UserId, sts);
                    // Rebinds so the displayed templates follow the saved list.
                    this.BindAdvSearchTemplate();
                }
            }
            catch (Exception e)
            {
                MyLogManager.Log.Error(SearchUnique + "-删除搜索条件", e);
            }
        }

        /// <summary>
        /// 自定义筛选
        /// </summary>
        void AdvSearchTemplateBtn_MouseUp(object a, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // Passing null as the template opens the dialog for a new template instead of an
                // edit.
                moduleAdvSearch.IniAdvSearch(SearchUnique, SearchColumns, AdvSearchCallBack, null);
            }
            catch (Exception ex)
            {
                MyLogManager.Log.Error(SearchUnique + "-自定义筛选", ex);
            }
        }

        /// <summary>
        /// The dialog calls this with its result. Templates are rebound first, so a newly saved or
        /// edited one shows up. A non-null template is applied at once under the HighSearch key and
        /// the grid reloads, without the empty-clause check that Filter_Item_MouseUp makes. A null
        /// result only rebinds.
        /// </summary>
        void AdvSearchCallBack(MAdvSearchTemplateItem where)
        {
            //绑定最新筛选条件
            this.BindAdvSearchTemplate();
            //设置自定义筛选条件
            if (where == null)
            {
                return;
            }
            var wb = this.GetAdvSearchWhere(where.Conditions);
            this.JwDataGrid_Report.SetFilterCustomWhere("HighSearch", where.TemplateName, wb);
            this.JwDataGrid_Report.ToRefreshData();
        }
        /// <summary>
        /// 绑定筛选条件
        /// </summary>
        void BindAdvSearchTemplate()
        {
            // Loading runs on a pool thread, so any UI work has to be marshalled back through
            // InvokeHelper.BeginInvoke.
            ThreadHelper.Pool(() =>
            {
                AdvSearchManager.GetSearchTemplates(SearchUnique, DataCache.UserId, HuiChuan.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                }, null);
            }, "");

        }
        #endregion

        /// <summary>
        /// 初始化数据表格
        /// </summary>
        void ini_datagrid()
        {
            try
            {
                // The frozen count returned here goes straight to InitDataGrid together with the
                // shared cache.
                var cls = GetDataGridColumns(out var leftFrozenIndex);

                // Search fields are built afterwards on a pool thread, so SearchColumns can still
                // hold the previous or empty list if the dialog opens right away.
                JwDataGrid_Report.InitDataGrid(Cache, cls, null, leftFrozenIndex, 120, 50, 800);
                //初始化搜索条件
                ThreadHelper.Pool(ini_search_columns, SearchUnique + "-IniSearchColumns");
            }
            catch (Exception e)
            {
                MyLogManager.Log.Error("初始化数据表格", e);
            }
        }

        /// <summary>
        /// Keeps configured columns in configuration order. It skips names missing from
        /// DisplayBaseDayColumn (matched lower-cased) and names already added. Every fixed entry
        /// that is not skipped adds one to a frozen count that starts at 3, so two fixed columns
        /// give 5. The day column is then put first.
        /// </summary>
        List<ExGridDataColumn> GetDataGridColumns(out int leftFrozenIndex)
        {
            leftFrozenIndex = 3;
            var cc = ColumnConfigHelper.GetColumnConfig(ColumnConfigEnums, out _);
            var cls = new List<ExGridDataColumn>();
            foreach (var item in cc)
            {
                if (!Bll.BKeywordReport.DisplayBaseDayColumn.TryGetValue(item.ColumnName.ToLower(), out var column))
                {
                    continue;
                }
                ExGridDataColumn cmodel = null;
                MSearchColumnType scolumn = null;
                CreateColumn(column, out cmodel, out scolumn);
                if (cmodel != null)
                {
                    if (cls.Any(p => p.ColumnName == item.ColumnName))
                    {
                        continue;
                    }
                    cls.Add(cmodel);
                }
                if (item.IsFixed)
                {
                    leftFrozenIndex++;
                }
            }
            // Built apart from the configuration and placed at index 0, so the day-range column
            // always leads the grid.
            CreateColumn( Bll.BKeywordReport.DisplayBaseDayColumn[BaseWaterMark.Day], out var baseCmodel, out var _);
            cls.Insert(0, baseCmodel);
            return cls;
        }

        /// <summary>
        /// 初始化应用的表格搜素数据
        /// </summary>
        void ini_search_columns()
        {
            try
            {
                // A new list is assigned instead of clearing the old one. The day column adds no
                // search field, because CreateColumn sets it to null.
                SearchColumns = new List<MSearchColumnType>();
                foreach (var q in Bll.BKeywordReport.DisplayBaseDayColumn)
                {
                    CreateColumn(q.Value, out _, out var scolumn);
                    if (scolumn != null)
                    {
                        SearchColumns.Add(scolumn);
                    }
                }
            }
            catch (Exception e)
            {
                MyLogManager.Log.Error("初始化搜索字段", e);
            }
        }

        /// <summary>
        /// Chooses the grid column and search field by lower-cased name. The day gets a day-range
        /// filter and no search field. Id and name columns get text filters and string search, and
        /// auditstatus gets an enum filter with codes 0, 1 and 2. Every other column gets a numeric
        /// filter. Any exception sets both outputs to null and logs it, and callers check for null.
        /// </summary>
        void CreateColumn(SqlColumn column, out ExGridDataColumn cmodel, out MSearchColumnType scolumn)
        {
            try
            {
                var columnName = column.Name.ToLower();
                switch (columnName)
                {
                    case BaseWaterMark.Day:
                        {
                            cmodel = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.DayRange, null, Filter_DayRange), null)
                            {
                                ColumnTitle = "日期"
                            };
                            scolumn = null;
                        }
                        // Returns here so the day column keeps its null search field.
                        return;
                    case BaseWaterMark.KeywordId:
                    case BaseWaterMark.KeywordString:
                    case BaseWaterMark.PlanName:
                    case BaseWaterMark.PlanId:
                    case BaseWaterMark.AccountId:
                        {
                            cmodel = new ExGridDataColumn(column, false, true, new ExGridDataFilterText(null));
                            scolumn = new MSearchColumnType(column, FilterEnum.String);
                        }
                        break;
                    case BaseWaterMark.AccountName:
                    case BaseWaterMark.GroupId:
                    case BaseWaterMark.GroupName:
                        {
                            cmodel = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(null));
                            scolumn = new MSearchColumnType(column, FilterEnum.String);
                        }
                        break;
                    case "auditstatus":
                        {
                            var enums = new List<MEnumFilterItem>();
                            enums.Add(new MEnumFilterItem() { Text = "删除", Value = 0 });
                            enums.Add(new MEnumFilterItem() { Text = "审核中", Value = 1 });
                            enums.Add(new MEnumFilterItem() { Text = "审核通过", Value = 2 });
                            cmodel = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(enums, null));

                            scolumn = new MSearchColumnType(column, FilterEnum.Enum, enums);
                        }
                        break;

                    default:
                        {
                            var title = column.Title;
                            // The suffix checks use Name with its original case, and only the
                            // first match is added. A name ending in Con gets (转化), one ending in
                            // Cost gets (花费), and one ending in AvgPri gets (移动均价).
                            if (column.Name.EndsWith("Con"))
                            {
                                title += "(转化)";
                            }
                            else if (column.Name.EndsWith("Cost"))
                            {
                                title += "(花费)";
                            }
                            else if (column.Name.EndsWith("AvgPri"))
                            {
                                title += "(移动均价)";
                            }

                            cmodel = new ExGridDataColumn(column, title, false, true, new ExGridDataFilterDigit(null));
                            // Uses the same titled text as the grid header, so the search dialog
                            // shows the same label.
                            scolumn = new MSearchColumnType(column, FilterEnum.Number, null, title);
                            break;
                        }
                }

            }
            catch (Exception e)
            {
                cmodel = null;
                scolumn = null;
                MyLogManager.Log.Error("创建搜索字段报错", e);
            }
        }

        /// <summary>
        /// 日期选择搜索
        /// </summary>
        WhereBuilder Filter_DayRange(SqlColumn column, MSearchFilter filter)
        {
            // Needs at least two values, with the first as the start and the second as the end.
            // Both are converted to day numbers and used as an inclusive range; with fewer values
            // the method returns null instead of a clause.
            if (filter.FilterItem.ValueList.Count > 1)
            {
                var min = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                var max = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));
                WhereBuilder where = (column.Column >= min & column.Column <= max);
                return where;
            }
            return null;
        }

        /// <summary>
        /// 刷新表格
        /// </summary>
        internal void UpdateDataGrid()
        {
            try
            {
                // Rebuilds the columns from the current configuration and resets them on the grid
                // with the same cache before reloading. Search fields are rebuilt in the
                // background at the same time.
                var cls = GetDataGridColumns(out var leftFrozenIndex);
                ThreadHelper.Pool(ini_search_columns, SearchUnique + "-IniSearchColumns");
                this.JwDataGrid_Report.ResetColumn(Cache, cls, null, leftFrozenIndex);
                this.JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception e)
            {
                // Any failure while rebuilding is only logged, and the grid keeps its previous
                // columns.
                MyLogManager.Log.Error("替换左树", e);
            }
        }
    }
}
