/*
 * An account-level statistics report built as a WPF grid control. It reads one row set per account
 * chosen in the left tree, adds a summary row, and exports to Excel with display text for the
 * coded columns. The constructor sets up a SearchCache from the query in Ini_Command, wires the
 * grid callbacks, and builds the columns. The grid then calls LoadData and Summary, and both go
 * through GetSearchIndexs to turn the selected accounts into per-database indexes. Advanced-search
 * templates are stored per module key and user; applying one adds an extra filter under the
 * "advsearch" key.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using TrackingHandler = Prilarix.Control.TrackingHandler;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class BaseReport_AccountStatic : MainControlContent
    {
        /// <summary>
        /// 导出时日期列显示的日期范围
        /// </summary>
        internal static Func<string> DateRangeText;

        /// <summary>
        /// 模块筛选缓存标志
        /// </summary>
        private readonly string Search_Unique = "BaseReport_AccountStatic";

        /// <summary>
        /// Created in the constructor before the grid is set up, because ReLoadGrid passes it to
        /// InitDataGrid and LoadData reads from it. GetSearchIndexs also writes its Sort on every
        /// query.
        /// </summary>
        private Prilarix.Data.V3.SearchCache Search = null;

        /// <summary>
        /// 汇总计算
        /// </summary>
        private global::ClientHelpers.ClientHelper Bll = new global::ClientHelpers.ClientHelper();

        /// <summary>
        /// 指标类型配置
        /// </summary>
        private static readonly List<ColumnConfigEnum> TypeArr = new List<ColumnConfigEnum>() { ColumnConfigEnum.基础统计_账户汇总, ColumnConfigEnum.基础统计_账户明细 };

        /// <summary>
        /// 高级搜素自定义列
        /// </summary>
        private static List<MSearchColumnType> Columns = new List<MSearchColumnType>();

        public BaseReport_AccountStatic()
        {
            InitializeComponent();
            this.SelectTreeItems = new List<MLeftTreeFilter>();

            // The cache starts with an empty extra-column array; the columns it selects come from
            // Ini_Command's DisplayBaseStaticColumn select list.
            Search = new SearchCache(Ini_Command(), new Column[] { });
            // Grid callbacks must be attached before ReLoadGrid initializes the grid, so the first
            // load can reach LoadData, GetSearchIndexs and Summary.
            Init_DataGrid();
            ReLoadGrid();
            // DateRangeText is static, so after this line it reads the dates of the most recently
            // constructed instance. convert calls it for the date column during export.
            DateRangeText = GetDateRangeText;
        }
        #region [ DataGrid ]

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void Init_DataGrid()
        {
            JwDataGrid_Report.GetSearchIndex = GetSearchIndexs;
            JwDataGrid_Report.LoadData = LoadData;
            JwDataGrid_Report.SearchWatermark = "根据账户查询";
            // The grid's search key is the module key with a fixed suffix, so its saved text
            // search stays apart from the advanced-search templates stored under Search_Unique
            // alone.
            JwDataGrid_Report.SearchUnique = this.Search_Unique + "_" + 304;
            JwDataGrid_Report.TrackingFilterEvent += new TrackingHandler(JwDataGrid_TrackingFilterEvent);
            JwDataGrid_Report.TrackingSortChangedEvent += new TrackingHandler(JwDataGrid_TrackingSortChangedEvent);
            JwDataGrid_Report.TrackingTextSearchEvent += new TrackingHandler(JwDataGrid_TrackingTextSearchEvent);
            //导出
            Button_Export.Click += new RoutedEventHandler(Button_Export_Click);
            // 列表行数据  数据计算 
            JwDataGrid_Report.SummaryRowDelegate = Summary;

            Add_AdvSearchTag();
        }
        /// <summary>
        /// Builds the totals row from a separate account-first query. It runs against the same
        /// per-account indexes as LoadData, so both agree on which accounts and which where clause
        /// apply.
        /// </summary>
        IJwDataGridItem Summary(ExGridDataCondition queryCondition, List<IJwDataGridItem> dataSource)
        {
            var table = SummaryCommand();

            // Calling GetSearchIndexs here also resets Search.Sort and runs
            // DBKeyHelper.ReportStatis again for each selected account.
            var index = GetSearchIndexs(queryCondition);
            // The summary column map picks the values to total, and the display map tells
            // CreateSummaryRow which grid columns the totals go in.
            var ret = Bll.CreateSummaryRow(JwDataGrid_Report, table, index, BAccountReport.SummaryBaseStaticColumn, BAccountReport.DisplayBaseStaticColumn);
            return ret;
        }

        /// <summary>
        /// 加载表格数据
        /// </summary>
        /// <param name="queryCondition">查询条件</param>
        /// <returns></returns>
        private IJwDataGridItem[] LoadData(ExGridDataCondition queryCondition)
        {
            // Each SearchIndex names one account's database index, and the cache reads the rows
            // for each and returns them as grid items.
            var ret = Search.GetIndexs<BaseReportAccountStaticItem>(GetSearchIndexs(queryCondition));
            return ret;
        }

        /// <summary>
        /// 创建查询汇总命令
        /// </summary>
        /// <returns></returns>
        private Command SummaryCommand()
        {
            // Starts from the account table and left-joins the statistics. Accounts with no
            // statistics row still take part in the summary, which the inner join in Ini_Command
            // does not allow.
            var command = BaiduFeed.Account.Select(BAccountReport.SummaryBaseStaticColumn.Values.ToArray());
            command.LeftJoin(Data.V3.BaiduFeed.AccountReportConvertStatis, new ColumnPair(Data.V3.BaiduFeed.Account.AccountId, BaiduFeed.AccountReportConvertStatis.AccountId));
            return command;
        }



        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            this.JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <param name="queryCondition">查询条件</param>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndexs(ExGridDataCondition queryCondition)
        {
            // Builds one index per account selected in the tree. If no account is selected, the
            // list set in the constructor stays empty and an empty array is returned, so no rows
            // are loaded.
            var indexs = new List<SearchIndex>();

            foreach (var item in this.SelectTreeItems)
            {
                SearchIndex index = new SearchIndex();
                // The account id picks the database index the row set is read from.
                index.Index = DBKeyHelper.GetDBIndex(item.accId);

                // A new builder per account wraps the grid's current where clause, so each index
                // gets its own where object built from the same filter.
                var where = new WhereBuilder();
                where.And(queryCondition.Where);
                index.Where = where;

                indexs.Add(index);
                // Runs ReportStatis for the statistics table with this account's index and the
                // current start date, end date and device before the query runs.
                DBKeyHelper.ReportStatis(BaiduFeed.AccountReportConvertStatis, index.Index, this._SDate, this._EDate, this._Device);
            }
            // Sort is set on the shared cache, not on each index, so the last caller's sort is
            // what the next read uses.
            Search.Sort = queryCondition.Sort;
            var ret = indexs.ToArray();
            return ret;
        }

        /// <summary>
        /// 创建查询命令
        /// </summary>
        /// <returns></returns>
        private Command Ini_Command()
        {
            // Statistics rows are inner-joined to accounts on AccountId, so a statistics row with
            // no matching account is left out of the grid.
            var command = BaiduFeed.AccountReportConvertStatis.Select(BAccountReport.DisplayBaseStaticColumn.Values.ToArray());
            command.InnerJoin(BaiduFeed.Account, new ColumnPair(BaiduFeed.AccountReportConvertStatis.AccountId, BaiduFeed.Account.AccountId));
            return command;
        }

        /// <summary>
        /// Excel导出
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The convert callback is passed so each exported cell gets the display text below
                // instead of the raw database value.
                ExportHelper.Export(this.JwDataGrid_Report, "账户基础统计明细", convert);
            }
            catch (Exception exception)
            {
                // Export failures are logged and not rethrown, so the button click never takes
                // down the control.
                Log4NetHelper.ErrorException("Button_Export_Click Exception", exception);
            }
        }

        /// <summary>
        /// Turns one exported cell into display text. The column is chosen by its lower-cased name,
        /// or by AsName when the name is null or empty. Example: a Double column holding 3.14159
        /// that matches no case is exported as "3.14".
        /// </summary>
        object convert(DataReaderItem item, SqlColumn sqlColumn)
        {
            var desc = sqlColumn.Name?.ToLower();
            if (string.IsNullOrEmpty(desc))
            {
                desc = sqlColumn.AsName;
            }
            // Every row's date cell shows the whole selected range, not a per-row date, and this
            // check comes before the value is read.
            if (desc == "feeddate")
            {
                return DateRangeText();
            }

            // A null or empty value comes out as an empty string before any of the mappings below
            // are tried.
            var value = (string)item[sqlColumn];
            if (value == null || string.IsNullOrEmpty(value))
            {
                return "";
            }

            switch (desc)
            {
                case "platform":
                    // Values that don't parse as integers fall back to 0 before being cast to the
                    // platform enum and described.
                    return ((Prilarix.Common.EPlatform)Prilarix.Common.MyConvert.ToInt(value, 0)).ToDesc();
                case "accountbdstatus":
                    return CommonTypeManager.GetBdStatusDesc(Prilarix.Common.MyConvert.ToInt(value, 0));
                case "accountpausestatus":
                    return CommonTypeManager.GetPauseDesc(value);
                case "stime":
                    {
                        // The stime code is read again from the item as an int: 1 and 2 get text,
                        // and any other code exports as "-".
                        switch ((int)item[sqlColumn])
                        {
                            case 1: return "分时折扣";
                            case 2: return "暂停推广";
                        }
                        return "-";
                    }
                case "ctr":
                case "maxacc":
                    // Both columns are read as nullable doubles and formatted as percentages by
                    // DisplayHelper.
                    return DisplayHelper.DoublePercent((double?)item[sqlColumn]);
            }
            // Only columns whose declared type is Double get two decimals; all other values are
            // exported as the raw string.
            if (sqlColumn.Column.Type == DataType.Double)
            {
                return ((double)item[sqlColumn]).ToString("F2");
            }
            return value;
        }

        /// <summary>
        /// 导出时的日期范围文本
        /// </summary>
        private string GetDateRangeText()
        {
            // Both ends use yyyy-MM-dd and are joined with "~" into a single start~end string.
            return _SDate.ToString("yyyy-MM-dd") + "~" + _EDate.ToString("yyyy-MM-dd");
        }

        String formatATC(object v)
        {
            // The value is turned into a double, given two decimals and a "%" suffix, so 0.5
            // becomes "0.50%".
            return Prilarix.Common.MyConvert.ToDouble(v).ToString("F2") + "%";
        }

        /// <summary>
        /// 趋势统计策略 不做任何处理 放着备用
        /// </summary>
        private void JwDataGrid_TrackingTextSearchEvent(object obj)
        {
        }

        /// <summary>
        /// 趋势统计策略 不做任何处理 放着备用
        /// </summary>
        private void JwDataGrid_TrackingSortChangedEvent(object obj)
        {
            string pageUid = string.Empty;
            var sort = obj as Prilarix.Control.JwDataGridColumnSort;

            if (sort != null)
            {
                string sortColumn = sort.ColumnSortName;
            }
        }

        /// <summary>
        /// 趋势统计策略 不做任何处理 放着备用
        /// </summary>
        private void JwDataGrid_TrackingFilterEvent(object obj)
        {
        }
        #endregion

        #region [ 高级搜索 ]

        /// <summary>
        /// 添加高级搜索标签
        /// </summary>
        private void Add_AdvSearchTag()
        {

        }


        /// <summary>
        /// Applies a saved template when its tag border is clicked. The template comes from the
        /// border's Tag, and nothing happens if that Tag is not a template.
        /// </summary>
        private void BorderBgTemplate_MouseLeftButtonUp(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            Border border = sender as Border;
            if (border != null)
            {
                item = border.Tag as MAdvSearchTemplateItem;
            }

            if (item == null)
            {
                return;
            }

            var where = GetAdvSearchWhere(item.Conditions);

            // A template whose conditions produce no where clauses is ignored, so the current
            // filter stays as it was.
            if (where.WhereCount <= 0)
            {
                return;
            }

            // Filters set under the "advsearch" key go on top of the grid's own filters, and the
            // grid refreshes to reload using them.
            JwDataGrid_Report.SetFilterCustomWhere("advsearch", item.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 获取高级搜索的搜索条件
        /// </summary>
        /// <param name="conditions">查询条件</param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Conditions are combined with AND. A null or empty list returns a new, empty builder.
            WhereBuilder result = new WhereBuilder();

            if (conditions == null || conditions.Count <= 0)
            {
                return result;
            }

            foreach (var conItem in conditions)
            {
                var w = AdvSearchManager.FilterValue(conItem.Column, conItem.Filter);
                // Conditions whose filter produces no clauses are skipped instead of being ANDed
                // in empty.
                if (w.WhereCount > 0)
                {
                    result.And(w);
                }
            }

            return result;
        }

        /// <summary>
        /// 编辑高级搜索模板
        /// </summary>
        private void BtnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var button = sender as Button;
                if (button == null)
                {
                    return;
                }

                var item = button.Tag as MAdvSearchTemplateItem;
                if (item == null)
                {
                    return;
                }

                ModuleAdvSearch advSearch = new ModuleAdvSearch();

                // The editor gets the static Columns list filled by ColumnBool and calls
                // EditAdvancbrilaViaTmep with the result.
                advSearch.IniAdvSearch(this.Search_Unique, BaseReport_AccountStatic.Columns, this.EditAdvancbrilaViaTmep, item);
            }
            catch (Exception exception)
            {
                Log4NetHelper.ErrorException(this.Search_Unique + " VizTemplate_Click Exception", exception);
            }
        }

        /// <summary>
        /// 删除高级搜索模板
        /// </summary>
        private void BtnDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var button = sender as Button;
                if (button == null)
                {
                    return;
                }

                var item = button.Tag as MAdvSearchTemplateItem;
                if (item == null)
                {
                    return;
                }

                // Nothing is deleted unless the user answers Yes.
                if (JwMessageBox.Show("是否要删除 " + item.TemplateName + " 模板？", "是否删除", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    return;
                }

                // Templates are reloaded from storage and matched by UUID, so the removal works on
                // the stored list, not on the button's copy.
                var templates = AdvSearchManager.GetSearchTemplates(this.Search_Unique, DataCache.UserId, BaiduFeed.DataBase);
                MAdvSearchTemplateItem deleteTmep = null;
                foreach (MAdvSearchTemplateItem tmep in templates)
                {
                    if (item.UUID == tmep.UUID)
                    {
                        deleteTmep = tmep;
                        break;
                    }
                }

                if (deleteTmep != null)
                {
                    templates.Remove(deleteTmep);
                }

                // The list is saved even when no UUID matched; in that case the stored templates
                // stay the same.
                AdvSearchManager.SaveTemplates(this.Search_Unique, DataCache.UserId, templates);


                // The tags are rebuilt after saving so the deleted template no longer shows.
                Add_AdvSearchTag();
            }
            catch (Exception exception)
            {
                Log4NetHelper.ErrorException(this.Search_Unique + " VizTemplateDel_Click Exception", exception);
            }
        }

        /// <summary>
        /// 添加高级搜索模板
        /// </summary>
        private void BtnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch advSearch = new ModuleAdvSearch();

                // Passing null as the template opens the editor for a new one.
                advSearch.IniAdvSearch(this.Search_Unique, BaseReport_AccountStatic.Columns, this.EditAdvancbrilaViaTmep, null);
            }
            catch (Exception exception)
            {
                Log4NetHelper.ErrorException(this.Search_Unique + " VizTemplateAdd_Click Exception", exception);
            }
        }

        /// <summary>
        /// 编辑高级搜索模板
        /// </summary>
        private void EditAdvancbrilaViaTmep(MAdvSearchTemplateItem editItem)
        {
            // Callback from the template editor. Tags are rebuilt first, then a template that came
            // back is applied. Unlike the tag click, its where clause is applied even when it has
            // no conditions.
            this.Add_AdvSearchTag();
            if (editItem == null)
            {
                return;
            }

            var where = GetAdvSearchWhere(editItem.Conditions);

            JwDataGrid_Report.SetFilterCustomWhere("advsearch", editItem.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        #endregion



        /// <summary>
        /// 初始化表格和表格模板
        /// </summary>
        private void ReLoadGrid()
        {
            try
            {
                int selectIdenity;
                // The columns and the frozen-column count are built together, so the count matches
                // the columns actually added.
                var columns = AddGridColumn(out selectIdenity);

                JwDataGrid_Report.InitDataGrid(Search, columns, aFrozenColumnCount: selectIdenity);

                // The advanced-search column list is built on a pool thread after the grid is
                // initialized, and replaces the static Columns when it finishes.
                Prilarix.Common.ThreadHelper.Pool(ColumnBool, this.Search_Unique + " GridInit");
            }
            catch (Exception exception)
            {
                Log4NetHelper.ErrorException("VsDataGrid_View1加载表格 Exception", exception);
            }
        }

        /// <summary>
        /// 添加表格列
        /// </summary>
        /// <param name="selectIdenity">左侧固定列结束标志</param>
        /// <returns>表格列</returns>
        private List<ExGridDataColumn> AddGridColumn(out int selectIdenity)
        {
            // The count returned by GetColumnConfig is overwritten on the next line. The frozen
            // count starts at 3 and grows by one for each fixed config column that is in the
            // display map.
            var configs = ColumnConfigHelper.GetColumnConfig(TypeArr, out selectIdenity);
            var columns = new List<ExGridDataColumn>();
            selectIdenity = 3;
            foreach (var column in configs)
            {
                SqlColumn col;
                // Configured columns missing from DisplayBaseStaticColumn are skipped before the
                // fixed check, so they add nothing to the frozen count.
                if (!BAccountReport.DisplayBaseStaticColumn.TryGetValue(column.ColumnName.ToLower(), out col))
                {
                    continue;
                }
                ExGridDataColumn gridCol;
                MSearchColumnType columnType;
                IniColumn(col, out gridCol, out columnType);
                if (gridCol != null)
                {
                    columns.Add(gridCol);
                }

                // A fixed column still counts even if IniColumn failed and gave no grid column.
                if (column.IsFixed)
                {
                    selectIdenity++;
                }
            }
            // A date column is always put at position 0 with width 173, ahead of the configured
            // columns.
            columns.Insert(0, new ExGridDataColumn("menu", "feeddate", null, 173));

            return columns;
        }



        /// <summary>
        /// 高级搜索加载条件
        /// </summary>
        private void ColumnBool()
        {
            try
            {
                // A new list is assigned before it is filled, so a template editor opened during
                // the rebuild may see a partly filled list.
                Columns = new List<MSearchColumnType>();
                foreach (var item in BAccountReport.DisplayBaseStaticColumn)
                {
                    ExGridDataColumn gridCol;
                    MSearchColumnType columnType;

                    IniColumn(item.Value, out gridCol, out columnType);

                    // Only columns for which IniColumn returned a search type are included; the
                    // date column returns none, so it cannot be picked in advanced search.
                    if (columnType != null)
                    {
                        Columns.Add(columnType);
                    }
                }
            }
            catch (Exception exception)
            {
                Log4NetHelper.ErrorException("ColumnBool. Exception", exception);
            }
        }

        /// <summary>
        /// 初始化列
        /// </summary>
        /// <param name="col">列</param>
        /// <param name="gridCol">表格列</param>
        /// <param name="columnType">高级搜索类型</param>
        private void IniColumn(SqlColumn col, out ExGridDataColumn gridCol, out MSearchColumnType columnType)
        {
            try
            {
                // Columns are matched by lower-cased name. Any name not listed becomes a numeric
                // column with a digit filter and no advanced-search filter type. If anything
                // throws, both outputs are null and the error is logged.
                switch (col.Name.ToLower())
                {
                    case "feeddate":
                        // The date column uses a date-range filter whose where clause comes from
                        // VerifyDate, and it sets the grid column title to "日期".
                        gridCol = new ExGridDataColumn(col, false, true, new ExGridDataFilter(JwDataGridFilterType.DateRange, aCustomFilterFun: VerifyDate));
                        gridCol.ColumnTitle = "日期";
                        columnType = null;
                        break;
                    case "accountname":
                    case "feeddata":
                        gridCol = new ExGridDataColumn(col, true, true, new ExGridDataFilterText());
                        columnType = new MSearchColumnType(col, FilterEnum.text);
                        break;
                    case "stime":
                        // The same three code/text pairs drive both the grid's enum filter and the
                        // advanced-search item list, so the two always show the same choices.
                        List<MEnumFilterItem> platformItems1 = new List<MEnumFilterItem>();
                        platformItems1.Add(new MEnumFilterItem { Text = "无", Value = 0 });
                        platformItems1.Add(new MEnumFilterItem { Text = "分时折扣", Value = 1 });
                        platformItems1.Add(new MEnumFilterItem { Text = "暂停推广", Value = 2 });

                        gridCol = new ExGridDataColumn(col, false, true, new ExGridDataFilterEnum(platformItems1));
                        columnType = new MSearchColumnType(col, FilterEnum.selectItem, platformItems1);
                        break;
                    default:
                        string colTitle = col.Title;
                        // The suffix checks use the original column name, not the lower-cased one,
                        // and the first matching suffix adds its label to the title.
                        if (col.Name.EndsWith("_halfyear"))
                        {
                            colTitle += "(半年)";
                        }
                        else if (col.Name.EndsWith("_year"))
                        {
                            colTitle += "(年)";
                        }
                        else if (col.Name.EndsWith("_lifetime"))
                        {
                            colTitle += "(累计)";
                        }
                        gridCol = new ExGridDataColumn(col, title: colTitle, filter: new ExGridDataFilterDigit());
                        columnType = new MSearchColumnType(col, FilterEnum.none, aColumnTitle: colTitle);
                        break;
                }
            }
            catch (Exception exception)
            {
                gridCol = null;
                columnType = null;
                Log4NetHelper.ErrorException("IniColumn Exception", exception);
            }
        }

        /// <summary>
        /// 验证日期范围
        /// </summary>
        /// <param name="col">列</param>
        /// <param name="search">搜索条件</param>
        /// <returns></returns>
        private WhereBuilder VerifyDate(SqlColumn col, MSearchFilter search)
        {
            // With at least two values, the first is the start date and the second the end date.
            // Each is turned into a day number, and the clause keeps rows whose column lies
            // between them, both ends included. With fewer values it returns null.
            if (search.FilterItem.ValueList.Count > 1)
            {
                int startTime = Prilarix.Common.DateTimeHelper.GetDay(Prilarix.Common.MyConvert.ToDateTime(search.FilterItem.ValueList[0]));
                int endTime = Prilarix.Common.DateTimeHelper.GetDay(Prilarix.Common.MyConvert.ToDateTime(search.FilterItem.ValueList[1]));
                return col.Column >= startTime & col.Column <= endTime;
            }

            return null;
        }

        /// <summary>
        /// Rebuilds the columns after the column configuration changes. Unlike ReLoadGrid, it
        /// starts the advanced-search rebuild first, then resets the grid's columns and reloads the
        /// data.
        /// </summary>
        internal void RefreshColumnN()
        {
            try
            {
                int selectIdenity;
                var columns = AddGridColumn(out selectIdenity);

                Prilarix.Common.ThreadHelper.Pool(ColumnBool, this.Search_Unique + " GridInit");
                JwDataGrid_Report.ResetColumn(Search, columns, aFrozenColumnCount: selectIdenity);
                JwDataGrid_Report.ToRefreshData();

            }
            catch (Exception exception)
            {
                Log4NetHelper.ErrorException("VsDataGrid_ColumnConfig_ConfigCallBackEvent Exception", exception);
            }
        }

    }
}
