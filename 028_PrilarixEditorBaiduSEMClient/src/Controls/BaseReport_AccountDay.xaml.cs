/*
 * Shows per-day account report rows for the accounts picked in a left tree, limited by a date
 * range and a device, with a summary row, saved advanced-search templates and export. The
 * constructor builds a SearchCache around the detail query, wires the grid's delegates and the
 * template combo's events, then binds the columns. Whenever the grid loads data or its summary
 * row, GetSearchIndex turns the shared fields sDate, eDate, device and leftFilter into one query
 * condition per account. RefreshData is the outside entry point: it replaces those fields and then
 * asks the grid to reload. Templates are read on a pool thread and applied to the grid as a custom
 * where condition.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using log4net;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// 账户日统计
    /// </summary>
    public partial class BaseReport_AccountDay : UserControl, IRefreshControl
    {
        /// <summary>
        /// 账户列表
        /// </summary>
        private List<MLeftTreeFilter> leftFilter = new List<MLeftTreeFilter>();

        /// <summary>
        /// 缓存对象
        /// </summary>
        private SearchCache searchcache;

        /// <summary>
        /// 页面模块和类型
        /// </summary>
        private readonly string moduleAndType;

        /// <summary>
        /// 汇总帮助对象
        /// </summary>
        private Bll.EditorHelper summaryHelper;

        /// <summary>
        /// 开始时间
        /// </summary>
        private DateTime sDate = DateTime.Now.AddDays(-7);

        /// <summary>
        /// 结束时间
        /// </summary>
        private DateTime eDate = DateTime.Now.AddDays(-1);

        /// <summary>
        /// 设备
        /// </summary>
        private int device = 0;

        /// <summary>
        /// 显示列
        /// </summary>
        private static readonly List<ColumnConfigEnum> showColumnList = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.Attribute,
            ColumnConfigEnum.Report,
            ColumnConfigEnum.Conversion,
            ColumnConfigEnum.ConversionRate,
            ColumnConfigEnum.ConversionCost
        };

        /// <summary>
        /// 搜索栏列
        /// </summary>
        private static List<MSearchColumnType> listSearchType = new List<MSearchColumnType>();

        /// <summary>
        /// 构造方法
        /// </summary>
        public BaseReport_AccountDay()
        {
            this.leftFilter = new List<MLeftTreeFilter>();
            this.moduleAndType = nameof(BaseReport_AccountDay);
            this.summaryHelper = new Bll.EditorHelper();
            InitializeComponent();
            this.leftFilter = new List<MLeftTreeFilter>();
            // The cache is built from the detail query, which selects DisplayBaseDayColumn, so
            // GetSearchCommand must be callable before any of the grid setup below. Both
            // InitDataGrid and ResetColumn later receive this same cache object.
            this.searchcache = new SearchCache(this.GetSearchCommand(), new Column[0]);
            // IniFunc must run before BindGrid, because it attaches LoadData and GetSearchIndex to
            // the grid before the grid is initialised with its columns.
            IniFunc();
            BindGrid();
        }

        /// <summary>
        /// 窗体初始化
        /// </summary>
        private void IniFunc()
        {
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += new RoutedEventHandler(ItemBorderMouseDown);
            JwComboBoxSearch_AdvSearch.ButtonAddClick += new RoutedEventHandler(ButtonAddClick);
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += new RoutedEventHandler(ButtonDeleteClick);
            JwComboBoxSearch_AdvSearch.ButtonEditClick += new RoutedEventHandler(ButtonEditClick);
            // The grid calls these two delegates back for every load, so the query conditions
            // always come from the control's current fields rather than from values captured here.
            this.JwDataGrid_Report.GetSearchIndex = new ExGridData.GetSearchIndexDelegate(GetSearchIndex);
            this.JwDataGrid_Report.LoadData = new ExGridData.LoadDataDelegate(LoadData);
            this.JwDataGrid_Report.SearchWatermark = "搜账户名称/账户";
            // The search key is this control's type name plus a fixed suffix, which keeps its
            // search box separate from other report controls that use the same grid type.
            this.JwDataGrid_Report.SearchUnique = this.moduleAndType + "_BaseReport_K" + 154.ToString();
            this.Button_Export.Click += new RoutedEventHandler(Button_Export_Click);
            GetTemplate();
            // The summary row is built by its own aggregate query rather than by adding up the
            // rows the grid already holds.
            this.JwDataGrid_Report.SummaryRowDelegate = new Func<ExGridDataCondition, List<IJwDataGridItem>, IJwDataGridItem>(GetSummaryDataItem);
        }

        /// <summary>
        /// 获取 汇总数据
        /// </summary>
        /// <param name="limitCondition"></param>
        /// <param name="dataGridItems"></param>
        /// <returns></returns>
        private IJwDataGridItem GetSummaryDataItem(ExGridDataCondition limitCondition, List<IJwDataGridItem> dataGridItems)
        {
            Command command = this.SummaryCommand();
            // The summary reuses the same per-account conditions as the detail load, so it covers
            // exactly the same rows even when the grid shows only part of them. As a side effect
            // this call also copies the grid's current sort onto the shared cache.
            SearchIndex[] searchIndex = GetSearchIndex(limitCondition);
            return this.summaryHelper.CreateSummaryRow(this.JwDataGrid_Report, command, searchIndex, BAccountReport.BaseDaySummaryColumn, BAccountReport.DisplayBaseDayColumn);
        }

        /// <summary>
        /// 统计数据SQL
        /// </summary>
        /// <returns></returns>
        private Command SummaryCommand()
        {
            // The report table is inner-joined to the account table, so report rows with no
            // matching account are dropped. It is left-joined to the conversion table on account,
            // day and device together, so a day without conversion data still appears.
            Command command = Sem.AccountReport.Select(BAccountReport.BaseDaySummaryColumn.Values.ToArray<SqlColumn>());
            command.InnerJoin(Sem.Account, new ColumnPair(Sem.AccountReport.AccountId, Sem.Account.AccountId));
            command.LeftJoin(Sem.AccountReportConvert, new ColumnPair(Sem.AccountReport.AccountId, Sem.AccountReportConvert.AccountId), new ColumnPair(Sem.AccountReport.Day, (SqlColumn)Sem.AccountReportConvert.Day), new ColumnPair(Sem.AccountReport.Device, (SqlColumn)Sem.AccountReportConvert.Device));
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
            // These fields are read later by GetSearchIndex, which runs inside the grid's reload.
            // They must therefore be set before ToRefreshData, or the reload would use the old
            // range, device or accounts.
            sDate = _sdate;
            eDate = _edate;
            device = _device;
            leftFilter = _selectTreeItems;
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 获取查询索引
        /// </summary>
        /// <param name="limitCondition"></param>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition limitCondition)
        {
            List<SearchIndex> indexList = new List<SearchIndex>();
            // Both ends of the range are turned into the integer day form stored in the Day
            // column, so the filter is a plain numeric comparison.
            int _sdate = DateTimeHelper.GetDay(sDate);
            int _edate = DateTimeHelper.GetDay(eDate);
            // One SearchIndex is produced for each selected account. An empty leftFilter yields an
            // empty array, so nothing is queried and the grid loads no rows.
            foreach (MLeftTreeFilter item in leftFilter)
            {
                WhereBuilder where = new WhereBuilder();
                // A negative device value adds no device condition, so rows for every device are
                // returned. Zero or a positive value limits the rows to that one device.
                if (device >= 0)
                {
                    where.And(Sem.AccountReport.Device == device);
                }

                where.And(Sem.AccountReport.Day >= _sdate & Sem.AccountReport.Day <= _edate);
                where.And(limitCondition.Where);
                SearchIndex _item = new SearchIndex();
                // The index returned by GetTableIndex depends on both the platform and the account
                // id. Each account's condition is therefore sent to the table that holds that
                // account's rows.
                _item.Index = DBKeyHelper.GetTableIndex(item.plat, item.accId);
                _item.Where = where;
                indexList.Add(_item);
            }
            // The sort is stored on the shared cache rather than returned, so GetIndexs in
            // LoadData picks it up from there.
            searchcache.Sort = limitCondition.Sort;
            return indexList.ToArray();
        }

        /// <summary>
        /// 缓存sql
        /// </summary>
        /// <returns></returns>
        private Command GetSearchCommand()
        {
            // This has the same joins as SummaryCommand, but it selects the display columns, and
            // it is run only once, when the constructor builds the cache.
            Command command = Sem.AccountReport.Select(BAccountReport.DisplayBaseDayColumn.Values.ToArray<SqlColumn>());
            command.InnerJoin(Sem.Account, new ColumnPair(Sem.AccountReport.AccountId, Sem.Account.AccountId));
            command.LeftJoin(Sem.AccountReportConvert, new ColumnPair(Sem.AccountReport.AccountId, Sem.AccountReportConvert.AccountId), new ColumnPair(Sem.AccountReport.Day, (SqlColumn)Sem.AccountReportConvert.Day), new ColumnPair(Sem.AccountReport.Device, (SqlColumn)Sem.AccountReportConvert.Device));
            return command;
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // ExportHelpers.Export receives ExportConvertValue as the converter, so every cell
                // that is exported passes through it.
                ExportHelpers.Export(JwDataGrid_Report, "导出账户日统计数据", ExportConvertValue);
            }
            catch (Exception ex)
            {
                // Export failures are logged only. The user gets no message and the exception does
                // not leave the click handler.
                LogManager.GetLogger("RollbackUi").Error("导出错误", ex);
            }
        }

        /// <summary>
        /// 导出转换
        /// </summary>
        /// <param name="item"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        private object ExportConvertValue(DataReaderItem item, SqlColumn c)
        {
            // The cell is read as a nullable string first, so that null and empty cells become an
            // empty string before any conversion by column name is tried.
            string? value = (string?)item[c];
            if (value == null || string.IsNullOrEmpty(value))
            {
                return "";
            }
            // The lowercase column name selects the conversion. When a column has no name, its
            // AsName is used exactly as written, without lowercasing.
            string name = c.Name?.ToLower();
            if (string.IsNullOrEmpty(name))
            {
                name = c.AsName;
            }

            switch (name)
            {
                case "bdstatus":
                    return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(value, 0));

                case "ispause":
                    return CommonTypeManager.GetPauseDesc(value);

                case "ischainclose":
                    // This mapping mirrors the enum filter built in GetDataGridColumn: 0 gives
                    // "是", 1 gives "否" and 2 gives "无行业权限". Any other value also falls through to
                    // "是".
                    if ((int)item[c] == 2) { return "无行业权限"; }
                    else if ((int)item[c] == 1) { return "否"; }
                    return "是";

                case "date":
                    // The integer day key is turned back into a calendar date and written as
                    // year-month-day.
                    return DateTimeHelper.GetDateTimeByDay((int)item[c]).ToString("yyyy-MM-dd");
            }

            // Columns listed in ExportHelpers.DicRateName are written as percentages. For example,
            // a stored value of 3.5 is written as "3.50%".
            if ((!string.IsNullOrEmpty(c.Name)) && ExportHelpers.DicRateName.ContainsKey(c.Name.ToLower()))
            {
                return FormatToRate(value);
            }

            // Other double columns are written with two decimals, and every remaining column is
            // written as its raw string.
            if (c.Column.Type == DataType.Double)
            {
                return ((double)item[c]).ToString("0.00");
            }
            else
            {
                // 一般的列
                return value;
            }
        }

        /// <summary>
        /// 格式化百分比数据
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        private string FormatToRate(object o)
        {
            double __v = MyConvert.ToDouble(o, 0);
            return __v.ToString("0.00") + "%";
        }

        private void ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem? tag = null;
            // The combo raises this event with the clicked Border, and the chosen template is
            // carried in that Border's Tag.
            if (sender is Border _qb)
            {
                tag = _qb.Tag as MAdvSearchTemplateItem;
            }

            if (tag == null)
            {
                return;
            }

            //搜索过滤条件
            WhereBuilder where = this.GetAdvSearchWhere(tag.Conditions);
            // A template whose conditions produce no where clause is ignored here, so the grid
            // keeps whatever filter it already has.
            if (where.WhereCount <= 0)
            {
                return;
            }

            // The template's where replaces the grid's custom filter under the template's name,
            // and the reload then queries with it through GetSearchIndex.
            JwDataGrid_Report.SetFilterCustomWhere("", tag.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 获取where条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            // Null or empty conditions give an empty builder (WhereCount 0). Callers treat that as
            // "no template filter".
            if (conditions != null && conditions.Count > 0)
            {
                foreach (var _l in conditions)
                {
                    // Each condition is converted on its own, and conditions that give nothing are
                    // skipped, so the template's conditions are joined only with AND.
                    WhereBuilder wheretmp = AdvSearchManager.FilterValue(_l.Column, _l.Filter);
                    if (wheretmp.WhereCount > 0)
                    {
                        where.And(wheretmp);
                    }
                }
            }
            return where;
        }

        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button? _btn = sender as Button;
                MAdvSearchTemplateItem? _tag = null;
                if (_btn != null)
                {
                    _tag = _btn.Tag as MAdvSearchTemplateItem;
                }
                if (_tag == null)
                {
                    return;
                }

                // The dialog is opened with the selected template, and it calls modules_Sender
                // back when it finishes.
                ModuleAdvSearch _mudule = new ModuleAdvSearch();
                _mudule.IniAdvSearch(this.moduleAndType, listSearchType, new Action<MAdvSearchTemplateItem>(modules_Sender), _tag);
                ShellWindow.PopupShowDialog("高级搜索", _mudule, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("RollbackUi").Error(this.moduleAndType + "-编辑搜索方案-", ex);
                return;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button? _btn = sender as Button;
                MAdvSearchTemplateItem? _tag = null;
                if (_btn != null)
                {
                    _tag = _btn.Tag as MAdvSearchTemplateItem;
                }
                if (_tag == null)
                {
                    return;
                }
                // The template is deleted only after the user answers Yes. Any other answer leaves
                // everything unchanged.
                if (JwMessageBox.Show("确认删除“" + _tag.TemplateName + "”？", "确认删除", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // The list is reloaded from storage rather than taken from the combo, and the
                    // entry to delete is matched by UUID.
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(this.moduleAndType, User.UserId, Sem.DataBase);
                    MAdvSearchTemplateItem? _selectTemplate1 = null;
                    foreach (MAdvSearchTemplateItem i in templates)
                    {
                        if (_tag.UUID == i.UUID)
                        {
                            _selectTemplate1 = i;
                            break;
                        }
                    }
                    // When no stored template has that UUID, the unchanged list is still saved
                    // back.
                    if (_selectTemplate1 != null)
                    {
                        templates.Remove(_selectTemplate1);
                    }
                    AdvSearchManager.SaveTemplates(this.moduleAndType, User.UserId, templates);
                    // The combo is refreshed afterwards so that the deleted entry disappears.
                    GetTemplate();
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("RollbackUi").Error(this.moduleAndType + "-删除搜索方案-", ex);
                return;
            }
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch _module = new ModuleAdvSearch();
                // Passing null opens the same dialog as the editor, but for a new template.
                _module.IniAdvSearch(this.moduleAndType, listSearchType, new Action<MAdvSearchTemplateItem>(modules_Sender), null);
                ShellWindow.PopupShowDialog("高级搜索", _module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("RollbackUi").Error(this.moduleAndType + "-保存搜索方案-", ex);
                return;
            }
        }

        /// <summary>
        /// 点击高级搜索
        /// </summary>
        /// <param name="item"></param>
        private void modules_Sender(MAdvSearchTemplateItem item)
        {
            // The template list is reloaded before the null check, so the combo is refreshed even
            // when the dialog returns no template.
            GetTemplate();

            if (item == null)
            {
                return;
            }

            //搜索过滤条件
            WhereBuilder where = this.GetAdvSearchWhere(item.Conditions);

            //设置搜索方案过滤条件
            JwDataGrid_Report.SetFilterCustomWhere("", item.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 获取搜索方案
        /// </summary>
        private void GetTemplate()
        {
            // Templates are read on a pool thread. ItemsSource is then assigned through
            // BeginInvoke, because a WPF control must be changed on its own UI thread.
            ThreadHelper.Pool(() =>
            {
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(this.moduleAndType, User.UserId, Sem.DataBase);
                InvokeHelper.BeginInvoke((() => JwComboBoxSearch_AdvSearch.ItemsSource = templates), null);
            }, "");
        }

        /// <summary>
        /// 绑定数据源
        /// </summary>
        private void BindGrid()
        {
            try
            {
                // GetDataGridColumn also works out how many leading columns stay fixed, and that
                // count is passed to the grid together with the cache and the columns.
                List<ExGridDataColumn> objectList = GetDataGridColumn(out int fix);
                this.JwDataGrid_Report.InitDataGrid(this.searchcache, objectList, null, fix, 120.0, 50.0, 800.0);
                //查询字段
                ThreadHelper.Pool(() =>
                {
                    try
                    {
                        // listSearchType is static, so every instance of this control shares it,
                        // and each call here swaps in a new list. It is filled on a pool thread,
                        // so the add and edit dialogs read whatever it holds at the moment they
                        // open.
                        listSearchType = new List<MSearchColumnType>();
                        foreach (KeyValuePair<string, SqlColumn> kv in BAccountReport.DisplayBaseDayColumn)
                        {
                            // Only the searchable columns are kept. The date column gives a null
                            // search type and is therefore never offered in advanced search.
                            GetDataGridColumn(kv.Value, out var _, out MSearchColumnType? ss);
                            if (ss != null)
                            {
                                listSearchType.Add(ss);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogManager.GetLogger("RollbackUi").Error("BindGrid_搜索方案列", ex);
                    }
                }, (this.moduleAndType + "_BindGrid_搜索方案列_K154"));
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("RollbackUi").Error("BindGrid", ex);
            }
        }

        /// <summary>
        /// 获取数据表头
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private List<ExGridDataColumn> GetDataGridColumn(out int fix)
        {
            List<ExColumnConfigModel> _bottom = ColumnConfigHelper.GetColumnConfig(showColumnList, out int _top);
            List<ExGridDataColumn> _tableList = new List<ExGridDataColumn>();
            // The count starts at 3 and goes up once for each configured column that maps to a
            // display column and is marked fixed.
            fix = 3;
            foreach (ExColumnConfigModel _t in _bottom)
            {
                // Configured column names are matched in lowercase against DisplayBaseDayColumn.
                // Names with no match add no column and do not raise the fixed count.
                if (BAccountReport.DisplayBaseDayColumn.TryGetValue(_t.ColumnName.ToLower(), out SqlColumn? _delColumn))
                {
                    GetDataGridColumn(_delColumn, out var sss, out var _);
                    if (sss != null)
                    {
                        sss.Width = _t.Width;
                        _tableList.Add(sss);
                    }
                    if (_t.IsFixed)
                    {
                        ++fix;
                    }
                }
            }
            GetDataGridColumn(BAccountReport.DisplayBaseDayColumn["ischainclose"], out ExGridDataColumn? dcc, out var _);
            GetDataGridColumn(BAccountReport.DisplayBaseDayColumn["date"], out ExGridDataColumn? dci, out var _);
            // Each insert goes at position 0, so the final order is date, then ischainclose, then
            // the configured columns.
            _tableList.Insert(0, dcc);
            _tableList.Insert(0, dci);
            return _tableList;
        }

        /// <summary>
        /// 装载数据源
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        private IJwDataGridItem[] LoadData(ExGridDataCondition filter)
        {
            // The cache runs one query for each SearchIndex, using the current sort set in
            // GetSearchIndex, and turns the rows into BaseReportAccountDayItem objects.
            IJwDataGridItem[] objComps = this.searchcache.GetIndexs<BaseReportAccountDayItem>(this.GetSearchIndex(filter));
            return objComps;
        }

        /// <summary>
        /// 获取数据表头
        /// </summary>
        /// <param name="objCol"></param>
        /// <param name="gridDataColumn"></param>
        /// <param name="MSearchColumn"></param>
        private void GetDataGridColumn(SqlColumn objCol, out ExGridDataColumn? gridDataColumn, out MSearchColumnType? MSearchColumn)
        {
            try
            {
                // The special cases match the lowercase name. The default branch checks suffixes
                // against the name as written, so the check is case-sensitive.
                switch (objCol.Name.ToLower())
                {
                    case "date":
                        {
                            // The date column gets a date filter whose where clause is built by
                            // SetDatasource rather than by the grid's default date handling.
                            gridDataColumn = new ExGridDataColumn(objCol, false, true,
                                new ExGridDataFilter(JwDataGridFilterType.Date, null, new ExGridDataFilterCustomDelegate(SetDatasource))
                                )
                            {
                                ColumnTitle = "推广状态"
                            };
                            MSearchColumn = null;
                            break;
                        }

                    case "accountname":
                    case "accounttype":
                        {
                            gridDataColumn = new ExGridDataColumn(objCol, true, true,
                                new ExGridDataFilterText(null)
                                );
                            MSearchColumn = new MSearchColumnType(objCol, FilterEnum.Text);
                            break;
                        }

                    case "ischainclose":
                        {
                            // These enum values line up with the ischainclose case in
                            // ExportConvertValue, so the filter and the export label each value
                            // the same way.
                            List<MEnumFilterItem> _mEnumFilterItem = new List<MEnumFilterItem>
                    {
                        new MEnumFilterItem
                        {
                            Text = "是",
                            Value = 0L
                        },
                        new MEnumFilterItem
                        {
                            Text = "否",
                            Value = 1L
                        },
                        new MEnumFilterItem
                        {
                            Text = "无行业权限",
                            Value = 2L
                        }
                    };
                            gridDataColumn = new ExGridDataColumn(objCol, false, true,
                                new ExGridDataFilterEnum(_mEnumFilterItem)
                                );
                            MSearchColumn = new MSearchColumnType(objCol, FilterEnum.Enum, _mEnumFilterItem);
                            break;
                        }

                    default:
                        {
                            string _columnTitle = objCol.Title;

                            // The suffix sets the unit in the title. For example, a column named
                            // "ClickRate" whose title is "点击率" gets the title "点击率(%)", while
                            // names ending in Cost or Cpc get "(元)".
                            if (objCol.Name.EndsWith("Rate"))
                            {
                                _columnTitle += "(%)";
                            }
                            else if (objCol.Name.EndsWith("Cost"))
                            {
                                _columnTitle += "(元)";
                            }
                            else if (objCol.Name.EndsWith("Cpc"))
                            {
                                _columnTitle += "(元)";
                            }

                            // All other columns are numeric. They use a digit filter and can be
                            // searched under the same title, unit included.
                            gridDataColumn = new ExGridDataColumn(objCol, _columnTitle, false, true,
                                new ExGridDataFilterDigit()
                                );
                            MSearchColumn = new MSearchColumnType(objCol, columnTitle: _columnTitle);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // On any failure both outputs are null and the error is logged. The column is then
                // left out wherever the caller checks for null.
                gridDataColumn = null;
                MSearchColumn = null;
                LogManager.GetLogger("RollbackUi").Error("GetDataGridColumn", ex);
            }
        }

        /// <summary>
        /// 设置数据源
        /// </summary>
        /// <param name="_column"></param>
        /// <param name="_filter"></param>
        /// <returns></returns>
        private WhereBuilder? SetDatasource(SqlColumn _column, MSearchFilter _filter)
        {
            // The filter needs a start value and an end value. With fewer than two values it
            // returns null instead of a where clause.
            if (_filter.FilterItem.ValueList.Count <= 1)
            {
                return null;
            }

            // Both values are converted to day integers the same way as in GetSearchIndex, so the
            // comparison matches what the Day column stores.
            int sdate = DateTimeHelper.GetDay(MyConvert.ToDateTime(_filter.FilterItem.ValueList[0]));
            int edate = DateTimeHelper.GetDay(MyConvert.ToDateTime(_filter.FilterItem.ValueList[1]));
            // The range is inclusive. For example, a filter from the 1st to the 7th keeps the days
            // 1 through 7, ends included.
            return (_column.Column >= sdate & _column.Column <= edate);
        }

        /// <summary>
        /// 刷新列
        /// </summary>
        internal void ResetDataGridColumn()
        {
            try
            {
                List<ExGridDataColumn> objectList = this.GetDataGridColumn(out int fix);
                // Search types are rebuilt in the background the same way BindGrid does it, while
                // the columns are reset right away on the calling thread.
                ThreadHelper.Pool(() =>
                {
                    try
                    {
                        listSearchType = new List<MSearchColumnType>();
                        foreach (KeyValuePair<string, SqlColumn> kv in BAccountReport.DisplayBaseDayColumn)
                        {
                            GetDataGridColumn(kv.Value, out _, out MSearchColumnType? ss);
                            if (ss != null)
                            {
                                listSearchType.Add(ss);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogManager.GetLogger("RollbackUi").Error("BindGrid_搜索方案列", ex);
                    }
                }, (this.moduleAndType + "_BindGrid_搜索方案列_K154"));

                // ResetColumn receives the same cache and the new fixed count. The refresh that
                // follows reloads the rows so they match the new columns.
                this.JwDataGrid_Report.ResetColumn(this.searchcache, objectList, null, new int?(fix));
                this.JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("RollbackUi").Error("ResetDataGridColumn", ex);
            }
        }
    }
}
