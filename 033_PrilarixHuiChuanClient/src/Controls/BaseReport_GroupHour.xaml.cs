/*
 * Builds an hourly group report grid whose rows come from the group hour table, joined to the
 * group list, account and hourly convert tables. The query runs once for each selected tree
 * account, against that account's database index. Every grid load, summary row and search goes
 * through GetConditation, which combines the device filter, the _SDate to _EDate day range and the
 * grid's own where clause, and stores the sort on the shared SearchCache. Grid columns are a
 * configured subset of BGroupReport.DisplayBaseHourColumn with day and hour put first, and the
 * same column definitions feed the saved advanced search templates. Export formats raw values by
 * column name, and grid actions are reported through TrackingManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using ReportDrillHelper = Prilarix.HuiChuan.Client.Helpers.OperationHelper;

namespace Prilarix.HuiChuan.Client.Controls
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    public partial class BaseReport_GroupHour : MainControlContent
    {
        /// <summary>
        /// Key shared by the grid search id, the tracking labels, the export name and the saved
        /// search templates; it is set once in the constructor.
        /// </summary>
        readonly string flagId;
        /// <summary>
        /// Search cache built from GetCommand; GetGridData queries through it, and GetConditation
        /// writes the grid's current sort onto it each time it builds indexes.
        /// </summary>
        SearchCache indexSearchCache;
        ReportDrillHelper reportDrillHelper = new ReportDrillHelper();
        /// <summary>
        /// Configuration entries passed to ColumnConfigHelper.GetColumnConfig; only entries whose
        /// names match a key of DisplayBaseHourColumn become grid columns.
        /// </summary>
        static readonly List<ColumnConfigEnum> lstConfigColumn = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.实时数据_汇总报表_小时,
            ColumnConfigEnum.实时数据_汇总报表_投放中计划数,
            ColumnConfigEnum.实时数据_汇总报表_计划数,
            ColumnConfigEnum.实时数据_汇总报表_计费消耗,
            ColumnConfigEnum.实时数据_汇总报表_充值金额,
            ColumnConfigEnum.实时数据_汇总报表_真实点击量,
            ColumnConfigEnum.实时数据_汇总报表_展现量,
        };
        /// <summary>
        /// Advanced search column types, replaced on a pool thread by IniAdvSearchTemplate_Thread
        /// and passed to each ModuleAdvSearch opened here; it is static, so all instances of this
        /// control share it.
        /// </summary>
        static List<MSearchColumnType> lstColumnType = new List<MSearchColumnType>();
        /// <summary>
        /// The search cache is created before Init_Grid, because Init_Grid hands it to
        /// InitDataGrid; the grid callbacks are wired before the grid is initialized.
        /// </summary>
        public BaseReport_GroupHour()
        {
            InitializeComponent();
            // Starts with no selected accounts, so GetConditation returns an empty index array
            // until the selection is filled.
            SelectTreeItems = new List<MLeftTreeFilter>();
            flagId = "BaseReport_GroupHour";
            // Receives an empty Column array here; the visible grid columns come later from
            // GetColumnConfigData.
            this.indexSearchCache = new SearchCache(this.GetCommand(), System.Array.Empty<Column>());
            this.Init_Events_Grid();
            this.Init_Grid();
        }

        /// <summary>
        /// Connects the grid to this control: search indexes and row data both come from
        /// GetConditation, the tracking events go to the track methods, and the summary row comes
        /// from SummaryRowDelegate.
        /// </summary>
        void Init_Events_Grid()
        {
            this.JwDataGrid_Report.GetSearchIndex = this.GetGridCondition;
            this.JwDataGrid_Report.LoadData = this.GetGridData;
            this.JwDataGrid_Report.SearchWatermark = "请输入组ID搜索";
            // The key is the flag id plus a fixed suffix, e.g. BaseReport_GroupHour小时统计307.
            this.JwDataGrid_Report.SearchUnique = flagId + "小时统计" + 307;
            this.JwDataGrid_Report.TrackingFilterEvent += new Prilarix.Control.TrackingHandler(this.trackFilterEvent);
            this.JwDataGrid_Report.TrackingSortChangedEvent += new Prilarix.Control.TrackingHandler(this.trackSortChangedEvent);
            this.JwDataGrid_Report.TrackingTextSearchEvent += new Prilarix.Control.TrackingHandler(this.trackTextSearchEvent);
            this.Button_Export.Click += this.Button_Export_Click;
            // Loads the saved templates on a pool thread.
            IniAdvSearchTemplate();
            this.JwDataGrid_Report.SummaryRowDelegate = new Func<ExGridDataCondition, List<IJwDataGridItem>, IJwDataGridItem>(this.SummaryRowDelegate);
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            this.JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// Builds one SearchIndex per selected account; each uses the index from
        /// DBKeyHelper.GetDBIndex for that account and carries the same clauses. A _Device of zero
        /// or more adds a device match, and a negative value leaves devices unfiltered. The day
        /// range is inclusive at both ends: if _SDate and _EDate fall on the same date, sday equals
        /// eDay and only that day is selected. With no selected accounts the result is an empty
        /// array.
        /// </summary>
        SearchIndex[] GetConditation(ExGridDataCondition condition)
        {
            List<SearchIndex> lstSearchIndex = new List<SearchIndex>();
            int sday = DateTimeHelper.GetDay(this._SDate);
            int eDay = DateTimeHelper.GetDay(this._EDate);
            foreach (var account in this.SelectTreeItems)
            {
                WhereBuilder wb = new WhereBuilder();
                if (this._Device >= 0)
                {
                    wb.And(GroupReportHour.Device == this._Device);
                }
                wb.And(GroupReportHour.Day >= sday & GroupReportHour.Day <= eDay);
                // Adds the grid condition's own where clause after the device and day clauses.
                wb.And(condition.Where);
                SearchIndex searchIndex = new SearchIndex();
                searchIndex.Index = DBKeyHelper.GetDBIndex(account.accId);
                searchIndex.Where = wb;
                lstSearchIndex.Add(searchIndex);
            }
            // The sort goes on the shared cache rather than on each index, so the grid load and
            // the summary call both set it as a side effect.
            indexSearchCache.Sort = condition.Sort;
            return lstSearchIndex.ToArray();
        }

        /// <summary>
        /// Inner joins drop hour rows whose group or account row is missing. The left join keeps
        /// hour rows that have no convert row, and matches convert data on group, day and hour
        /// together.
        /// </summary>
        Command GetCommand()
        {
            var cmd = GroupReportHour.Select(BGroupReport.DisplayBaseHourColumn.Values.ToArray());
            cmd.InnerJoin(GroupList, new ColumnPair(GroupReportHour.GroupId, GroupList.GroupId));
            cmd.InnerJoin(HuiChuan.Account, new ColumnPair(GroupList.AccountId, HuiChuan.Account.AccountId));
            cmd.LeftJoin(GroupReportConvertHour, new ColumnPair(GroupReportHour.GroupId, GroupReportConvertHour.GroupId), new ColumnPair(GroupReportHour.Day, GroupReportConvertHour.Day), new ColumnPair(GroupReportHour.Hour, GroupReportConvertHour.Hour));
            return cmd;
        }

        /// <summary>
        /// Uses a separate command over the summary columns, but the same per-account indexes as
        /// the grid rows, so the totals cover the same accounts, device and day range.
        /// </summary>
        IJwDataGridItem SummaryRowDelegate(ExGridDataCondition condition, List<IJwDataGridItem> lst)
        {
            Command columnMinMaxDataELECmd = GetColumnMinMaxDataELECmd();
            SearchIndex[] conditation = GetConditation(condition);
            return this.reportDrillHelper.CreateSummaryRow(this.JwDataGrid_Report, columnMinMaxDataELECmd, conditation, BGroupReport.DisplayBaseHourSummaryColumn, BGroupReport.DisplayBaseHourColumn);
        }

        /// <summary>
        /// Unlike GetCommand, this command has no join to the convert hour table.
        /// </summary>
        Command GetColumnMinMaxDataELECmd()
        {
            var cmd = GroupReportHour.Select(BGroupReport.DisplayBaseHourSummaryColumn.Values.ToArray());
            cmd.InnerJoin(GroupList, new ColumnPair(GroupReportHour.GroupId, GroupList.GroupId));
            cmd.InnerJoin(HuiChuan.Account, new ColumnPair(GroupList.AccountId, HuiChuan.Account.AccountId));
            return cmd;
        }

        /// <summary>
        /// Exports the grid through ExportHelper.ExportByFlow, with GetValue formatting each cell;
        /// any exception is logged and swallowed.
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ExportHelper.ExportByFlow(this.JwDataGrid_Report, flagId + (int)ETrackCode.报表统计 + "小时统计", GetValue);
            }
            catch (Exception ex)
            {
                LogHelper.Error("小时汇总报表导出异常", ex);
            }
        }

        /// <summary>
        /// Turns one reader cell into export text, and null or empty cells give an empty string.
        /// The key is the lower-cased Name, falling back to AsName as given. Known keys get a
        /// description or a formatted date or hour. Rate columns listed in ExportHelper.DicRateName
        /// get four decimals and a percent sign, decimal columns get two decimals, and anything
        /// else is returned as read.
        /// </summary>
        object GetValue(DataReaderItem listValue, SqlColumn columns)
        {
            var text = (string)listValue[columns];
            if (text == null || string.IsNullOrEmpty(text))
            {
                return "";
            }
            string lowerInvariant = columns.Name?.ToLower();
            if (string.IsNullOrEmpty(lowerInvariant))
            {
                lowerInvariant = columns.AsName;
            }
            switch (lowerInvariant)
            {
                case "accstate":
                    int intValue = MyConvert.ToInt(text);
                    // A platform value with no entry gives an empty string.
                    return FilterManager.PlatformName.TryGetValue(intValue, out string name1) ? name1 : "";
                case "bdstate":
                    return CommonTypeManager.GetBdStatusDesc(MyConvert.ToInt(text));
                case "isstop":
                    return CommonTypeManager.GetPauseDesc(text);
                case "week":
                    int week = (int)listValue[columns];
                    switch (week)
                    {
                        case 1:
                            return "一";
                        case 2:
                            return "二";
                        default:
                            return "日";
                    }
                case "day":
                    // Day is stored as a day number; it is turned back into a date with
                    // DateTimeHelper and written month first.
                    DateTime day = DateTimeHelper.GetDateTimeByDay((int)listValue[columns]);
                    return day.ToString("MM/dd/yyyy");
                // Example: hour 7 gives 07:00:00:000-07:59:59:999, while hours of 10 and above are
                // used as they are.
                case "hour":
                    int hour = ((int)listValue[columns]);
                    var hourStr = MyConvert.ToString(hour);
                    if (hour < 10)
                    {
                        hourStr = "0" + hour;
                    }
                    return hourStr + ":00:00:000-" + hourStr + ":59:59:999";
                // Values 1, 2, 4, 8, 16 and 32 map to HuichuanCommon descriptions; any other value
                // is written as its number, so 3 gives "3".
                case "bidtype":
                    {
                        int state = (int)listValue[columns];
                        if (text != null)
                        {
                            if (state == 1)
                            {
                                return HuichuanCommon.DescriptionOfOwnBidType;
                            }
                            else if (state == 2)
                            {
                                return HuichuanCommon.DescriptionOfCompetitiveBidType;
                            }
                            else if (state == 4)
                            {
                                return HuichuanCommon.DescriptionOfCostType;
                            }
                            else if (state == 8)
                            {
                                return HuichuanCommon.DescriptionOfSmartCPCType;
                            }
                            else if (state == 16)
                            {
                                return HuichuanCommon.DescriptionOfTargetROIType;
                            }
                            else if (state == 32)
                            {
                                return HuichuanCommon.DescriptionOfSmartCPCSingleRoiControl;
                            }
                        }
                        return state.ToString();
                    }
            }
            // The rate check looks only at the lower-cased Name, so a column known only by AsName
            // is never treated as a rate.
            if (!string.IsNullOrEmpty(columns.Name) && ExportHelper.DicRateName.ContainsKey(columns.Name.ToLower()))
            {
                return GetRateValue(text);
            }
            else if (columns.Column.Type == Prilarix.Data.V3.DataType.Decimal)
            {
                // Formatted with N2 in the current culture, e.g. 1234.5 becomes 1,234.50 where a
                // comma groups thousands.
                return ((double)listValue[columns]).ToString("N2");
            }
            return text;
        }

        /// <summary>
        /// Example: 12.3456 gives 12.3456% and 0.5 gives 0.5000%; the value is not multiplied by
        /// 100.
        /// </summary>
        string GetRateValue(object value)
        {
            return MyConvert.ToDouble(value).ToString("N4") + "%";
        }

        /// <summary>
        /// Reports a text search with code 2001001 under the report tracking code, using the same
        /// page label as the export name.
        /// </summary>
        private void trackTextSearchEvent(object obj)
        {
            TrackingManager.ClickAsync(ETrackCode.报表统计, 2001001, "计划ID搜索", flagId + (int)ETrackCode.报表统计 + "小时统计");
        }

        /// <summary>
        /// The sort column name is included only when the payload is a JwDataGridColumnSort;
        /// otherwise the label ends with an empty name.
        /// </summary>
        private void trackSortChangedEvent(object obj)
        {
            string text = string.Empty;
            if (obj is JwDataGridColumnSort jwDataGridColumnSort)
            {
                text = jwDataGridColumnSort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.报表统计, 2003001, "列排序:" + text, flagId + (int)ETrackCode.报表统计 + "小时统计");
        }

        /// <summary>
        /// Filter events are reported only when the payload is an ExGridDataColumn.
        /// </summary>
        private void trackFilterEvent(object obj)
        {
            if (obj is ExGridDataColumn exGridDataColumn)
            {
                TrackingManager.ClickAsync(ETrackCode.报表统计, 2002001, "列筛选:" + exGridDataColumn.ColumnName, flagId + (int)ETrackCode.报表统计 + "小时统计");
            }
        }

        /// <summary>
        /// Applies a saved template taken from the Tag of the clicked Border. If its conditions
        /// produce no clause, it returns and the current filter stays. Otherwise it sets the filter
        /// under the template name and reloads the grid.
        /// </summary>
        private void advSearchGroup_Click(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            if (sender is Border border)
            {
                item = border.Tag as MAdvSearchTemplateItem;
            }
            if (item == null)
            {
                return;
            }
            WhereBuilder advSearchWhere = GetAdvSearchWhere(item.Conditions);
            if (advSearchWhere.WhereCount <= 0)
            {
                return;
            }
            this.JwDataGrid_Report.SetFilterCustomWhere(flagId, item.TemplateName, advSearchWhere);
            this.JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// ANDs together the clauses from all conditions and skips any condition whose filter
        /// yields no clause; a null or empty list gives a builder with WhereCount 0.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder wb = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return wb;
            }
            foreach (MAdvSearchColumnCondition condition in conditions)
            {
                WhereBuilder where = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (where.WhereCount > 0)
                {
                    wb.And(where);
                }
            }
            return wb;
        }

        /// <summary>
        /// Opens the template editor for the template in the button's Tag; on save,
        /// AdvSearchTemplate_Save reloads the templates and applies the result.
        /// </summary>
        private void btnMenu_edit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is Button button) || !(button.Tag is MAdvSearchTemplateItem item))
                {
                    return;
                }
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.IniAdvSearch(this.flagId, lstColumnType, new Action<MAdvSearchTemplateItem>(this.AdvSearchTemplate_Save), item);
            }
            catch (Exception ex)
            {
                LogHelper.Error(this.flagId + "手工优化-----模板搜索编辑事件", ex);
            }
        }

        /// <summary>
        /// Deletes by UUID once the user confirms. The stored list is reloaded, the first entry
        /// with the same UUID is removed, the list is saved back even when nothing matched, and
        /// then the templates are reloaded.
        /// </summary>
        private void btnMenu_del_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is Button button) || !(button.Tag is MAdvSearchTemplateItem item))
                {
                    return;
                }
                if (JwMessageBox.Show("确认是否删除:" + item.TemplateName + "筛选条件？", "提示", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    return;
                }
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(this.flagId, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
                MAdvSearchTemplateItem removeTemplate = null;
                foreach (MAdvSearchTemplateItem item2 in templates)
                {
                    if (item.UUID == item2.UUID)
                    {
                        removeTemplate = item2;
                        break;
                    }
                }
                if (removeTemplate != null)
                {
                    templates.Remove(removeTemplate);
                }
                AdvSearchManager.SaveTemplates(this.flagId, Prilarix.Data.V3.Ellanix.DataCache.UserId, templates);
                IniAdvSearchTemplate();
            }
            catch (Exception ex)
            {
                LogHelper.Error(flagId + "手工优化-----模板搜索删除事件", ex);
            }
        }

        /// <summary>
        /// Opens the editor with no template, to create a new one; saving goes through
        /// AdvSearchTemplate_Save.
        /// </summary>
        private void AddSearchTemplate(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.IniAdvSearch(this.flagId, lstColumnType, new Action<MAdvSearchTemplateItem>(this.AdvSearchTemplate_Save));
            }
            catch (Exception ex)
            {
                LogHelper.Error(flagId + "手工优化-----模板搜索添加事件:", ex);
            }
        }

        /// <summary>
        /// Reloads the templates first, then applies the template's where clause even when it is
        /// empty, unlike advSearchGroup_Click, which stops on an empty clause.
        /// </summary>
        private void AdvSearchTemplate_Save(MAdvSearchTemplateItem item)
        {
            IniAdvSearchTemplate();
            if (item == null)
            {
                return;
            }
            WhereBuilder wb = GetAdvSearchWhere(item.Conditions);
            this.JwDataGrid_Report.SetFilterCustomWhere(flagId, item.TemplateName, wb);
            this.JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// Runs GetIniAdvSearchTemplate on a pool thread so the caller is not held up while
        /// templates load.
        /// </summary>
        void IniAdvSearchTemplate()
        {
            Prilarix.Common.ThreadHelper.Pool(GetIniAdvSearchTemplate, "");
        }

        /// <summary>
        /// Initializes the grid with the configured columns and right-fixed count, then rebuilds
        /// lstColumnType on a pool thread; failures are logged only.
        /// </summary>
        void Init_Grid()
        {
            try
            {
                List<ExGridDataColumn> lstColumn = GetColumnConfigData(out int fixedRightCount);
                this.JwDataGrid_Report.InitDataGrid(this.indexSearchCache, lstColumn, null, new int?(fixedRightCount), new double?(120), new double?(50), new double?(800));

                Prilarix.Common.ThreadHelper.Pool(IniAdvSearchTemplate_Thread, flagId + "IniAdvSearchTemplate");
            }
            catch (Exception ex)
            {
                LogHelper.Error("小时汇总报表初始化表格异常", ex);
            }
        }

        /// <summary>
        /// fixedRightCount starts at 3 and adds one for each IsFixed entry that also exists in
        /// DisplayBaseHourColumn, so two such entries give 5. A column whose GetColumnCustom call
        /// failed is left out of the list. Day and hour are then built separately and inserted at
        /// positions 0 and 1, so they lead the grid.
        /// </summary>
        List<ExGridDataColumn> GetColumnConfigData(out int fixedRightCount)
        {
            List<ExColumnConfigModel> lstColumnConfig = ColumnConfigHelper.GetColumnConfig(lstConfigColumn, out int _enumColumn);
            List<ExGridDataColumn> lstColumn = new List<ExGridDataColumn>();
            fixedRightCount = 3;
            foreach (ExColumnConfigModel v in lstColumnConfig)
            {
                if (BGroupReport.DisplayBaseHourColumn.TryGetValue(v.ColumnName.ToLower(), out SqlColumn value))
                {
                    GetColumnCustom(value, out ExGridDataColumn exGridDataColumn, out MSearchColumnType mSearchColumnType);
                    if (exGridDataColumn != null)
                    {
                        lstColumn.Add(exGridDataColumn);
                    }
                    if (v.IsFixed)
                    {
                        fixedRightCount++;
                    }
                }
            }
            GetColumnCustom(BGroupReport.DisplayBaseHourColumn["day"], out ExGridDataColumn exGridDataColumnDay, out MSearchColumnType _);
            GetColumnCustom(BGroupReport.DisplayBaseHourColumn["hour"], out ExGridDataColumn exGridDataColumnHour, out MSearchColumnType _);
            lstColumn.Insert(0, exGridDataColumnDay);
            lstColumn.Insert(1, exGridDataColumnHour);
            return lstColumn;
        }

        /// <summary>
        /// Replaces the static list with a new one and then fills it with the search types
        /// GetColumnCustom returns; day gives none, so it does not appear in advanced search.
        /// </summary>
        void IniAdvSearchTemplate_Thread()
        {
            try
            {
                lstColumnType = new List<MSearchColumnType>();
                foreach (KeyValuePair<string, Prilarix.Data.V3.SqlColumn> kv in Prilarix.HuiChuan.Bll.BGroupReport.DisplayBaseHourColumn)
                {
                    GetColumnCustom(kv.Value, out ExGridDataColumn exGridDataColumnDepth, out MSearchColumnType mSearchColumnTypeDepth);
                    if (mSearchColumnTypeDepth != null)
                    {
                        lstColumnType.Add(mSearchColumnTypeDepth);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("小时汇总报表初始化高级搜索列异常", ex);
            }
        }

        /// <summary>
        /// Loads this flag's templates for the current user and database through AdvSearchManager,
        /// then queues a dispatcher call at Normal priority.
        /// </summary>
        void GetIniAdvSearchTemplate()
        {
            AdvSearchManager.GetSearchTemplates(flagId, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
            InvokeHelper.BeginInvoke(new Action(() => { }), null, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Builds the grid column and the advanced search type for one SQL column, chosen by
        /// lower-cased name. Day gets a date filter using FilterDayWhere and no search type; hour,
        /// convertdata and cmsdata get text filters; bidtype and week get enum filters with fixed
        /// items; every other column gets a digit filter. On an exception both outputs become null
        /// and the error is logged.
        /// </summary>
        void GetColumnCustom(SqlColumn sqlColumn, out ExGridDataColumn exGridDataColumns, out MSearchColumnType mSearchColumnType)
        {
            try
            {
                string columnName = sqlColumn.Name.ToLower();
                switch (columnName)
                {
                    case "day":
                        exGridDataColumns = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.日期, null, FilterDayWhere));
                        exGridDataColumns.ColumnTitle = "报表日期(汇天推)";
                        mSearchColumnType = null;
                        break;
                    case "convertdata":
                    case "cmsdata":
                        exGridDataColumns = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText(null));
                        mSearchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.Text, null, "", "", true);
                        break;
                    case "hour":
                        // Hour is the only column here that passes true as the second constructor
                        // argument.
                        exGridDataColumns = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText(null));
                        mSearchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.Text, null, "", "", true);
                        break;
                    case "bidtype":
                        // The same three items serve both the grid filter and the advanced search
                        // type.
                        List<MEnumFilterItem> items = new List<MEnumFilterItem>();
                        items.Add(new MEnumFilterItem
                        {
                            Text = HuichuanCommon.DescriptionOfOwnBidType,
                            Value = 1
                        }
                        );
                        items.Add(new MEnumFilterItem
                        {
                            Text = HuichuanCommon.DescriptionOfCompetitiveBidType,
                            Value = 2
                        }
                        );
                        items.Add(new MEnumFilterItem
                        {
                            Text = HuichuanCommon.DescriptionOfCostType,
                            Value = 4
                        }
                        );
                        exGridDataColumns = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(items, null));
                        mSearchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, items, "", "", true);
                        break;
                    case "week":
                        List<MEnumFilterItem> items2 = new List<MEnumFilterItem>();
                        items2.Add(new MEnumFilterItem
                        {
                            Text = "全部",
                            Value = 0,
                        }
                        );
                        items2.Add(new MEnumFilterItem
                        {
                            Text = "一",
                            Value = 1,
                        }
                        );
                        items2.Add(new MEnumFilterItem
                        {
                            Text = "二",
                            Value = 2,
                        }
                        );
                        exGridDataColumns = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(items2, null));
                        mSearchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, items2, "", "", true);
                        break;
                    default:
                        // The name ending is checked in order, with ead before ad, because any
                        // name ending in ead also ends in ad. A name ending in ead gets (后台), any
                        // other name ending in ad gets (前台), and a name ending in q gets (千川).
                        string headerTitle = sqlColumn.Title;
                        if (sqlColumn.Name.EndsWith("ead"))
                        {
                            headerTitle += " (后台)";
                        }
                        else if (sqlColumn.Name.EndsWith("ad"))
                        {
                            headerTitle += " (前台)";
                        }
                        else if (sqlColumn.Name.EndsWith("q"))
                        {
                            headerTitle += " (千川)";
                        }
                        exGridDataColumns = new ExGridDataColumn(sqlColumn, headerTitle, false, true, new ExGridDataFilterDigit(null));
                        mSearchColumnType = new MSearchColumnType(sqlColumn, FilterEnum.Digit, null, headerTitle, "", true);
                        break;
                }
            }
            catch (Exception ex)
            {
                exGridDataColumns = null;
                mSearchColumnType = null;
                LogHelper.Error("小时汇总报表列配置异常", ex);
            }
        }

        /// <summary>
        /// With at least two values, returns an inclusive day-number range from the first value to
        /// the second; with fewer than two values it returns null.
        /// </summary>
        WhereBuilder FilterDayWhere(SqlColumn sqlColumn, MSearchFilter mSearchFilter)
        {
            if (mSearchFilter.FilterItem.ValueList.Count > 1)
            {
                int sday = DateTimeHelper.GetDay(MyConvert.ToDateTime(mSearchFilter.FilterItem.ValueList[0]));
                int eday = DateTimeHelper.GetDay(MyConvert.ToDateTime(mSearchFilter.FilterItem.ValueList[1]));
                return sqlColumn.Column >= sday & sqlColumn.Column <= eday;
            }
            return null;
        }

        /// <summary>
        /// Rebuilds the columns from the current configuration, resets them on the grid with the
        /// same search cache and reloads the data, while lstColumnType is rebuilt on a pool thread.
        /// </summary>
        internal void ExecuteInitData()
        {
            try
            {
                List<ExGridDataColumn> lstColumn = GetColumnConfigData(out int fixedRightCount);
                Prilarix.Common.ThreadHelper.Pool(IniAdvSearchTemplate_Thread, flagId + "IniAdvSearchTemplate");
                this.JwDataGrid_Report.ResetColumn(this.indexSearchCache, lstColumn, null, new int?(fixedRightCount));
                this.JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error("3.22.16成本时报小时汇总: ", ex);
            }
        }

        /// <summary>
        /// Grid search-index callback; for a given condition it yields the same indexes GetGridData
        /// queries with.
        /// </summary>
        SearchIndex[] GetGridCondition(ExGridDataCondition condition)
        {
            return GetConditation(condition);
        }

        /// <summary>
        /// Queries the cache with the per-account indexes and maps the rows to
        /// BaseReportGroupHourItem; the GetConditation call sets the cache sort first.
        /// </summary>
        IJwDataGridItem[] GetGridData(ExGridDataCondition condition)
        {
            IJwDataGridItem[] items = this.indexSearchCache.GetIndexs<BaseReportGroupHourItem>(GetConditation(condition));
            return items;
        }
    }
}
