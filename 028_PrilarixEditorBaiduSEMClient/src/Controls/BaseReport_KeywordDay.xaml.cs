/*
 * Shows a daily keyword report in a filterable grid, with a summary row, export, and saved
 * advanced-search templates applied as extra filters. The grid's search cache runs one base query
 * that joins report rows to keyword, group, plan and account, plus a left join to conversion data.
 * RefreshData stores the date range, device and selected tree nodes, then asks the grid to reload.
 * On reload the grid calls LoadData, which turns each selected node into a table index and a where
 * clause, and the summary row reuses those clauses against a summary-column query. Templates are
 * fetched on a pool thread and bound on the UI thread; column definitions map each SQL column to a
 * grid column and, where one applies, an advanced-search column type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// 关键词日报表数据
    /// </summary>
	public partial class BaseReport_KeywordDay : UserControl, IRefreshControl
    {
		#region 私有属性

		/// <summary>
		/// Tree nodes to query. While this is empty, GetSearchIndex returns no indexes, so the grid
		/// loads nothing until RefreshData supplies nodes.
		/// </summary>
		List<MLeftTreeFilter> showTreeItems = new List<MLeftTreeFilter>();
        /// <summary>
        /// The grid and LoadData share this cache, built on GetCommand2's query. GetSearchIndex
        /// also writes the grid's current sort onto it.
        /// </summary>
        private SearchCache searchCache;
        /// <summary>
        /// Used as the storage key for search templates, as the prefix of the grid's search key and
        /// thread names, and in log messages.
        /// </summary>
        private readonly string _uniqueTableName = "BaiduSEM_BaseReport_KeywordDay";

        /// <summary>
        /// Only used to build the summary row.
        /// </summary>
        private Bll.EditorHelper reportBll = new Bll.EditorHelper();
        /// <summary>
        /// The default range runs from seven days ago to yesterday, both at the current time of
        /// day. If today is day 10, the grid covers days 3 to 9 until RefreshData replaces the
        /// range.
        /// </summary>
        private DateTime _startDate = DateTime.Now.AddDays(-7);
        private DateTime _endDate = DateTime.Now.AddDays(-1);
        /// <summary>
        /// Any value of zero or more adds a device filter in GetSearchIndex, and a negative value
        /// turns it off. The default of 0 filters on device 0 until RefreshData sets it.
        /// </summary>
        private int _deviceType;
        /// <summary>
        /// 列配置
        /// </summary>
        private static readonly List<ColumnConfigEnum> seleteColumn = new List<ColumnConfigEnum> { ColumnConfigEnum.ADGroup_创意, ColumnConfigEnum.Desc1, ColumnConfigEnum.Desc2, ColumnConfigEnum.Title1, ColumnConfigEnum.Title3 };

        /// <summary>
        /// 高级搜索控件枚举类型列表
        /// </summary>
        private static List<MSearchColumnType> advSearchColumnTypes = new List<MSearchColumnType>();
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public BaseReport_KeywordDay()
		{
			InitializeComponent();
            showTreeItems = new List<MLeftTreeFilter>();
            // The cache must exist before InitGridDataColumn passes it to the grid, so this line
            // has to stay ahead of that call.
            searchCache = new SearchCache(GetCommand2(), new Column[0]);
            InitControl();
			InitGridDataColumn();
		}
        #endregion

        #region 私有函数

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControl()
        {
            // The combo box shows and selects template items through their Text and Value
            // properties. Its items come from InitAdvSearchAsync.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "Value";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "Text";
            // Template actions: a click on an item applies it, and the add, edit and delete
            // buttons open the template dialog or remove a template.
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;

            // The grid calls GetSearchIndex for filtering and LoadData to fetch rows. Both build
            // their indexes from the current fields, so changes made by RefreshData apply on the
            // next load.
            JwDataGrid_Report.GetSearchIndex = GetSearchIndex;
            JwDataGrid_Report.LoadData = condition => searchCache.GetIndexs<BaseReportKeywordDayItem>(GetSearchIndex(condition));
            JwDataGrid_Report.SearchWatermark="输入记录名称、账号";
            // Unique key for the grid's search box, made by joining the table name, "jwdata" and a
            // number.
            JwDataGrid_Report.SearchUnique = _uniqueTableName + "jwdata" + 154.ToString();

            Button_Export.Click += Button_Export_Click;

            //初始化超级搜索
            InitAdvSearchAsync();

            //设置汇总行委托
            JwDataGrid_Report.SummaryRowDelegate = GetSummaryRow;
        }
        /// <summary>
        /// 获取汇总行数据信息
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="gridItems"></param>
        /// <returns></returns>
        private Control.IJwDataGridItem GetSummaryRow(ExGridDataCondition condition, List<Control.IJwDataGridItem> gridItems)
        {
            // The summary uses the summary-column query with the same indexes as the data rows, so
            // the totals cover exactly the rows that pass the current filters.
            var cm = GetCommand();
            var indexs = GetSearchIndex(condition);

            return reportBll.CreateSummaryRow(JwDataGrid_Report, cm, indexs, BKeywordReport.BaseDaySummaryColumn, BKeywordReport.DisplayBaseDayColumn);

        }

        /// <summary>
        /// 获取汇总行Command
        /// </summary>
        /// <returns></returns>
        private Command GetCommand()
        {
            // Summary query. The joins match GetCommand2 and only the selected columns differ, so
            // filters written against these tables work in both queries.
            var cm = Sem.KeywordReport.Select(BKeywordReport.BaseDaySummaryColumn.Values.ToArray());
            // Inner joins run report, keyword, group, plan, account. A report row with no match at
            // any step is dropped.
            cm.InnerJoin(Sem.KeywordList, new[] { new ColumnPair(Sem.KeywordReport.KeywordId, Sem.KeywordList.KeywordId) });
            cm.InnerJoin(Sem.GroupList, new[] { new ColumnPair(Sem.GroupList.GroupId, Sem.KeywordList.GroupId) });
            cm.InnerJoin(Sem.PlanList, new[] { new ColumnPair(Sem.PlanList.PlanId, Sem.GroupList.PlanId) });
            cm.InnerJoin(Sem.Account, new[] { new ColumnPair(Sem.Account.AccountId, Sem.PlanList.AccountId) });

            // Conversion data is matched on keyword, day and device together. The left join keeps
            // report rows that have no conversion record.
            cm.LeftJoin(Sem.KeywordReportConvert,
                   new[] { new ColumnPair(Sem.KeywordReport.KeywordId, Sem.KeywordReportConvert.KeywordId),
                        new ColumnPair(Sem.KeywordReport.Day, Sem.KeywordReportConvert.Day),
                        new ColumnPair(Sem.KeywordReport.Device, Sem.KeywordReportConvert.Device) });

            return cm;
        }
        #endregion
        #region 公共函数
        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="_sdate">开始日期</param>
        /// <param name="_edate">结束日期</param>
        /// <param name="_device">设备</param>
        /// <param name="_selectTreeItems">选中的树节点</param>
        public void RefreshData(DateTime _sdate, DateTime _edate, int _device,
            List<MLeftTreeFilter> _selectTreeItems)
        {
            // These values are only read later, when the grid loads and calls GetSearchIndex. The
            // list is kept by reference, not copied.
            _startDate = _sdate;
            _endDate = _edate;
            _deviceType = _device;
            showTreeItems = _selectTreeItems;
            // Starts the grid reload, which goes back through LoadData and the summary delegate.
            JwDataGrid_Report.ToRefreshData();
        }

        #endregion //end 注释分组标识 - 公共函数

        #region 筛选条件
        /// <summary>
        /// 获取筛选数组
        /// </summary>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            // Builds one SearchIndex per selected tree node. For example, two selected accounts
            // give two indexes, each pointing at its own table and carrying its own where clause.
            var result = new List<SearchIndex>();
            // Both ends become day values and are compared inclusively against the report's Day
            // column below.
            var sday = Prilarix.Common.DateTimeHelper.GetDay(_startDate);
            var eday = DateTimeHelper.GetDay(_endDate);
            foreach (var tree in showTreeItems)
            {
                // Clauses are combined with AND: device (if set), plan ids (if limited), the day
                // range, then the grid's own filter condition.
                var where = new WhereBuilder();
                if (_deviceType >= 0)
                {
                    where.And(
                       Sem.KeywordReport.Device == _deviceType);
                }
                // If the node has its whole account checked, or no ids, no plan filter is added
                // and every plan in the account is included. Otherwise only the listed plan ids
                // are queried.
                if (!tree.IsCheckedAcc && tree.Ids != null && tree.Ids.Count > 0)
                {
                    where.And(Sem.PlanList.PlanId == tree.Ids.ToArray());
                }

                where.And(Sem.KeywordReport.Day >= sday & Sem.KeywordReport.Day <= eday);

                where.And(condition.Where);
                var searchindex = new SearchIndex();
                // The table to query is chosen from the node's platform and account id.
                searchindex.Index = DBKeyHelper.GetTableIndex(tree.plat, tree.accId);
                searchindex.Where = where;
                result.Add(searchindex);


            }
            // The sort is set on the shared cache, not on each index, and it is set even when no
            // nodes are selected.
            searchCache.Sort = condition.Sort;

            return result.ToArray();
        }
        /// <summary>
        /// Command
        /// </summary>
        /// <returns></returns>
        private Command GetCommand2()
        {
            // Base query for the cache. It uses the same joins as GetCommand but selects the
            // display columns that the grid and the export use.
            var cm = Sem.KeywordReport.Select(BKeywordReport.DisplayBaseDayColumn.Values.ToArray());
            cm.InnerJoin(Sem.KeywordList, new[] { new ColumnPair(Sem.KeywordReport.KeywordId, Sem.KeywordList.KeywordId) });
            cm.InnerJoin(Sem.GroupList, new[] { new ColumnPair(Sem.GroupList.GroupId, Sem.KeywordList.GroupId) });
            cm.InnerJoin(Sem.PlanList, new[] { new ColumnPair(Sem.PlanList.PlanId, Sem.GroupList.PlanId) });
            cm.InnerJoin(Sem.Account, new[] { new ColumnPair(Sem.Account.AccountId, Sem.PlanList.AccountId) });

            cm.LeftJoin(Sem.KeywordReportConvert,
                   new[] { new ColumnPair(Sem.KeywordReport.KeywordId, Sem.KeywordReportConvert.KeywordId),
                        new ColumnPair(Sem.KeywordReport.Day, Sem.KeywordReportConvert.Day),
                        new ColumnPair(Sem.KeywordReport.Device, Sem.KeywordReportConvert.Device) });

            return cm;
        }
        #endregion //end 注释分组标识 - 筛选条件

        #region 导出
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            // Export errors are only logged and never shown to the user.
            try
            {
                // ExportCell formats each exported cell.
                ExportHelpers.Export(JwDataGrid_Report, "百度搜索推广_关键词报表日", ExportCell);
            }
            catch (Exception ex)
            {
                LogHelper.Error("BaseReport_KeywordDay Button_Export_Click", ex);
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="item"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        private object ExportCell(DataReaderItem item, SqlColumn column)
        {
            // Each cell is first read as a string, and a null or empty value exports as an empty
            // string.
            var value = (string)item[column];
            if (value == null || String.IsNullOrEmpty(value)) return "";
            // The switch uses the column name in lower case. When the name is empty it falls back
            // to AsName, which is not lower-cased.
            var name = column.Name?.ToLower();
            if (string.IsNullOrEmpty(name))
            {
                name = column.AsName;
            }


            switch (name)
            {
                // Status text is looked up from the value read as an integer, with 0 used when it
                // does not parse.
                case "status":
                    return CommonTypeManager.GetBdStatusDesc(value.ToInt(0));
                case "pause":
                    return CommonTypeManager.GetPauseDesc(value);
                // Maps 1 and 2 to the same labels as the enum filter in GetGridDataColumn. Any
                // other value exports as "无".
                case "核心账户":
                    switch ((int)item[column])
                    {
                        case 2: return "非核心账户";
                        case 1: return "是核心账户";
                        default: return "无";
                    }
                // This column's value is treated as a day number and written as a yyyy-MM-dd date.
                case "key.发布url":
                    return Prilarix.Common.DateTimeHelper.GetDateTimeByDay((int)item[column]).ToString("yyyy-MM-dd");
                default:
                    // Columns listed in ExportHelpers.DicRateName get a percent sign, so "3.5"
                    // becomes "3.50%".
                    if (!string.IsNullOrEmpty(column.Name) &&
                        ExportHelpers.DicRateName.ContainsKey(column.Name.ToLower()))
                    {
                        return DoubleAddPercent(value);
                    }
                    // Float columns get at most two decimals with trailing zeros dropped: 1.2
                    // stays "1.2" and 2.456 becomes "2.46".
                    if (column.Column.Type == DataType.Float)
                    {
                        return ((Double)item[column]).ToString("0.##");
                    }
                    return value;
            }
        }

        /// <summary>
        /// 增加百分比符号的double值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string DoubleAddPercent(object value)
        {
            // A value that does not convert becomes 0, giving "0.00%".
            return value.ToDouble(0d).ToString("0.00") + "%";
        }
        #endregion

        #region 超级搜索
        /// <summary>
        /// 表格过滤器选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            // The template comes from the clicked Border's Tag. Without one, the grid's filters
            // are left as they are.
            MAdvSearchTemplateItem item = null;
            if (sender is Border bd)
            {
                item = bd.Tag as MAdvSearchTemplateItem;
            }
            if (item == null)
            {
                return;
            }
            var where = GetAdvSearchWhere(item.Conditions);
            // A template whose conditions all produce empty clauses is not applied, so the
            // previous filter stays.
            if (where.WhereCount <= 0)
            {
                return;
            }
            // The same filter key is used here and in AdvSearchCallback.
            JwDataGrid_Report.SetFilterCustomWhere("JwAdvSearchKey", item.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 根据筛选条件集获取where
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Each condition's clause is ANDed in, and conditions that give an empty clause are
            // skipped. A null or empty list returns a builder with WhereCount 0, which callers
            // check.
            var where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (var conditon in conditions)
            {
                var conditionWhere = AdvSearchManager.FilterValue(conditon.Column, conditon.Filter);
                if (conditionWhere.WhereCount > 0)
                {
                    where.And(conditionWhere);
                }
            }
            return where;
        }

        /// <summary>
        /// 编辑模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Runs only when the sender is a Button whose Tag holds a template.
                if (!(sender is Button button) || !(button.Tag is MAdvSearchTemplateItem item))
                {
                    return;
                }
                var moduleAdvSearch = new ModuleAdvSearch();
                // Passing the existing template opens the dialog in edit mode. AdvSearchCallback
                // then reloads the list and applies the saved result.
                moduleAdvSearch.IniAdvSearch(_uniqueTableName, advSearchColumnTypes, AdvSearchCallback, item);
                ShellWindow.PopupShowDialog("添加模板", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(_uniqueTableName + " JwComboBoxSearch_AdvSearch_ButtonEditClick", ex);
            }
        }

        /// <summary>
        /// 删除模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is Button button) || !(button.Tag is MAdvSearchTemplateItem item))
                {
                    return;
                }
                // Deletion only goes ahead after a Yes answer.
                var result = Prilarix.Control.JwMessageBox.Show("确认删除【" + item.TemplateName + "】吗？", "系统提示", JwMessageBoxButton.YesNo);
                if (result == MessageBoxResult.Yes)
                {
                    // The list is read again from storage rather than taken from the combo box,
                    // and the template is matched by UUID.
                    var list = AdvSearchManager.GetSearchTemplates(_uniqueTableName, User.UserId, Sem.DataBase);
                    MAdvSearchTemplateItem deleteItem = null;
                    foreach (var searchTemplateItem in list)
                    {
                        if (item.UUID == searchTemplateItem.UUID)
                        {
                            deleteItem = searchTemplateItem;
                            break;
                        }
                    }
                    // If no UUID matches, the list is saved back unchanged.
                    if (deleteItem != null)
                    {
                        list.Remove(deleteItem);
                    }
                    // The combo box is reloaded after saving so it shows the stored list.
                    AdvSearchManager.SaveTemplates(_uniqueTableName, User.UserId, list);
                    InitAdvSearchAsync();

                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(_uniqueTableName + " JwComboBoxSearch_AdvSearch_ButtonDeleteClick", ex);
            }
        }



        /// <summary>
        /// 增加模板触发方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var moduleAdvSearch = new ModuleAdvSearch();
                // A null template means the dialog creates a new one.
                moduleAdvSearch.IniAdvSearch(_uniqueTableName, advSearchColumnTypes, AdvSearchCallback, null);
                ShellWindow.PopupShowDialog("添加模板", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(_uniqueTableName + " JwComboBoxSearch_AdvSearch_ButtonAddClick", ex);
            }
        }

        /// <summary>
        /// 模板添加或编辑回调方法
        /// </summary>
        /// <param name="item"></param>
        private void AdvSearchCallback(MAdvSearchTemplateItem item)
        {
            //重新加载模板
            InitAdvSearchAsync();
            // The template list is reloaded in every case. A null template leaves the grid's
            // filters unchanged.
            if (item == null)
            {
                return;
            }
            // Unlike a click on an item, this applies the template even when its where clause is
            // empty.
            var where = GetAdvSearchWhere(item.Conditions);
            JwDataGrid_Report.SetFilterCustomWhere("JwAdvSearchKey", item.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 初始化超级搜索
        /// </summary>
        private void InitAdvSearchAsync()
        {
            // Templates are read on a pool thread. ItemsSource is set through BeginInvoke because
            // the combo box must be updated on the UI thread.
            ThreadHelper.Pool(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(_uniqueTableName, User.UserId, Sem.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                });
            }, "");
        }
        #region 初始化表格带下拉框
        /// <summary>
        /// 初始化表格带下拉框
        /// </summary>
        private void InitGridDataColumn()
        {
            try
            {
                //表格列
                var cs = GetGridColumn(out var frozenColumns);
                // Hands the shared cache, the columns and the frozen-column count to the grid.
                JwDataGrid_Report.InitDataGrid(searchCache, cs, null, frozenColumns, 120, 50, 800);

                //高级搜索
                ThreadHelper.Pool(InitAdvSearchColumnTypes, _uniqueTableName + "_advSearch");
            }
            catch (Exception e)
            {
                LogHelper.Error("BKeywordDayReport InitGridDataColumn", e);
            }
        }

        /// <summary>
        /// 获取表格列
        /// </summary>
        /// <param name="frozenColumns">表头冻结列数</param>
        /// <returns></returns>
        private List<ExGridDataColumn> GetGridColumn(out int frozenColumns)
        {
            // Column settings come from the fixed selection list. Only settings whose lower-cased
            // name is in DisplayBaseDayColumn produce a grid column.
            var configs = ColumnConfigHelper.GetColumnConfig(seleteColumn, out frozenColumns);
            var targetColumns = new List<ExGridDataColumn>();
            // The count from the config helper is replaced by 3, and each matched fixed column
            // adds one. Two fixed columns give 5.
            frozenColumns = 3;
            foreach (var config in configs)
            {
                if (BKeywordReport.DisplayBaseDayColumn.TryGetValue(config.ColumnName.ToLower(),
                        out var configColumn))
                {
                    GetGridDataColumn(configColumn, out var gridDataColumn, out var columnType);
                    if (gridDataColumn != null)
                    {
                        targetColumns.Add(gridDataColumn);
                    }
                    if (config.IsFixed)
                    {
                        frozenColumns = frozenColumns + 1;
                    }
                }
            }
            // These two columns are always added, whatever the column settings say.
            GetGridDataColumn(BKeywordReport.DisplayBaseDayColumn["核心账户"], out var coreAccountColumn, out var _);
            GetGridDataColumn(BKeywordReport.DisplayBaseDayColumn["key.发布url"], out var urlColumn, out var _);
            // The URL column is inserted last, so the grid starts with the URL column, then core
            // account, then the configured columns.
            targetColumns.Insert(0, coreAccountColumn);
            targetColumns.Insert(0, urlColumn);
            return targetColumns;
        }
        #endregion

        /// <summary>
        /// 初始化高级搜索列
        /// </summary>
        private void InitAdvSearchColumnTypes()
        {
            try
            {
                // A new list is assigned first and then filled. The field is static, so every
                // instance of this control shares it.
                advSearchColumnTypes = new List<MSearchColumnType>();
                foreach (var item in BKeywordReport.DisplayBaseDayColumn)
                {
                    // Only the search type is kept. Columns with no search type, such as the URL
                    // column or any column that failed, are left out.
                    GetGridDataColumn(item.Value, out var gridDataColumn, out var columnType);
                    if (columnType != null)
                    {
                        advSearchColumnTypes.Add(columnType);
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("BaseReport_KeywordDay InitAdvSearchColumnTypes", e);
            }
        }

        /// <summary>
        /// 获取搜索控件数据源
        /// </summary>
        /// <param name="sqlColumn"></param>
        /// <param name="gridDataColumn"></param>
        /// <param name="advSearchColumnType"></param>
        /// <returns></returns>
        private void GetGridDataColumn(SqlColumn sqlColumn, out ExGridDataColumn gridDataColumn,
            out MSearchColumnType advSearchColumnType)
        {
            try
            {
                // The lower-cased column name picks the grid filter and the advanced-search type.
                var title = sqlColumn.Name.ToLower();
                switch (title)
                {
                    case "key.发布url":
                        {
                            // The URL column gets a date-range filter that runs through
                            // FilterDateCustom and a fixed title. It has no advanced-search entry.
                            gridDataColumn = new ExGridDataColumn(sqlColumn, false, true,
                                new Prilarix.ExControl.ExGridDataFilter(Prilarix.Control.JwDataGridFilterType.DateRange,
                                    null, FilterDateCustom));
                            gridDataColumn.ColumnTitle = "发布URL";
                            advSearchColumnType = null;
                            break;
                        }
                    case "key.plan.group.名称":
                    case "key.名称":
                    case "状态":
                    case "上线时间":
                    case "到账时间":
                    case "不分时段":
                        {
                            // Text filter in the grid, and a text filter in templates.
                            gridDataColumn = new ExGridDataColumn(sqlColumn, false, true,
                                new ExGridDataFilterText());
                            //模板字段
                            advSearchColumnType = new MSearchColumnType(sqlColumn,
                                FilterEnum.Text, null, "", "", true);
                            break;
                        }
                    case "key.设备类型":
                    case "暂停推广":
                        {
                            // Same as the text case above, except that true is passed as the first
                            // flag.
                            gridDataColumn = new ExGridDataColumn(sqlColumn, true, true,
                                new ExGridDataFilterText());
                            advSearchColumnType = new MSearchColumnType(sqlColumn,
                                FilterEnum.Text, null, "", "", true);
                            break;
                        }
                    case "核心账户":
                        {
                            // Values 0, 1 and 2 are shared by the grid filter and template
                            // filters. Export maps 1 and 2 to the same labels.
                            var filterItems = new List<MEnumFilterItem>();
                            filterItems.Add(new MEnumFilterItem() { Text = "全体账户", Value = 0 });
                            filterItems.Add(new MEnumFilterItem() { Text = "是核心账户", Value = 1 });
                            filterItems.Add(new MEnumFilterItem() { Text = "非核心账户", Value = 2 });
                            gridDataColumn = new ExGridDataColumn(sqlColumn, false, true,
                                new ExGridDataFilterEnum(filterItems, null));
                            advSearchColumnType = new MSearchColumnType(sqlColumn,
                                FilterEnum.Enum, filterItems, "", "", true);
                            break;
                        }
                    default:
                        {
                            // Any other column uses a numeric filter and gets a title suffix from
                            // its unlowered name, checked in order metric, count, rate. A title
                            // "点击" on a name ending in "count" becomes "点击次数".
                            var t = sqlColumn.Title;
                            if (sqlColumn.Name.EndsWith("metric"))
                            {
                                t = t + "量";
                            }
                            else if (sqlColumn.Name.EndsWith("count"))
                            {
                                t = t + "次数";
                            }
                            else if (sqlColumn.Name.EndsWith("rate"))
                            {
                                t = t + "率";
                            }
                            gridDataColumn = new ExGridDataColumn(sqlColumn, t, false, true,
                               new ExGridDataFilterDigit(), null);
                            advSearchColumnType = new MSearchColumnType(sqlColumn,
                                FilterEnum.Digit, null, t, "", true);
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                // On failure both outputs are null, so callers skip this column.
                gridDataColumn = null;
                advSearchColumnType = null;
                LogHelper.Error("BaseReport_BlockKeywordDay GetGridDataColumn", e);
            }
        }

        /// <summary>
        /// 自定义时间下拉框筛选
        /// </summary>
        /// <param name="sqlColumn"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private WhereBuilder FilterDateCustom(SqlColumn sqlColumn, MSearchFilter filter)
        {
            // Needs at least two values: the first is the start and the second the end, both as
            // inclusive days. With fewer values it returns null.
            if (filter.FilterItem.ValueList.Count > 1)
            {
                var startDay = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                var endDay = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));
                var dateWhere = sqlColumn.Column >= startDay & sqlColumn.Column <= endDay;
                return dateWhere;
            }
            return null;
        }

        /// <summary>
        /// 更新列
        /// </summary>
        internal void ResetControlGrid()
        {
            try
            {
                // Rebuilds the columns from the current settings, restarts the advanced-search
                // type build, resets the grid's columns on the same cache, and reloads.
                var cs = GetGridColumn(out var frozenColumns);
                ThreadHelper.Pool(InitAdvSearchColumnTypes, _uniqueTableName + "_advSearch");
                JwDataGrid_Report.ResetColumn(searchCache, cs, null, frozenColumns);
                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception e)
            {
                LogHelper.Error("BaseReport_BlockKeywordDay ResetControlGrid", e);
            }
        }

        #endregion
    }
}
