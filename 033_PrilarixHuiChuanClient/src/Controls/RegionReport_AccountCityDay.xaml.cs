/*
 * A WPF report control that lists report rows per account, city and day in a data grid, adds a
 * summary row, exports to Excel and applies saved advanced search templates. The constructor
 * builds one select command: the report table is inner-joined to Account and left-joined to the
 * conversion table. It wraps that command in a SearchCache, wires the grid's delegates and then
 * builds the columns. Each time the grid loads, GetReportSearchIndex turns the selected tree
 * items, the device, the date range and the grid's own filter into one SearchIndex per item, and
 * the cache runs the command against those indexes. Advanced search templates are turned into a
 * WhereBuilder and handed to the grid as a custom filter, which is then refreshed. The search
 * column list is static, so every instance shares it, and it is rebuilt on a pool thread.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Model;
using System;
using EPlatform = Prilarix.Common.EPlatform;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class RegionReport_AccountCityDay : MainControlContent
    {
        /// <summary>
        /// The cache runs the join command against each search index. It must exist before
        /// IniGridColumn passes it to InitDataGrid, and its Sort is overwritten every time search
        /// indexes are built.
        /// </summary>
        private Prilarix.Data.V3.SearchCache _SearchCache_Report;
        /// <summary>控件唯一名称</summary>
        private readonly string _ModuleName;

        /// <summary>汇总数据处理类</summary>
        private Prilarix.HuiChuan.Client.Helpers.OperationHelper _ExportFlow = new Prilarix.HuiChuan.Client.Helpers.OperationHelper();

        /// <summary>不需要统计配置的列</summary>
        private static readonly List<ColumnConfigEnum> _NoNeedColumnConfigs = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.xlremove_list_poradstateid, ColumnConfigEnum.xlremove_list_platformid, ColumnConfigEnum.xlremove_list_real_end_time
        };

        /// <summary>高级搜索支持列</summary>
        private static List<MSearchColumnType> _AdvSearchColumns = new List<MSearchColumnType>();

        /// <summary>构造函数</summary>
        public RegionReport_AccountCityDay()
        {
            // This must run first, because every later step uses JwDataGrid_Report or
            // Button_Export, which the XAML creates.
            InitializeComponent();

            // The runtime type name is the key for the search box cache, the saved templates and
            // the log text.
            _ModuleName = this.GetType().Name;
            // The list starts empty, so until a tree selection is assigned GetReportSearchIndex
            // returns no indexes and the grid has nothing to load.
            this.SelectTreeItems = new List<MLeftTreeFilter>();

            // The constructor order matters: the cache is built before IniReportGrid and
            // IniGridColumn, and IniGridColumn passes it to the grid.
            _SearchCache_Report = new SearchCache(GetDBCommand(), new Column[] { });

            IniReportGrid();

            IniGridColumn();
        }

        /// <summary>初始化日统计列表</summary>
        private void IniReportGrid()
        {
            // The grid calls GetSearchIndex to build queries and LoadData to fetch rows.
            // GetReportData rebuilds the indexes itself, so both paths share the same filter
            // logic.
            JwDataGrid_Report.GetSearchIndex = GetReportSearchIndex;
            JwDataGrid_Report.LoadData = GetReportData;

            JwDataGrid_Report.SearchWatermark = "输入城市/账户名/Id";
            // This key holds the search box history, made from the module name plus a fixed
            // number.
            JwDataGrid_Report.SearchUnique = _ModuleName + "搜索框缓存_" + 307.ToString();

            // The grid's filter, sort and text search notifications are subscribed here. The query
            // itself takes filters and sort from the condition passed to GetReportSearchIndex.
            JwDataGrid_Report.TrackingFilterEvent += JwDataGrid_Report_TrackingFilterEvent;
            JwDataGrid_Report.TrackingSortChangedEvent += JwDataGrid_Report_TrackingSortChangedEvent;
            JwDataGrid_Report.TrackingTextSearchEvent += JwDataGrid_Report_TrackingTextSearchEvent;
            Button_Export.Click += Button_Export_Click;

            // Saved templates are loaded in the background, so the constructor does not wait on
            // the template store.
            IniAdvSearchMenu();

            // The summary row comes from its own aggregate query, not from the rows already
            // loaded.
            JwDataGrid_Report.SummaryRowDelegate = GetReportDisplaySummaryData;
        }

        /// <summary>刷新数据</summary>
        public override void RefreshData()
        {
            // The reload calls back into GetReportData and, for the summary row,
            // GetReportDisplaySummaryData.
            JwDataGrid_Report.ToRefreshData();
        }

        #region 列表处理

        /// <summary>获取统计Grid推送的查询索引</summary>
        private SearchIndex[] GetReportSearchIndex(ExGridDataCondition p)
        {
            // The method returns one index per selected tree item. With no selected item it
            // returns an empty array.
            var items = new List<SearchIndex>();

            var sDay = DateTimeHelper.GetDay(this._SDate);
            var eDay = DateTimeHelper.GetDay(this._EDate);

            foreach (var item in this.SelectTreeItems)
            {
                // Each item gets a new builder, so the conditions of one item never carry over
                // into the next.
                var w = new WhereBuilder();

                // A negative device value means no device filter. Zero or more restricts the rows
                // to that device.
                if (_Device >= 0)
                {
                    w.And(AccountReportCityRegion.Device == _Device);
                }

                w.And(AccountReportCityRegion.Day >= sDay & AccountReportCityRegion.Day <= eDay);

                // The grid's current filter is added last, combined with AND, so it narrows the
                // device and day conditions.
                w.And(p.Where);

                var searchIndex = new SearchIndex();
                // The database index is chosen from the account id through DBKeyHelper. The where
                // built here has no account condition of its own.
                searchIndex.Index = DBKeyHelper.GetDBIndex(item.accId);
                searchIndex.Where = w;

                items.Add(searchIndex);
            }

            // As a side effect, every call resets the shared cache's sort to the grid's current
            // sort, including the call made for the summary row.
            _SearchCache_Report.Sort = p.Sort;
            return items.ToArray();
        }

        /// <summary>获取统计Grid数据</summary>
        private IJwDataGridItem[] GetReportData(ExGridDataCondition p)
        {
            // The indexes are rebuilt from the same condition, and the cache runs its command
            // against each one and returns rows typed as AccountCityDayItem.
            return _SearchCache_Report.GetIndexs<AccountCityDayItem>(GetReportSearchIndex(p));
        }

        /// <summary>获取统计报表模板</summary>
        private Command GetDBCommand()
        {
            // The inner join keeps only report rows that have a matching account. The left join
            // matches on account, device, day and city, so a row with no conversion data stays in
            // the result with empty conversion columns.
            var cmd = AccountReportCityRegion.Select(BRegionReport.DisplayAccountCityDayColumn.Values.ToArray());
            cmd.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new[] { new ColumnPair(AccountReportCityRegion.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountId) });
            cmd.LeftJoin(AccountReportConvertCityRegion, new[]
            {
                new ColumnPair(AccountReportCityRegion.AccountId, AccountReportConvertCityRegion.AccountId),
                new ColumnPair(AccountReportCityRegion.Device, AccountReportConvertCityRegion.Device),
                new ColumnPair(AccountReportCityRegion.Day, AccountReportConvertCityRegion.Day),
                new ColumnPair(AccountReportCityRegion.City, AccountReportConvertCityRegion.City)
            });

            return cmd;
        }

        /// <summary>获取统计报表计算列</summary>
        private IJwDataGridItem GetReportDisplaySummaryData(ExGridDataCondition p, List<IJwDataGridItem> list)
        {
            // The summary command selects the summary column set and has no join to the conversion
            // table.
            Command c = this.GetReportTemplate();
            // It reuses the grid's indexes, so the totals cover exactly the rows the current
            // filter selects.
            var searchIndexs = GetReportSearchIndex(p);

            return _ExportFlow.CreateSummaryRow(this.JwDataGrid_Report, c, searchIndexs, BRegionReport.DisplayAccountCityDaySummaryColumn, BRegionReport.DisplayAccountCityDayColumn);
        }

        /// <summary>获取统计报表计算列取数sql</summary>
        private Command GetReportTemplate()
        {
            //sql处理
            var cmd = AccountReportCityRegion.Select(BRegionReport.DisplayAccountCityDaySummaryColumn.Values.ToArray());
            cmd.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new[] { new ColumnPair(AccountReportCityRegion.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountId) });

            return cmd;
        }
        #endregion

        #region 导出
        /// <summary>导出</summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The file name is fixed, and each exported cell passes through
                // ExportValueProcess_AccountCityDay.
                Prilarix.HuiChuan.Client.Common.ExportHelper.ExportByFlow(this.JwDataGrid_Report, "城市日报表.xlsx", ExportValueProcess_AccountCityDay);
            }
            catch (Exception ex)
            {
                // A failed export is only logged. The user gets no message from this handler.
                Settings.Logger.Error("导出 错误", ex);
            }
        }

        /// <summary>城市日报表 数据导出过程处理</summary>
        private object ExportValueProcess_AccountCityDay(DataReaderItem item, SqlColumn column)
        {
            // Any cell that is null or empty exports as "未知" before any column-specific formatting
            // runs.
            var val = (string)item[column];
            if (val == null || string.IsNullOrEmpty(val))
            {
                return "未知";
            }

            // The lower-cased column name is matched against the field constants. When the name is
            // empty, AsName is used as it is, without lower-casing.
            var columnName = column.Name?.ToLower();
            if (string.IsNullOrEmpty(columnName))
            {
                columnName = column.AsName;
            }
            switch (columnName)
            {
                case Prilarix.Data.V3.Huichuan.AccountReportCityRegion.Platform_Field:
                    string platformName;
                    // The text value is turned into a platform id and looked up. An id that is not
                    // in PlatformName gets the same fallback text.
                    if (Prilarix.HuiChuan.Client.Common.FilterManager.PlatformName.TryGetValue(Prilarix.Common.MyConvert.ToInt(val), out platformName))
                    {
                        return platformName;
                    }
                    return "未知";
                case Prilarix.Data.V3.Huichuan.AccountReportCityRegion.BdStatus_Field:
                    return CommonTypeManager.GetBdStatusDesc(Prilarix.Common.MyConvert.ToInt(val));
                case Prilarix.Data.V3.Huichuan.AccountReportCityRegion.PauseDeviceStatus_Field:
                    return CommonTypeManager.GetPauseDesc(val);
                case Prilarix.Data.V3.Huichuan.AccountReportCityRegion.CityStatus_Field:
                    // The raw cell is read again as int. Value 2 and value 1 each get their own
                    // label, and any other value, 0 included, falls to the default label.
                    var cityStatusObj = (int)item[column];
                    switch (cityStatusObj)
                    {
                        case 2: return "已开通";
                        case 1: return "待申请";
                        default: return "未投放";
                    }
                case Prilarix.Data.V3.Huichuan.AccountReportCityRegion.Day_Field:
                    // The stored integer day is turned back into a date and written as yyyy-MM-dd.
                    var dateByDay = DateTimeHelper.GetDateTimeByDay((int)item[column]);
                    return dateByDay.ToString("yyyy-MM-dd");
                case Prilarix.Data.V3.Huichuan.AccountReportCityRegion.Hour_Field:
                    var hour = (int)item[column];
                    var thour = Prilarix.Common.MyConvert.ToString(hour);
                    // Hours below 10 get a leading zero: 7 becomes "07:00 - 07:59", and 15 becomes
                    // "15:00 - 15:59".
                    if (hour < 10)
                    {
                        thour = "0" + hour.ToString();
                    }
                    return thour + ":00 - " + thour + ":59";
                case Prilarix.Data.V3.Huichuan.AccountReportCityRegion.RegionFirst_Field:
                case Prilarix.Data.V3.Huichuan.AccountReportCityRegion.City_Field:
                    // City and RegionFirst are both looked up through RegionManager for one fixed
                    // platform. A region that is not found exports as "未知".
                    var regionFirst = (int)item[column];
                    var region = RegionManager.GetRegion(EPlatform.XiaolutuiguangV3, Prilarix.Common.MyConvert.ToInt(regionFirst));
                    return (region == null) ? "未知" : region.Name;
                default:
                    // Columns whose lower-cased name is a key in DicRateName are exported as
                    // percentages through FormatRate.
                    if (!string.IsNullOrEmpty(column.Name) && Prilarix.HuiChuan.Client.Common.ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
                    {
                        //权重格式化处理
                        return FormatRate(val);
                    }
                    // Double columns are read again as double and written with at most two
                    // decimals and no trailing zeros: 3.1 stays "3.1", and 2.456 becomes "2.46".
                    if (column.Column.Type == DataType.Double)
                    {
                        //double直接取值取2位后缀会有精度丢失问题
                        return ((double)item[column]).ToString("0.##");
                    }
                    return val;
            }
        }

        /// <summary>权重格式化处理</summary>
        private string FormatRate(object val)
        {
            // The value is not scaled, so "12.3" becomes "12.30%" and 0.5 becomes "0.50%".
            return MyConvert.ToDouble(val).ToString("0.00") + "%";
        }
        #endregion

        #region 搜索处理

        /// <summary>搜索框回车</summary>
        private void JwDataGrid_Report_TrackingTextSearchEvent(object arg)
        {
        }

        /// <summary>单选排序事件</summary>
        private void JwDataGrid_Report_TrackingSortChangedEvent(object arg)
        {
            // The sort that reaches the query is the one the grid passes in p.Sort to
            // GetReportSearchIndex.
            string columnName = string.Empty;

            JwDataGridColumnSort sort = arg as JwDataGridColumnSort;
            if (sort != null)
            {
                columnName = sort.ColumnSortName;
            }
        }

        /// <summary>筛选事件</summary>
        private void JwDataGrid_Report_TrackingFilterEvent(object arg)
        {
        }
        #endregion

        #region 自定义模板

        /// <summary>自定义模板双击事件</summary>
        private void TemplateItem_Click_Apply(object sender, RoutedEventArgs e)
        {
            // The template is read from the Tag of the clicked Border. Any other sender or tag
            // type makes the method return without doing anything.
            MAdvSearchTemplateItem advItem = null;
            Border b = sender as Border;
            if (b != null)
            {
                advItem = b.Tag as MAdvSearchTemplateItem;
            }
            if (advItem == null)
            {
                return;
            }

            //有效的行才显示
            var searchWhere = this.GetAdvSearchWhere(advItem.Conditions);
            // A template whose conditions give no clauses is ignored, so the filter already on the
            // grid stays as it is.
            if (searchWhere.WhereCount <= 0)
            {
                return;
            }

            // The where is registered under the advanced search module key with the template name,
            // and the refresh then runs the query again with it.
            JwDataGrid_Report.SetFilterCustomWhere(HuiChuan.Module.Module_10_AdvSearch.ToString(), advItem.TemplateName, searchWhere);

            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>获取高级搜索where</summary>
        /// <param name="conditions">过滤条件</param>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            //构造where拼接
            var where = new WhereBuilder();
            // Null or empty conditions give an empty builder with WhereCount 0, which the apply
            // click treats as nothing to apply.
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }

            foreach (var condition in conditions)
            {
                // Each condition is converted on its own. Those that give no clauses are skipped,
                // and the rest are joined with AND.
                var newWhere = Prilarix.ExControl.AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (newWhere.WhereCount > 0)
                {
                    where.And(newWhere);
                }
            }

            return where;
        }

        /// <summary>自定义模板编辑</summary>
        private void TemplateItem_Click_Edit(object sender, RoutedEventArgs e)
        {
            try
            {
                // The lookup works like the apply click, but the sender here is a Button.
                MAdvSearchTemplateItem advItem = null;
                Button b = sender as Button;
                if (b != null)
                {
                    advItem = b.Tag as MAdvSearchTemplateItem;
                }
                if (advItem == null)
                {
                    return;
                }

                ModuleAdvSearch win = new ModuleAdvSearch();
                // The editor opens filled with the chosen template and gets the shared static list
                // of search columns.
                win.IniAdvSearch(_ModuleName, _AdvSearchColumns, AdvSearchButton_Click, advItem);
            }
            catch (Exception ex)
            {
                Prilarix.HuiChuan.Settings.Logger.Error(this.GetType().Name + " TemplateItem_Click_Edit 错误", ex);
            }
        }

        /// <summary>移除模板</summary>
        private void TemplateItem_Click_Remove(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem advItem = null;
                Button b = sender as Button;
                if (b != null)
                {
                    advItem = b.Tag as MAdvSearchTemplateItem;
                }
                if (advItem == null)
                {
                    return;
                }

                // The template is removed only when the user answers Yes.
                var canRemove = JwMessageBox.Show("确定要移除模板“" + advItem.TemplateName + "”吗？", "提示", JwMessageBoxButton.YesNo);
                if (canRemove == MessageBoxResult.Yes)
                {
                    // The stored templates are loaded again and matched by UUID, and the first
                    // match is removed. If nothing matches, the same list is saved back unchanged.
                    var temps = Prilarix.ExControl.AdvSearchManager.GetSearchTemplates(this._ModuleName, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
                    MAdvSearchTemplateItem removeItem = null;
                    foreach (var item in temps)
                    {
                        if (advItem.UUID == item.UUID)
                        {
                            removeItem = item;
                            break;
                        }
                    }
                    if (removeItem != null)
                    {
                        temps.Remove(removeItem);
                    }

                    Prilarix.ExControl.AdvSearchManager.SaveTemplates(_ModuleName, Prilarix.Data.V3.Ellanix.DataCache.UserId, temps);
                    // The menu is reloaded after saving, so it reflects the list without the
                    // removed template.
                    IniAdvSearchMenu();
                }
            }
            catch (Exception ex)
            {
                Prilarix.HuiChuan.Settings.Logger.Error(this.GetType().Name + " TemplateItem_Click_Remove 错误", ex);
            }
        }

        /// <summary>打开高级搜索编辑框</summary>
        private void AdvSearchButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch win = new ModuleAdvSearch();
                // Passing null opens the editor for a new template.
                win.IniAdvSearch(_ModuleName, _AdvSearchColumns, AdvSearchButton_Click, null);
            }
            catch (Exception ex)
            {
                Prilarix.HuiChuan.Settings.Logger.Error(this.GetType().Name + " AdvSearchButton_Click 错误", ex);
            }
        }

        /// <summary>高级搜索回掉</summary>
        private void AdvSearchButton_Click(MAdvSearchTemplateItem item)
        {
            //重新加载模板列表
            IniAdvSearchMenu();

            // The template menu is reloaded even when the callback receives no template.
            if (item == null)
            {
                return;
            }

            //Ui中重新设置过滤项
            var searchWhere = GetAdvSearchWhere(item.Conditions);
            // Unlike the apply click, this path does not check WhereCount, so a where with no
            // clauses is also set on the grid.
            JwDataGrid_Report.SetFilterCustomWhere(HuiChuan.Module.Module_10_AdvSearch.ToString(), item.TemplateName, searchWhere);

            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>设置自定义模板菜单</summary>
        private void IniAdvSearchMenu()
        {
            // Templates load on a pool thread, and any UI work is sent back through
            // InvokeHelper.BeginInvoke.
            Prilarix.Common.ThreadHelper.Pool(() =>
            {
                Prilarix.ExControl.AdvSearchManager.GetSearchTemplates(_ModuleName, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);

                InvokeHelper.BeginInvoke(() =>
                {
                });
            }, "");
        }
        #endregion

        private void IniGridColumn()
        {
            try
            {
                //用户自定义设置的列
                int fixedColumnCount;
                // The user's column configuration decides both the column list and the fixed
                // column count.
                var columns = GetGridColumn(out fixedColumnCount);

                JwDataGrid_Report.InitDataGrid<ExGridDataColumn>(_SearchCache_Report, columns, null, fixedColumnCount, 120d, 50d, 800d);

                // The advanced search columns are built in the background once the grid has its
                // columns.
                Prilarix.Common.ThreadHelper.Pool(IniAdvSearchColumns, _ModuleName + "加载自定义搜索列");
            }
            catch (Exception ex)
            {
                Prilarix.HuiChuan.Settings.Logger.Error("城市日统计获取 UI列表过滤列处理 错误", ex);
            }
        }

        /// <summary>重新设置列表列</summary>
        internal void ResetGridColumn()
        {
            try
            {
                int fixedColumnCount;
                var columns = GetGridColumn(out fixedColumnCount);

                // The background rebuild of the search columns starts before the grid's columns
                // are replaced. The refresh after ResetColumn then loads data for the new columns.
                Prilarix.Common.ThreadHelper.Pool(IniAdvSearchColumns, _ModuleName + "加载自定义搜索列");

                JwDataGrid_Report.ResetColumn<ExGridDataColumn>(_SearchCache_Report, columns, null, fixedColumnCount);
                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                Prilarix.HuiChuan.Settings.Logger.Error("ResetGridColumn 错误", ex);
            }
        }

        private List<ExGridDataColumn> GetGridColumn(out int fixedColumnCount)
        {
            int columnConfigType;
            // The configuration excludes the columns listed in _NoNeedColumnConfigs.
            List<ExColumnConfigModel> colConfig = Prilarix.HuiChuan.Client.Common.ColumnConfigHelper.GetColumnConfig(_NoNeedColumnConfigs, out columnConfigType);

            var columns = new List<ExGridDataColumn>();
            // This is the base count. Each config item marked IsFixed that matches a known display
            // column adds one.
            fixedColumnCount = 3;

            foreach (var item in colConfig)
            {
                SqlColumn column;
                // Config names are lower-cased before the lookup, and names not found in the
                // display column map are skipped entirely.
                if (BRegionReport.DisplayAccountCityDayColumn.TryGetValue(item.ColumnName.ToLower(), out column))
                {
                    ExGridDataColumn newCol;
                    MSearchColumnType advColType;
                    UseSqlColumnToUIColumn(column, out newCol, out advColType);

                    if (newCol != null)
                    {
                        // A config name already present in the list is skipped before the fixed
                        // count is raised, so a repeated column does not raise the count.
                        if (columns.Any(p => p.ColumnName == item.ColumnName))
                        {
                            //保证不能出现重复列
                            continue;
                        }

                        columns.Add(newCol);
                    }
                    // The fixed count goes up even when the conversion gave no grid column.
                    if (item.IsFixed)
                    {
                        fixedColumnCount++;
                    }
                }
            }

            ExGridDataColumn cityStatusCol, dayCol;
            MSearchColumnType cityStatusSearchCol, dateColSearchCol;
            // The Day and CityStatus columns are always added, whatever the configuration says.
            // Both are inserted at 0, in this order, so Day ends up first and CityStatus second.
            UseSqlColumnToUIColumn(BRegionReport.DisplayAccountCityDayColumn[Prilarix.Data.V3.Huichuan.AccountReportCityRegion.CityStatus_Field], out cityStatusCol, out cityStatusSearchCol);
            UseSqlColumnToUIColumn(BRegionReport.DisplayAccountCityDayColumn[Prilarix.Data.V3.Huichuan.AccountReportCityRegion.Day_Field], out dayCol, out dateColSearchCol);
            columns.Insert(0, cityStatusCol);
            columns.Insert(0, dayCol);

            return columns;
        }

        /// <summary>初始化高级搜索列</summary>
        private void IniAdvSearchColumns()
        {
            try
            {
                // A new list is assigned instead of clearing the old one. The field is static, so
                // every instance of this control sees the new list.
                _AdvSearchColumns = new List<MSearchColumnType>();
                foreach (var item in BRegionReport.DisplayAccountCityDayColumn)
                {
                    ExGridDataColumn dataCol;
                    MSearchColumnType searchCol;
                    this.UseSqlColumnToUIColumn(item.Value, out dataCol, out searchCol);

                    // Day gets no search column and is left out. Every other column that converts
                    // without error is added.
                    if (searchCol != null)
                    {
                        _AdvSearchColumns.Add(searchCol);
                    }
                }
            }
            catch (Exception ex)
            {
                Prilarix.HuiChuan.Settings.Logger.Error("IniAdvSearchColumns 错误", ex);
            }
        }

        /// <summary>数据库列转列表列</summary>
        private void UseSqlColumnToUIColumn(SqlColumn column, out ExGridDataColumn newCol, out MSearchColumnType advColType)
        {
            try
            {
                // The match uses the lower-cased name. Day has no advanced search entry and
                // filters through FilterDateRange instead.
                switch (column.Name.ToLower())
                {
                    case Prilarix.Data.V3.Huichuan.AccountReportCityRegion.Day_Field:
                        //日期 不允许取消勾选 过滤方式 单双日期范围
                        newCol = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.日期单日期范围, null, FilterDateRange), null);
                        newCol.ColumnTitle = "日期";
                        advColType = null;
                        break;
                    case Prilarix.Data.V3.Huichuan.AccountReportCityRegion.AccountId_Field:
                    case Prilarix.Data.V3.Huichuan.AccountReportCityRegion.AccountName_Field:
                        newCol = new ExGridDataColumn(column, false, true, new ExGridDataFilterText(null), null);
                        advColType = new MSearchColumnType(column, FilterEnum.String);
                        break;
                    case Prilarix.Data.V3.Huichuan.AccountReportCityRegion.StatuCode_Field:
                    case Prilarix.Data.V3.Huichuan.AccountReportCityRegion.Source_Field:
                        newCol = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(null), null);
                        advColType = new MSearchColumnType(column, FilterEnum.String);
                        break;
                    case Prilarix.Data.V3.Huichuan.AccountReportCityRegion.City_Field:
                    case Prilarix.Data.V3.Huichuan.AccountReportCityRegion.RegionFirst_Field:
                    case Prilarix.Data.V3.Huichuan.AccountReportCityRegion.Device_Field:
                        newCol = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(null), null);
                        advColType = new MSearchColumnType(column, FilterEnum.String);
                        break;
                    case Prilarix.Data.V3.Huichuan.AccountReportCityRegion.CityStatus_Field:
                        List<MEnumFilterItem> enums = new List<MEnumFilterItem>();
                        // The enum filter offers values 0, 1 and 2. On export, 0 and any unknown
                        // value get the same default label.
                        enums.Add(new MEnumFilterItem() { Text = "其他", Value = 0 });
                        enums.Add(new MEnumFilterItem() { Text = "待申请", Value = 1 });
                        enums.Add(new MEnumFilterItem() { Text = "已开通", Value = 2 });
                        newCol = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(enums, null), null);
                        advColType = new MSearchColumnType(column, FilterEnum.Enum, enums);
                        break;
                    default:
                        //大部分列都是数值
                        var title = column.Title;
                        // The suffix test is case sensitive and stops at the first match. For
                        // example, a name ending in "rate" gets "（权重）" added to its title, and the
                        // next checks are skipped.
                        if (column.Name.EndsWith("rate"))
                        {
                            title += "（权重）";
                        }
                        else if (column.Name.EndsWith("conver"))
                        {
                            title += "（转化）";
                        }
                        else if (column.Name.EndsWith("_avg"))
                        {
                            title += "（平均）";
                        }

                        newCol = new ExGridDataColumn(column, title, false, true, new ExGridDataFilterDigit(null), null);
                        advColType = new MSearchColumnType(column, FilterEnum.Digit, null, title, "", true);
                        break;
                }
            }
            catch (Exception ex)
            {
                // On an exception both outputs are null. GetGridColumn then skips the grid column,
                // and IniAdvSearchColumns skips the search column.
                newCol = null;
                advColType = null;
                Prilarix.HuiChuan.Settings.Logger.Error("AccountReport UseSqlColumnToUIColumn 错误", ex);
            }
        }

        /// <summary>自定义搜索时间范围</summary>
        private WhereBuilder FilterDateRange(SqlColumn column, MSearchFilter filter)
        {
            // At least two values are needed. The first and second are turned into day numbers and
            // used as an inclusive range. With fewer values the method returns null.
            if (filter.FilterItem.ValueList.Count > 1)
            {
                var sTime = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                var eTime = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));

                return column.Column >= sTime & column.Column <= eTime;
            }
            return null;
        }
    }
}
