/*
 * Shows an hourly account report split by day in a data grid, and lets the user save, edit, delete
 * and apply advanced search templates for it. The grid pulls its data through delegates set in
 * IniComboxSearch: each load or summary calls GetIndexs, which turns the date range, device and
 * selected account-tree items held in fields into one SearchIndex per account, run against the
 * joined command kept in _Search. The public RefreshData replaces those fields and asks the grid
 * to reload. Column setup builds the visible columns synchronously and fills the static
 * advanced-search column list on a pool thread, and the template dialogs read that list. Exports
 * format each cell through GetExportItemValue.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// HourReport_AccountDay.xaml 的交互逻辑
    /// </summary>
    public partial class HourReport_AccountDay : UserControl, IRefreshControl
    {
        #region 私有字段
        /// <summary>
        /// 左边列表所选项
        /// </summary>
        List<MLeftTreeFilter> _selectTreeItems = new List<MLeftTreeFilter>();

        /// <summary>
        /// Holds the base select command built by GetEmptyCmd; the grid is given this instance, and
        /// GetIndexs writes the current sort onto it before every query.
        /// </summary>
        SearchCache _Search;
        /// <summary>
        /// Key that scopes this control's saved search templates, its pool work names and the
        /// grid's SearchUnique value.
        /// </summary>
        private readonly string _controlId = "HourReport_AccountDay";
        /// <summary>
        /// 统计数据表格帮助类
        /// </summary>
        private Bll.EditorHelper _dataSummaryHelper = new Bll.EditorHelper();

        /// <summary>
        /// 开始日期
        /// </summary>
        private DateTime _sdate = DateTime.Now.AddDays(-7);
        /// <summary>
        /// 结束日期
        /// </summary>
        private DateTime _edate = DateTime.Now.AddDays(-1);
        /// <summary>
        /// 终端类型 1 PC 2 移动
        /// </summary>
        private int _device = 0;
        #endregion

        #region 构造函数
        public HourReport_AccountDay()
        {
            // Runs first so the named grid and combo box exist before the setup calls below touch
            // them.
            InitializeComponent();

            // Starts with no selected accounts, so any load before RefreshData gets an empty index
            // array and queries nothing.
            _selectTreeItems = new List<MLeftTreeFilter>();

            // Built before IniColumns, which hands _Search to the grid in InitDataGrid.
            _Search = new SearchCache(GetEmptyCmd());

            IniComboxSearch();

            IniColumns();
        }
        #endregion

        #region 对外方法
        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="_sdate">开始日期</param>
        /// <param name="_edate">结束日期</param>
        /// <param name="_device">终端</param>
        /// <param name="_selectTreeItems">左边列表所选项</param>
        public void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<MLeftTreeFilter> _selectTreeItems)
        {
            this._sdate = _sdate;
            this._edate = _edate;
            this._device = _device;
            this._selectTreeItems = _selectTreeItems;

            // Stores the new filters first because the reload reads them back through GetIndexs,
            // where the grid's own condition is combined with them.
            JwDataGrid_Report.ToRefreshData();
        }
        #endregion

        #region 查询条件 组织 
        /// <summary>
        /// 搜索条件
        /// </summary>
        /// <param name="_condition">表格查询条件</param>
        /// <returns></returns>
        private SearchIndex[] GetIndexs(ExGridDataCondition _condition)
        {
            // Builds one index per selected tree item, each with its own copy of the same WHERE
            // conditions, so the query fans out across the accounts' tables; an empty selection
            // returns an empty array.
            List<SearchIndex> indexs = new List<SearchIndex>();

            // Converts both dates to the day numbers stored in the Day column; the range is
            // inclusive at both ends, e.g. the defaults cover seven days, from seven days ago to
            // yesterday.
            var _sday = DateTimeHelper.GetDay(_sdate);
            var _eday = DateTimeHelper.GetDay(_edate);

            foreach (MLeftTreeFilter item in _selectTreeItems)
            {
                WhereBuilder where = new WhereBuilder();
                // Any negative device value leaves out the device filter; zero or above filters on
                // that exact value.
                if (_device >= 0)
                {
                    where.And(Sem.AccountReportHour.Device == _device);
                }
                where.And(Sem.AccountReportHour.Day >= _sday & Sem.AccountReportHour.Day <= _eday);
                where.And(_condition.Where);

                var index = new SearchIndex();
                // The table index is derived from the item's platform and account id, so each
                // account's rows are read from the table DBKeyHelper maps it to.
                index.Index = DBKeyHelper.GetTableIndex(item.plat, item.accId);
                index.Where = where;
                indexs.Add(index);
            }

            // Side effect: copies the grid's sort onto the shared command, so both data loads and
            // summary rows pick up the current sort.
            _Search.Sort = _condition.Sort;
            return indexs.ToArray();
        }

        /// <summary>
        /// 获取空的查询命令
        /// </summary>
        /// <returns></returns>
        private Command GetEmptyCmd()
        {
            // Selects the display columns and inner-joins Account, so only report rows with a
            // matching account appear. It left-joins the conversion table on account, device, day
            // and hour, so hours without conversion data still show, with empty conversion fields.
            Command item = Sem.AccountReportHour.Select(BAccountReport.DisplayHourDayColumn.Values.ToArray());
            item.InnerJoin(Sem.Account, new ColumnPair(Sem.AccountReportHour.AccountId, Sem.Account.AccountId));
            item.LeftJoin(Sem.AccountReportConvertHour,
                new ColumnPair(Sem.AccountReportHour.AccountId, Sem.AccountReportConvertHour.AccountId),
                new ColumnPair(Sem.AccountReportHour.Device, Sem.AccountReportConvertHour.Device),
                new ColumnPair(Sem.AccountReportHour.Day, Sem.AccountReportConvertHour.Day),
               new ColumnPair(Sem.AccountReportHour.Hour, Sem.AccountReportConvertHour.Hour));
            return item;
        }

        /// <summary>
        /// 获取汇总的查询命令
        /// </summary>
        /// <returns></returns>
        private Command GetSummaryCmd()
        {
            // Same joins as GetEmptyCmd but selects the summary columns, so the summary row covers
            // exactly the rows the grid lists.
            Command item = Sem.AccountReportHour.Select(BAccountReport.HourDaySummaryColumn.Values.ToArray());
            item.InnerJoin(Sem.Account, new ColumnPair(Sem.AccountReportHour.AccountId, Sem.Account.AccountId));
            item.LeftJoin(Sem.AccountReportConvertHour,
                new ColumnPair(Sem.AccountReportHour.AccountId, Sem.AccountReportConvertHour.AccountId),
                new ColumnPair(Sem.AccountReportHour.Device, Sem.AccountReportConvertHour.Device),
                new ColumnPair(Sem.AccountReportHour.Day, Sem.AccountReportConvertHour.Day),
               new ColumnPair(Sem.AccountReportHour.Hour, Sem.AccountReportConvertHour.Hour));
            return item;
        }

        /// <summary>
        /// 汇总
        /// </summary>
        /// <param name="_condition"></param>
        /// <param name="_items"></param>
        /// <returns></returns>
        private IJwDataGridItem GetMySummaryRow(ExGridDataCondition _condition, List<IJwDataGridItem> _items)
        {
            // Builds a fresh summary command on each call and reuses GetIndexs, so the summary
            // follows the same accounts, dates, device and grid filter as the page; the passed
            // rows in _items are not read.
            var _command = GetSummaryCmd();
            var _indexs = GetIndexs(_condition);
            return _dataSummaryHelper.CreateSummaryRow(JwDataGrid_Report, _command, _indexs, BAccountReport.HourDaySummaryColumn, BAccountReport.DisplayHourDayColumn);
        }
        #endregion

        #region 页面初始
        #region IniColumns 初始化列
        /// <summary>
        /// 数据网格的列
        /// </summary>
        static readonly List<ColumnConfigEnum> _dataGridColumn = new List<ColumnConfigEnum> {
                 ColumnConfigEnum.AccountPlatformString,
                 ColumnConfigEnum.Showdate,
                 ColumnConfigEnum.Shohhour,
                 ColumnConfigEnum.AccountName,
                 ColumnConfigEnum.Device
            };

        void IniColumns()
        {
            try
            {
                int _fixnum;//冻结列数
                var _columns = IniDataGridColumns(out _fixnum);


                // Passes the shared search cache, the columns and the frozen-column count to the
                // grid.
                JwDataGrid_Report.InitDataGrid(_Search, _columns, null, _fixnum, 120, 50, 800);

                // Fills the advanced-search column list on a pool thread, so it may not be
                // complete at the moment the constructor returns.
                ThreadHelper.Pool(() =>
                    {
                        IniHideColumns();
                    }, _controlId + "_ex");
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("IniColumns ex", ex);
            }
        }

        /// <summary>
        /// 重置列
        /// </summary>
        internal void ResetColumns()
        {
            try
            {
                int _fixnum;//冻结列数
                var _columns = IniDataGridColumns(out _fixnum);

                // Rebuilds the advanced-search list in the background while the grid columns are
                // swapped, then the grid reloads so its rows match the new columns.
                ThreadHelper.Pool(() =>
                    {
                        IniHideColumns();
                    }, _controlId + "_ex");

                JwDataGrid_Report.ResetColumn(_Search, _columns, null, _fixnum);
                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("ResetColumns ex", ex);
            }
        }

        /// <summary>
        /// Produces the grid columns from the user's column config and reports how many leading
        /// columns to freeze. The final order is showhour, a blank spacer, device, then each
        /// configured column found in DisplayHourDayColumn.
        /// </summary>
        List<ExGridDataColumn> IniDataGridColumns(out int _fixnum)
        {
            int _version;
            var _itemColumn = ColumnConfigHelper.GetColumnConfig(_dataGridColumn, out _version);
            var gridItem = new List<ExGridDataColumn>();
            // Starts at three to cover the three columns inserted at the front below, and each
            // fixed config item adds one, e.g. two fixed items give five frozen columns.
            _fixnum = 3;
            foreach (var item in _itemColumn)
            {
                SqlColumn _sqlColumn;
                // Config names are lowercased before the lookup; items without a matching display
                // column are skipped and do not add to the frozen count.
                if (!BAccountReport.DisplayHourDayColumn.TryGetValue(item.ColumnName.ToLower(), out _sqlColumn))
                {
                    continue;
                }
                ExGridDataColumn _dgColumn;
                MSearchColumnType _advColumn;
                IniOriginalColumn(_sqlColumn, out _dgColumn, out _advColumn);
                if (_dgColumn != null)
                {
                    gridItem.Add(_dgColumn);
                }

                // Counts as frozen even when IniOriginalColumn failed and returned no column.
                if (item.IsFixed) { _fixnum++; }
            }

            ExGridDataColumn device;
            MSearchColumnType deviceAdv;
            // The "device" and "showhour" keys are read with the indexer, so both must exist in
            // DisplayHourDayColumn.
            IniOriginalColumn(BAccountReport.DisplayHourDayColumn["device"], out device, out deviceAdv);
            gridItem.Insert(0, device);
            // Each Insert at index 0 pushes earlier inserts to the right, so after the next insert
            // this blank column of width 173 sits second, between showhour and device.
            gridItem.Insert(0, new ExGridDataColumn("", "", null, 173));
            ExGridDataColumn showHour;
            MSearchColumnType showHourAdv;
            IniOriginalColumn(BAccountReport.DisplayHourDayColumn["showhour"], out showHour, out showHourAdv);
            gridItem.Insert(0, showHour);
            return gridItem;
        }

        /// <summary>
        /// Builds a column for every entry of the given dictionary in its enumeration order,
        /// dropping entries whose build failed; the frozen count is set to one.
        /// </summary>
        List<ExGridDataColumn> IniOriginalColumns(out int _fixnum, Dictionary<string, SqlColumn> dic)
        {
            var gridItem = new List<ExGridDataColumn>();
            _fixnum = 1;
            foreach (var item in dic)
            {
                ExGridDataColumn _dgColumn;
                MSearchColumnType _advColumn;
                IniOriginalColumn(item.Value, out _dgColumn, out _advColumn);
                if (_dgColumn != null)
                {
                    gridItem.Add(_dgColumn);
                }

            }

            return gridItem;
        }


        /// <summary>
        /// 需要转换搜索条件的列名
        /// </summary>
        private static List<MSearchColumnType> _AdvSearchColumn = new List<MSearchColumnType>();
        /// <summary>
        /// 初始化搜索类别下拉列表
        /// </summary>
        void IniHideColumns()
        {
            try
            {
                // Replaces the static list wholesale rather than clearing it, so all instances of
                // this control share whichever list was assigned last.
                _AdvSearchColumn = new List<MSearchColumnType>();
                foreach (var hideItem in BAccountReport.DisplayHourDayColumn)
                {
                    ExGridDataColumn gridColumn;
                    MSearchColumnType advSearchColumn;
                    IniOriginalColumn(hideItem.Value, out gridColumn, out advSearchColumn);
                    if (advSearchColumn != null)
                    {
                        _AdvSearchColumn.Add(advSearchColumn);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("IniColumns ex", ex);
            }
        }
        /// <summary>
        /// Chooses the grid column and the advanced-search column type from the lowercased column
        /// name. Callers must check both outputs for null, because any exception leaves both null
        /// after logging.
        /// </summary>
        void IniOriginalColumn(SqlColumn column, out ExGridDataColumn gridColumn, out MSearchColumnType advSearchColumn)
        {
            try
            {
                // The date column gets a date-range filter but no advanced-search entry.
                if (column.Name.ToLower() == "showhour")
                {
                    gridColumn = new ExGridDataColumn(column, false, true,
                        new ExGridDataFilter(JwDataGridFilterType.DateRange, null, (a, b) =>
                        {
                            // Only a filter with at least two values makes a condition: the first
                            // and second dates become day numbers, and the column must lie between
                            // them inclusive.
                            if (b.FilterItem.ValueList.Count > 1)
                            {
                                int _sday = DateTimeHelper.GetDay(MyConvert.ToDateTime(b.FilterItem.ValueList[0]));
                                int _eday = DateTimeHelper.GetDay(MyConvert.ToDateTime(b.FilterItem.ValueList[1]));

                                return a.Column >= _sday & a.Column <= _eday;
                            }

                            // A null result adds no condition for this filter.
                            return null;
                        }))
                    {
                        ColumnTitle = "日期"
                    };
                    advSearchColumn = null;
                }
                else if (column.Name.ToLower() == "paused" || column.Name.ToLower() == "status")
                {
                    // Status-style columns get a text filter in the grid and a text filter type in
                    // advanced search.
                    gridColumn = new ExGridDataColumn(column, true, true,
                        new ExGridDataFilterText())
                    {
                    };
                    advSearchColumn = new MSearchColumnType(column, FilterEnum.文本不范围, null);
                }
                else if (column.Name.ToLower() == "device")
                {
                    // The same option list backs both the grid's enum filter and the
                    // advanced-search enum filter, so their choices stay aligned.
                    List<MEnumFilterItem> enumItemStatus = new List<MEnumFilterItem>();
                    enumItemStatus.Add(new MEnumFilterItem() { Text = "全部", Value = 0 });
                    enumItemStatus.Add(new MEnumFilterItem() { Text = "启用", Value = 1 });
                    enumItemStatus.Add(new MEnumFilterItem() { Text = "暂停", Value = 2 });
                    gridColumn = new ExGridDataColumn(column, false, true,
                        new ExGridDataFilterEnum(enumItemStatus))
                    {
                    };
                    advSearchColumn = new MSearchColumnType(column, FilterEnum.枚举数据不范围, enumItemStatus);
                }
                else
                {
                    // Every other column is treated as numeric: it gets a digit filter and a
                    // numeric-range search type, titled with the column title plus a unit suffix.
                    string s_rate = column.Title;
                    // These suffix checks use the raw Name without lowercasing, so they are
                    // case-sensitive. For example, a name ending in "avgpagetime" with title T
                    // becomes "T(秒)", and a name matching none of them keeps T.
                    if (column.Name.EndsWith("pagesaverate"))
                    {
                        s_rate += "(次)";
                    }
                    else if (column.Name.EndsWith("avgpagetime"))
                    {
                        s_rate += "(秒)";
                    }
                    else if (column.Name.EndsWith("avgpagecnt"))
                    {
                        s_rate += "(次)";
                    }

                    gridColumn = new ExGridDataColumn(column, s_rate, false, true,
                        new ExGridDataFilterDigit())
                    {
                    };
                    advSearchColumn = new MSearchColumnType(column, FilterEnum.数字范围, null, s_rate);
                }
            }
            catch (Exception ex)
            {
                // Both outputs must be assigned before leaving, so the failure path sets them to
                // null.
                gridColumn = null;
                advSearchColumn = null;
                LogHelper.Log.Error("IniColumns ex", ex);
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// 导出功能 
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the grid's rows under the given title, formatting each cell through
                // GetExportItemValue.
                ExportHelpers.Export(this.JwDataGrid_Report, "账户会话时段统计数据", GetExportItemValue);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("Button_Export_Click ex", ex);
            }
        }

        #region 涉及导出
        object GetExportItemValue(DataReaderItem _item, SqlColumn _column)
        {
            // Any null or empty cell exports as "不维护" before any column-specific formatting.
            var _value = (string)_item[_column];
            if (_value == null || String.IsNullOrEmpty(_value))
            {
                return "不维护";
            }

            // Uses the lowercased column name to pick the format, or the alias unchanged when the
            // name is empty.
            var _fieldcol = _column.Name?.ToLower();
            if (string.IsNullOrEmpty(_fieldcol)) { _fieldcol = _column.AsName; }
            switch (_fieldcol)
            {
                case "platform":
                    return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(_value, 0));
                case "accountname":
                    return _value;
                case "device":
                    // Reads the raw cell as an int: 2 and 1 map to their labels, and every other
                    // value falls to the default label.
                    switch ((int)_item[_column])
                    {
                        case 2:
                            return "暂停";
                        case 1:
                            return "启用";
                        default:
                            return "删除";
                    }
                case "showhour":
                    // The cell holds a day number, which is turned back into a date and written as
                    // yyyy-MM-dd.
                    return DateTimeHelper.GetDateTimeByDay((int)_item[_column]).ToString("yyyy-MM-dd");
                default:
                    // Names in the rate table are formatted as percentages. Otherwise, decimal
                    // columns are rounded to at most two places, e.g. 3.5 gives "3.5" and 2.0
                    // gives "2", and anything else exports as its text.
                    if (!string.IsNullOrEmpty(_column.Name) && ExportHelpers.DicRateName.ContainsKey(_column.Name.ToLower()))
                        return ExportFomatRate(_value);
                    else if (_column.Column?.Type == DataType.Decimal)
                    {
                        return ((double)_item[_column]).ToString("0.##");
                    }
                    else
                    {
                        return _value;
                    }
            }
        }

        string ExportFomatRate(object _value)
        {
            // Unparseable values count as 0, and the result always has two decimals. Under a
            // culture using "." as the decimal separator, "12.3" becomes "12.30%" and a bad value
            // gives "0.00%"; "N2" also adds the culture's group separators.
            return MyConvert.ToDouble(_value, 0).ToString("N2") + "%";
        }
        #endregion

        #region 搜索方案
        /// <summary>
        /// 设定搜索结果
        /// </summary>
        void IniComboxSearch()
        {
            // Templates are identified by UUID and shown by TemplateName.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";

            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;

            // The grid calls back into GetIndexs both for its search index and for each data load,
            // so every load reflects the current fields.
            JwDataGrid_Report.GetSearchIndex = (a) => GetIndexs(a);
            // Rows are read as HourReportAccountDayItem from all per-account indexes through the
            // shared cache.
            JwDataGrid_Report.LoadData = (a) =>
            {
                IJwDataGridItem[] items = _Search.GetIndexs<HourReportAccountDayItem>(GetIndexs(a));
                return items;
            };
            JwDataGrid_Report.SearchWatermark = "请输入关键字";
            // Appends a fixed number to the control id to form the grid's search key.
            JwDataGrid_Report.SearchUnique = _controlId + "_" + 154.ToString();
            Button_Export.Click += Button_Export_Click;

            IniComboxItemSource();

            // The grid asks this delegate for the totals row that goes with its data; see
            // GetMySummaryRow.
            JwDataGrid_Report.SummaryRowDelegate = (a, b) => GetMySummaryRow(a, b);
        }

        /// <summary>
        /// 编辑方案
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The template being edited travels in the clicked button's Tag; any other sender
                // or tag is ignored.
                Button btn = sender as Button;
                if (btn == null)
                {
                    return;
                }
                MAdvSearchTemplateItem _item = btn.Tag as MAdvSearchTemplateItem;
                if (_item == null)
                {
                    return;
                }
                ModuleAdvSearch _AdvSearchModule = new ModuleAdvSearch();
                // Opens the template dialog filled in with the item; AdvSearchSaved runs after a
                // save, reloading the list and applying the template.
                _AdvSearchModule.IniAdvSearch(_controlId, _AdvSearchColumn, AdvSearchSaved,
                _item);
                ShellWindow.PopupShowDialog("搜索设定", _AdvSearchModule, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(_controlId + " JwComboBoxSearch_AdvSearch_ButtonEditClick", ex);
            }
        }
        /// <summary>
        /// 删除方案
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                if (btn == null)
                {
                    return;
                }
                MAdvSearchTemplateItem _item = btn.Tag as MAdvSearchTemplateItem;
                if (_item == null)
                {
                    return;
                }
                // Only a Yes answer deletes.
                if (Prilarix.Control.JwMessageBox.Show("确定要删除“" + _item.TemplateName + "”吗?", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Reloads the current user's templates from the database and removes the match
                    // by UUID, rather than editing the list bound to the combo box.
                    var templates = AdvSearchManager.GetSearchTemplates(_controlId, QuaveNor.Ellanix.V4.User.UserId, Sem.DataBase);

                    MAdvSearchTemplateItem _delItem = null;
                    foreach (var item in templates)
                    {
                        if (_item.UUID == item.UUID)
                        {
                            _delItem = item;
                            break;
                        }
                    }
                    if (_delItem != null)
                    {
                        templates.Remove(_delItem);
                    }

                    // Saves the list back even if no UUID matched, in which case it is saved
                    // unchanged.
                    AdvSearchManager.SaveTemplates(_controlId, QuaveNor.Ellanix.V4.User.UserId, templates);

                    IniComboxItemSource();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(_controlId + " JwComboBoxSearch_AdvSearch_ButtonDeleteClick", ex);
            }
        }
        /// <summary>
        /// 新增方案
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch _AdvSearchModule = new ModuleAdvSearch();
                // Passing null opens the dialog for a new template.
                _AdvSearchModule.IniAdvSearch(_controlId, _AdvSearchColumn, AdvSearchSaved,
                null);
                ShellWindow.PopupShowDialog("搜索设定", _AdvSearchModule, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(_controlId + " JwComboBoxSearch_AdvSearch_ButtonAddClick", ex);
            }
        }
        /// <summary>
        /// 方案保存后刷新列表并应用该方案
        /// </summary>
        private void AdvSearchSaved(MAdvSearchTemplateItem _item)
        {
            // Reloads the template list before applying, so the list is refreshed even when _item
            // is null.
            IniComboxItemSource();
            if (_item == null)
            {
                return;
            }
            // Unlike a click on a list item, a saved template is applied even when it yields no
            // conditions.
            var _where = GetAdvSearchWhere(_item.Conditions);
            JwDataGrid_Report.SetFilterCustomWhere("高级搜索", _item.TemplateName, _where);
            JwDataGrid_Report.ToRefreshData();
        }
        /// <summary>
        /// 搜索方案双击事件
        /// </summary>
        void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem _item = null;
            Border border = sender as Border;
            if (border != null)
            {
                _item = border.Tag as MAdvSearchTemplateItem;
            }
            if (_item == null)
            {
                return;
            }
            var _where = GetAdvSearchWhere(_item.Conditions);
            // A template with no usable conditions leaves the current grid filter unchanged.
            if (_where.WhereCount <= 0)
            {
                return;
            }

            // Sets the grid's custom filter under the "高级搜索" label with the template name, then
            // reloads.
            JwDataGrid_Report.SetFilterCustomWhere("高级搜索", _item.TemplateName, _where);
            JwDataGrid_Report.ToRefreshData();
        }
        /// <summary>
        /// 搜索条件中间线条件列表 转 查询where
        /// </summary>
        /// <param name="conditions">搜索条件中间线条件列表</param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            // Null or empty conditions give an empty builder whose WhereCount is 0, which the item
            // click treats as nothing to apply.
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (var item in conditions)
            {
                // Each condition becomes its own builder; empty ones are skipped and the rest are
                // ANDed, so a row must meet every condition.
                WhereBuilder wheritem = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (wheritem.WhereCount > 0)
                {
                    where.And(wheritem);
                }
            }

            return where;
        }

        /// <summary>
        /// 初始物料下拉列表
        /// </summary>
        void IniComboxItemSource()
        {
            // Reads the templates on a pool thread so the database call does not block the caller.
            ThreadHelper.Pool(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(_controlId, QuaveNor.Ellanix.V4.User.UserId, Sem.DataBase);
                // The combo box's ItemsSource is set through InvokeHelper.BeginInvoke rather than
                // directly from the pool thread.
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                });
            }, "");
        }
        #endregion
    }
}
