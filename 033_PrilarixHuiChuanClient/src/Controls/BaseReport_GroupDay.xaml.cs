/*
 * Shows a per-day report for ad groups in a WPF data grid, with column filters, an extra summary
 * row, saved advanced-search templates and export to a spreadsheet. The constructor wires the
 * grid's callbacks. Whenever the grid needs data, GetIndex turns the selected tree items, the date
 * range, the device and the grid's own condition into one SearchIndex per item. Those indexes run
 * against the shared _searchCache built from GetCommand, while the summary row runs a separate
 * query. ColumnToExColumn is the single mapping from a SQL column to a grid column and an
 * advanced-search column type, used both for the layout and for the static _AdvSearchColumnTypes
 * list, which is filled on a pool thread. ExportValue turns raw cell values into display text when
 * exporting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using HcDb = Prilarix.Data.V3.HuiChuan;
using ModuleBaseReportDayDataHelper = Prilarix.HuiChuan.Client.Helpers.OperationHelper;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// BaseReport_GroupDay.xaml 的交互逻辑
    /// </summary>
    public partial class BaseReport_GroupDay : MainControlContent
    {
        #region ==私有变量==
        /// <summary>
        /// 缓存对象
        /// </summary>
        private SearchCache _searchCache = null;

        /// <summary>
        /// 页面唯一标识
        /// </summary>
        private readonly string _unique = string.Empty;

        /// <summary>
        /// 查询帮助类
        /// </summary>
        private ModuleBaseReportDayDataHelper queryHelper = new ModuleBaseReportDayDataHelper();

        /// <summary>
        /// 默认显示的栏位
        /// </summary>
        private static readonly List<ColumnConfigEnum> _DefaultConfigColumn = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.BaseReportDay_AccountName,
            ColumnConfigEnum.BaseReportDay_Day,
            ColumnConfigEnum.BaseReportDay_Platform,
            ColumnConfigEnum.BaseReportDay_CostRate,
            ColumnConfigEnum.BaseReportDay_Device,
            ColumnConfigEnum.BaseReportDay_BdAdvId,
            ColumnConfigEnum.BaseReportDay_BdAdgroupId,
        };
        #endregion

        #region ==构造函数==
        /// <summary>
        /// 构造函数
        /// </summary>
        public BaseReport_GroupDay()
        {
            //初始化控件
            this.InitializeComponent();

            // Starts empty, so GetIndex yields no indexes and nothing is queried until items are
            // selected; it must be non-null before any load, because GetIndex iterates it
            // directly.
            this.SelectTreeItems = new List<MLeftTreeFilter>();

            // The full type name serves as the page key: for the grid's search key, for template
            // storage, for pool-thread names and as the prefix of log messages.
            _unique = this.GetType().FullName;

            // One cache built on the joined report command; the same instance goes to InitDataGrid
            // and ResetColumn, and GetIndex writes the current sort onto it.
            _searchCache = new SearchCache(GetCommand());

            // The grid pulls its search indexes and its rows through these two delegates; both end
            // in GetIndex.
            this.JwDataGrid_Report.GetSearchIndex = this.GetSearchIndex;
            this.JwDataGrid_Report.LoadData = this.JwDataGrid_Report_LoadData;

            this.JwDataGrid_Report.SearchWatermark = "请输入计划名称";
            // The search key appends the integer property value of the campaign filter type to the
            // page key, keeping it apart from other searches on this page type.
            this.JwDataGrid_Report.SearchUnique = _unique + MEnumFilterItemType.AccountGroup_Campaign.GetPropertyValue<int>();
            this.JwDataGrid_Report.TrackingFilterEvent += this.JwDataGrid_Report_TrackingFilterEvent;
            this.JwDataGrid_Report.TrackingSortChangedEvent += this.JwDataGrid_Report_TrackingSortChangedEvent;
            this.JwDataGrid_Report.TrackingTextSearchEvent += this.JwDataGrid_Report_TrackingTextSearchEvent;

            
            this.Button_Export.Click += Button_Export_Click;

            // Loads the stored templates on a pool thread so the constructor does not wait on
            // storage.
            this.IniAdvSearchCondition();

            //计算行的回调委托
            this.JwDataGrid_Report.SummaryRowDelegate = this.SummaryRowDelegate;

            // Builds the columns and hands the grid the cache and frozen-column count; on failure
            // the error is only logged.
            this.IniDataGridColumn();
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            this.JwDataGrid_Report.ToRefreshData();
        }

        #region IniDataGridColumn IniDataGridColumn()==初始化表格列==

        /// <summary>
        /// 初始化表格列
        /// </summary>
        private void IniDataGridColumn()
        {
            try
            {
                List<ExGridDataColumn> gridColumns= GetExGridDataColumns(out int frozenColumnCount);

                // Passes the cache, the column list and the frozen count computed by
                // GetExGridDataColumns.
                this.JwDataGrid_Report.InitDataGrid<ExGridDataColumn>(this._searchCache, gridColumns, null, frozenColumnCount, 120, 50, 800);

                // Builds the advanced-search column list off the UI thread; DsplayAdvController
                // uses the same thread name when it rebuilds the list.
                ThreadHelper.Pool(this.InitMSearchColumnType, _unique + "InitMSearchColumnType");
            }
            catch (Exception ex)
            {
                // Exceptions, including a missing day column in GetExGridDataColumns, are logged
                // and swallowed, leaving the grid without configured columns.
                IOCManager.Instance.Logger.Error("初始化表格列出错", ex);
            }
        }
        #endregion

        #region GetExGridDataColumns List<ExGridDataColumn> GetExGridDataColumns()==获取表格列配置==

        /// <summary>
        /// 获取表格列配置
        /// </summary>
        private List<ExGridDataColumn> GetExGridDataColumns(out int frozenColumnCount)
        {
            int gridColumnHash;
            // Gets the configured column list, given the default set above; each entry's name is
            // matched against the report's display columns below.
            List<ExColumnConfigModel> columnList = ColumnConfigHelper.GetColumnConfig(_DefaultConfigColumn, out gridColumnHash);

            List<ExGridDataColumn> gridColumns = new List<ExGridDataColumn>();

            // The count starts at 3 and gains one for each fixed configured entry found in
            // DisplayBaseDayColumn. For example, two fixed matching entries give 5. A duplicate
            // entry leaves through continue before the increment.
            frozenColumnCount = 3;
            foreach (ExColumnConfigModel item in columnList)
            {
                SqlColumn sqlColumn;
                // Lookup is by lowercased name, so configured names that the report does not know
                // are dropped silently.
                if (BGroupReport.DisplayBaseDayColumn.TryGetValue(item.ColumnName.ToLower(), out sqlColumn))
                {
                    ExGridDataColumn exColumn;
                    // ColumnToExColumn sets exColumn to null if building the column throws, so
                    // such a column is skipped but can still raise the frozen count.
                    this.ColumnToExColumn(sqlColumn, out exColumn, out MSearchColumnType searchEx);
                    if (exColumn != null)
                    {
                        //如果相同列的栏位已经存在，则不再添加。
                        if (gridColumns.Any(p => p.ColumnName == item.ColumnName))
                            continue;
                        gridColumns.Add(exColumn);
                    }

                    if (item.IsFixed)
                    {
                        frozenColumnCount++;
                    }
                }
            }

            ExGridDataColumn exDayColumn;
            // The day column is always added at position 0, whatever the configuration. The
            // indexer throws if the day name is absent, and each caller catches that.
            this.ColumnToExColumn(BGroupReport.DisplayBaseDayColumn[PublicSqlColumn.CommonDay.Name.ToLower()], out exDayColumn, out MSearchColumnType searchExDay);
            gridColumns.Insert(0, exDayColumn);

            return gridColumns;
        }
        #endregion

        #endregion

        #region ==查询条件==
        /// <summary>
        /// 获取查询索引
        /// </summary>
        private SearchIndex[] GetIndex(ExGridDataCondition condition)
        {
            // Builds one index per selected tree item. Each index carries its own where clause and
            // the database index derived from that item's account id.
            List<SearchIndex> indexs = new List<SearchIndex>();
            // Both ends of the date range are turned into integer day keys and compared
            // inclusively below.
            int startDay = DateTimeHelper.GetDay(_SDate);
            int endDay = DateTimeHelper.GetDay(_EDate);
            foreach (MLeftTreeFilter item in this.SelectTreeItems)
            {
                WhereBuilder where = new WhereBuilder();
                // A negative _Device means every device; zero or above adds an equality clause on
                // the report's device.
                if (_Device >= 0)
                {
                    where.And(HcDb.GroupReport.Device == _Device);
                }
                // A null or empty id list puts no group restriction on that account; otherwise the
                // group ids are matched as a set.
                if (item.Ids != null && item.Ids.Count > 0)
                {
                    where.And(HcDb.GroupList.GroupId == item.Ids.ToArray());
                }
                where.And(HcDb.GroupReport.Day >= startDay & HcDb.GroupReport.Day <= endDay);
                where.And(condition.Where);

                SearchIndex index = new SearchIndex();
                index.Index = DBKeyHelper.GetDBIndex(item.accId);
                index.Where = where;
                indexs.Add(index);
            }
            // Stores the grid's sort on the shared cache as a side effect. Data loads and summary
            // queries both pass through here, so each sets it.
            this._searchCache.Sort = condition.Sort;
            return indexs.ToArray();
        }

        /// <summary>
        /// 获取查询命令
        /// </summary>
        private Command GetCommand()
        {
            // Selects every display column. The inner joins keep only report rows that have a
            // group and an account. The left join on both group id and day keeps days with no
            // conversion data.
            Command command = HcDb.GroupReport.Select(BGroupReport.DisplayBaseDayColumn.Values.ToArray());
            command.InnerJoin(HcDb.GroupList, new ColumnPair(HcDb.GroupList.GroupId, HcDb.GroupReport.GroupId));
            command.InnerJoin(HcDb.Account, new ColumnPair(HcDb.Account.AccountId, HcDb.GroupList.AccountId));
            command.LeftJoin(HcDb.GroupReportConvert,
                new ColumnPair(HcDb.GroupReport.GroupId, HcDb.GroupReportConvert.GroupId),
                new ColumnPair(HcDb.GroupReport.Day, HcDb.GroupReportConvert.Day));
            return command;
        }

        /// <summary>
        /// 获取计算行查询命令
        /// </summary>
        private Command GetSummaryColumnCommand()
        {
            // The summary selects the summary columns and has no conversion join, unlike
            // GetCommand.
            Command command = HcDb.GroupReport.Select(BGroupReport.DisplayBaseDaySummaryColumn.Values.ToArray());
            command.InnerJoin(HcDb.GroupList, new ColumnPair(HcDb.GroupList.GroupId, HcDb.GroupReport.GroupId));
            command.InnerJoin(HcDb.Account, new ColumnPair(HcDb.Account.AccountId, HcDb.GroupList.AccountId));
            return command;
        }
        #endregion

        #region ==高级查询==

        #region JwDataGrid_Report_TrackingTextSearchEvent void JwDataGrid_Report_TrackingTextSearchEvent()==文本搜索处理==
        /// <summary>
        /// 文本搜索处理
        /// </summary>
        private void JwDataGrid_Report_TrackingTextSearchEvent(object sender)
        {
        }
        #endregion

        #region JwDataGrid_Report_TrackingSortChangedEvent void JwDataGrid_Report_TrackingSortChangedEvent()==排序处理==

        /// <summary>
        /// 排序处理
        /// </summary>
        private void JwDataGrid_Report_TrackingSortChangedEvent(object sender)
        {
            string sortField = string.Empty;

            JwDataGridColumnSort sortModel = sender as JwDataGridColumnSort;
            if (sortModel != null)
            {
                sortField = sortModel.ColumnSortName;
            }

        }
        #endregion

        #region L_TrackingFilterEvent void JwDataGrid_Report_TrackingFilterEvent()==筛选条件处理==
        /// <summary>
        /// 筛选条件处理
        /// </summary>
        private void JwDataGrid_Report_TrackingFilterEvent(object sender)
        {
        }
        #endregion

        #region IniAdvSearchCondition void IniAdvSearchCondition()==高级查询条件初始化==
        /// <summary>
        /// 高级查询的列
        /// </summary>
        private static List<MSearchColumnType> _AdvSearchColumnTypes = new List<MSearchColumnType>();

        /// <summary>
        /// 其他查询条件 - 模板添加按钮点击事件
        /// </summary>
        private void AdvSearch_Click(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            Border border = sender as Border;
            // The template item arrives through the Tag of the clicked Border; any other sender,
            // or a missing tag, does nothing.
            if (border != null) item = border.Tag as MAdvSearchTemplateItem;
            if (item == null)
                return;

            var where = this.GetAdvSearchWhere(item.Conditions);

            // A template whose conditions produce no clauses leaves the current filter and data
            // untouched.
            if (where.WhereCount <= 0)
                return;

            // The fixed key "MSearchAdvTemplates" plus the template name identify this custom
            // filter; Callback_AdvSearch_Template uses the same key.
            this.JwDataGrid_Report.SetFilterCustomWhere("MSearchAdvTemplates", item.TemplateName, where);
            this.JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 获取高级查询的条件
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            // Null or empty conditions return an empty builder whose WhereCount is 0, which
            // AdvSearch_Click treats as nothing to apply.
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }

            foreach (MAdvSearchColumnCondition item in conditions)
            {
                // Each condition becomes its own clause set; conditions that yield no clause are
                // skipped, and the rest are combined with AND.
                var column = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (column.WhereCount > 0)
                    where.And(column);
            }

            return where;

        }

        /// <summary>
        /// 高级搜索修改按钮点击
        /// </summary>
        private void ButtonAdvUpdate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                if (button == null)
                    return;
                MAdvSearchTemplateItem item = button.Tag as MAdvSearchTemplateItem;
                if (item == null)
                    return;

                ModuleAdvSearch module = new ModuleAdvSearch();
                // Opens the editor with the existing template; Callback_AdvSearch_Template
                // receives the result.
                module.IniAdvSearch(this._unique, _AdvSearchColumnTypes, this.Callback_AdvSearch_Template, item);

            }
            catch (Exception ex)
            {
                IOCManager.Instance.Logger.Error(_unique + "->高级搜索修改按钮点击出错", ex);
            }
        }

        /// <summary>
        /// 高级搜索删除按钮点击
        /// </summary>
        private void ButtonAdvDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                if (button == null)
                    return;
                MAdvSearchTemplateItem item = button.Tag as MAdvSearchTemplateItem;
                if (item == null)
                    return;

                if (JwMessageBox.Show("是否删除-" + item.TemplateName + "?", "删除", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Reloads the stored list and matches by UUID, since the tagged item may not
                    // be the same instance as the stored one.
                    var templates = AdvSearchManager.GetSearchTemplates(this._unique, DataCache.UserId, HcDb.DataBase);
                    MAdvSearchTemplateItem deleteItem = null;
                    foreach (MAdvSearchTemplateItem template in templates)
                    {
                        if (item.UUID == template.UUID)
                        {
                            deleteItem = template;
                            break;
                        }
                    }
                    if (deleteItem != null)
                    {
                        templates.Remove(deleteItem);
                    }

                    // The list is saved back whether or not a match was found, then the templates
                    // are reloaded.
                    AdvSearchManager.SaveTemplates(this._unique, DataCache.UserId, templates);
                    this.IniAdvSearchCondition();
                }

            }
            catch (Exception ex)
            {
                IOCManager.Instance.Logger.Error(_unique + "->高级搜索删除按钮点击出错", ex);
            }
        }

        /// <summary>
        /// 添加高级搜索按钮点击
        /// </summary>
        private void AdvSearchAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch module = new ModuleAdvSearch();
                // A null item opens the editor for a new template.
                module.IniAdvSearch(this._unique, _AdvSearchColumnTypes, this.Callback_AdvSearch_Template, null);
            }
            catch (Exception ex)
            {
                IOCManager.Instance.Logger.Error(_unique + "->添加高级搜索按钮点击出错", ex);
            }
        }

        /// <summary>
        /// 高级搜索查询回调，设置查询条件，刷新表格 
        /// </summary>
        private void Callback_AdvSearch_Template(MAdvSearchTemplateItem template)
        {
            // Templates are reloaded even when the callback brings no template.
            IniAdvSearchCondition();
            if (template == null)
                return;
            // Unlike AdvSearch_Click, an empty where is still set as the filter and the grid is
            // refreshed.
            var where = this.GetAdvSearchWhere(template.Conditions);
            this.JwDataGrid_Report.SetFilterCustomWhere("MSearchAdvTemplates", template.TemplateName, where);

            this.JwDataGrid_Report.ToRefreshData();
        }


        /// <summary>
        /// 高级搜索初始化
        /// </summary>
        private void IniAdvSearchCondition()
        {
            // Runs InitTemplates on a pool thread under an empty thread name.
            ThreadHelper.Pool(this.InitTemplates, "");
        }

        /// <summary>
        /// 高级搜索初始化
        /// </summary>
        private void InitTemplates()
        {
            AdvSearchManager.GetSearchTemplates(this._unique, DataCache.UserId, HcDb.DataBase);

            InvokeHelper.BeginInvoke(() =>
            {
            }, null);
        }
        #endregion

        #endregion

        #region ==初始化列头筛选==
        /// <summary>
        /// 获取单个 ExGridDataColumn
        /// </summary>
        /// <param name="sqlColumn">数据库列</param>
        /// <param name="exGridDataColumn">表格列</param>
        /// <param name="searchEx">筛选列</param>
        private void ColumnToExColumn(SqlColumn sqlColumn, out ExGridDataColumn exGridDataColumn, out MSearchColumnType searchEx)
        {
            try
            {
                // Every comparison in this method uses lowercased names.
                string columnName = sqlColumn.Name.ToLower();
                if (columnName == PublicSqlColumn.CommonDay.Name.ToLower())
                {
                    // The day column uses the custom range filter Column_ColumnDay_ColumnFilter.
                    // Its searchEx is null, so InitMSearchColumnType leaves it out of advanced
                    // search.
                    exGridDataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Custom, null,
                        new ExGridDataFilterCustomDelegate(this.Column_ColumnDay_ColumnFilter)));
                    exGridDataColumn.ColumnTitle = "推广平台";
                    searchEx = null;
                }
                else if (columnName == PublicSqlColumn.CommonAccountName.Name.ToLower()
                    || columnName == PublicSqlColumn.CommonCampaign.Name.ToLower()
                    || columnName == PublicSqlColumn.CommonAdgroup.Name.ToLower()
                    || columnName == PublicSqlColumn.CommonMaterial.Name.ToLower())
                {
                    // Name-like columns get a text filter in the grid and a text box in advanced
                    // search.
                    exGridDataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText(null), null);
                    searchEx = new MSearchColumnType(sqlColumn, FilterEnum.TextBox, null);
                }
                else if (columnName == PublicSqlColumn.CommonBdAdvId.Name.ToLower()
                    || columnName == PublicSqlColumn.CommonBdAdgroupId.Name.ToLower())
                {
                    exGridDataColumn = new ExGridDataColumn(sqlColumn,true, true, new ExGridDataFilterText(null), null);
                    searchEx = new MSearchColumnType(sqlColumn, FilterEnum.TextBox, null);
                }
                else if (columnName == PublicSqlColumn.CommonDeviceFlag.Name.ToLower())
                {
                    // Device-flag values 1, 2 and 4 match the flag texts that ExportValue writes
                    // for the same column.
                    List<MEnumFilterItem> enums = new List<MEnumFilterItem>();
                    enums.Add(new MEnumFilterItem() { Text = "全部设备", Value = 1 });
                    enums.Add(new MEnumFilterItem() { Text = "移动端", Value = 2 });
                    enums.Add(new MEnumFilterItem() { Text = "电脑端", Value = 4 });
                    exGridDataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(enums, null), null);
                    searchEx = new MSearchColumnType(sqlColumn, FilterEnum.Enum, enums);
                }
                else if (columnName == PublicSqlColumn.CommonDevice.Name.ToLower())
                {
                    // Device values 0, 1 and 2 belong to this column; ExportValue maps it through
                    // BFilterDeviceModel instead.
                    List<MEnumFilterItem> enums = new List<MEnumFilterItem>();
                    enums.Add(new MEnumFilterItem() { Text = "全部设备", Value = 0 });
                    enums.Add(new MEnumFilterItem() { Text = "电脑端", Value = 1 });
                    enums.Add(new MEnumFilterItem() { Text = "移动端", Value = 2 });
                    exGridDataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(enums, null), null);
                    searchEx = new MSearchColumnType(sqlColumn, FilterEnum.Enum, enums);
                }
                else
                {
                    // Any other column is numeric. Its title gains a label from its name suffix,
                    // checked in order click rate, cost rate, CTR, and the first match wins. For
                    // example, a name ending in CostRateSuffix gets PublicLabel.CommonCostRate
                    // appended.
                    string title = sqlColumn.Title;
                    if (sqlColumn.Name.EndsWith(BHcClickDecimalColumn.HcClickRateSuffix))
                    {
                        title += PublicLabel.CommonClickRate;
                    }
                    else if (sqlColumn.Name.EndsWith(BHcClickDecimalColumn.CostRateSuffix))
                    {
                        title += PublicLabel.CommonCostRate;
                    }
                    else if (sqlColumn.Name.EndsWith(BHcClickDecimalColumn.CtrRateSuffix))
                    {
                        title += PublicLabel.CommonCtr;
                    }
                    exGridDataColumn = new ExGridDataColumn(sqlColumn, title, false, true, new ExGridDataFilterDigit(null), null);
                    searchEx = new MSearchColumnType(sqlColumn, FilterEnum.Number, null, title);
                }
            }
            catch (Exception ex)
            {
                // On failure both outputs are null; every caller checks for null before using
                // them.
                exGridDataColumn = null;
                searchEx = null;
                IOCManager.Instance.Logger.Error("表格列筛选-初始化表格列-错误信息:", ex);
            }
        }

        private WhereBuilder Column_ColumnDay_ColumnFilter(SqlColumn column, MSearchFilter filter)
        {
            // At least two values are needed: the first is the start date, the second the end
            // date, and extra values are ignored. Both become day keys in an inclusive range. With
            // fewer than two values it returns null, which adds no clause.
            if (filter.FilterItem.ValueList.Count > 1)
            {
                int startDay = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                int endDay = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));
                return column.Column >= startDay & column.Column <= endDay;
            }
            return null;
        }

        /// <summary>
        /// 为表格列筛选控件赋值
        /// </summary>
        private void InitMSearchColumnType()
        {
            try
            {
                // Assigns a new list instead of clearing the static one. The list is shared by
                // every instance, and code already holding the old list keeps a stable copy while
                // this runs on a pool thread.
                _AdvSearchColumnTypes = new List<MSearchColumnType>();
                foreach (KeyValuePair<string, SqlColumn> kv in BGroupReport.DisplayBaseDayColumn)
                {
                    ExGridDataColumn exGridDataColumn;
                    MSearchColumnType searchEx;
                    // Only searchEx is kept here. Columns whose searchEx is null, such as the day
                    // column or one that failed to build, are excluded.
                    this.ColumnToExColumn(kv.Value, out exGridDataColumn, out searchEx);
                    if (searchEx != null)
                        _AdvSearchColumnTypes.Add(searchEx);
                }
            }
            catch (Exception ex)
            {
                IOCManager.Instance.Logger.Error("表格列筛选-为表格列筛选赋值-错误信息:", ex);
            }
        }
        #endregion

        #region ==刷新高级查询==
        /// <summary>
        /// 刷新高级查询
        /// </summary>
        internal void DsplayAdvController()
        {
            try
            {
                // Rebuilds the column layout from the current configuration, refreshes the
                // advanced-search list in the background, then resets the grid on the same cache
                // and reloads it.
                List<ExGridDataColumn> gridColumns = this.GetExGridDataColumns(out int frozenColumnCount);
                ThreadHelper.Pool(this.InitMSearchColumnType, _unique + "InitMSearchColumnType");

                //初始化表格

                this.JwDataGrid_Report.ResetColumn(this._searchCache, gridColumns, null, frozenColumnCount);

                this.JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                IOCManager.Instance.Logger.Error("刷新高级查询出错", ex);
            }
        }

        #endregion

        #region ==表格搜索相关操作==
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            return this.GetIndex(condition);
        }

        private IJwDataGridItem[] JwDataGrid_Report_LoadData(ExGridDataCondition condition)
        {
            // Runs the cached command against every per-account index and builds a
            // BaseReportGroupDayItem for each result row.
            IJwDataGridItem[] items = this._searchCache.GetIndexs<BaseReportGroupDayItem>(this.GetIndex(condition));

            return items;
        }

        private IJwDataGridItem SummaryRowDelegate(ExGridDataCondition condition, List<IJwDataGridItem> items)
        {
            // The summary comes from its own query over the same indexes, not from the rows
            // already loaded.
            return this.GetSummaryRow(condition);
        }
        #endregion ==表格搜索相关操作END==

        #region ==计算行核心算法==
        /// <summary>
        /// 获取顶部计算行
        /// </summary>
        /// <returns></returns>
        private IJwDataGridItem GetSummaryRow(ExGridDataCondition condition)
        {
            var cmd = GetSummaryColumnCommand();

            var adGroupIndex = this.GetIndex(condition);
            // The helper receives the grid, the summary command, the indexes and both column maps,
            // so summary values can be laid out against the display columns.
            return queryHelper.CreateSummaryRow(this.JwDataGrid_Report, cmd, adGroupIndex, 
                BGroupReport.DisplayBaseDaySummaryColumn, BGroupReport.DisplayBaseDayColumn);
        }
        #endregion

        #region ==导出相关操作==
        /// <summary>
        /// 导出为xlsx 
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the grid's data as a flow under the name "账户分组", sending every cell
                // through ExportValue.
                ExportHelper.ExportByFlow(this.JwDataGrid_Report, "账户分组", ExportValue);
            }
            catch (Exception ex)
            {
                IOCManager.Instance.Logger.Error("导出为xlsx 出错", ex);
            }
        }

        private object ExportValue(DataReaderItem a ,SqlColumn column)
        {
            string value = (string)a[column];

            // A null or empty value is written as "无" before any column-specific handling.
            if (value == null || string.IsNullOrEmpty(value))
                return "无";

            // The column is identified by its lowercased Name, or by AsName when it has no name.
            string columnName = column.Name?.ToLower();
            if (string.IsNullOrEmpty(columnName))
                columnName = column.AsName;

            if (columnName == PublicSqlColumn.CommonPlatform.Name.ToLower())
            {
                string platformName;
                // The value is parsed as an int, with 0 when it cannot be parsed. A code that is
                // not in PlatformName is written as "无".
                if (FilterManager.PlatformName.TryGetValue(MyConvert.ToInt(value, 0), out platformName))
                    return platformName;
                return "无";
            }
            if (columnName == PublicSqlColumn.CommonCampaignStatus.Name.ToLower())
                return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(value, 0));
            if (columnName == PublicSqlColumn.CommonCampaignSwitch.Name.ToLower())
                return CommonTypeManager.GetPauseDesc(value);
            if (columnName == PublicSqlColumn.CommonDevice.Name.ToLower())
            {
                // Only the PC and MOBILE values get their own text; every other value, including
                // 0, is written as "全部设备".
                switch ((int)a[column])
                {
                    case (int)BFilterDeviceModel.PC:
                        return "电脑端";
                    case (int)BFilterDeviceModel.MOBILE:
                        return "移动端";
                    default:
                        return "全部设备";
                }
            }
            if (columnName == PublicSqlColumn.CommonDay.Name.ToLower())
            {
                // The integer day key is turned back into a date and written as yyyy-MM-dd.
                DateTime dt = DateTimeHelper.GetDateTimeByDay((int)a[column]);
                return dt.ToString("yyyy-MM-dd");
            }
            if (columnName == PublicSqlColumn.CommonHour.Name.ToLower())
            {
                int hour = (int)a[column];
                string hourStr = hour.ToString();
                // Single-digit hours get a leading zero. For example, 7 gives "07:00:00 ~
                // 07:59:59", and 14 gives "14:00:00 ~ 14:59:59".
                if (hour < 10)
                    hourStr = "0" + hour;
                return hourStr + ":00:00 ~ " + hourStr + ":59:59";
            }
            if (columnName == PublicSqlColumn.CommonDeviceFlag.Name.ToLower())
            {
                int deviceFlag = (int)a[column];
                switch (deviceFlag)
                {
                    case 1:
                        return "全部设备";
                    case 2:
                        return "移动端";
                    case 4:
                        return "电脑端";
                    case 8:
                        return "设备类型8";
                    case 16:
                        return "设备类型16";
                    case 32:
                        return "设备类型32";
                }
                // A value outside the listed flags is written as its number, so 6 becomes "6".
                return deviceFlag.ToString();
            }

            // Rate columns, recognised by their lowercased name in DicRateName, become a
            // two-decimal percentage, for example 3.5 gives "3.50%".
            if (!string.IsNullOrEmpty(column.Name) && ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
            {
                return GetRateString(value);
            }
            else if (column.Column.Type == DataType.Decimal)
            {
                // Other decimal columns are written with two decimals, for example 12.3 gives
                // "12.30".
                return ((double)a[column]).ToString("f2");
            }
            return value;
        }

        private string GetRateString(object value)
        {
            // A value that cannot be converted becomes 0, giving "0.00%".
            return MyConvert.ToDouble(value, 0).ToString("f2") + "%";
        }
        #endregion ==导出相关操作END==
    }

}
