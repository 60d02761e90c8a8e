/*
 * Shows per-account statistics from AccountReportConvertStatis, inner-joined with Account, in a
 * WPF report grid, and lets the user export it and apply saved advanced filters. The constructor
 * builds one SearchCache around the list query, wires the grid's delegates and events, and builds
 * the columns from the user's column configuration. On each load, GetSearchIndex turns every
 * selected left-tree entry into a SearchIndex that carries the grid's where clause, refreshes that
 * index's statistics for the current date range and device, and stores the grid's sort on the
 * shared cache. The summary row runs an aggregate query with the same join over those same
 * indexes. Advanced-filter templates draw their columns from a static AdvSearchColumns list that
 * is filled on a pool thread, and each applied template becomes a named custom where on the grid
 * followed by a refresh.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using Prilarix.Login.V3;
using ReportLinkQuerys = Prilarix.HuiChuan.Client.Helpers.OperationHelper;
using LOG = Prilarix.HuiChuan.Client.MyLog;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>报表-推广账户统计</summary>
    public partial class BaseReport_AccountStatic : MainControlContent
    {
        #region 声明

        #region 内部公开变量

        /// <summary> 累计日期文本 </summary>
        internal static Func<string> SDateStrFunc;
        /// <summary>
        /// Calls whichever delegate was assigned most recently, so it returns the date range of the
        /// last constructed instance; it must only be called after at least one instance exists,
        /// because until then the field is null.
        /// </summary>
        internal static string GetDayText() => SDateStrFunc();

        /// <summary>
        /// Built once in the constructor from the list query and shared by InitDataGrid,
        /// ResetColumns and LoadData; GetSearchIndex also writes the current sort into it.
        /// </summary>
        private SearchCache searchCache;
        /// <summary>
        /// Keys the grid's search storage, the thread-pool task names and the advanced-filter
        /// template store, so it has to be set before BindEvent runs.
        /// </summary>
        private readonly string ControlUnique;

        /// <summary> 汇总 </summary>
        private ReportLinkQuerys LinkQuerys = new ReportLinkQuerys();

        #endregion

        #region 静态变量

        /// <summary>
        /// Column configuration categories passed to ColumnConfigHelper.GetColumnConfig to get the
        /// user's column layout for this report.
        /// </summary>
        private readonly static List<ColumnConfigEnum> DataGridCode = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.AccountConvertStatusType,
            ColumnConfigEnum.AccountConvertOnOffType,
            ColumnConfigEnum.AccountConvertYesOrNoType,
            ColumnConfigEnum.AccountConvertTimeType,
            ColumnConfigEnum.AccountConvertSysFeed,
            ColumnConfigEnum.AccountConvertBalance,
            ColumnConfigEnum.AccountConvertPauseReason
        };

        /// <summary> 高级筛选列集合 API </summary>
        private static List<MSearchColumnType> AdvSearchColumns = new List<MSearchColumnType>();

        #endregion


        #endregion

        #region 构造函数

        /// <summary>报表-推广账户统计</summary>
        public BaseReport_AccountStatic()
        {
            // Assigned before anything else because BindEvent and the advanced-filter handlers
            // build their keys from it.
            this.ControlUnique = "ConvertReport_AccountStatic";//控件标签

            this.InitializeComponent();
            // Starts empty, so GetSearchIndex returns no indexes until something fills the
            // selection.
            SelectTreeItems = new List<MLeftTreeFilter>();

            // The cache gets its base query here, before InitDataGrid hands the cache to the grid.
            searchCache = new SearchCache(db_Command(), new Column[] { });

            //事件绑定
            this.BindEvent();

            //初始化列表
            this.InitDataGrid();

            // Overwrites the static delegate, so GetDayText follows the newest instance's _SDate
            // and _EDate.
            SDateStrFunc = this.GetSDateStr;
        }

        #region 事件
        /// <summary>
        /// 事件绑定
        /// </summary>
        private void BindEvent()
        {
            // The grid calls back into GetSearchIndex and LoadData to get its query indexes and
            // its rows.
            this.JwDataGrid_Report.GetSearchIndex = this.GetSearchIndex;
            this.JwDataGrid_Report.LoadData = this.JwDataGrid_Report_LoadData;

            this.JwDataGrid_Report.SearchWatermark = "渠道、账户名称、账户ID";//搜索水印
            // Gives the search key "ConvertReport_AccountStatic_307".
            this.JwDataGrid_Report.SearchUnique = this.ControlUnique + "_" + 307;
            // The three tracking handlers only record usage events and have no effect on the data.
            this.JwDataGrid_Report.TrackingFilterEvent += DataGrid_Report_TrackingFilterEvent;
            this.JwDataGrid_Report.TrackingSortChangedEvent += DataGrid_Report_TrackingSortChangedEvent;
            this.JwDataGrid_Report.TrackingTextSearchEvent += DataGrid_Report_TrackingTextSearchEvent;

            this.Button_Export.Click += this.Button_Export_Click;

            //高级筛选项
            this.BindAdvSearch();

            //聚合求和
            this.JwDataGrid_Report.SummaryRowDelegate = this.SummaryRow;
        }
        /// <summary>刷新数据</summary>
        public override void RefreshData()
        {
            this.JwDataGrid_Report.ToRefreshData();
        }
        #endregion

        #endregion


        #region 数据获取

        #region 表达式
        /// <summary>
        /// 获取表达式
        /// </summary>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            // One SearchIndex per selected tree entry; when nothing is selected the returned array
            // is empty, so no rows load and no statistics are refreshed.
            List<SearchIndex> listReturn = new List<SearchIndex>();
            foreach (MLeftTreeFilter chaell in SelectTreeItems)
            {
                SearchIndex item = new SearchIndex();
                // The database index comes from the entry's accId.
                item.Index = DBKeyHelper.GetDBIndex(chaell.accId);
                //where
                WhereBuilder where = new WhereBuilder();
                where.And(condition.Where);
                // Each index gets its own WhereBuilder that wraps the grid's condition, so adding
                // to one index's where does not change the others.
                item.Where = where;
                listReturn.Add(item);

                #region 刷新缓存
                // Runs for every index each time this method is called, using the current _SDate,
                // _EDate and _Device, and it runs before any rows are read. LoadData and
                // SummaryRow each call this method, so one load that includes a summary triggers
                // it twice per index.
                Prilarix.HuiChuan.Helper.DBKeyHelper.ReportStatis(
                    Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis,
                    item.Index,
                    this._SDate,
                    this._EDate,
                    this._Device);
                #endregion
            }



            // The sort is stored on the shared cache, not inside the returned indexes.
            this.searchCache.Sort = condition.Sort;

            return listReturn.ToArray();
        }

        /// <summary> 加载数据 </summary>
        private IJwDataGridItem[] JwDataGrid_Report_LoadData(ExGridDataCondition condition)
        {
            // Rows are materialized as BaseReportAccountStaticItem from the indexes built for this
            // condition.
            IJwDataGridItem[] items = this.searchCache.GetIndexs<BaseReportAccountStaticItem>(this.GetSearchIndex(condition));
            return items;
        }
        #endregion

        #region Command

        /// <summary>
        /// 获取列表SQL
        /// </summary>
        /// <returns></returns>
        private Command db_Command()
        {

            // Selects every DisplayBaseStaticColumn value. GetColumns looks up grid columns in the
            // same dictionary, so every grid column is also part of this select.
            Command command = Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis
                .Select(BAccountReport.DisplayBaseStaticColumn.Values.ToArray());
            // Because of the inner join, statistics rows with no matching Account row are dropped.
            command
                //账户
                .InnerJoin(
                Prilarix.Data.V3.HuiChuan.Account,
                new ColumnPair(
                    Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.AccountId,
                    Prilarix.Data.V3.HuiChuan.Account.AccountId
                    )
                );

            return command;
        }

        /// <summary> 聚合 </summary>
        private IJwDataGridItem SummaryRow(ExGridDataCondition condition, List<IJwDataGridItem> items)
        {
            // Uses the summary column set but the same join and the same indexes as the list, so
            // the totals cover the same rows.
            Command command = GetSummryCommand();
            var searchindexs = this.GetSearchIndex(condition);

            // Both the summary and the display column dictionaries are passed, so the totals line
            // up with the displayed columns.
            return this.LinkQuerys.CreateSummaryRow(
                JwDataGrid_Report,
                command,
                searchindexs,
                BAccountReport.DisplayBaseStaticSummaryColumn,
                BAccountReport.DisplayBaseStaticColumn
                );
        }

        #region 统计汇总
        /// <summary>
        /// 获取统计SQL
        /// </summary>
        /// <returns></returns>
        private Command GetSummryCommand()
        {
            // Has the same join as db_Command; if one changes, change the other too or the totals
            // will cover different rows.
            Command command = Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis
                .Select(BAccountReport.DisplayBaseStaticSummaryColumn.Values.ToArray());
            command
                //账户
                .InnerJoin(
                Prilarix.Data.V3.HuiChuan.Account,
                new ColumnPair(
                    Prilarix.Data.V3.HuiChuan.AccountReportConvertStatis.AccountId,
                    Prilarix.Data.V3.HuiChuan.Account.AccountId
                    )
                );

            return command;
        }
        #endregion

        #endregion

        #endregion

        #region 导出
        /// <summary>
        /// 导出报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Export_ToList converts each cell. Any exception is logged and the user sees no
                // error message.
                ExportHelper.ExportByFlow(
                    JwDataGrid_Report,
                    "BaseReport_AccountStatic-推广账户统计报表",
                    this.Export_ToList
                    );
            }
            catch (Exception ex)
            {
                LOG.Log.Error("导出推广账户统计报表报错", ex);
            }
        }

        /// <summary>转换数据</summary>
        private Object Export_ToList(DataReaderItem rd, SqlColumn column)
        {
            // Name is lower-cased, but AsName is used as it is when Name is null or empty, so the
            // lowercase case labels below only match an AsName that is already lowercase.
            string column_name = column.Name?.ToLower();
            if (string.IsNullOrEmpty(column_name))
            {
                column_name = column.AsName;
            }
            // 累计日期
            if (column_name == "sdatestr")
            {
                // This column ignores the reader value and exports the report range as
                // "yyyy/MM/dd~yyyy/MM/dd".
                return GetSDateStr();
            }

            // A null cell, or a value that converts to an empty string, is exported as an empty
            // string before any formatting below.
            Object obj = rd[column];
            if (obj == null)
            {
                return string.Empty;
            }
            string value = MyConvert.ToString(obj);
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            // Cases match the lower-cased, table-qualified column name.
            switch (column_name)
            {
                // 账户状态
                case "accountconvert_account.convertaccountstatus":
                    // The numeric status is converted to its descriptive text.
                    var statusValue = MyConvert.ToInt(value);
                    return CommonTypeManager.GetBdStatusDesc(statusValue);
                // 账户开关
                case "accountconvert_account.accountswitch":
                    // The switch value is passed to GetPauseDesc as text.
                    return SDK.CommonTypeManager.GetPauseDesc(value);
                // 是否修改渠道
                case "accountconvert_account.isinvalid":
                    // 1 exports "正常" and 2 exports "计划id已修改"; any other value, including 0 (the
                    // "全部" filter value), exports an empty string.
                    int isValid = (int)rd[column];
                    switch (isValid)
                    {
                        case 2:
                            return "计划id已修改";
                        case 1:
                            return "正常";
                    }
                    return string.Empty;
                // 系统review资格
                case "hc_account.sysfeed":
                    MyConvert.ToInt(value);
                    return string.Empty;
                //投放时段
                case "account.datetype":
                    // The raw hour is zero-padded below ten, so 9 gives "09:00-09:00" and 14 gives
                    // "14:00-14:00".
                    var hour = (int)rd[column];
                    string hourText = MyConvert.ToString(hour);
                    if (hour < 10)
                        hourText = "0" + hour;
                    return $"{hourText}:00-{hourText}:00";
                default:
                    // Float columns use two decimals, so 3.456 gives "3.46" and 0 gives "0.00";
                    // every other type exports the converted string.
                    if (column.Column.Type== Prilarix.Data.V3.DataType.Float)
                    {
                        return ((double)rd[column]).ToString("#0.00");
                    }
                    return value;
            }

        }
        /// <summary> 格式化百分比 </summary>
        private string FormatSdate_Str(object value)
        {
            // "#0.##" drops trailing zeros, so 12.345 gives "12.35%" and 5 gives "5%".
            return MyConvert.ToDouble(value, 0).ToString("#0.##") + "%";
        }

        /// <summary> 累计日期文本 </summary>
        private string GetSDateStr()
        {
            // Reads _SDate and _EDate at call time, so an export reflects the range that is
            // current at that moment.
            return this._SDate.ToString("yyyy/MM/dd") + "~" + this._EDate.ToString("yyyy/MM/dd");
        }
        #endregion


        #region 列
        /// <summary>
        /// 初始化列表
        /// </summary>
        private void InitDataGrid()
        {
            try
            {
                int frozen;
                // GetColumns also returns the frozen column count that the grid needs.
                List<ExGridDataColumn> columns = GetColumns(out frozen);

                // The cache passed here is the one built in the constructor around db_Command.
                JwDataGrid_Report.InitDataGrid(
                    this.searchCache,
                    columns,
                    null,
                    frozen,
                    120,
                    50,
                    800);

                //初始化高级筛选项
                ThreadHelper.Pool(LoadAdvSearchColumns, $"{this.ControlUnique}_120531");
            }
            catch (Exception ex)
            {
                LOG.Log.Error("DataGridView_Account加载异常", ex);
            }
        }

        /// <summary>
        /// 重置列
        /// </summary>
        internal void ResetColumns()
        {
            try
            {
                int frozen;
                List<ExGridDataColumn> columns = GetColumns(out frozen);

                //初始化高级筛选项
                ThreadHelper.Pool(LoadAdvSearchColumns, $"{this.ControlUnique}_120531");

                // The column rebuild runs after the advanced-filter column load has been queued on
                // the pool.
                JwDataGrid_Report.ResetColumn(
                    this.searchCache,
                    columns,
                    null,
                    frozen);

                // Reloads the rows so they match the new column set.
                this.JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                LOG.Log.Error("推广账户统计报表重置列异常", ex);
            }
        }

        /// <summary>
        /// 获取列
        /// </summary>
        private List<ExGridDataColumn> GetColumns(out int frozen)
        {
            int frozenCount;
            List<ExColumnConfigModel> horizontalConfig = ColumnConfigHelper.GetColumnConfig(
                DataGridCode,
                out frozenCount);

            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();

            // Starts at 3 and rises by one for each fixed config entry found in the dictionary, so
            // two matching fixed entries give 5. Config entries with unknown names are skipped and
            // never counted.
            frozen = 3;
            foreach (ExColumnConfigModel model in horizontalConfig)
            {
                SqlColumn columnItem;

                // The config name is lower-cased before the lookup, so the dictionary keys must be
                // lowercase.
                if (BAccountReport.DisplayBaseStaticColumn.TryGetValue(model.ColumnName.ToLower(), out columnItem))
                {
                    ExGridDataColumn column;
                    MSearchColumnType advSearchColumn;

                    this.GetColumn(columnItem, out column, out advSearchColumn);

                    // GetColumn returns a null column after an exception, and that column is left
                    // out.
                    if (column != null)
                    {
                        columns.Add(column);
                    }


                    // A fixed entry counts toward frozen even when its column came back null.
                    if (!model.IsFixed)
                    {
                        continue;
                    }
                    frozen += 1;
                }
            }

            //序号放在首位
            columns.Insert(0, new ExGridDataColumn("序号", "sdatestr", null, 173));
            // A "序号" column bound to sdatestr is always inserted at index 0; in export that key
            // produces the date range text.
            return columns;
        }

        /// <summary> 初始化高级筛选列集合 API </summary>
        private void LoadAdvSearchColumns()
        {
            try
            {
                // A new list replaces the old one instead of clearing it. The field is static, so
                // all instances share the result, and this runs on a pool thread.
                AdvSearchColumns = new List<MSearchColumnType>();

                // Walks every display column, not only the configured ones. Columns that get no
                // advanced-filter entry (sdatestr, or any column whose build threw) are left out.
                foreach (var item in BAccountReport.DisplayBaseStaticColumn)
                {
                    ExGridDataColumn column;
                    MSearchColumnType advSearchColumn;

                    this.GetColumn(item.Value, out column, out advSearchColumn);

                    if (advSearchColumn == null)
                    {
                        continue;
                    }

                    AdvSearchColumns.Add(advSearchColumn);
                }
            }
            catch (Exception ex)
            {
                LOG.Log.Error("推广账户统计报表加载类型异常", ex);
            }
        }

        /// <summary>
        /// 获取列
        /// </summary>
        private void GetColumn(SqlColumn columnItem, out ExGridDataColumn column, out MSearchColumnType advSearchColumn)
        {
            try
            {
                // The cases match the lower-cased name, but the default branch tests suffixes on
                // the original Name, so "x_Percent" gets "(%)" and "x_percent" does not.
                switch (columnItem.Name.ToLower())
                {
                    case "sdatestr":
                        // The date column is filtered with a time picker whose where comes from
                        // ExportCustomWhere; it has no advanced-filter entry.
                        column = new ExGridDataColumn(columnItem, false, true, new ExGridDataFilter(JwDataGridFilterType.TimePicker, null, ExportCustomWhere), null);
                        column.ColumnTitle = "累计日期";

                        advSearchColumn = null;
                        break;
                    case "chanelname":
                    case "accountname":
                        // Channel and account names get a text filter in both the grid and the
                        // advanced filter.
                        column = new ExGridDataColumn(columnItem, true, true, new ExGridDataFilterText(null));
                        advSearchColumn = new MSearchColumnType(columnItem, FilterEnum.文本, null);
                        break;
                    case "accountconvert_account.isinvalid":
                        // The values 0, 1 and 2 match the text mapping used in Export_ToList; 0
                        // stands for "全部".
                        var filterItems = new List<MEnumFilterItem>();
                        filterItems.Add(new MEnumFilterItem { Text = "全部", Value = 0 });
                        filterItems.Add(new MEnumFilterItem { Text = "正常", Value = 1 });
                        filterItems.Add(new MEnumFilterItem { Text = "计划id已修改", Value = 2 });
                        column = new ExGridDataColumn(
                            columnItem,
                            false, true,
                            new ExGridDataFilterEnum(filterItems, null));
                        advSearchColumn = new MSearchColumnType(columnItem, FilterEnum.筛选, filterItems);
                        break;
                    default:
                        // The title gets a unit suffix, so a column ending in "_Cash" shows its
                        // title followed by "(元)"; any other name keeps its plain title and gets a
                        // numeric filter.
                        var ColumnName = columnItem.Title;
                        if (columnItem.Name.EndsWith("_Percent"))
                            ColumnName = ColumnName + "(%)";
                        else if (columnItem.Name.EndsWith("_Cash"))
                            ColumnName = ColumnName + "(元)";
                        else if (columnItem.Name.EndsWith("_Integer"))
                            ColumnName = ColumnName + "(个)";
                        column = new ExGridDataColumn(
                            columnItem,ColumnName,
                            false, true,
                            new ExGridDataFilterDigit(null)
                            );
                        advSearchColumn = new MSearchColumnType(columnItem, FilterEnum.数值, null, ColumnName);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Both outputs are null on failure, and each caller skips null results.
                column = null;
                advSearchColumn = null;
                LOG.Log.Error("推广账户统计报表加载列异常", ex);
            }
        }

        /// <summary>
        /// 导出筛选项
        /// </summary>
        /// <param name="column"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private WhereBuilder ExportCustomWhere(SqlColumn column, MSearchFilter filter)
        {
            // Needs at least two values: the first is the start and the second the end, each cut
            // to its day. The range is inclusive at both ends. With fewer than two values it
            // returns null and adds no constraint.
            if (filter.FilterItem.ValueList.Count > 1)
            {
                var start = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                var end = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));

                return (column.Column >= start) & (column.Column <= end);
            }

            return null;
        }
        #endregion

        #region API高级筛选
        /// <summary> 文本搜索埋点 </summary>
        private void DataGrid_Report_TrackingTextSearchEvent(object value)
        {
            // Records a text-search usage event with a fixed event code.
            TrackingManager.ClickAsync(ETrackCode.报表_推广渠道, 2001001, "文本搜索", "BaseReport_AccountStatic-推广账户统计报表");
        }
        /// <summary> 筛选埋点 </summary>
        private void DataGrid_Report_TrackingFilterEvent(object value)
        {
            ExGridDataColumn? gridDataColumn = value as ExGridDataColumn;
            TrackingManager.ClickAsync(ETrackCode.报表_推广渠道, 2002001, $"筛选：{gridDataColumn.ColumnName}", "BaseReport_AccountStatic-推广账户统计报表");
        }
        /// <summary> 排序埋点 </summary>
        private void DataGrid_Report_TrackingSortChangedEvent(object value)
        {
            string columnName = string.Empty;
            // When the value is not a JwDataGridColumnSort, the event is recorded with an empty
            // column name.
            JwDataGridColumnSort? gridDataColumnSort = value as JwDataGridColumnSort;
            if (gridDataColumnSort != null)
            {
                columnName = gridDataColumnSort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.报表_推广渠道, 2003001, $"排序：{columnName}", "BaseReport_AccountStatic-推广账户统计报表");
        }

        /// <summary> 应用高级筛选 </summary>
        private void BorderAdvSearch_Click(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem? template = null;

            // The template comes from the clicked Border's Tag; if there is none, nothing happens.
            Border? border = sender as Border;
            if (border != null)
            {
                template = border.Tag as MAdvSearchTemplateItem;
            }
            if (template == null)
            {
                return;
            }

            WhereBuilder where = this.GetAdvSearchWhere(template.Conditions);

            // When the template yields no clauses, the grid's existing filter and data are left as
            // they are.
            if (where.WhereCount <= 0)
            {
                return;
            }

            // The where is stored under the "API高级筛选" key with the template name as its label,
            // then the grid reloads.
            this.JwDataGrid_Report.SetFilterCustomWhere(
                "API高级筛选",
                template.TemplateName,
                where
                );

            this.JwDataGrid_Report.ToRefreshData();
        }
        /// <summary>
        /// 获取条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder searchWhere = new WhereBuilder();

            // Null or empty conditions return an empty builder with WhereCount 0.
            if (conditions == null || conditions.Count <= 0)
            {
                return searchWhere;
            }

            foreach (MAdvSearchColumnCondition condition in conditions)
            {
                // Conditions that produce no clause are skipped, and the rest are combined with
                // And.
                WhereBuilder where = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (where.WhereCount <= 0)
                {
                    continue;
                }

                searchWhere.And(where);
            }

            return searchWhere;
        }

        /// <summary> 编辑高级筛选 </summary>
        private void ButtonEditAdvSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button? button = sender as Button;
                if (button == null)
                {
                    return;
                }

                MAdvSearchTemplateItem? template = button.Tag as MAdvSearchTemplateItem;
                if (template == null)
                {
                    return;
                }

                // Opens the editor on the existing template with the shared AdvSearchColumns;
                // saving goes through AdvSearchCallback.
                ModuleAdvSearch adv = new ModuleAdvSearch();
                adv.IniAdvSearch(
                    ControlUnique,
                    AdvSearchColumns,
                    this.AdvSearchCallback,
                    template);
            }
            catch (Exception ex)
            {
                LOG.Log.Error(ControlUnique + "推广账户统计报表打开高级筛选异常", ex);
            }
        }

        /// <summary> 删除高级筛选 </summary>
        private void ButtonRemoveAdvSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button? button = sender as Button;
                if (button == null)
                {
                    return;
                }

                MAdvSearchTemplateItem? template = button.Tag as MAdvSearchTemplateItem;
                if (template == null)
                {
                    return;
                }

                // Nothing is deleted unless the user answers Yes.
                if (JwMessageBox.Show($"确定要删除【{template.TemplateName}】？",
                    "提示",
                    JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    return;
                }

                // Templates are reloaded from the store for this control and user, and the clicked
                // one is found by UUID, not by reference.
                var templates = AdvSearchManager.GetSearchTemplates(
                        ControlUnique,
                        DataCache.UserId,
                        Prilarix.Data.V3.HuiChuan.DataBase
                        );

                MAdvSearchTemplateItem? findModel = null;
                foreach (var model in templates)
                {
                    if (template.UUID == model.UUID)
                    {
                        findModel = model;
                        break;
                    }
                }

                // If no UUID matches, the list is saved back unchanged.
                if (findModel != null)
                {
                    templates.Remove(findModel);
                }

                AdvSearchManager.SaveTemplates(
                    ControlUnique,
                    DataCache.UserId,
                    templates);

                // Rebinds so the removed template disappears from the list.
                this.BindAdvSearch();
            }
            catch (Exception ex)
            {
                LOG.Log.Error(ControlUnique + "推广账户统计报表打开高级筛选异常", ex);
            }
        }

        /// <summary> 启用高级筛选 </summary>
        private void ButtonModuleAdvSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the editor with no template, so a new one is created.
                ModuleAdvSearch adv = new ModuleAdvSearch();
                adv.IniAdvSearch(
                    ControlUnique,
                    AdvSearchColumns,
                    this.AdvSearchCallback);
            }
            catch (Exception ex)
            {
                LOG.Log.Error(ControlUnique + "推广账户统计报表打开高级筛选异常", ex);
            }
        }

        /// <summary> 高级筛选回调 </summary>
        private void AdvSearchCallback(MAdvSearchTemplateItem item)
        {
            //更新高级筛选项
            BindAdvSearch();

            // The templates are rebound even when item is null; in that case the grid filter is
            // not changed.
            if (item == null)
            {
                return;
            }

            // Unlike BorderAdvSearch_Click, there is no WhereCount check here, so a template with
            // no usable conditions sets an empty where before the refresh.
            var where = this.GetAdvSearchWhere(item.Conditions);

            this.JwDataGrid_Report.SetFilterCustomWhere(
                "API高级筛选",
                item.TemplateName,
                where
                );

            this.JwDataGrid_Report.ToRefreshData();
        }

        /// <summary> 绑定高级筛选 </summary>
        private void BindAdvSearch()
        {
            // Template loading runs on a pool thread so the UI thread is not blocked.
            ThreadHelper.Pool(BindAdvSearch_Pool, "");
        }
        private void BindAdvSearch_Pool()
        {
            AdvSearchManager.GetSearchTemplates(
                        ControlUnique,
                        DataCache.UserId,
                        Prilarix.Data.V3.HuiChuan.DataBase
                        );

            InvokeHelper.BeginInvoke(() =>
            {
            });
        }
        #endregion
    }
}
