/*
 * Shows per-account statistics from AccountReportAllConvertStatis, inner-joined to Account, in a
 * paged grid that can export to CSV and apply saved advanced-search templates. RefreshData stores
 * the date range, device and left-tree account selection, then asks the grid to reload. The grid
 * calls back into GetDataIndex and GetDataItems, which combine that stored state with the grid's
 * own condition into one search index per selected account and read rows through a SearchCache. A
 * summary row is built from the summary-column command over the same indexes. Search templates and
 * advanced-search column types load on pool threads, and the template list is pushed to the combo
 * box on the UI thread.
 */
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Bll;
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

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    // Inside the namespace, so that Data names Prilarix.Data.V3 and not the namespace Prilarix.Data.
    using Data = Prilarix.Data.V3;
    using User = QuaveNor.Ellanix.V4.User;
    public partial class BaseReport_AccountStatic : UserControl, IRefreshControl
    {
        /// <summary>
        /// Order matters here: the SearchCache must exist before onLoadedView passes it to
        /// InitDataGrid, and the grid delegates are wired in initReportGrid before any load can
        /// happen.
        /// </summary>
        public BaseReport_AccountStatic()
        {
            // GetDataIndex loops over this list, so it must never be null; it stays empty until
            // RefreshData supplies a selection, and an empty list yields no indexes and so no
            // rows.
            LeftTreeSelectItems = new List<MLeftTreeFilter>();

            InitializeComponent();
            LeftTreeSelectItems = new List<MLeftTreeFilter>();
            // The cache reads rows with the display-column command; the summary row uses a
            // separate command built by getPageCommand.
            _searchCache = new Data.SearchCache(getLoadDataCommand());
            initReportGrid();
            onLoadedView();
            // The getter is static, so it always reports the date range of whichever instance was
            // constructed last; the export lambda reads the 序号 column value through it.
            NonStaticTitleGetter = new Func<string>(GetDataIndexName_NonStaticTitle);
        }

        List<MLeftTreeFilter> LeftTreeSelectItems;
        internal static Func<string> NonStaticTitleGetter;
        /// <summary>
        /// nameof gives the class name. It keys saved search templates for the current user and
        /// prefixes log messages.
        /// </summary>
        readonly string SearchKey = nameof(BaseReport_AccountStatic);
        Data.SearchCache _searchCache;
        /// <summary>
        /// Builds the grid's summary row in GetDataSummary from the summary column set.
        /// </summary>
        Bll.EditorHelper _summaryHelper = new Bll.EditorHelper();

        #region 视图
        void initReportGrid()
        {
            // Templates are matched by UUID and shown by TemplateName; the delete handler relies
            // on the UUID to find the stored copy.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = nameof(MAdvSearchTemplateItem.UUID);
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = nameof(MAdvSearchTemplateItem.TemplateName);
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += Border_advSearchItem_MouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += Button_advSearch_Add_Click;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += Button_advSearch_Delete_Click;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += Button_advSearch_Edit_Click;
            
            // The grid pulls its data through these delegates, so every refresh or paging action
            // runs GetDataIndex against the current date, device and account fields.
            JwDataGrid_Report.GetSearchIndex = GetDataIndex;
            JwDataGrid_Report.LoadData = GetDataItems;
            JwDataGrid_Report.SearchWatermark = "账户、创意ID、关键词ID、创意";
            JwDataGrid_Report.SearchUnique = SearchKey + "0001" + 154.ToString();
            Button_Export.Click += Button_Export_Click;

            // 刷新保存的视图搜索模板
            refreshAdvSearchRemberSaveTemplate();

            // Assigned after the other grid wiring; each time the grid asks for a summary row, it
            // calls GetDataSummary with the current condition.
            JwDataGrid_Report.SummaryRowDelegate = GetDataSummary;
        }

        /// <summary>
        /// Reuses GetDataIndex, so the summary covers the same accounts, device filter and grid
        /// filter as the rows. It queries with the summary column set instead of the display set.
        /// </summary>
        IJwDataGridItem GetDataSummary(ExGridDataCondition condition, List<IJwDataGridItem> pageResult)
        {
            Data.Command _command = getPageCommand();
            Data.SearchIndex[] _searchIndexs = GetDataIndex(condition);
            IJwDataGridItem _summaryItem = _summaryHelper.CreateSummaryRow(JwDataGrid_Report, _command, _searchIndexs, BAccountReport.BaseStaticSummaryColumn, BAccountReport.DisplayBaseStaticColumn);
            return _summaryItem;
        }

        Data.Command getPageCommand()
        {
            // Selects only the summary columns; the inner join drops statistic rows that have no
            // matching Account.
            Data.Command _command = Data.Sem.AccountReportAllConvertStatis.Select(BAccountReport.BaseStaticSummaryColumn.Values.ToArray());
            _command.InnerJoin(Data.Sem.Account, new Data.ColumnPair[]
            {
                new Data.ColumnPair(Data.Sem.AccountReportAllConvertStatis.AccountId, Data.Sem.Account.AccountId),
            });
            return _command;
        }

        /// <summary>
        /// Fields are assigned before ToRefreshData because the refresh calls GetDataIndex, which
        /// reads them.
        /// </summary>
        public void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<MLeftTreeFilter> _selectTreeItems)
        {
            dateTimeStart = _sdate;
            dateTimeEnd = _edate;
            deviceType = _device;
            LeftTreeSelectItems = _selectTreeItems;

            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// The defaults run from seven days ago to yesterday, measured when the control is created,
        /// and stay in use until the first RefreshData call.
        /// </summary>
        DateTime dateTimeStart = DateTime.Now.AddDays(-7);
        DateTime dateTimeEnd = DateTime.Now.AddDays(-1);
        /// <summary>
        /// 0 is a real filter value, not "all": GetDataIndex adds a Device == 0 condition whenever
        /// this is 0 or more, and only a negative value skips it.
        /// </summary>
        int deviceType = 0;

        /// <summary>
        /// Builds one index per selected account. DBKeyHelper maps its plat and accId to a table
        /// index, and the where clause is the device filter ANDed with the grid's condition. For
        /// example, two selected accounts with deviceType 1 give two indexes, each with Device == 1
        /// AND the grid filter.
        /// </summary>
        Data.SearchIndex[] GetDataIndex(ExGridDataCondition _condition)
        {
            List<Data.SearchIndex> _searchIndexs = new List<Data.SearchIndex>();
            foreach (MLeftTreeFilter _filterItem in LeftTreeSelectItems)
            {
                Data.SearchIndex _searchIndexItem = new Data.SearchIndex();
                _searchIndexItem.Index = DBKeyHelper.GetTableIndex(_filterItem.plat, _filterItem.accId);
                Data.WhereBuilder _where = new Data.WhereBuilder();
                if (deviceType >= 0)
                {
                    _where.And(Data.Sem.AccountReportAllConvertStatis.Device == deviceType);
                }

                _where.And(_condition.Where);
                _searchIndexItem.Where = _where;
                _searchIndexs.Add(_searchIndexItem);
                // Called once per index with the current date range and device, on every load,
                // paging or summary request.
                DBKeyHelper.ReportStatis(Data.Sem.AccountReportAllConvertStatis, _searchIndexItem.Index, dateTimeStart, dateTimeEnd, deviceType);
            }

            // Sorting is stored on the shared cache, not on each index, so the next cache read
            // uses the grid's current sort.
            _searchCache.Sort = _condition.Sort;
            return _searchIndexs.ToArray();
        }

        IJwDataGridItem[] GetDataItems(ExGridDataCondition _condition)
        {
            Data.SearchIndex[] _searchIndexs = GetDataIndex(_condition);
            // Rows come back typed as BaseReportAccountStaticItem, built from the display-column
            // command the cache was created with.
            IJwDataGridItem[] _items = _searchCache.GetIndexs<BaseReportAccountStaticItem>(_searchIndexs);
            return _items;
        }

        Data.Command getLoadDataCommand()
        {
            // Selects the display columns. getColumns looks up grid columns in the same
            // dictionary, so only those columns can appear and be filled.
            Data.Command _command = Data.Sem.AccountReportAllConvertStatis.Select(BAccountReport.DisplayBaseStaticColumn.Values.ToArray());
            _command.InnerJoin(Data.Sem.Account, new Data.ColumnPair[]
            {
                new Data.ColumnPair(Data.Sem.AccountReportAllConvertStatis.AccountId, Data.Sem.Account.AccountId),
            });
            return _command;
        }


        #endregion

        #region 按钮事件

        /// <summary>
        /// 导出按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Called for each exported cell. It turns the raw value into export text, and any
                // exception is logged rather than shown.
                ExportHelpers.Export(JwDataGrid_Report, "业务报表-账户数据.csv", (_item, _column) =>
                {
                    // The lowercased Name is used when present; otherwise AsName is used as is,
                    // not lowercased.
                    string _name = _column.Name?.ToLower();
                    if (string.IsNullOrEmpty(_name)) { _name = _column.AsName; }
                    if (_name == "nonstatictitle")
                    {
                        // The 序号 column holds no stored value, so it exports the date range as
                        // "yyyy-MM-dd到yyyy-MM-dd".
                        return NonStaticTitleGetter();
                    }
                    else
                    {
                        string _valueString = (string)_item[_column];
                        if (_valueString == null || string.IsNullOrEmpty(_valueString))
                        {
                            // Null or empty values export as 无, before any column-specific
                            // formatting is tried.
                            return "无";
                        }

                        switch (_name)
                        {
                            case "bdstatus":
                                // A bdstatus value that is not numeric is treated as 0 before its
                                // description is looked up.
                                return CommonTypeManager.GetBdStatusDesc((int?)MyConvert.ToInt(_valueString, 0));
                            case "pause":
                                return CommonTypeManager.GetPauseDesc(_valueString);
                            case "device":
                                // 2 exports as 电脑, 1 as 手机, and any other value as 电脑&手机.
                                switch ((int)_item[_column])
                                {
                                    case 2:
                                        return "电脑";
                                    case 1:
                                        return "手机";
                                    default:
                                        return "电脑&手机";
                                }
                            default:
                                // Columns listed in DicRateName get a percent sign without
                                // scaling. For example, a stored value of 3.2 exports as "3.20%".
                                if (!string.IsNullOrEmpty(_column.Name) && ExportHelpers.DicRateName.ContainsKey(_column.Name.ToLower()))
                                {
                                    string _value = _valueString;
                                    return formatDoubleToRate(_value);
                                }
                                else
                                {
                                    // Other double columns get two decimals; all remaining values
                                    // export as their string form.
                                    if (_column.Column.Type == Data.DataType.Double)
                                    {
                                        return ((double)_item[_column]).ToString("0.00");
                                    }
                                    return _valueString;
                                }
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("CLI_BaseReport_AccountStatic_Button_Export_Click", ex);
            }
        }

        string formatDoubleToRate(object _value)
        {
            // A value that cannot be converted becomes 0 and yields "0.00%".
            return MyConvert.ToDouble(_value, 0d).ToString("#0.00") + "%";
        }


        #endregion

        #region 右键菜单
        #region 搜索条件


        /// <summary>
        /// Each condition's filter is ANDed in, and filters that produce no where clause are
        /// skipped. A null or empty list returns an empty builder.
        /// </summary>
        public Data.WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            Data.WhereBuilder where = new Data.WhereBuilder();
            if (conditions == null || conditions.Count <= 0) { return where; }
            foreach (MAdvSearchColumnCondition _condition in conditions)
            {
                Data.WhereBuilder value = AdvSearchManager.FilterValue(_condition.Column, _condition.Filter);
                if (value.WhereCount > 0)
                {
                    where.And(value);
                }
            }
            return where;
        }

        /// <summary>
        /// 视图高级搜索,切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_advSearchItem_MouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem _selItem = null;
            if (sender is Border _border)
            {
                _selItem = _border.Tag as MAdvSearchTemplateItem;
            }

            if (_selItem == null) { return; }

            Data.WhereBuilder where = GetAdvSearchWhere(_selItem.Conditions);
            // If a template yields no usable conditions, clicking it does nothing and the grid
            // keeps its current filter.
            if (where.WhereCount <= 0) { return; }
            // The filter is registered under the template name with the AdvSearch type; the grid
            // then reloads with it.
            JwDataGrid_Report.SetFilterCustomWhere(FilterTypeEnum.AdvSearch, _selItem.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Button_advSearch_Edit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem _editTemplateItem = null;
                if (sender is Button _button)
                {
                    _editTemplateItem = _button.Tag as MAdvSearchTemplateItem;
                }

                if (_editTemplateItem == null) { return; }
                Modules.ModuleAdvSearch _addTemplateModule = new Modules.ModuleAdvSearch();
                // Opens the dialog on the existing template, using the column types built by
                // initAdvSearchColumns. AddAdvSearchTemplate runs as the callback after saving.
                _addTemplateModule.IniAdvSearch(SearchKey, advSearchColumnTypes, AddAdvSearchTemplate, _editTemplateItem);
                ShellWindow.PopupShowDialog("编辑搜索条件模板", _addTemplateModule, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(SearchKey + "-编辑搜索按钮事件出错", ex);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Button_advSearch_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem _selItem = null;
                if (sender is Button _button)
                {
                    _selItem = _button.Tag as MAdvSearchTemplateItem;
                }

                if (_selItem == null) { return; }

                if (JwMessageBox.Show("您确定要删除：" + _selItem.TemplateName + "吗？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Templates are reloaded from storage instead of taken from the combo box, and
                    // the copy to remove is found by UUID.
                    MSearchTemplates _searchTemplates = AdvSearchManager.GetSearchTemplates(SearchKey, User.UserId, Data.Sem.DataBase);
                    MAdvSearchTemplateItem _selRemoveItem = null;
                    foreach (MAdvSearchTemplateItem _item in _searchTemplates)
                    {
                        if (_selItem.UUID == _item.UUID)
                        {
                            _selRemoveItem = _item;
                            break;
                        }
                    }
                    if (_selRemoveItem != null)
                    {
                        _searchTemplates.Remove(_selRemoveItem);
                    }

                    // The list is saved even when no UUID matched, and the combo box is then
                    // reloaded from storage.
                    AdvSearchManager.SaveTemplates(SearchKey, User.UserId, _searchTemplates);
                    refreshAdvSearchRemberSaveTemplate();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(SearchKey + "-删除搜索按钮事件出错", ex);
            }
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Button_advSearch_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Modules.ModuleAdvSearch _addTemplateModule = new Modules.ModuleAdvSearch();
                // Passing null as the template puts the dialog in create mode; the callback is the
                // same as for edit.
                _addTemplateModule.IniAdvSearch(SearchKey, advSearchColumnTypes, AddAdvSearchTemplate, null);
                ShellWindow.PopupShowDialog("编辑搜索条件模板", _addTemplateModule, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(SearchKey + "-新增搜索模板事件出错", ex);
            }
        }

        /// <summary>
        /// 添加高级搜索模板
        /// </summary>
        /// <param name="mAdvSearchTemplateItem"></param>
        private void AddAdvSearchTemplate(MAdvSearchTemplateItem mAdvSearchTemplateItem)
        {
            // The combo box reloads even if the dialog passed back no template.
            refreshAdvSearchRemberSaveTemplate();
            if (mAdvSearchTemplateItem == null)
            {
                return;
            }
            Data.WhereBuilder where = GetAdvSearchWhere(mAdvSearchTemplateItem.Conditions);
            // Unlike clicking a template, this applies the where clause even when it is empty.
            JwDataGrid_Report.SetFilterCustomWhere(FilterTypeEnum.AdvSearch, mAdvSearchTemplateItem.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 刷新保存的视图搜索模板
        /// </summary>
        private void refreshAdvSearchRemberSaveTemplate()
        {
            // The storage read runs on a pool thread so the UI does not block;
            // PreRefreshAdvSearchTemplate then updates the combo box on the UI thread.
            ThreadHelper.Pool(PreRefreshAdvSearchTemplate, "");
        }

        #endregion
        #endregion
        void PreRefreshAdvSearchTemplate()
        {
            MSearchTemplates _templates = AdvSearchManager.GetSearchTemplates(SearchKey, User.UserId, Data.Sem.DataBase);
            // ItemsSource is set through the dispatcher because this method runs on a pool thread.
            InvokeHelper.BeginInvoke(() =>
            {
                JwComboBoxSearch_AdvSearch.ItemsSource = _templates;
            }, null, true, DispatcherPriority.Normal);
        }

        void onLoadedView()
        {
            try
            {
                int _totalFixedCount;
                List<ExGridDataColumn> _columns = getColumns(out _totalFixedCount);
                // Builds the grid columns and fixed-column count from the stored configuration,
                // then fills the search column types in the background.
                JwDataGrid_Report.InitDataGrid(_searchCache, _columns, null, _totalFixedCount, 120, 50, 800);

                ThreadHelper.Pool(initAdvSearchColumns, SearchKey + "初始化下拉列表...");
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("初始化账户数据显示项错误", ex);
            }
        }

        /// <summary>
        /// These column-configuration keys are passed together to
        /// ColumnConfigHelper.GetColumnConfig to get the stored column list and its order.
        /// </summary>
        static readonly List<ColumnConfigEnum> _columnConfigKeys = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.RExp_RealUserDefined_Base_Common,
            ColumnConfigEnum.RExp_Order_Base_Common,
            ColumnConfigEnum.RExp_RealUserDefined_Base_Datas,
            ColumnConfigEnum.RExp_Order_Base_Datas,
            ColumnConfigEnum.RExp_RealUserDefined_Convert,
        };

        /// <summary>
        /// 从数据库里获取列配置信息，没有则创建一个返回
        /// </summary>
        /// <returns></returns>
        List<ExGridDataColumn> getColumns(out int _fixedCount)
        {
            int _maxFixedCount = 0;
            List<ExColumnConfigModel> _reportColumnShows = ColumnConfigHelper.GetColumnConfig(_columnConfigKeys, out _maxFixedCount);

            List<ExGridDataColumn> _columns = new List<ExGridDataColumn>();
            // The count starts at 3, and each configured column marked IsFixed adds one. For
            // example, two fixed configured columns give 5. A fixed column is counted even if
            // getColumn failed to build it.
            _fixedCount = 3;
            foreach (ExColumnConfigModel item in _reportColumnShows)
            {
                // Configured names are lowercased before lookup; names not in the display
                // dictionary are dropped.
                if (BAccountReport.DisplayBaseStaticColumn.TryGetValue(item.ColumnName.ToLower(), out Data.SqlColumn _dataColumn))
                {
                    getColumn(_dataColumn, out ExGridDataColumn _columnI, out MSearchColumnType _searchColumnType);
                    if (_columnI != null)
                    {
                        _columns.Add(_columnI);
                    }
                    if (item.IsFixed)
                    {
                        _fixedCount++;
                    }
                }
            }

            ExGridDataColumn _columnDevice;
            MSearchColumnType _searchColumnTypeDevice;
            // Indexing with "device" throws if the display dictionary lacks that key; onLoadedView
            // and reSetAccountReportCloumns catch and log it.
            getColumn(BAccountReport.DisplayBaseStaticColumn["device"], out _columnDevice, out _searchColumnTypeDevice);
            _columns.Insert(0, _columnDevice);
            //列宽要宽一丢丢才行
            _columns.Insert(0, new ExGridDataColumn("序号", "nonstatictitle", null, 80 + 90 + 3));
            return _columns;
        }




        #region getHeader
        void initAdvSearchColumns()
        {
            try
            {
                // A new list replaces the static one, which every instance shares. Columns whose
                // getColumn result has no search type, such as nonstatictitle, are left out.
                advSearchColumnTypes = new List<MSearchColumnType>();
                foreach (var _column in BAccountReport.DisplayBaseStaticColumn)
                {
                    getColumn(_column.Value, out _, out MSearchColumnType _searchType);
                    if (_searchType != null)
                    {
                        advSearchColumnTypes.Add(_searchType);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("-初始化高级搜索id包含粘贴数据显示dataGrid下显示字段出错", ex);
            }
        }

        static List<MSearchColumnType> advSearchColumnTypes = new List<MSearchColumnType>();
        /// <summary>
        /// Builds the grid column and its advanced-search type from the column's lowercased name.
        /// If anything throws, both outputs are set to null, and callers skip null results.
        /// </summary>
        void getColumn(Data.SqlColumn _dataColumn, out ExGridDataColumn _column, out MSearchColumnType _searchColumn)
        {
            try
            {
                switch (_dataColumn.Name.ToLower())
                {
                    case "nonstatictitle":
                        // This column gets a fixed text-box filter that GetFilterNonStaticTitle
                        // turns into a day range. It is shown as 数据维度 and has no advanced-search
                        // entry.
                        _column = new ExGridDataColumn(_dataColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.TextBoxFixed, null, GetFilterNonStaticTitle), null);
                        _column.ColumnTitle = "数据维度";

                        _searchColumn = null;
                        break;
                    case "campaignstatus":
                    case "accountname":
                        _column = new ExGridDataColumn(_dataColumn, true, true, new ExGridDataFilterText(null), null);

                        _searchColumn = new MSearchColumnType(_dataColumn, FilterEnum.Text, null);
                        break;
                    case "device":
                        {
                            List<MEnumFilterItem> _filterItems = new List<MEnumFilterItem>();
                            // The filter values are longs: 0 未知, 1 手机, 2 电脑. The same list feeds
                            // both the grid filter and the advanced-search enum.
                            _filterItems.Add(new MEnumFilterItem() { Text = "未知", Value = 0L });
                            _filterItems.Add(new MEnumFilterItem() { Text = "手机", Value = 1L });
                            _filterItems.Add(new MEnumFilterItem() { Text = "电脑", Value = 2L });
                            _column = new ExGridDataColumn(_dataColumn, false, true, new ExGridDataFilterEnum(_filterItems, null), null);

                            _searchColumn = new MSearchColumnType(_dataColumn, FilterEnum.Enum, _filterItems);
                            break;
                        }
                    default:
                        string _ti = _dataColumn.Title;
                        // The suffix check is case-sensitive and uses the original name; only the
                        // first matching suffix adds its title text.
                        if (_dataColumn.Name.EndsWith(ListColumn._str_Ctr))
                        {
                            _ti += ListColumn._title_Ctr;
                        }
                        else if (_dataColumn.Name.EndsWith(ListColumn._str_Cpc))
                        {
                            _ti += ListColumn._title_Cpc;
                        }
                        else if (_dataColumn.Name.EndsWith(ListColumn._str_Rate))
                        {
                            _ti += ListColumn._title_Rate;
                        }

                        _column = new ExGridDataColumn(_dataColumn, _ti, false, true, new ExGridDataFilterDigit(null), null);//高级搜索如若需要营销等列下拉配置则需修改此处

                        _searchColumn = new MSearchColumnType(_dataColumn, FilterEnum.Digit, null, _ti);//高级搜索如若需要营销等列下拉配置则需修改此处
                        break;
                }
            }
            catch (Exception ex)
            {
                _column = null;
                _searchColumn = null;
                LogHelper.Log.Error("BaseReport_AccountStatic_GetColumn", ex);
            }
        }

        Data.WhereBuilder GetFilterNonStaticTitle(Data.SqlColumn column, MSearchFilter doFilter)
        {
            // At least two values are needed. Each is converted to a DateTime and then to a day
            // number, giving an inclusive range on the column. With fewer values, null is returned
            // and no filter is added.
            if (doFilter.FilterItem.ValueList.Count > 1)
            {
                int _dayStart = DateTimeHelper.GetDay(MyConvert.ToDateTime(doFilter.FilterItem.ValueList[0]));
                int _dayEnd = DateTimeHelper.GetDay(MyConvert.ToDateTime(doFilter.FilterItem.ValueList[1]));
                return column.Column >= _dayStart & column.Column <= _dayEnd;
            }
            return null;
        }

        #endregion
        #region 视图

        /// <summary>
        /// Rebuilds columns and the fixed count from the current configuration, refreshes the
        /// search column types in the background, then resets the grid columns and reloads the
        /// data.
        /// </summary>
        internal void reSetAccountReportCloumns()
        {
            try
            {
                int _totalFixedCount;
                List<ExGridDataColumn> _columns = getColumns(out _totalFixedCount);

                ThreadHelper.Pool(initAdvSearchColumns, SearchKey + "初始化下拉列表...");

                JwDataGrid_Report.ResetColumn(_searchCache, _columns, null, _totalFixedCount);
                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("CLI_BaseReport_HouseHolder_ReSetReportCloumns", ex);
            }
        }

        /// <summary>
        /// Used by the export through NonStaticTitleGetter; it formats the range this instance last
        /// received in RefreshData, or the default range before that.
        /// </summary>
        string GetDataIndexName_NonStaticTitle()
        {
            return $"{dateTimeStart.ToString("yyyy-MM-dd")}到{dateTimeEnd.ToString("yyyy-MM-dd")}";
        }
        #endregion
    }
}
