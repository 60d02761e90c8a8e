/*
 * Shows hourly plan performance as a paged grid, with per-column filters, a summary row, saved
 * advanced-search templates and export. The constructor creates a SearchCache around a query that
 * reads the hourly report table joined to plan, group and account. It then wires the grid
 * delegates and builds the columns from the user's saved column configuration. Whenever the grid
 * loads data or its summary row, GetSearchIndex turns the selected tree items, date range, device
 * and the grid's own filters into one query condition per account database. Export formats each
 * raw column value into readable text through ExportValueHandle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Model;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Bll;
using QuaveNor;
using Prilarix.HuiChuan.Client.Common;
using QuaveNor.Feed.Lanmenia;
using Prilarix.HuiChuan.Common;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Data.V3.Ellanix;
using HuiChuanDb = Prilarix.Data.V3.HuiChuan;
using SummaryRowGetHelper = Prilarix.HuiChuan.Client.Helpers.OperationHelper;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class BaseReport_PlanHour : MainControlContent
    {
        /// <summary>
        /// 通用查询缓存
        /// </summary>
        private SearchCache _SearchCache;

        /// <summary>
        /// Report key. It is reused as the prefix of the grid's search key, as the
        /// ThreadHelper.Pool task name, as the key of the saved advanced-search templates and as
        /// the prefix of log messages, so changing it detaches templates saved under the old key.
        /// </summary>
        private readonly string _UnifyKey = "BaseReport_PlanHour";

        /// <summary>
        /// Builds the summary row by running the summary query against the same search indexes as
        /// the grid.
        /// </summary>
        private SummaryRowGetHelper _SummaryRowGetHelper = new SummaryRowGetHelper();

        /// <summary>
        /// Column groups passed to ColumnConfigHelper to read the user's saved column layout and
        /// fixed flags.
        /// </summary>
        private static readonly List<ColumnConfigEnum> _ColumnConfigEnums = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.Date,
            ColumnConfigEnum.PlatformName,
            ColumnConfigEnum.Device,

            ColumnConfigEnum.BdStatus, ColumnConfigEnum.PauseReason,

        };

        /// <summary>
        /// Advanced-search column types, rebuilt from every display column by
        /// CreateAdvSearchColumnByDisplayColumn and handed to the add and edit template dialogs.
        /// The field is static, so each rebuild replaces the list seen by every instance of this
        /// control.
        /// </summary>
        private static List<MSearchColumnType> _SearchColumnType = new List<MSearchColumnType>();

        public BaseReport_PlanHour()
        {
            // Order matters here. SelectTreeItems must exist before any GetSearchIndex call, and
            // the cache must wrap the base query before InitTabGeneral passes it to InitDataGrid.
            InitializeComponent();

            SelectTreeItems = new List<MLeftTreeFilter>();
            _SearchCache = new SearchCache(GetBaseHourCommand());

            InitData();
            InitTabGeneral();
        }

        private void InitData()
        {
            // The grid calls back into GetSearchIndex and LoadData for every fetch, so these
            // delegates must be set before InitTabGeneral initialises the grid.
            JwDataGrid_Report.GetSearchIndex = GetSearchIndex;
            JwDataGrid_Report.LoadData = LoadData;
            JwDataGrid_Report.SearchWatermark = "请输入计划名称、账户邮箱";//搜索默认提示

            // Produces the key "BaseReport_PlanHour_Report_307", which ties this grid's search
            // state to this report alone.
            JwDataGrid_Report.SearchUnique = _UnifyKey + "_Report_" + 307; //保证一个按键唯一对应一个Data Grid
            JwDataGrid_Report.TrackingFilterEvent += Report_TrackingFilterEvent;
            JwDataGrid_Report.TrackingSortChangedEvent += Report_TrackingSortChangedEvent;
            JwDataGrid_Report.TrackingTextSearchEvent += Report_TrackingTextSearchEvent;

            Button_Export.Click += Button_Export_Click;

            // Loads the saved advanced-search templates for this report and user.
            AdvSearchViewBinding();
            JwDataGrid_Report.SummaryRowDelegate = JwDataGrid_Report_SummaryRowDelegate;
        }

        private void InitTabGeneral()
        {
            try
            {
                // Columns come from saved configuration. The fixedColumns count from
                // CreateBaseColumns tells the grid how many leading columns stay frozen.
                List<ExGridDataColumn> columns = CreateBaseColumns(out int fixedColumns);
                JwDataGrid_Report.InitDataGrid<ExGridDataColumn>(_SearchCache, columns, null, fixedColumns, 120, 50, 800);

                // The advanced-search column list is rebuilt through ThreadHelper.Pool, separately
                // from the grid columns.
                ThreadHelper.Pool(CreateAdvSearchColumnByDisplayColumn, _UnifyKey + "_Report");
            }
            catch (Exception err)
            {
                LogHelper.Logger.Error("InitTabGeneral出现异常", err);
            }
        }

        /// <summary>
        /// 根据用户保存的列信息，创建列
        /// </summary>
        /// <returns></returns>
        private List<ExGridDataColumn> CreateBaseColumns(out int fixedColumns)
        {
            // Filled by ColumnConfigHelper alongside the models.
            int needColumnWidth = 0;
            List<ExColumnConfigModel> models = ColumnConfigHelper.GetColumnConfig(_ColumnConfigEnums, out needColumnWidth);

            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            // Counting starts at 3 and grows by one for each saved column marked fixed. For
            // example, two fixed saved columns give 5.
            fixedColumns = 3;

            foreach (ExColumnConfigModel model in models)
            {
                // Saved column names are matched in lower case against the display column map.
                // Names that are not in the map are skipped and do not add to the fixed count.
                if (BPlanReport.DisplayBaseHourColumn.TryGetValue(model.ColumnName.ToLower(), out SqlColumn column))
                {
                    CreateColumn(column, out ExGridDataColumn gridColumn, out MSearchColumnType searchType);

                    if (gridColumn != null)
                    {
                        columns.Add(gridColumn);
                    }

                    if (model.IsFixed) fixedColumns = fixedColumns + 1;
                }
            }

            //统一把日期和时段放到前面
            CreateColumn(BPlanReport.DisplayBaseHourColumn["date"], out ExGridDataColumn dateColumn, out MSearchColumnType datbrilaViaType);
            // The date and hour columns are built apart from the saved configuration and always
            // inserted at positions 0 and 1, ahead of the configured columns.
            CreateColumn(BPlanReport.DisplayBaseHourColumn["date_hour"], out ExGridDataColumn hourColumn, out MSearchColumnType hourSearchType);
            columns.Insert(0, dateColumn);
            columns.Insert(1, hourColumn);

            return columns;
        }

        /// <summary>
        /// 给下面的条件筛选使用
        /// </summary>
        private void CreateAdvSearchColumnByDisplayColumn()
        {
            try
            {
                // A fresh list is assigned rather than cleared. Readers holding the previous list
                // keep a complete copy while the new one fills.
                _SearchColumnType = new List<MSearchColumnType>();
                //MSearchColumnType是高级搜索的
                foreach (KeyValuePair<string, SqlColumn> item in BPlanReport.DisplayBaseHourColumn)
                {
                    // Only the search type is kept here. Columns that yield no search type, such
                    // as date, stay out of the advanced-search list.
                    CreateColumn(item.Value, out ExGridDataColumn column, out MSearchColumnType searchType);
                    if (searchType != null)
                    {
                        _SearchColumnType.Add(searchType);
                    }
                }
            }
            catch (Exception err)
            {
                LogHelper.Logger.Error("CreateAdvSearchColumnByDisplayColumn出现异常", err);
            }
        }

        /// <summary>
        /// Maps one SQL column to its grid column and its advanced-search type by lower-case column
        /// name. Named cases get text or enum filters, and every other column falls to a digit
        /// filter with a unit suffix on its title. If anything throws, both outputs come back null.
        /// </summary>
        private void CreateColumn(SqlColumn column, out ExGridDataColumn gridColumn, out MSearchColumnType searchType)
        {
            try
            {
                gridColumn = null;
                searchType = null;

                switch (column.Name.ToLower())
                {
                    case "date":
                        {
                            // The date column uses a date-range filter whose condition is built by
                            // DateRangeFilter rather than by the filter itself. It gets no
                            // advanced-search type.
                            gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.DateTimeRange, null, DateRangeFilter)); //自定义搜索，这里只是使用适配的类型

                            gridColumn.ColumnTitle = "时间";

                            searchType = null;
                            break;
                        }
                    case "plan_id":
                        {
                            gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
                            searchType = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                            break;
                        }
                    // Both inventory names share one text filter setup, and they are the only
                    // columns built with true as the second constructor argument.
                    case "inventory_old":
                    case "inventory":
                        {
                            gridColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText());
                            searchType = new MSearchColumnType(column, FilterEnum.Text, null, "", "", true);
                            break;
                        }
                    case "delivery_mode":
                        {
                            List<MEnumFilterItem> values = new List<MEnumFilterItem>();
                            values.Add(new MEnumFilterItem() { Text = "预算均衡", Value = 1 });
                            values.Add(new MEnumFilterItem() { Text = "标准投放", Value = 2 });
                            values.Add(new MEnumFilterItem() { Text = "快速投放", Value = 4 });

                            // The same values list feeds the grid filter and the advanced search,
                            // so both offer identical choices.
                            gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(values));
                            searchType = new MSearchColumnType(column, FilterEnum.Multiselect, values, "", "", true);
                            break;
                        }
                    case "device":
                        {
                            List<MEnumFilterItem> values = new List<MEnumFilterItem>();
                            values.Add(new MEnumFilterItem() { Text = "全部", Value = 1 });
                            values.Add(new MEnumFilterItem() { Text = "Ios", Value = 2 });
                            values.Add(new MEnumFilterItem() { Text = "Android", Value = 4 });
                            values.Add(new MEnumFilterItem() { Text = "Windows", Value = 8 });

                            gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(values));
                            searchType = new MSearchColumnType(column, FilterEnum.Multiselect, values, "", "", true);
                            break;
                        }
                    case "charge_type":
                        {
                            List<MEnumFilterItem> values = new List<MEnumFilterItem>();
                            values.Add(new MEnumFilterItem() { Text = "待发送", Value = 1 });
                            values.Add(new MEnumFilterItem() { Text = "投放中", Value = 2 });
                            values.Add(new MEnumFilterItem() { Text = "暂停投放", Value = 4 });

                            gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(values));
                            searchType = new MSearchColumnType(column, FilterEnum.Multiselect, values, "", "", true);
                            break;
                        }
                    case "auto_expand_type":
                        {
                            List<MEnumFilterItem> values = new List<MEnumFilterItem>();
                            // This filter offers 0 as "无自动出价". On export, 0 gets the same text,
                            // and any unknown value falls to the default text instead.
                            values.Add(new MEnumFilterItem() { Text = "无自动出价", Value = 0 });
                            values.Add(new MEnumFilterItem() { Text = "加速自动出价", Value = 1 });
                            values.Add(new MEnumFilterItem() { Text = "毕业期自动出价", Value = 2 });

                            gridColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(values));
                            searchType = new MSearchColumnType(column, FilterEnum.Multiselect, values, "", "", true);
                            break;
                        }
                    // Generic numeric column. The suffix chosen from the column name is used for
                    // the grid header and the advanced-search title alike.
                    default:
                        {
                            #region gridColumn
                            string title = column.Title;
                            // A column titled "点击率" named "click_rate" becomes "点击率%". A name
                            // ending "_once" gets "元", and one ending "_budget" gets "万元". Only
                            // the first matching suffix applies.
                            if (column.Name.EndsWith("_rate"))
                            {
                                title = title + "%";
                            }
                            else if (column.Name.EndsWith("_once"))
                            {
                                title = title + "元";
                            }
                            else if (column.Name.EndsWith("_budget"))
                            {
                                title = title + "万元";
                            }

                            gridColumn = new ExGridDataColumn(column, title, false, true, new ExGridDataFilterDigit(), null);
                            #endregion

                            searchType = new MSearchColumnType(column, FilterEnum.Digit, null, title, "", true);
                        }
                        break;
                }
            }
            catch (Exception err)
            {
                // On failure both outputs are reset, so callers see null rather than a half-built
                // column.
                gridColumn = null;
                searchType = null;
                LogHelper.Logger.Error("CreateColumn出现异常", err);
            }
        }

        /// <summary>
        /// Builds the condition for the date column's range filter. Both picked dates are converted
        /// to day numbers with DateTimeHelper.GetDay, and the result matches rows whose day lies
        /// between them, inclusive.
        /// </summary>
        private WhereBuilder DateRangeFilter(SqlColumn column, MSearchFilter filter)
        {
            // With fewer than two values no range is applied and null is returned. Only the first
            // two values are read.
            if (filter.FilterItem.ValueList.Count > 1) //没有选择默认不选
            {
                int Ss = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                int Se = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));

                return column.Column >= Ss & column.Column <= Se;
            }
            return null;
        }

        /// <summary>
        /// Rebuilds the grid columns after the saved column layout changes. It keeps the same
        /// SearchCache, schedules the advanced-search list rebuild again and reloads the data so
        /// the new columns are filled.
        /// </summary>
        internal void ResetColumns()
        {
            try
            {
                List<ExGridDataColumn> columns = CreateBaseColumns(out int fixedColumns);
                ThreadHelper.Pool(CreateAdvSearchColumnByDisplayColumn, _UnifyKey + "_Report");
                JwDataGrid_Report.ResetColumn<ExGridDataColumn>(_SearchCache, columns, null, fixedColumns);
                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception err)
            {
                LogHelper.Logger.Error("ResetColumns出现异常", err);
            }
        }

        /// <summary>
        /// Reloading goes back through the LoadData delegate, so the current tree selection, dates
        /// and filters are applied again.
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_Report.ToRefreshData();
        }

        private IJwDataGridItem[] LoadData(ExGridDataCondition exGridCondition)
        {
            // Each SearchIndex targets one account database, and the cache returns the matching
            // rows typed as BaseReportPlanHourItem.
            IJwDataGridItem[] items = _SearchCache.GetIndexs<BaseReportPlanHourItem>(GetSearchIndex(exGridCondition));
            return items;
        }

        /// <summary>
        /// Builds one SearchIndex per selected tree item, each pointing at that account's database.
        /// With no selected items the array is empty. As a side effect it copies the grid's sort
        /// onto the cache, so it must run before the cache is queried.
        /// </summary>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition exGridCondition)
        {
            List<SearchIndex> indexs = new List<SearchIndex>();

            // The date bounds are converted to day numbers so they can be compared with the
            // integer Day column.
            int d1 = DateTimeHelper.GetDay(_SDate);
            int d2 = DateTimeHelper.GetDay(_EDate);

            foreach (var item in SelectTreeItems)
            {
                WhereBuilder where = new WhereBuilder();
                // A negative _Device skips the device condition and includes all devices.
                if (_Device >= 0)
                    where.And(HuiChuanDb.PlanReportHour.Device == _Device);
                where.And(HuiChuanDb.PlanReportHour.Day >= d1 & HuiChuanDb.PlanReportHour.Day <= d2);
                where.And(exGridCondition.Where);

                // DBKeyHelper.GetDBIndex picks the database shard from the account id, so items
                // for different accounts can query different databases.
                SearchIndex searchIndex = new SearchIndex();
                searchIndex.Index = DBKeyHelper.GetDBIndex(item.accId);
                searchIndex.Where = where;
                indexs.Add(searchIndex);
            }

            // The sort lives on the shared cache rather than on each index. The summary row call
            // also passes through here and sets it again.
            _SearchCache.Sort = exGridCondition.Sort;

            return indexs.ToArray();
        }

        /// <summary>
        /// Selects all display columns from the hourly report and inner-joins plan, group and
        /// account. Hourly rows with no matching plan, group or account therefore never appear in
        /// the grid.
        /// </summary>
        private Command GetBaseHourCommand()
        {
            Command command = HuiChuanDb.PlanReportHour.Select(BPlanReport.DisplayBaseHourColumn.Values.ToArray());

            command.InnerJoin(HuiChuanDb.PlanList,
                new ColumnPair(HuiChuanDb.PlanReportHour.PlanId, HuiChuanDb.PlanList.PlanId)
                );
            command.InnerJoin(HuiChuanDb.GroupList,
                new ColumnPair(HuiChuanDb.PlanList.GroupId, HuiChuanDb.GroupList.GroupId)
                );
            command.InnerJoin(HuiChuanDb.Account,
                new ColumnPair(HuiChuanDb.GroupList.AccountId, HuiChuanDb.Account.AccountId)
                );

            return command;
        }

        /// <summary>
        /// Produces the grid's summary row. It uses the same search indexes as the data rows, so
        /// totals follow the same tree selection, dates, device and filters.
        /// </summary>
        private IJwDataGridItem JwDataGrid_Report_SummaryRowDelegate(ExGridDataCondition condition, List<IJwDataGridItem> items)
        {
            Command command = GetHourSummaryCommand();
            SearchIndex[] indexs = GetSearchIndex(condition);

            IJwDataGridItem model = _SummaryRowGetHelper.CreateSummaryRow(JwDataGrid_Report, command, indexs, BPlanReport.DisplayBaseHourSummaryColumn, BPlanReport.DisplayBaseHourColumn);

            return model;
        }

        /// <summary>
        /// Keeps the same three inner joins as GetBaseHourCommand but selects the summary columns
        /// instead, so totals cover the same set of rows the grid shows. Any join change must be
        /// made in both places.
        /// </summary>
        private Command GetHourSummaryCommand()
        {
            Command command = HuiChuanDb.PlanReportHour.Select(BPlanReport.DisplayBaseHourSummaryColumn.Values.ToArray());
            command.InnerJoin(HuiChuanDb.PlanList,
                new ColumnPair(HuiChuanDb.PlanReportHour.PlanId, HuiChuanDb.PlanList.PlanId)
                );
            command.InnerJoin(HuiChuanDb.GroupList,
                new ColumnPair(HuiChuanDb.PlanList.GroupId, HuiChuanDb.GroupList.GroupId)
                );
            command.InnerJoin(HuiChuanDb.Account,
                new ColumnPair(HuiChuanDb.GroupList.AccountId, HuiChuanDb.Account.AccountId)
                );

            return command;
        }

        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports under the title "基础报表_计划时段" and passes every cell through
                // ExportValueHandle for text conversion.
                ExportHelper.ExportByFlow(JwDataGrid_Report, "基础报表_计划时段", ExportValueHandle);
            }
            catch (Exception err)
            {
                LogHelper.Logger.Error("基础报表_计划时段 导出失败", err);
            }
        }

        /// <summary>
        /// Turns one raw cell into export text. Null or empty values become "". Otherwise the
        /// column is chosen by its lower-case name, falling back to AsName, which is used as given,
        /// when the name is empty.
        /// </summary>
        private object ExportValueHandle(DataReaderItem item, SqlColumn sqlColumn)
        {
            string temp = (string)item[sqlColumn];
            if (temp == null || string.IsNullOrEmpty(temp))
            {
                return "";
            }

            string columnName = sqlColumn.Name?.ToLower();
            if (string.IsNullOrEmpty(columnName))
            {
                columnName = sqlColumn.AsName;
            }

            switch (columnName)
            {
                case "platform_id":
                    {
                        // Non-numeric platform ids become 0. Ids missing from
                        // FilterManager.PlatformName export as "".
                        int platformid = MyConvert.ToInt(temp, 0);
                        if (FilterManager.PlatformName.TryGetValue(platformid, out string result))
                        {
                            return result;
                        }
                        return "";
                    }
                case "bd_status":
                    return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(temp, 0));
                case "pause_reason":
                    return CommonTypeManager.GetPauseDesc(temp);
                case "auto_expand_type":
                    {
                        int v = (int)item[sqlColumn];
                        switch (v)
                        {
                            case 2:
                                return "毕业期自动出价";
                            case 1:
                                return "加速自动出价";
                            case 0:
                                return "无自动出价";
                            default:
                                return "匀速自动出价";
                        }
                    }
                case "date":
                    {
                        // The column holds a day number. For example, the day number for a given
                        // date exports as text such as "2021-03-05".
                        DateTime datetime = DateTimeHelper.GetDateTimeByDay((int)item[sqlColumn]);
                        return datetime.ToString("yyyy-MM-dd");
                    }
                case "date_hour":
                    {
                        // The hour is padded to two digits and shown as a one-hour span. For
                        // example, 7 becomes "07:00-07:59" and 15 becomes "15:00-15:59".
                        int cla = (int)item[sqlColumn];
                        string time = MyConvert.ToString(cla);
                        if (cla < 10)
                        {
                            time = "0" + cla;
                        }

                        return time + ":00-" + time + ":59";
                    }
                case "delivery_mode":
                    {
                        // Codes 1, 2 and 4 map to the same texts as the delivery_mode filter. Any
                        // other code is exported as its number.
                        int v = (int)item[sqlColumn];
                        if (temp != null)
                        {
                            switch (v)
                            {
                                case 1:
                                    return "预算均衡";
                                case 2:
                                    return "标准投放";
                                case 4:
                                    return "快速投放";
                                default:
                                    break;
                            }
                        }

                        return v.ToString();
                    }
                case "device":
                    // The text is converted with MyConvert.ToInt, which yields 0 for unparsable
                    // input, then cast to the enum for its description.
                    return HuichuanEnumnExtensions.ToDesc((EDeliveryMode)MyConvert.ToInt(temp, 0));
                case "charge_type":
                    return HuichuanEnumnExtensions.ToDesc((EChargeType)MyConvert.ToInt(temp, 0));
                default:
                    // Columns listed in ExportHelper.DicRateName are treated as percentages and
                    // formatted by RateToStr.
                    if (!string.IsNullOrEmpty(sqlColumn.Name) && ExportHelper.DicRateName.ContainsKey(sqlColumn.Name.ToLower()))
                    {
                        return RateToStr(temp);
                    }

                    if (sqlColumn.Column.Type == DataType.Double)
                    {
                        // Double columns without a rate entry are shown with two decimals. For
                        // example, 3.14159 exports as "3.14".
                        return ((double)item[sqlColumn]).ToString("F2");
                    }

                    return temp;
            }
        }

        /// <summary>
        /// Formats a value as a two-decimal percentage. For example, 12.3 becomes "12.30%", and
        /// unparsable input becomes "0.00%".
        /// </summary>
        private string RateToStr(object value)
        {
            return MyConvert.ToDouble(value, 0).ToString("F2") + "%";
        }

        private void Report_TrackingTextSearchEvent(object param)
        {
            TrackingManager.ClickAsync(ETrackCode.Data_Basic, 2001001, "时段", "Report");
        }

        private void Report_TrackingSortChangedEvent(object param)
        {
            string name = string.Empty;
            // Parameters that are not JwDataGridColumnSort still send the event, with an empty
            // column name.
            JwDataGridColumnSort tt = param as JwDataGridColumnSort;
            if (tt != null)
            {
                name = tt.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.Data_Basic, 2003001, "时段_"+ name, "Report");
        }

        private void Report_TrackingFilterEvent(object param)
        {
            // The filter event is sent only when the parameter is a grid column.
            ExGridDataColumn column = param as ExGridDataColumn;
            if (column != null)
            {
                TrackingManager.ClickAsync(ETrackCode.Data_Basic, 2002001, "时段_" + column.ColumnName, "Report");
            }
        }

        #region 高级筛选

        /// <summary>
        /// Applies the template stored in the clicked Border's Tag. When its conditions yield no
        /// clauses, nothing is set or refreshed and the current filter stays.
        /// </summary>
        private void TabAdvSearch_Button_Search_Click(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem template = null;
            Border control = sender as Border;
            if (control != null)
            {
                template = control.Tag as MAdvSearchTemplateItem;
            }
            if (template == null)
            {
                return;
            }

            Data.V3.WhereBuilder where = GetAdvSearchWhere(template.Conditions);
            if (where.WhereCount <= 0)
            {
                return;
            }

            // The "AdvSearch" key holds one advanced-search filter at a time. Setting it replaces
            // the previous template's condition.
            JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", template.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// ANDs together the condition of every template entry that produces at least one clause. A
        /// null or empty list returns an empty builder.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (var item in conditions)
            {
                WhereBuilder tempWhere = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (tempWhere.WhereCount > 0)
                {
                    where.And(tempWhere);
                }
            }

            return where;
        }

        /// <summary>
        /// Opens the template dialog on the template stored in the button's Tag. Saving it comes
        /// back through ViewAdvSearchSubmit.
        /// </summary>
        private void TabAdvSearch_Template_Edit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                if (button == null)
                    return;

                MAdvSearchTemplateItem currentTemplate = button.Tag as MAdvSearchTemplateItem;
                if (currentTemplate == null)
                    return;

                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.IniAdvSearch(_UnifyKey, _SearchColumnType, ViewAdvSearchSubmit, currentTemplate);
            }
            catch (Exception err)
            {
                LogHelper.Logger.Error(_UnifyKey + "TabAdvSearch_Template_Edit_Click出现异常", err);
            }
        }

        private void TabAdvSearch_Template_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                if (button == null)
                    return;

                MAdvSearchTemplateItem template = button.Tag as MAdvSearchTemplateItem;
                if (template == null)
                    return;

                // On confirmation the templates are reloaded from storage and the first one with
                // the same UUID is removed. The list is saved either way and the template view is
                // rebound.
                if (JwMessageBox.Show($"是否确认删除模板【{template.TemplateName}】", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    var templates = AdvSearchManager.GetSearchTemplates(_UnifyKey, DataCache.UserId, HuiChuanDb.DataBase);
                    MAdvSearchTemplateItem delItem = null;
                    foreach (MAdvSearchTemplateItem item in templates)
                    {
                        if (template.UUID == item.UUID)
                        {
                            delItem = item;
                            break;
                        }
                    }
                    if (delItem != null)
                    {
                        templates.Remove(delItem);
                    }
                    AdvSearchManager.SaveTemplates(_UnifyKey, DataCache.UserId, templates);
                    AdvSearchViewBinding();
                }
            }
            catch (Exception err)
            {
                LogHelper.Logger.Error(_UnifyKey + "TabAdvSearch_Template_Delete_Click出现异常", err);
            }
        }

        /// <summary>
        /// Opens the template dialog with no template, so it starts a new one that returns through
        /// ViewAdvSearchSubmit.
        /// </summary>
        private void TabAdvSearch_Template_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.IniAdvSearch(_UnifyKey, _SearchColumnType, ViewAdvSearchSubmit, null);
            }
            catch (Exception err)
            {
                LogHelper.Logger.Error(_UnifyKey + "TabAdvSearch_Template_Add_Click出现异常", err);
            }
        }

        /// <summary>
        /// Callback from the template dialog. Templates are rebound first. A null template stops
        /// there, while any other template is applied at once, even when its condition is empty.
        /// </summary>
        private void ViewAdvSearchSubmit(MAdvSearchTemplateItem template)
        {
            AdvSearchViewBinding();
            if (template == null)
            {
                return;
            }

            Data.V3.WhereBuilder where = GetAdvSearchWhere(template.Conditions);
            JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", template.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// Reads this report's saved templates for the current user through ThreadHelper.Pool, then
        /// posts back through InvokeHelper.BeginInvoke.
        /// </summary>
        private void AdvSearchViewBinding()
        {
            ThreadHelper.Pool(() =>
            {
                AdvSearchManager.GetSearchTemplates(_UnifyKey, DataCache.UserId, HuiChuanDb.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                });
            }, "");
        }
        #endregion
    }
}
