/*
 * Shows a keyword statistics report in a paged grid fed by a shared SearchCache and lets the user
 * filter it with saved advanced-search templates. A host calls RefreshData to set the date range,
 * device and selected accounts, then the grid asks for data through the LoadData, GetSearchIndex
 * and SummaryRowDelegate hooks wired in the constructor. All three hooks go through SearchIndexs,
 * which reads that stored state and turns it into one SearchIndex per selected tree item.
 * Templates are loaded on a pool thread into the combo box, and a chosen one is applied as a named
 * custom filter before the grid refreshes. Export walks the grid and formats each cell through
 * GetExportValue, and ReloadColumns rebuilds the columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor.Ellanix.V4;
using Prilarix.Data.V3;
using QuaveNor;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Model;
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// BaseReport_KeywordStatic.xaml 的交互逻辑
    /// </summary>
    public partial class BaseReport_KeywordStatic : UserControl, IRefreshControl
    {
        #region 成员变量
        /// <summary>
        /// Accounts picked in the left tree. Each entry becomes one SearchIndex, so an empty list
        /// yields no indexes at all.
        /// </summary>
        private List<MLeftTreeFilter> _selectTreeItems = new List<MLeftTreeFilter>();

        private SearchCache _cache;
        /// <summary>
        /// Shared key for this report: it names the template store, prefixes the grid's
        /// SearchUnique and tags log entries and the column-loading job.
        /// </summary>
        private readonly string m_AdvSearchId = Common.ExportHelpers.ExportKeyword.ToString();
        private Bll.EditorHelper _gridDataHelper = new Bll.EditorHelper();
        /// <summary>
        /// Default report window until RefreshData replaces it: the seven days before today, ending
        /// with yesterday.
        /// </summary>
        private DateTime _sdate = DateTime.Now.AddDays(-7);
        private DateTime _edate = DateTime.Now.AddDays(-1);
        /// <summary>
        /// A negative value means no device filter in SearchIndexs. Zero and above add a Device
        /// equality condition.
        /// </summary>
        private int _device = 0;
        /// <summary>
        /// Column configuration keys passed to ColumnConfigHelper. It decides which of them come
        /// back and whether each is fixed.
        /// </summary>
        private static readonly List<ColumnConfigEnum> _configEnum = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.关键词状态,
            ColumnConfigEnum.展现数,
            ColumnConfigEnum.点击数,
            ColumnConfigEnum.消费,
            ColumnConfigEnum.转化数
        };
        /// <summary>
        /// Static, so every instance shares it. InitColumns rebuilds it on a pool thread, and it is
        /// the column list handed to the add and edit template dialogs.
        /// </summary>
        private static List<MSearchColumnType> m_cloumnList = new List<MSearchColumnType>();
        #endregion 成员变量
        #region 函数

        public BaseReport_KeywordStatic()
        {
            InitializeComponent();
            _selectTreeItems = new List<MLeftTreeFilter>();
            // The cache runs the joined detail query; the summary row uses a separate command
            // built on demand.
            _cache = new SearchCache(As_SelectKeywordReportAllConvertStaticAccessApi(), new Data.V3.Column[] { });
            InitJwComboBoxSearch();
            initDataGrid();
            // _getDate is static, so it ends up holding the date range of whichever instance was
            // constructed last.
            _getDate = GetDateRange;
        }
        private void InitJwComboBoxSearch()
        {
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_ButtonEditClick;
            // The grid asks for indexes and rows through these delegates, so every page load
            // re-reads the current date range, device and tree selection.
            JwDataGrid_Report.GetSearchIndex = condition => SearchIndexs(condition);
            JwDataGrid_Report.LoadData = condition =>
            {
                // SearchIndexs is called again here rather than reusing a cached result, which
                // also reapplies the sort to _cache before the rows are fetched.
                var items = _cache.GetIndexs<BaseReportKeywordStaticItem>(SearchIndexs(condition));
                return items;
            };
            JwDataGrid_Report.SearchWatermark = "搜索关键词";
            // With m_AdvSearchId as "X" this becomes "X_154".
            JwDataGrid_Report.SearchUnique = m_AdvSearchId + "_" + 154.ToString();
            Button_Export.Click += Button_Export_Click;
            initJwComboBoxSearch_AdvSearch();
            JwDataGrid_Report.SummaryRowDelegate = (condition, items) => GetSummaryItem(condition, items);
        }

        /// <summary>
        /// 汇总行
        /// </summary>
        private IJwDataGridItem GetSummaryItem(ExGridDataCondition condition, List<IJwDataGridItem> items)
        {
            // Uses the summary command but the same indexes as the page, so totals follow the same
            // accounts, device and grid filter.
            var command = As_SelectKeywordReportAllConvertStaticSummaryAccessApi();
            var indexs = SearchIndexs(condition);
            return _gridDataHelper.CreateSummaryRow(JwDataGrid_Report, command, indexs, BKeywordReport.BaseStaticSummaryColumn, BKeywordReport.DisplayBaseStaticColumn);
        }

        /// <summary>
        /// The parameters shadow the fields, which is why each assignment needs this. The tree list
        /// is stored as the caller's reference, and the grid refresh then pulls data through
        /// SearchIndexs.
        /// </summary>
        public void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<MLeftTreeFilter> _selectTreeItems)
        {
            this._sdate = _sdate;
            this._edate = _edate;
            this._device = _device;
            this._selectTreeItems = _selectTreeItems;
            this.JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// Builds one index per selected account. With two accounts, device 1 and a grid filter F,
        /// the result is two indexes, each with Where = Device == 1 AND F. With device -1, each
        /// index gets only F.
        /// </summary>
        private SearchIndex[] SearchIndexs(ExGridDataCondition condition)
        {
            List<SearchIndex> indexs = new List<SearchIndex>();
            foreach (MLeftTreeFilter tree in _selectTreeItems)
            {
                var index = new SearchIndex();
                // Picks the table or shard for this platform and account pair.
                index.Index = DBKeyHelper.GetTableIndex(tree.plat, tree.accId);
                var w = new WhereBuilder();
                if (_device >= 0)
                {
                    w.And(Sem.KeywordReportAllConvertStatis.Device == _device);
                }
                w.And(condition.Where);
                index.Where = w;
                indexs.Add(index);

                // Called once per index with the current date range and device before any query
                // runs, so it sees the same values the where clause uses.
                DBKeyHelper.ReportStatis(Sem.KeywordReportAllConvertStatis, index.Index, _sdate, _edate, this._device);
            }
            // Sort is set on the shared cache, not per index, so one ordering applies to the
            // merged result.
            _cache.Sort = condition.Sort;
            return indexs.ToArray();
        }
        /// <summary>
        /// 查询数据使用的
        /// </summary>
        /// <returns></returns>
        private Command As_SelectKeywordReportAllConvertStaticAccessApi()
        {
            // Inner joins chain keyword, group, plan and account, so a statistics row is dropped
            // when any link in that chain has no match.
            var a = Sem.KeywordReportAllConvertStatis.Select(BKeywordReport.DisplayBaseStaticColumn.Values.ToArray());
            a.InnerJoin(Sem.KeywordList,
                new ColumnPair(Sem.KeywordReportAllConvertStatis.KeywordId, Sem.KeywordList.KeywordId));
            a.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupList.GroupId, Sem.KeywordList.GroupId));
            a.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.GroupList.PlanId));
            a.InnerJoin(Sem.Account, new ColumnPair(Sem.Account.AccountId, Sem.PlanList.AccountId));

            return a;
        }
        /// <summary>
        /// 求和使用的
        /// </summary>
        /// <returns></returns>
        private Command As_SelectKeywordReportAllConvertStaticSummaryAccessApi()
        {
            // Same join chain as the detail query, so the summary covers exactly the rows the grid
            // can show.
            var a = Sem.KeywordReportAllConvertStatis.Select(BKeywordReport.BaseStaticSummaryColumn.Values.ToArray());
            a.InnerJoin(Sem.KeywordList,
                new ColumnPair(Sem.KeywordReportAllConvertStatis.KeywordId, Sem.KeywordList.KeywordId));
            a.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupList.GroupId, Sem.KeywordList.GroupId));
            a.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.GroupList.PlanId));
            a.InnerJoin(Sem.Account, new ColumnPair(Sem.Account.AccountId, Sem.PlanList.AccountId));
            return a;
        }
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Failures are only logged, so the user gets no message when an export fails.
                Common.ExportHelpers.Export(JwDataGrid_Report, "关键词报表", GetExportValue);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("ExGrid查询", ex);
            }
        }

        internal static Func<string> _getDate;

        private string GetDateRange()
        {
            // Dates are written as yyyy-MM-dd and joined by " 至 ". The result is used as the
            // export value for every date column.
            return this._sdate.ToString("yyyy-MM-dd") + " 至 " + _edate.ToString("yyyy-MM-dd");
        }

        private object GetExportValue(DataReaderItem item, SqlColumn column)
        {
            // The name is lowercased for the switch, but the AsName fallback is used as it stands,
            // so an upper-case alias will not match any case.
            var name = column.Name?.ToLower();
            if (string.IsNullOrEmpty(name))
            {
                name = column.AsName;
            }
            // Date columns are answered before the cell is read, so they always export the report
            // range rather than a per-row value.
            if (name == "date")
            {
                return _getDate();
            }
            // An empty or missing cell exports as "*" for every remaining column.
            var o = (string)item[column];
            if (o == null || string.IsNullOrEmpty(o))
            {
                return "*";
            }
            switch (name)
            {
                case "bdstatus":
                    // Non-numeric status text becomes 0 before the description lookup.
                    return CommonTypeManager.GetBdStatusDesc(o.ToInt(0));
                case "pause":
                    return CommonTypeManager.GetPauseDesc(o);
                case "keywordstatus":
                    // Matches the 0/1/2 option list built in GetDataGridModel: 1 is valid, 2 is
                    // deleted, and anything else is unknown.
                    switch ((int)item[column])
                    {
                        case 2:
                            return "已删除";
                        case 1:
                            return "有效";
                        default:
                            return "未知";
                    }
                case "date":
                    return Prilarix.Common.DateTimeHelper.GetDateTimeByDay((int)item[column]).ToString("yyyy-MM-dd");
                default:
                    // Rate columns are found by lowercase name in DicRateName and exported as
                    // percentages. Other Float columns get two decimals, and everything else is
                    // returned as read.
                    if (!string.IsNullOrEmpty(column.Name) && ExportHelpers.DicRateName.ContainsKey(column.Name.ToLower()))
                    {
                        return GetPercentValue(o);
                    }
                    else if (column.Column.Type == Prilarix.Data.V3.DataType.Float)
                    {
                        return ((double)item[column]).ToString("F2");
                    }
                    return o;
            }
        }

        private string GetPercentValue(object o)
        {
            // 0 is passed as the fallback for text that cannot be converted. A stored "0.5"
            // exports as "0.50%": the value is taken as already scaled, not multiplied by 100.
            var v = MyConvert.ToDouble(o, 0);
            var s = v.ToString("F2") + "%";
            return s;
        }

        /// <summary>
        /// ItemBorder事件
        /// </summary>
        private void JwComboBoxSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem i = null;
            Border b = sender as Border;
            if (b != null)
            {
                // Each combo item's Border carries its template in Tag. A click on anything else
                // is ignored.
                i = b.Tag as MAdvSearchTemplateItem;
            }
            if (i == null)
            {
                return;
            }
            var conditions = this.GetAdvSearchWhere(i.Conditions);
            // A template whose conditions all produce empty filters leaves the current grid filter
            // untouched.
            if (conditions.WhereCount <= 0)
            {
                return;
            }
            // Every template uses the same filter key, so applying one replaces the previously
            // applied template instead of stacking on it.
            JwDataGrid_Report.SetFilterCustomWhere("SearchKeywordStatic", i.TemplateName, conditions);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// ANDs the filter of each condition and skips those that yield no clauses. A null or empty
        /// list returns an empty builder, which callers treat as no filter.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            var wb = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return wb;
            }
            foreach (MAdvSearchColumnCondition condition in conditions)
            {
                var w = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (w.WhereCount > 0)
                {
                    wb.And(w);
                }
            }
            return wb;
        }
        /// <summary>
        /// ComboBox编辑触发事件
        /// </summary>
        private void JwComboBoxSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button b = sender as Button;
                MAdvSearchTemplateItem item;
                if (b == null || (item = b.Tag as MAdvSearchTemplateItem) == null)
                {
                    return;
                }
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // Passes the existing template so the dialog edits it, and gets ReLoadSearch
                // called back when it finishes.
                moduleAdvSearch.IniAdvSearch(m_AdvSearchId, m_cloumnList, ReLoadSearch, item);
                ShellWindow.PopupShowDialog("报表筛选", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(m_AdvSearchId + "==[模板编辑]", ex);
            }
        }
        /// <summary>
        /// ComboBox移除触发事件
        /// </summary>
        private void JwComboBoxSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button b = sender as Button;
                MAdvSearchTemplateItem item;
                if (b == null || (item = b.Tag as MAdvSearchTemplateItem) == null)
                {
                    return;
                }
                if (Prilarix.Control.JwMessageBox.Show("确定要移除" + item.TemplateName + "高级搜索模板吗？", "询问", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Re-reads the stored templates instead of using the combo box contents, then
                    // removes the entry by UUID. If none matches, the unchanged list is saved
                    // back.
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(m_AdvSearchId, User.UserId, Sem.DataBase);
                    MAdvSearchTemplateItem oldItem = null;
                    foreach (MAdvSearchTemplateItem it in templates)
                    {
                        if (item.UUID == it.UUID)
                        {
                            oldItem = it;
                            break;
                        }
                    }
                    if (oldItem != null)
                    {
                        templates.Remove(oldItem);
                    }
                    AdvSearchManager.SaveTemplates(m_AdvSearchId, User.UserId, templates);
                    // Reloading the combo box is asynchronous, so the deleted entry can stay
                    // visible briefly.
                    initJwComboBoxSearch_AdvSearch();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(m_AdvSearchId + "==[模板删除]", ex);
            }
        }
        /// <summary>
        /// ComboBox添加触发事件
        /// </summary>
        private void JwComboBoxSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // A null template makes the dialog create a new one.
                moduleAdvSearch.IniAdvSearch(m_AdvSearchId, m_cloumnList, ReLoadSearch, null);
                ShellWindow.PopupShowDialog("报表筛选", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(m_AdvSearchId + "==[添加高级搜索]", ex);
            }
        }

        /// <summary>
        /// Called back by the add and edit dialogs. A null item only reloads the list.
        /// </summary>
        private void ReLoadSearch(MAdvSearchTemplateItem item)
        {
            this.initJwComboBoxSearch_AdvSearch();
            if (item == null)
            {
                return;
            }
            var conditions = this.GetAdvSearchWhere(item.Conditions);
            // Unlike the mouse-down handler, this applies the template even when it yields no
            // conditions, which clears the custom filter.
            JwDataGrid_Report.SetFilterCustomWhere("SearchKeywordStatic", item.TemplateName, conditions);
            JwDataGrid_Report.ToRefreshData();
        }
        /// <summary>
        /// 初始化JwComboBox
        /// </summary>
        private void initJwComboBoxSearch_AdvSearch()
        {
            // The store read runs on a pool thread, and only the ItemsSource assignment is passed
            // to InvokeHelper.BeginInvoke, so the list appears after the constructor returns.
            Prilarix.Common.ThreadHelper.Pool(() =>
            {
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(m_AdvSearchId, User.UserId, Sem.DataBase);
                InvokeHelper.BeginInvoke(() => {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                });
            }, "");
        }
        /// <summary>
        /// 初始化DataGrid
        /// </summary>
        private void initDataGrid()
        {
            try
            {
                int colCount;
                // colCount comes back as the number of fixed leading columns and goes to
                // InitDataGrid with the columns.
                List<ExGridDataColumn> dataGridColumns = createColumns(out colCount);

                JwDataGrid_Report.InitDataGrid(this._cache, dataGridColumns, null, colCount, 120, 50, 800);
                // Runs after the grid is set up and does not block it. Until it finishes,
                // m_cloumnList may be empty or partly filled when a template dialog opens.
                Prilarix.Common.ThreadHelper.Pool(() => { InitColumns(); }, m_AdvSearchId + "InitColumns");
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("初始化DataGrid", ex);
            }
        }
        private List<ExGridDataColumn> createColumns(out int colCount)
        {
            // The colCount from the config helper is discarded right away by the next assignment.
            List<ExColumnConfigModel> columnConfigModels = ColumnConfigHelper.GetColumnConfig(_configEnum, out colCount);
            List<ExGridDataColumn> dgColumns = new List<ExGridDataColumn>();
            // Starts at 3 and adds one per fixed configured column found in the column dictionary.
            // With two such columns the result is 5.
            colCount = 3;
            foreach (ExColumnConfigModel item in columnConfigModels)
            {
                SqlColumn c;
                // Configured columns missing from DisplayBaseStaticColumn are skipped entirely: no
                // grid column and no fixed count.
                if (BKeywordReport.DisplayBaseStaticColumn.TryGetValue(item.ColumnName.ToLower(), out c))
                {
                    ExGridDataColumn dgClolumn;
                    MSearchColumnType msearchColumnType;
                    GetDataGridModel(c, out dgClolumn, out msearchColumnType);
                    if (dgClolumn != null)
                    {
                        dgColumns.Add(dgClolumn);
                    }
                    if (item.IsFixed)
                    {
                        colCount += 1;
                    }
                }
            }
            ExGridDataColumn g;
            MSearchColumnType m;
            // Inserted at position 0, then pushed to position 1 by the next insert, so the final
            // order is the keyword-titled date column, keyword status, then the configured
            // columns.
            GetDataGridModel(BKeywordReport.DisplayBaseStaticColumn["keywordstatus"], out g, out m);
            dgColumns.Insert(0, g);
            // A plain titled column bound to "date" with width 173, built without
            // GetDataGridModel.
            dgColumns.Insert(0, new ExGridDataColumn("关键词", "date", null, 173));
            return dgColumns;
        }
        private void InitColumns()
        {
            try
            {
                // A fresh list replaces the shared one first, so readers on other threads can see
                // it while it is still filling.
                m_cloumnList = new List<MSearchColumnType>();
                foreach (KeyValuePair<string, SqlColumn> item in BKeywordReport.DisplayBaseStaticColumn)
                {
                    ExGridDataColumn dgClolumn;
                    MSearchColumnType msearchColumnType;
                    GetDataGridModel(item.Value, out dgClolumn, out msearchColumnType);
                    // Columns with no search type, such as date, are left out of the
                    // advanced-search column list.
                    if (msearchColumnType != null)
                    {
                        m_cloumnList.Add(msearchColumnType);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("加载高级搜索模板列", ex);
            }
        }
        private void GetDataGridModel(SqlColumn c, out ExGridDataColumn dataGridColumn, out MSearchColumnType columnSearchItem)
        {
            try
            {
                // Dispatch is on the lowercase name. The suffix checks in the default branch use
                // the name as written and are case-sensitive.
                string colName = c.Name.ToLower();
                switch (colName)
                {
                    case "convert":
                    case "cost":
                        // Convert and cost pass true as the first flag, where the rate-style
                        // columns below pass false. All of them use a text filter.
                        dataGridColumn = new ExGridDataColumn(c, true, true, new ExGridDataFilterText(), null);
                        columnSearchItem = new MSearchColumnType(c, FilterEnum.Text, null, "", "", true);
                        break;
                    case "clickavgprice":
                    case "ctr":
                    case "conversionrate":
                    case "averageconsumptiondays":
                    case "max_paysumcost":
                    case "cpcdate":
                        dataGridColumn = new ExGridDataColumn(c, false, true, new ExGridDataFilterText(), null);
                        columnSearchItem = new MSearchColumnType(c, FilterEnum.Text, null, "", "", true);
                        break;
                    case "keywordstatus":
                        // These values and texts match the export mapping for keywordstatus, so
                        // filtering and export agree.
                        List<MEnumFilterItem> filterDicts = new List<MEnumFilterItem>();
                        filterDicts.Add(new MEnumFilterItem() { Text = "未知", Value = 0 });
                        filterDicts.Add(new MEnumFilterItem() { Text = "有效", Value = 1 });
                        filterDicts.Add(new MEnumFilterItem() { Text = "已删除", Value = 2 });
                        dataGridColumn = new ExGridDataColumn(c, false, true, new ExGridDataFilterEnum(filterDicts), null);
                        columnSearchItem = new MSearchColumnType(c, FilterEnum.Option, filterDicts, "", "", true);
                        break;
                    case "date":
                        // Date gets a custom filter handled by FilterDate, a fixed title and no
                        // advanced-search entry.
                        dataGridColumn = new ExGridDataColumn(c, false, true, new ExGridDataFilter(JwDataGridFilterType.Custom, null, FilterDate), null);
                        dataGridColumn.ColumnTitle = "操作时间";
                        columnSearchItem = null;
                        break;
                    default:
                        string title = c.Title;
                        // Only one suffix is applied: a title "X" on a name ending in "id" becomes
                        // "XID", and on a name ending in "cent" or "cents" it becomes "X(元)".
                        if (c.Name.EndsWith("id"))
                        {
                            title += "ID";
                        }
                        else if (c.Name.EndsWith("cents"))
                        {
                            title += "(元)";
                        }
                        else if (c.Name.EndsWith("cent"))
                        {
                            title += "(元)";
                        }
                        dataGridColumn = new ExGridDataColumn(c, title, false, true, new ExGridDataFilterDigit(), null);
                        columnSearchItem = new MSearchColumnType(c, FilterEnum.Number, null, title, "", true);
                        break;
                }
            }
            catch (Exception e)
            {
                // On any failure both outputs are null. Callers check the grid column in
                // createColumns and the search type in InitColumns.
                dataGridColumn = null;
                columnSearchItem = null;
                LogHelper.Log.Error("获取DataGrid model", e);
            }
        }
        private WhereBuilder FilterDate(SqlColumn a, MSearchFilter b)
        {
            // Needs at least two values. Both are reduced to day numbers and combined into an
            // inclusive range. With fewer values it returns null, meaning no date condition.
            if (b.FilterItem.ValueList.Count > 1)
            {
                var d1 = DateTimeHelper.GetDay(b.FilterItem.ValueList[0].ToDateTime());
                var d2 = DateTimeHelper.GetDay(b.FilterItem.ValueList[1].ToDateTime());
                return a.Column >= d1 & a.Column <= d2;
            }
            return null;
        }
        #endregion 函数


        /// <summary>
        /// Used after the column configuration changes: it rebuilds the grid columns and restarts
        /// the search-column job, then resets the grid on the same cache and reloads data.
        /// </summary>
        internal void ReloadColumns()
        {
            try
            {
                int colCount;
                List<ExGridDataColumn> dataGridColumns = createColumns(out colCount);

                Prilarix.Common.ThreadHelper.Pool(() => { InitColumns(); }, m_AdvSearchId + "InitColumns");
                // colCount here is again 3 plus the fixed configured columns, as computed by
                // createColumns.
                JwDataGrid_Report.ResetColumn(_cache, dataGridColumns, null, colCount);
                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("YourModule", ex);
            }
        }
    }
}
