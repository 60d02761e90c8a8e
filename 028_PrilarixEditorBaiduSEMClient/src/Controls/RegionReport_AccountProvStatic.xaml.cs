/*
 * Shows per-province statistics for the selected accounts in a report grid, with an export button
 * and saved advanced-search templates. RefreshData stores the date range, device and selected tree
 * items, then asks the grid to reload. The grid calls back into GetSearchIndex, LoadData and
 * SummaryRowDelegate, and each of these goes through ReportQureySearchIndex. That method builds
 * one SearchIndex per selected account and starts the statistics sync for it. Grid columns come
 * from the column config, kept only where BAccountReport.DisplayProvStaticColumn has a match, with
 * fixed date, device and province columns put in front. Templates load on a pool thread and are
 * applied as a custom "Adv" filter on the grid.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor.Ellanix.V4;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using static Prilarix.Data.V3.Sem;
using EPlatform = QuaveNor.EPlatform;
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// 账户按省份统计分析
    /// </summary>
    public partial class RegionReport_AccountProvStatic : UserControl, IRefreshControl
    {
        /// <summary>
        /// Accounts chosen in the left tree; ReportQureySearchIndex makes one search index per
        /// entry, so an empty list gives an empty index array.
        /// </summary>
        List<MLeftTreeFilter> _SelectTreeItems = new List<MLeftTreeFilter>();
        /// <summary>
        /// Static and reassigned by every constructor, so export reads the date range of the most
        /// recently constructed instance.
        /// </summary>
        internal static Func<string> SearchColumnFilter;
        SearchCache _SearchCache;
        private readonly string FormName = "AccountProvStatic";
        Bll.EditorHelper ColumnSelect = new Bll.EditorHelper();
        /// <summary>
        /// Default range runs from seven days before construction to one day before, taken from the
        /// clock when the control is created; RefreshData replaces it.
        /// </summary>
        DateTime startDate = DateTime.Now.AddDays(-7);
        DateTime endDate = DateTime.Now.AddDays(-1);
        /// <summary>
        /// -1 means no device filter; only values of 0 or more add a Device clause.
        /// </summary>
        int _device = -1;

        /// <summary>
        /// 查询类型配置
        /// </summary>
        static List<MSearchColumnType> _SearchColumnTypes = new List<MSearchColumnType>();

        /// <summary>
        /// Config groups passed to ColumnConfigHelper to decide which columns the grid shows and
        /// which are frozen.
        /// </summary>
        static readonly List<ColumnConfigEnum> AdvColumnConfig = new List<ColumnConfigEnum> { ColumnConfigEnum.省份指标, ColumnConfigEnum.点击量指标, ColumnConfigEnum.消费指标, ColumnConfigEnum.转化指标, ColumnConfigEnum.转化效果指标 };

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "Jw016:捕获异常后,不记录异常。", Justification = "<挂起>")]
        public RegionReport_AccountProvStatic()
        {
            // Named controls exist only after InitializeComponent, so every init step below must
            // come after it.
            InitializeComponent();
            // The cache must exist before Doinit, because InitDataGrid and later ResetColumn
            // receive this instance; its command selects the display columns joined to Account.
            _SearchCache = new SearchCache(NewStatisCommand(), new Column[] { });
            SearchGridInit();
            DataGridInit();
            Doinit();
            // Produces the text written to the exported "date" cells, in the form "yyyy-MM-dd  至
            // yyyy-MM-dd".
            SearchColumnFilter = () => $"{this.startDate.ToString("yyyy-MM-dd")}  至  {this.endDate.ToString("yyyy-MM-dd")}";
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void SearchGridInit()
        {
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            // All template actions (apply, add, delete, edit) are wired to this combo box before
            // the first template load fills it.
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_ButtonEditClick;
            AdvSearchTemplateInit();
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void DataGridInit()
        {
            JwDataGrid_Report.GetSearchIndex = GetSearchIndex;
            JwDataGrid_Report.LoadData = LoadData;
            JwDataGrid_Report.SearchWatermark = "输入搜索省份";
            // The key combines the form name, the type name and CustomerUID, so grid search state
            // is kept apart for each CustomerUID value.
            JwDataGrid_Report.SearchUnique = FormName + this.GetType().Name + CustomerUID;
            this.Button_Export.Click += Button_Export_Click;//绑定导出按钮事件
            // The summary row is built by its own query with the summary columns, not by summing
            // the loaded rows.
            JwDataGrid_Report.SummaryRowDelegate = SummaryRowDelegate;//绑定合计行函数
        }
        #region 页面加载

        private Data.V3.SearchIndex[] GetSearchIndex(ExGridDataCondition item)
        {
            return ReportQureySearchIndex(item);
        }
        private IJwDataGridItem[] LoadData(ExGridDataCondition item)
        {
            // Builds the indices again (and so runs the sync again) instead of reusing the ones
            // from GetSearchIndex.
            var list = _SearchCache.GetIndexs<AccountProvStaticItem>(ReportQureySearchIndex(item));
            return list;
        }
        private IJwDataGridItem SummaryRowDelegate(ExGridDataCondition item, List<IJwDataGridItem> resultList)
        {
            // Uses the summary column set, while NewStatisCommand uses the display set; both join
            // Account on AccountId in the same way.
            Command command = CreateCondition();
            var searchIndexs = ReportQureySearchIndex(item);//获取搜索条件

            return ColumnSelect.CreateSummaryRow(JwDataGrid_Report, command, searchIndexs, BAccountReport.ProvStaticSummaryColumn, BAccountReport.DisplayProvStaticColumn);
        }
        private Command CreateCondition()
        {
            // Aggregate query for the summary row: selects ProvStaticSummaryColumn from the
            // statistics table joined to Account.
            Command command = AccountReportConvertProvRegionStatis.Select(BAccountReport.ProvStaticSummaryColumn.Values.ToArray());
            command.InnerJoin(Sem.Account, new ColumnPair(Sem.AccountReportConvertProvRegionStatis.AccountId, Sem.Account.AccountId));
            return command;
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="_sdate"></param>
        /// <param name="_edate"></param>
        /// <param name="_device"></param>
        /// <param name="_selectTreeItems"></param>
        public void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<MLeftTreeFilter> _selectTreeItems)
        {
            // These fields must be set before ToRefreshData, because the grid callbacks read them
            // when they build the query.
            this.startDate = _sdate;
            this.endDate = _edate;
            this._device = _device;
            this._SelectTreeItems = _selectTreeItems;

            this.JwDataGrid_Report.ToRefreshData();
        }
        private Data.V3.SearchIndex[] ReportQureySearchIndex(ExGridDataCondition item)
        {
            var searchIndx = new List<Data.V3.SearchIndex>();
            foreach (var child in _SelectTreeItems)
            {
                var searchIndex = new Data.V3.SearchIndex();
                // The table index is derived from each item's platform and account id, so each
                // account is searched in its own table.
                searchIndex.Index = DBKeyHelper.GetTableIndex(child.plat, child.accId);

                //把 查询条件 添加到Where中去
                var where = new WhereBuilder();

                // Example: _device 1 adds Device == 1, while -1 leaves device out and returns all
                // devices.
                if (_device >= 0)
                {
                    where.And(AccountReportConvertProvRegionStatis.Device == _device);
                }
                where.And(item.Where);

                // Each index gets its own WhereBuilder holding the device clause plus the grid's
                // filter, so conditions are not shared between accounts.
                searchIndex.Where = where;

                searchIndx.Add(searchIndex);

                //平台同步-统计数据账户报告
                DBKeyHelper.ReportStatis(AccountReportConvertProvRegionStatis, searchIndex.Index, this.startDate, this.endDate, _device);

            }
            // Records the grid's current sort on the shared cache whenever indices are built,
            // before the cache is queried.
            _SearchCache.Sort = item.Sort;
            return searchIndx.ToArray();
        }

        private Command NewStatisCommand()
        {
            // Row query for the grid and export: the display columns of the province statistics
            // table with an inner join to Account, so rows with no matching account are left out.
            Command command = AccountReportConvertProvRegionStatis.Select(BAccountReport.DisplayProvStaticColumn.Values.ToArray());
            command.InnerJoin(Sem.Account, new ColumnPair(Sem.AccountReportConvertProvRegionStatis.AccountId, Sem.Account.AccountId));
            return command;
        }
        #endregion

        #region 右键功能
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //弹窗
                ExportHelpers.Export(this.JwDataGrid_Report, FormName, getExportData);
            }
            catch (Exception ex)
            {
                // Errors from the export dialog are logged and not shown, so a failed export
                // leaves the control usable.
                LogHelper.Error(nameof(LogTag.触发界面操作异常.客户端功能), ex);
            }
        }

        private object getExportData(DataReaderItem dr, SqlColumn name)
        {
            // Columns without a Name fall back to AsName, which is compared as given and not
            // lowercased.
            var columnName = name.Name?.ToLower();
            if (string.IsNullOrEmpty(columnName))
            {
                columnName = name.AsName;
            }
            // The date column is not read from the row; every exported row gets the whole selected
            // range text.
            if (columnName == "date") //统计日期范围
            {
                return SearchColumnFilter();
            }
            var val = (string)dr[name];
            // Null or empty cells export as "-" before any of the mappings below run.
            if ((val == null || string.IsNullOrEmpty(val))) { return "-"; }
            switch (columnName)
            {
                case "regioncode":
                    // Converts the stored code to the platform's region name; a code with no match
                    // exports as null.
                    int regionCode = MyConvert.ToInt(val);
                    var p = RegionManager.GetRegion(EPlatform.BaiduSEM, regionCode);
                    return p?.Name;
                case "pauseflag":
                    return CommonTypeManager.GetPauseDesc(val);
                case "point":
                    // Device code mapping: 2 becomes Mobile and 1 becomes PC; any other value
                    // exports as the not-activated text.
                    switch ((int)dr[name])
                    {
                        case 2: return "Mobile";
                        case 1: return "PC";
                        default: return "账户未激活";
                    }
            }
            //比率需要加上%输出
            if (!string.IsNullOrEmpty(name.Name) && ExportHelpers.DicRateName.ContainsKey(name.Name.ToLower()))
            {
                return GetRateValue(val);
            }
            else if (name != null && name.Column?.Type == DataType.Double)
            {
                return ((double)dr[name]).ToString("f2");
            }
            else
            {
                return val;
            }
        }

        private string GetRateValue(object val)
        {
            // Converts any value to double, formats it with two decimals and appends "%".
            return MyConvert.ToDouble(val).ToString("f2") + "%";
        }

        private void JwComboBoxSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            if (sender is Border borderElement)
            {
                // The clicked template comes from the Border's Tag; clicks on any other sender do
                // nothing.
                item = borderElement.Tag as MAdvSearchTemplateItem;
            }
            if (item == null) return;
            var where = GetAdvSearchWhere(item.Conditions);
            // A template whose conditions produce no clause is ignored, so the grid's current
            // filter stays as it is.
            if (where.WhereCount <= 0) return;

            //筛选条件
            this.JwDataGrid_Report.SetFilterCustomWhere("Adv", item.TemplateName, where);
            // The filter is stored under the "Adv" key with the template name, then the grid
            // reloads with it.
            this.JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 获取高级搜索的条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder builder = new WhereBuilder();
            // Null or empty conditions return an empty builder (WhereCount 0), which callers treat
            // as no filter.
            if (conditions == null || conditions.Count <= 0) return builder;
            foreach (var m in conditions)
            {
                // Each condition is turned into a clause; those yielding nothing are skipped and
                // the rest are ANDed.
                var where = AdvSearchManager.FilterValue(m.Column, m.Filter);
                if (where.WhereCount > 0)
                {
                    builder.And(where);
                }
            }
            return builder;
        }
        private void JwComboBoxSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only a Button whose Tag holds a template is handled; otherwise the click is
                // ignored.
                if (!(sender is Button button && button.Tag is MAdvSearchTemplateItem item)) return;
                ModuleAdvSearch adv = new ModuleAdvSearch();
                // Passes the clicked template, where the add handler passes null; the same
                // completion callback runs after saving.
                adv.IniAdvSearch(FormName, _SearchColumnTypes, ButtonAdvSearchCompleteDelegate, item);
                ShellWindow.PopupShowDialog("高级筛选", adv, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(FormName + "页面高级过滤单击编辑事件出现异常", ex);
            }
        }

        private void JwComboBoxSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is Button button && button.Tag is MAdvSearchTemplateItem item)) return;

                if (JwMessageBox.Show("是否要删除模板“" + item.TemplateName + "”？", "删除模板", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Reloads the stored list instead of using the combo's items, so the list
                    // saved back is the current stored one.
                    var templates = AdvSearchManager.GetSearchTemplates(FormName, User.UserId, Data.V3.Sem.DataBase);
                    MAdvSearchTemplateItem temp = null;
                    foreach (var t in templates)
                    {
                        // Matches by UUID rather than by reference, because the reloaded objects
                        // differ from the one in the Tag.
                        if (item.UUID == t.UUID)
                        {
                            temp = t;
                            break;
                        }
                    }
                    if (temp != null)
                    {
                        templates.Remove(temp);
                    }
                    // The full list is saved even when no UUID matched, leaving the stored
                    // templates unchanged in that case.
                    AdvSearchManager.SaveTemplates(FormName, User.UserId, templates);
                    AdvSearchTemplateInit();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(FormName + "页面高级过滤单击删除事件出现异常", ex);
            }
        }

        private void JwComboBoxSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch adv = new ModuleAdvSearch();
                adv.IniAdvSearch(FormName, _SearchColumnTypes, ButtonAdvSearchCompleteDelegate, null);
                ShellWindow.PopupShowDialog("高级筛选", adv, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(FormName + "页面高级过滤单击切换事件出现异常", ex);
            }
        }

        private void ButtonAdvSearchCompleteDelegate(MAdvSearchTemplateItem item)
        {
            // The combo box is reloaded first so a new or edited template shows up, even when the
            // dialog returns null.
            AdvSearchTemplateInit();
            if (item == null) return;
            var where = GetAdvSearchWhere(item.Conditions);
            //筛选条件
            this.JwDataGrid_Report.SetFilterCustomWhere("Adv", item.TemplateName, where);
            this.JwDataGrid_Report.ToRefreshData();
        }

        private void AdvSearchTemplateInit()
        {
            // Templates are read on a pool thread; ItemsSource is set through BeginInvoke because
            // WPF controls may be changed only on their dispatcher thread.
            ThreadHelper.Pool(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(FormName, User.UserId, Data.V3.Sem.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                });
            });
        }
        #endregion

        #region 初始化表格

        void Doinit()
        {
            try
            {
                // frozenCol counts the three prepended columns plus every fixed config column that
                // was kept.
                var const_columns = GetDataGridColumns(out int frozenCol);
                JwDataGrid_Report.InitDataGrid(_SearchCache, const_columns, null, frozenCol, 120, 50, 800);
                // Search column types are built in the background, so an add or edit dialog opened
                // before this finishes gets the previous _SearchColumnTypes.
                ThreadHelper.Pool(() => { DoSearchCol(); }, FormName + "设置查询条件线程");
            }
            catch (Exception ex)
            {
                LogHelper.Error("执行数据报告初始化界面出现异常", ex);
            }
        }
        private List<ExGridDataColumn> GetDataGridColumns(out int frozenCol)
        {
            int _col = 0;
            List<ExColumnConfigModel> config1 = ColumnConfigHelper.GetColumnConfig(AdvColumnConfig, out _col);
            Dictionary<string, Data.V3.SqlColumn> const_columnsdictionary = BAccountReport.DisplayProvStaticColumn;
            List<ExGridDataColumn> const_columns = new List<ExGridDataColumn>();
            // Starts at 3 for the date, device and province columns inserted below; for example,
            // two fixed config columns make 5.
            frozenCol = 3;
            foreach (var col in config1)//遍历查询的列，如果匹配进行处理
            {
                // Config columns missing from the display dictionary are dropped; lookups use the
                // lowercased name.
                if (!const_columnsdictionary.ContainsKey(col.ColumnName.ToLower()))
                {
                    continue;
                }
                switch(col.ColumnName.ToLower())//列的类型
                {
                    // Device is skipped here because it is always inserted at a fixed position
                    // after the loop.
                    case "point":
                        continue;
                }
                var _DataColumn = const_columnsdictionary[col.ColumnName.ToLower()];
                InitFilters(_DataColumn, out var colunm, out var searchCol);
                // A null column means InitFilters failed; it is left out but can still raise
                // frozenCol when marked fixed.
                if (colunm != null)
                {
                    const_columns.Add(colunm);
                }
                if (col.IsFixed)
                {
                    frozenCol++;
                }
            }
            // Inserting at index 0 in reverse order gives the final order date, device, province
            // name, then the config columns.
            const_columns.Insert(0, new ExGridDataColumn("省份名称", "regioncode", width: 173));
            // Needs a "point" entry in the dictionary, since indexing a missing key throws and
            // Doinit or RefreshFilter logs the error.
            InitFilters(const_columnsdictionary["point"], out var point, out var _);
            const_columns.Insert(0, point);
            // Built directly from a title and the "date" name, not through InitFilters.
            const_columns.Insert(0, new ExGridDataColumn("日期", "date", width: 173));
            return const_columns;
        }

        /// <summary>
        /// 初始化查询类型
        /// </summary>
        private void DoSearchCol()
        {
            try
            {
                // A new list replaces the old one instead of being cleared, so a dialog already
                // holding the old reference keeps it whole.
                _SearchColumnTypes = new List<MSearchColumnType>();
                foreach (var columnSql in BAccountReport.DisplayProvStaticColumn)
                {
                    // Date and regioncode yield a null searchCol, so only the other display
                    // columns become advanced-search options.
                    InitFilters(columnSql.Value, out var colunm, out var searchCol);
                    if (searchCol != null)
                    {
                        _SearchColumnTypes.Add(searchCol);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("执行账户报告界面加载DoSearchCol出现异常", ex);
            }
        }

        private void InitFilters(SqlColumn columnSql, out ExGridDataColumn colunm, out MSearchColumnType searchCol)
        {
            try
            {
                // Chooses the grid filter and advanced-search type by lowercased column name; a
                // null Name throws and ends in the catch.
                switch (columnSql.Name.ToLower())
                {
                    case "date":
                        // Date uses a custom range filter (FilterDate) and is left out of advanced
                        // search.
                        colunm = new ExGridDataColumn(columnSql, false, true, new ExGridDataFilter(JwDataGridFilterType.Date, null, FilterDate))
                        {
                            ColumnTitle = "日期"
                        };
                        searchCol = null;
                        break;
                    case "datestr":
                    case "picid":
                        colunm = new ExGridDataColumn(columnSql, true, true, new ExGridDataFilterText());
                        searchCol = new MSearchColumnType(columnSql, FilterEnum.TextFilter, null, "", "", true);
                        break;
                    case "regioncode":
                        // Province filtering goes through FilterRegion, which turns names into
                        // region codes.
                        colunm = new ExGridDataColumn(columnSql, false, true, new ExGridDataFilter(JwDataGridFilterType.Custom, null, FilterRegion))
                        {
                            ColumnTitle = "省份名称"
                        };
                        searchCol = null;
                        break;
                    case "point":
                        List<MEnumFilterItem> enumFilter = new List<MEnumFilterItem>();
                        // Enum choices for device: 0 for all, 1 for PC, 2 for Mobile, matching the
                        // codes mapped in export.
                        enumFilter.Add(new MEnumFilterItem { Text = "全部", Value = 0 });
                        enumFilter.Add(new MEnumFilterItem { Text = "PC", Value = 1 });
                        enumFilter.Add(new MEnumFilterItem { Text = "Mobile", Value = 2 });
                        colunm = new ExGridDataColumn(columnSql, false, true, new ExGridDataFilterEnum(enumFilter));

                        searchCol = new MSearchColumnType(columnSql, FilterEnum.EnumFilter, enumFilter, "", "", true);
                        break;
                    default:
                        string title = columnSql.Title;
                        // The suffix test is case-sensitive on the original Name, for example a
                        // name ending in "rate" gets "（%）" added to its title.
                        if (columnSql.Name.EndsWith("rate"))
                        {
                            title = title + "（%）";
                        }
                        else if (columnSql.Name.EndsWith("cost"))
                        {
                            title = title + "（元）";
                        }
                        else if (columnSql.Name.EndsWith("ctr"))
                        {
                            title = title + "（元）";
                        }
                        colunm = new ExGridDataColumn(columnSql, title, false, true, new ExGridDataFilterDigit());

                        // Numeric columns get a digit filter in the grid and a number filter in
                        // advanced search, both showing the suffixed title.
                        searchCol = new MSearchColumnType(columnSql, FilterEnum.NumberFilter, null, title, "", true);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Both outputs are set to null so callers can skip this column; out parameters
                // must be assigned on every path.
                colunm = null;
                searchCol = null;
                LogHelper.Error("执行账户报告界面加载初始化查询类型出现异常", ex);
            }
        }

        /// <summary>
        /// 日期过滤
        /// </summary>
        /// <param name="searchColumn"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private WhereBuilder FilterDate(Data.V3.SqlColumn searchColumn, MSearchFilter filter)
        {
            // Needs both a start and an end value; with fewer it returns null and adds no date
            // clause.
            if (filter.FilterItem.ValueList.Count > 1)
            {
                var startDay = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                var endDay = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));
                // Both ends are reduced to whole days and the range is inclusive on each side.
                return searchColumn.Column >= startDay & searchColumn.Column <= endDay;
            }
            return null;
        }

        /// <summary>
        /// 省份过滤
        /// </summary>
        /// <param name="searchColumn"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private WhereBuilder FilterRegion(Data.V3.SqlColumn searchColumn, MSearchFilter filter)
        {
            // With no values it returns null, so the province filter adds nothing.
            if (filter.FilterItem.ValueList == null || filter.FilterItem.ValueList.Count <= 0) return null;
            // Users filter by province name, but the table stores codes, so names are matched
            // against the full region list.
            var regionList = RegionManager.GetAllRegion(EPlatform.BaiduSEM);
            List<long> ids = new List<long>();
            foreach (var item in filter.FilterItem.ValueList)
            {
                // For the fuzzy signs, any region whose name contains the text matches. Left is
                // grouped here with Contain.
                if (filter.FilterItem.FilterSign == EFilterSign.Contain || filter.FilterItem.FilterSign == EFilterSign.Right || filter.FilterItem.FilterSign == EFilterSign.Left || filter.FilterItem.FilterSign == EFilterSign.DoNotContain)
                {
                    // One value can match several regions, and every match adds its code.
                    foreach (var itemp in regionList.Where(itemp => itemp.Name.IndexOf(item.ToString()) >= 0))
                    {
                        ids.Add(itemp.Code);
                    }
                }
                else
                {
                    // Equal and the other signs need an exact name match.
                    foreach (var itemp in regionList.Where(itemp => itemp.Name == item.ToString()))
                    {
                        ids.Add(itemp.Code);
                    }
                }

            }
            // Negative signs exclude the collected codes; all other signs keep only those codes.
            if (filter.FilterItem.FilterSign == EFilterSign.DoNotContain || filter.FilterItem.FilterSign == EFilterSign.DoNotEqual)
            {
                return searchColumn.Column != ids.ToArray();
            }
            else
            {
                return searchColumn.Column == ids.ToArray();
            }

        }

        /// <summary>
        /// 刷新表格显示的字段
        /// </summary>
        internal void RefreshFilter()
        {
            try
            {

                // Columns are rebuilt from the current column config, so changes to that config
                // show up without recreating the control.
                var const_columns = GetDataGridColumns(out int FrozenCol);

                // 添加查询控件
                ThreadHelper.Pool(() => { DoSearchCol(); }, FormName + "设置查询条件线程");
                //重新刷新表格字段
                JwDataGrid_Report.ResetColumn(this._SearchCache, const_columns, null, FrozenCol);
                // Data reloads after ResetColumn so the query uses the new column set.
                JwDataGrid_Report.ToRefreshData();

            }
            catch (Exception ex)
            {
                LogHelper.Error("刷新表格显示字段出现异常", ex);
            }
        }

        #endregion
    }


}
