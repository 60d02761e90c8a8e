/*
 * Shows an hourly statistics report in a WPF control. The report draws on the hour-statistics
 * table joined to the plan list and the account table. The constructor builds a SearchCache over
 * that query and wires the grid so that each load or summary request goes through GetSearchIndex.
 * GetSearchIndex turns the tree selection, date range and device, all stored by RefreshData, into
 * one SearchIndex per selected node. Saved advanced-search templates are loaded on a pool thread
 * and pushed to the combo box on the UI thread. Applying a template sets a named custom filter on
 * the grid and reloads it. Export formats each cell by column name or type.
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
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// 分时段统计报表
    /// </summary>
    public partial class HourReport_PlanStatic : UserControl, IRefreshControl
    {
        /// <summary>
        /// Tree selections set by RefreshData; GetSearchIndex builds one SearchIndex from each
        /// entry, so an empty list produces no indexes.
        /// </summary>
        List<MLeftTreeFilter> selectTreeNode = new List<MLeftTreeFilter>();

        /// <summary>
        /// Static, so every newly constructed control replaces it. The lambda captures that
        /// instance, so after RefreshData it returns that instance's new dates. The export
        /// formatter uses it for the date column.
        /// </summary>
        internal static Func<string> GetDateRangeText;

        /// <summary>
        /// Always empty here. It is still used as the template storage key, the grid SearchUnique
        /// prefix and the prefix of log messages.
        /// </summary>
        readonly string tName_Key = "";
        private Bll.EditorHelper summaryHelper = new Bll.EditorHelper();
        /// <summary>
        /// The default range runs from seven days before construction to the day before, and stays
        /// in force until RefreshData is called.
        /// </summary>
        private DateTime sdate = DateTime.Now.AddDays(-7);
        private DateTime edate = DateTime.Now.AddDays(-1);
        /// <summary>
        /// GetSearchIndex adds a device condition only when this is zero or greater, so a negative
        /// value drops the device filter.
        /// </summary>
        private int device = 0;
        /// <summary>
        /// Shared by grid loading, sorting and the column setup; it must exist before the grid is
        /// initialised.
        /// </summary>
        SearchCache SearchCache;

        public HourReport_PlanStatic()
        {
            InitializeComponent();

            selectTreeNode = new List<MLeftTreeFilter>();
            // Created before the two init calls because the grid's LoadData lambda and
            // InitDataGrid both use this cache.
            SearchCache = new SearchCache(HourReportInitCommand(), new Column[] { });

            IniJwComboBoxSearch_AdvSearch();
            IniJwDataGrid();
            // Formats both ends as yyyy-MM-dd, e.g. "2024-01-01 ~ 2024-01-07" for a seven-day
            // range.
            GetDateRangeText = () => sdate.ToString("yyyy-MM-dd") + " ~ " + edate.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 初始化搜索
        /// </summary>
        private void IniJwComboBoxSearch_AdvSearch()
        {
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            // The grid calls GetSearchIndex for the current conditions, and LoadData passes those
            // indexes to SearchCache.GetIndexs to fetch rows typed as HourReportPlanStaticItem.
            JwDataGrid_Report.GetSearchIndex = GetSearchIndex;
            JwDataGrid_Report.LoadData = a => SearchCache.GetIndexs<HourReportPlanStaticItem>(GetSearchIndex(a));
            JwDataGrid_Report.SearchWatermark = "请输入搜索内容";
            // With tName_Key empty, this evaluates to "_154".
            JwDataGrid_Report.SearchUnique = tName_Key + "_" + 154.ToString();
            Button_Export.Click += Button_Export_Click;
            LoadAdvSearchTemplates();
            // The grid asks for its summary row through GetSourceGridMaxColumn, which reruns
            // GetSearchIndex with the same conditions.
            JwDataGrid_Report.SummaryRowDelegate = GetSourceGridMaxColumn;
        }

        /// <summary>
        /// Selects the display columns and inner-joins on PlanId and then AccountId, so hour rows
        /// without a matching plan and account are left out.
        /// </summary>
        private Command HourReportInitCommand()
        {
            var result = Sem.PlanReportConvertHourStatis.Select(BPlanReport.DisplayHourStaticColumn.Values.ToArray());
            result.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanReportConvertHourStatis.PlanId, Sem.PlanList.PlanId));
            result.InnerJoin(Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
            return result;
        }
        /// <summary>
        /// 设置报表显示
        /// </summary>
        public void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<MLeftTreeFilter> _selectTreeItems)
        {
            // All four fields are stored before ToRefreshData because the refresh reaches
            // GetSearchIndex, which reads them.
            sdate = _sdate;
            edate = _edate;
            device = _device;
            selectTreeNode = _selectTreeItems;
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// Builds one index per selected tree node. The index's table comes from the node's plat
        /// and accId. Its where clause ANDs the device, the node's plan ids and the grid's own
        /// conditions. Two selected nodes therefore give a two-element array that shares the same
        /// grid conditions.
        /// </summary>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition _conditions)
        {
            List<SearchIndex> _searchIndex = new List<SearchIndex>();
            foreach (MLeftTreeFilter _node in selectTreeNode)
            {
                SearchIndex _index = new SearchIndex();
                _index.Index = DBKeyHelper.GetTableIndex(_node.plat, _node.accId);
                WhereBuilder _where = new WhereBuilder();

                // Zero still adds a Device == 0 condition; only negative values skip it.
                if (device >= 0)
                {
                    _where.And(Sem.PlanReportConvertHourStatis.Device == device);
                }

                // Plan ids narrow the query only when the node is not a checked account and
                // carries at least one id. Otherwise the whole account table is queried.
                if (!_node.IsCheckedAcc && _node.Ids != null && _node.Ids.Count > 0)
                {
                    _where.And(Sem.PlanList.PlanId == _node.Ids.ToArray());
                }
                // Grid conditions (search text, column filters, advanced filter) are ANDed last,
                // after the node-specific conditions.
                _where.And(_conditions.Where);
                _index.Where = _where;
                _searchIndex.Add(_index);

                // Runs once per node on every call, with the current date range and device. Grid
                // loads and summary-row requests both trigger it.
                DBKeyHelper.ReportStatis(Sem.PlanReportConvertHourStatis, _index.Index, this.sdate, this.edate, device);
            }
            // The sort is written to the shared cache as a side effect, so the later GetIndexs
            // call sees the grid's current sort.
            SearchCache.Sort = _conditions.Sort;
            return _searchIndex.ToArray();
        }

        #region JwDataGrid
        /// <summary>
        /// 优化列表显示
        /// </summary>
        private IJwDataGridItem GetSourceGridMaxColumn(ExGridDataCondition a, List<IJwDataGridItem> b)
        {
            // Uses the summary-column query and recomputes the indexes for the same conditions, so
            // the summary covers exactly the rows the grid loads.
            var command = V2Sql();
            var index = GetSearchIndex(a);
            return summaryHelper.CreateSummaryRow(this.JwDataGrid_Report, command, index, BPlanReport.HourStaticSummaryColumn, BPlanReport.DisplayHourStaticColumn);
        }

        /// <summary>
        /// Same joins as HourReportInitCommand, but it selects HourStaticSummaryColumn, so the
        /// summary totals are computed over the same joined rows.
        /// </summary>
        private Command V2Sql()
        {
            Command query = Sem.PlanReportConvertHourStatis.Select(BPlanReport.HourStaticSummaryColumn.Values.ToArray());
            query.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanReportConvertHourStatis.PlanId, Sem.PlanList.PlanId));
            query.InnerJoin(Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
            return query;
        }
        /// <summary>
        /// 打开_风格导出设置选择窗口
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The delegate is called per cell and returns the exported text. Each check below
                // returns early, so the order decides which rule wins.
                ExportHelpers.Export(JwDataGrid_Report, "风格导出设置 - 分小时统计", delegate (DataReaderItem a, SqlColumn c)
                {
                    // The name is lower-cased. When it is missing, AsName is used as it stands,
                    // without lower-casing.
                    string columnName = c.Name?.ToLower();
                    if (string.IsNullOrEmpty(columnName))
                    {
                        columnName = c.AsName;
                    }
                    // The date column always exports the whole report range, not the cell value.
                    if (columnName == "date")
                    {
                        return GetDateRangeText();
                    }
                    // An empty or null cell exports as "0" before any status, device or rate
                    // formatting is tried.
                    string obj = (string)a[c];
                    if (obj == null || string.IsNullOrEmpty(obj))
                    {
                        return "0";
                    }
                    // Parses the status text to an int, with 0 as the fallback, and exports its
                    // description.
                    if (columnName == "plan_bd_status")
                    {
                        return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(obj, 0));
                    }
                    if (columnName == "pause")
                    {
                        return CommonTypeManager.GetPauseDesc(obj);
                    }
                    // Maps 2 to 计算机 and 1 to 移动; any other value becomes 全部. This matches the enum
                    // filter items in SetColumnFilter.
                    if (columnName == "dev")
                    {
                        switch ((int)a[c])
                        {
                            case 2:
                                return "计算机";
                            case 1:
                                return "移动";
                            default:
                                return "全部";
                        }
                    }
                    // Rate columns are found by lower-cased Name in DicRateName and exported as
                    // two decimals plus "%", e.g. "3.5" becomes "3.50%".
                    if (!string.IsNullOrEmpty(c.Name) && ExportHelpers.DicRateName.ContainsKey(c.Name.ToLower()))
                    {
                        return FormatRate(obj);
                    }
                    // Money columns are exported with two decimals, e.g. 12.3 becomes "12.30".
                    if (c?.Column?.Type == DataType.Money)
                    {
                        return ((double)a[c]).ToString("0.00");
                    }
                    return obj;
                });
            }
            catch (Exception ex)
            {
                // Export errors are logged and swallowed, so the button handler never throws.
                LogHelper.Log.Error("分小时统计报表 风格导出设置错误", ex);
            }
        }

        private string FormatRate(object a)
        {
            return MyConvert.ToDouble(a, 0.0).ToString("0.00") + "%";
        }
        #endregion

        #region AdvSearch

        #region JwComboBoxSearch
        /// <summary>
        /// 选择结构
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            //获取选择的高级搜索条件
            MAdvSearchTemplateItem currSelectItem = null;
            // Each combo item's Border carries its template in Tag; any other sender or tag ends
            // the handler.
            if (sender is Border _border)
            {
                currSelectItem = _border.Tag as MAdvSearchTemplateItem;
            }

            if (currSelectItem == null)
            {
                return;
            }

            //处理搜索条件
            WhereBuilder whereFinal = GetAdvSearchWhere(currSelectItem.Conditions);
            // A template whose conditions produce no clause leaves the grid's filter and data
            // untouched.
            if (whereFinal.WhereCount <= 0)
            {
                return;
            }

            // Uses the key "SearchFilterAdv", the same one AdvSearchCallback uses, and shows the
            // template name.
            JwDataGrid_Report.SetFilterCustomWhere("SearchFilterAdv", currSelectItem.TemplateName, whereFinal);
            JwDataGrid_Report.ToRefreshData();
        }

        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder result = new WhereBuilder();
            // Null or empty conditions give an empty builder, whose WhereCount of zero callers
            // check.
            if (conditions == null || conditions.Count <= 0)
            {
                return result;
            }
            foreach (MAdvSearchColumnCondition item in conditions)
            {
                // Each condition becomes a clause from its column and filter. Conditions that give
                // no clause are skipped, and the rest are ANDed.
                var where = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (where.WhereCount > 0)
                {
                    result.And(where);
                }
            }
            return result;
        }

        /// <summary>
        /// 高级搜索_编辑
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Runs only for a Button whose Tag is a template; otherwise it does nothing.
                if (!(sender is Button _button) || !(_button.Tag is MAdvSearchTemplateItem _searchTemplate))
                {
                    return;
                }
                var _advSearch = new ModuleAdvSearch();
                // Opens the dialog on the existing template with the current filter-column list.
                // After saving, the dialog calls AdvSearchCallback.
                _advSearch.IniAdvSearch(tName_Key, dicDataGridFilterColumns, AdvSearchCallback, _searchTemplate);
                ShellWindow.PopupShowDialog("高级搜索", _advSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(this.tName_Key + "高级搜索选择错误", ex);
            }
        }
        /// <summary>
        /// 高级搜索_删除
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is Button _button) || !(_button.Tag is MAdvSearchTemplateItem _searchTemplate))
                {
                    return;
                }

                // Removal happens only after the user confirms with Yes.
                if (JwMessageBox.Show("确定删除" + _searchTemplate.TemplateName + "?", "询问", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Templates are reloaded from storage and matched by UUID, since the tagged
                    // object is not an element of the freshly loaded list.
                    MSearchTemplates _templates = AdvSearchManager.GetSearchTemplates(tName_Key, User.UserId, Sem.DataBase);
                    MAdvSearchTemplateItem _removeItem = null;
                    foreach (var item in _templates)
                    {
                        if (_searchTemplate.UUID == item.UUID)
                        {
                            _removeItem = item;
                            break;
                        }
                    }
                    if (_removeItem != null)
                    {
                        _templates.Remove(_removeItem);
                    }
                    // Saves even when no UUID matched, which writes back the list unchanged, and
                    // then refreshes the combo box.
                    AdvSearchManager.SaveTemplates(tName_Key, User.UserId, _templates);
                    LoadAdvSearchTemplates();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(this.tName_Key + "高级搜索删除错误", ex);
            }
        }
        /// <summary>
        /// 高级搜索_添加更多
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var _advSearch = new ModuleAdvSearch();
                // A null template makes the dialog create a new one.
                _advSearch.IniAdvSearch(tName_Key, dicDataGridFilterColumns, AdvSearchCallback, null);
                ShellWindow.PopupShowDialog("高级搜索", _advSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(this.tName_Key + "高级搜索更多选择错误", ex);
            }
        }

        /// <summary>
        /// Reloads the template list first, then applies the returned template. Unlike the item
        /// click, it applies and refreshes even when the conditions produce no clause.
        /// </summary>
        private void AdvSearchCallback(MAdvSearchTemplateItem _searchItem)
        {
            LoadAdvSearchTemplates();

            if (_searchItem == null)
            {
                return;
            }

            //处理搜索条件
            WhereBuilder whereFinal = GetAdvSearchWhere(_searchItem.Conditions);
            JwDataGrid_Report.SetFilterCustomWhere("SearchFilterAdv", _searchItem.TemplateName, whereFinal);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 加载高级搜索模板
        /// </summary>
        private void LoadAdvSearchTemplates()
        {
            // Storage is read on a pool thread. ItemsSource is set through
            // InvokeHelper.BeginInvoke with Normal priority so the combo box is only touched via
            // the dispatcher.
            Prilarix.Common.ThreadHelper.Pool(() =>
            {
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(tName_Key, User.UserId, Sem.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, null, true, DispatcherPriority.Normal);
            }, "");
        }
        #endregion

        /// <summary>
        /// Needs at least two filter values. Both are converted to day numbers with
        /// DateTimeHelper.GetDay and combined into an inclusive range; fewer values return null.
        /// </summary>
        private WhereBuilder GetDateRangeWhere(SqlColumn a, MSearchFilter b)
        {
            if (b.FilterItem.ValueList.Count > 1)
            {
                int start = DateTimeHelper.GetDay(MyConvert.ToDateTime(b.FilterItem.ValueList[0]));
                int end = DateTimeHelper.GetDay(MyConvert.ToDateTime(b.FilterItem.ValueList[1]));
                return a.Column >= start & a.Column <= end;
            }
            return null;
        }

        ///<summary>
        ///列表初始化
        ///</summary>
        private void IniJwDataGrid()
        {
            try
            {
                // frozenIndex comes from GetDataGridColumns: 3 plus one for each fixed configured
                // column.
                List<ExGridDataColumn> dataGridColumn = GetDataGridColumns(out int frozenIndex);
                JwDataGrid_Report.InitDataGrid(SearchCache, dataGridColumn, null, frozenIndex, 120, 50, 800);
                // The advanced-search column list is built on a pool thread, so
                // dicDataGridFilterColumns may still be filling when the grid first appears.
                Prilarix.Common.ThreadHelper.Pool(WdgJwDataGrid, tName_Key + "WdgJwDataGrid");
            }
            catch (Exception err)
            {
                LogHelper.Log.Error("分时段统计报表_列表初始化", err);
            }
        }
        /// <summary>
        /// 重置列字段
        /// </summary>
        internal void ResetDataGridColumns()
        {
            try
            {
                // Rebuilds the columns from the current configuration and refreshes the list of
                // filterable columns. It then resets the grid columns on the same cache and
                // reloads the data.
                List<ExGridDataColumn> dataGridColumn = GetDataGridColumns(out int frozenIndex);
                Prilarix.Common.ThreadHelper.Pool(WdgJwDataGrid, tName_Key + "WdgJwDataGrid");
                JwDataGrid_Report.ResetColumn(SearchCache, dataGridColumn, null, frozenIndex);
                JwDataGrid_Report.ToRefreshData();
                return;
            }
            catch (Exception err)
            {
                LogHelper.Log.Error("日-统计报表-设置_重置导出的列字段", err);
                return;
            }
        }
        /// <summary>
        /// 高级搜索列配置
        /// </summary>
        static List<MSearchColumnType> dicDataGridFilterColumns = new List<MSearchColumnType>();
        /// <summary>
        /// 列表配置
        /// </summary>
        private static readonly List<Prilarix.Editor.BaiduSEM.Model.ColumnConfigEnum> ColumnConfig = new List<Editor.BaiduSEM.Model.ColumnConfigEnum>
        {
            Model.ColumnConfigEnum.hour,

            Model.ColumnConfigEnum.pv,
            Model.ColumnConfigEnum.click,
            Model.ColumnConfigEnum.cost,
            Model.ColumnConfigEnum.cvt
        };

        /// <summary>
        /// 获取列字段
        /// </summary>
        private List<ExGridDataColumn> GetDataGridColumns(out int frozenIndex)
        {
            // Configured columns are read for the ColumnConfig list, and their order sets the grid
            // order after the three leading columns.
            var _configColumns = ColumnConfigHelper.GetColumnConfig(ColumnConfig, out _);
            List<ExGridDataColumn> result = new List<ExGridDataColumn>();
            // Starts at 3 to cover the date checkbox, time-slot and device columns inserted at the
            // front. Two fixed configured columns give 5.
            frozenIndex = 3;//默认冻结列不可能少于3列，否则横向滚动条拖动有问题
            foreach (var _col in _configColumns)
            {
                // Configured columns with no entry in DisplayHourStaticColumn are skipped. Device
                // is skipped here because it is always inserted at the front.
                if (!BPlanReport.DisplayHourStaticColumn.TryGetValue(_col.ColumnName.ToLower(), out var _sqlColumn))
                {
                    continue;
                }
                if (_col.ColumnName.ToLower() == "dev")
                {
                    continue;
                }
                SetColumnFilter(_sqlColumn, out var _dataGridColumn, out var _searchType);
                if (_dataGridColumn != null)
                {
                    result.Add(_dataGridColumn);
                }
                // Each fixed configured column extends the frozen block by one.
                if (_col.IsFixed)
                {
                    frozenIndex++;
                }
            }
            // Each Insert(0) pushes earlier items right, so the final order is the date checkbox,
            // 分时段, device, then the configured columns.
            SetColumnFilter(BPlanReport.DisplayHourStaticColumn["dev"], out var _default, out var _defaultType);
            result.Insert(0, _default);
            result.Insert(0, new ExGridDataColumn("tName", "分时段", null, 173));
            result.Insert(0, new ExGridDataColumn("CheckBox", "date", null, 173));
            return result;
        }
        /// <summary>
        /// 获取列字段
        /// </summary>
        private List<ExGridDataColumn> GetDataGridColumns(out int a, Dictionary<string, SqlColumn> b)
        {
            // This overload takes its columns from the dictionary and never adds fixed columns, so
            // the frozen count stays 3. It also inserts no 分时段 column.
            List<ExGridDataColumn> result = new List<ExGridDataColumn>();
            a = 3;//默认冻结列不可能少于3列，否则横向滚动条拖动有问题
            foreach (var _col in b)
            {
                if (_col.Key == "dev")
                {
                    continue;
                }
                SetColumnFilter(_col.Value, out var _dataGridColumn, out var _searchType);
                if (_dataGridColumn != null)
                {
                    result.Add(_dataGridColumn);
                }
            }
            SetColumnFilter(BPlanReport.DisplayHourStaticColumn["dev"], out var _default, out var _defaultType);
            result.Insert(0, _default);
            result.Insert(0, new ExGridDataColumn("CheckBox", "date", null, 173));
            return result;
        }
        /// <summary>
        /// 列表搜索配置定义
        /// </summary>
        private void WdgJwDataGrid()
        {
            try
            {
                // Rebuilt on each call from every display column. Only columns that get a search
                // type are kept, so the date column is never offered.
                dicDataGridFilterColumns = new List<MSearchColumnType>();
                foreach (var _col in BPlanReport.DisplayHourStaticColumn)
                {
                    SetColumnFilter(_col.Value, out var _dataGridColumn, out var _searchType);
                    if (_searchType != null)
                    {
                        dicDataGridFilterColumns.Add(_searchType);
                    }
                }
            }
            catch (Exception err)
            {
                LogHelper.Log.Error("分时段统计报表_列表搜索配置定义", err);
            }
        }
        /// <summary>
        /// 列表过滤处理
        /// </summary>
        private void SetColumnFilter(SqlColumn col, out ExGridDataColumn dataGridColumn, out MSearchColumnType searchType)
        {
            try
            {
                // Matching uses the lower-cased name, so "PlanId" and "planid" take the same
                // branch.
                switch (col.Name.ToLower())
                {
                    case "date":
                        {
                            // Date uses a text filter whose where clause comes from
                            // GetDateRangeWhere and has no advanced-search type.
                            dataGridColumn = new ExGridDataColumn(col, false, true, new ExGridDataFilter(JwDataGridFilterType.Text, null, GetDateRangeWhere));
                            dataGridColumn.ColumnTitle = "时间(时:分:秒):";
                            searchType = null;
                            break;
                        }
                    case "planid":
                    case "planid_":
                        {
                            dataGridColumn = new ExGridDataColumn(col, false, true, new ExGridDataFilterText());
                            searchType = new MSearchColumnType(col, FilterEnum.Text);
                            break;
                        }
                    case "groupid":
                    case "groupid_":
                        {
                            // Same as the plan id branch, except that the second constructor
                            // argument is true here.
                            dataGridColumn = new ExGridDataColumn(col, true, true, new ExGridDataFilterText());
                            searchType = new MSearchColumnType(col, FilterEnum.Text);
                            break;
                        }
                    case "dev":
                        {
                            // Values 0, 1 and 2 match the mapping the export formatter uses for
                            // the dev column.
                            List<Prilarix.Control.MEnumFilterItem> _enumList = new List<MEnumFilterItem>();
                            _enumList.Add(new Prilarix.Control.MEnumFilterItem { Text = "全部", Value = 0 });
                            _enumList.Add(new Prilarix.Control.MEnumFilterItem { Text = "移动", Value = 1 });
                            _enumList.Add(new Prilarix.Control.MEnumFilterItem { Text = "计算机", Value = 2 });
                            dataGridColumn = new ExGridDataColumn(col, false, true, new ExGridDataFilterEnum(_enumList));
                            searchType = new MSearchColumnType(col, FilterEnum.Enum, _enumList);
                            break;
                        }
                    default:
                        {
                            // The suffix is chosen by a case-sensitive EndsWith on the raw name,
                            // e.g. "x_cost" gets "(元):" and "x_ctr" gets "(比率):". The numeric
                            // filter and the Integer search type both receive this title.
                            string _title = col.Title;
                            if (col.Name.EndsWith("_cost"))
                            {
                                _title += "(元):";
                            }
                            else if (col.Name.EndsWith("_ctr"))
                            {
                                _title += "(比率):";
                            }
                            else if (col.Name.EndsWith("_cpa"))
                            {
                                _title += "(元)";
                            }
                            dataGridColumn = new ExGridDataColumn(col, _title, false, true, new ExGridDataFilterDigit());
                            searchType = new MSearchColumnType(col, FilterEnum.Integer, null, _title);
                            break;
                        }
                }
            }
            catch (Exception err)
            {
                // On any failure both outputs are null; callers check for null before adding them.
                dataGridColumn = null;
                searchType = null;

                LogHelper.Log.Error("分时段统计报表-列表过滤处理", err);
            }
        }

        #endregion
    }
}
