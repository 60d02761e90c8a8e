/*
 * Shows hourly plan report rows in a data grid, filtered by a date range, a device and the
 * selected tree items, and reads pages of rows through a shared search cache. RefreshData stores
 * the range, device and selection in fields and then asks the grid to reload. On reload the grid
 * calls GetSearchIndexs, which builds one SearchIndex per selected tree item, each with a table
 * index and a where clause, and GetSearchData passes those to the cache. Summary rows, export
 * value formatting and column setup are further grid callbacks. Saved advanced-search templates
 * are loaded on a pool thread into a combo box; picking, adding, editing or deleting one changes
 * the grid's custom filter or the stored list.
 */
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using User = QuaveNor.Ellanix.V4.User;


namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// HourReport_PlanDay.xaml 的交互逻辑
    /// </summary>
    public partial class HourReport_PlanDay : UserControl, IRefreshControl
    {
        /// <summary>
        /// Tree selection that drives the query; RefreshData replaces it by reference, and each
        /// item yields one search index.
        /// </summary>
        List<MLeftTreeFilter> selectTreeItems = new List<MLeftTreeFilter>();
        /// <summary>
        /// Created in the constructor from GetCommand and passed to InitDataGrid and ResetColumn;
        /// GetSearchIndexs sets its Sort on every call.
        /// </summary>
        SearchCache searchCache;
        /// <summary>
        /// Readonly key that is set once in the constructor; it scopes template storage, the grid's
        /// SearchUnique value and log messages.
        /// </summary>
        private readonly string _searchMenuKey;

        private Bll.EditorHelper _viewHelper = new Bll.EditorHelper();

        /// <summary>
        /// Static, so every instance shares it; IniAdvSearch assigns a new list on a pool thread
        /// and then fills it, and the add and edit dialogs receive whatever list is current at that
        /// moment.
        /// </summary>
        private static List<MSearchColumnType> advSearchList = new List<MSearchColumnType>();
        /// <summary>
        /// Column configuration groups whose user settings IniColumns reads to choose and order the
        /// grid columns.
        /// </summary>
        private static readonly List<ColumnConfigEnum> ColumnConfigTypes = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.table_Plan,
            ColumnConfigEnum.table_Report,
            ColumnConfigEnum.table_ReportConvert,
            ColumnConfigEnum.table_ReportCompute,
            ColumnConfigEnum.table_ReportCommon
        };

        /// <summary>
        /// searchCache must exist before IniSearchColumns, because InitDataGrid receives it;
        /// InitControl wires the grid callbacks before the grid is initialised.
        /// </summary>
        public HourReport_PlanDay()
        {
            InitializeComponent();

            selectTreeItems = new List<MLeftTreeFilter>();
            _searchMenuKey = "22724aee:17ccbd2b21d:-7f5c";
            // The cache starts with the display query and an empty column array.
            searchCache = new SearchCache(GetCommand(), new Column[] { });
            InitControl();
            IniSearchColumns();
        }
        private void InitControl()
        {
            // Templates are both displayed and selected by their TemplateName property.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += AdvSearchTemplateItem_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += AdvSearchTemplateItem_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += AdvSearchTemplateItem_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += AdvSearchTemplateItem_ButtonEditClick;
            // The grid calls these two delegates on every refresh, so they must be assigned before
            // the first load.
            JwDataGrid_Report.GetSearchIndex = GetSearchIndexs;
            JwDataGrid_Report.LoadData = GetSearchData;
            JwDataGrid_Report.SearchWatermark = "输入广告组名称/IDs作为条件";
            JwDataGrid_Report.SearchUnique = _searchMenuKey + "|" + 154.ToString();
            Button_Export.Click += Button_Export_Click;
            // Starts the asynchronous template load, so the combo box is filled later on the UI
            // thread.
            LoadControl();
            JwDataGrid_Report.SummaryRowDelegate = GetSummaryRow;
        }
        /// <summary>
        /// Builds the totals row from the summary-column query, using the same search indexes as
        /// the data rows so that totals follow the current filters.
        /// </summary>
        private IJwDataGridItem GetSummaryRow(ExGridDataCondition arg1, List<IJwDataGridItem> arg2)
        {

            Command accountCommand = GetReportCommand();
            var indexs = GetSearchIndexs(arg1);
            return _viewHelper.CreateSummaryRow(JwDataGrid_Report, accountCommand, indexs, BPlanReport.HourDaySummaryColumn, BPlanReport.DisplayHourDayColumn);
        }
        /// <summary>
        /// 获取明细表的查询Command
        /// </summary>
        /// <returns></returns>
        private Command GetReportCommand()
        {
            // Inner joins drop report rows that have no matching plan or account.
            Command reportCommand = Sem.PlanReportHour.Select(BPlanReport.HourDaySummaryColumn.Values.ToArray());
            reportCommand.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanReportHour.PlanId, Sem.PlanList.PlanId));
            reportCommand.InnerJoin(Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
            // Left join on plan, device, day and hour keeps report rows that have no conversion
            // data for that hour.
            reportCommand.LeftJoin(Sem.PlanReportConvertHour, new ColumnPair(Sem.PlanReportHour.PlanId, Sem.PlanReportConvertHour.PlanId)
                , new ColumnPair(Sem.PlanReportHour.Device, Sem.PlanReportConvertHour.Device)
                , new ColumnPair(Sem.PlanReportHour.Day, Sem.PlanReportConvertHour.Day),
                new ColumnPair(Sem.PlanReportHour.Hour, Sem.PlanReportConvertHour.Hour));
            return reportCommand;
        }

        /// <summary>
        /// Defaults are evaluated at construction: seven days ago through yesterday. They stay in
        /// effect until RefreshData is called.
        /// </summary>
        DateTime starttime = DateTime.Now.AddDays(-7), endtime = DateTime.Now.AddDays(-1);
        /// <summary>
        /// Any value of zero or more is added as an equality filter, including the default 0; only
        /// a negative value skips the device filter.
        /// </summary>
        int device;
        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="_sdate"></param>
        /// <param name="_edate"></param>
        public void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<MLeftTreeFilter> _selectTreeItems)
        {
            starttime = _sdate;
            endtime = _edate;
            device = _device;
            selectTreeItems = _selectTreeItems;
            JwDataGrid_Report.ToRefreshData();
        }
        /// <summary>
        /// Returns one entry per selected tree item, so two selected accounts give two indexes and
        /// an empty selection gives an empty array.
        /// </summary>
        private SearchIndex[] GetSearchIndexs(ExGridDataCondition condition)
        {
            //获取计划报表查询,采用UNION ALL 的形式，从各自的表读取数据，避免查询全部表数据
            int dayFrom = DateTimeHelper.GetDay(starttime);
            int dayEnd = DateTimeHelper.GetDay(endtime);
            List<SearchIndex> searchIndexs = new List<SearchIndex>();
            foreach (MLeftTreeFilter filter in selectTreeItems)
            {
                SearchIndex item = new SearchIndex();
                // The table index is derived from the item's platform and account id, so each
                // entry queries that account's own table.
                item.Index = DBKeyHelper.GetTableIndex(filter.plat, filter.accId);
                WhereBuilder where = new WhereBuilder();
                if (device >= 0)
                {
                    where.And(Sem.PlanReportHour.Device == device);
                }
                // A checked account takes all of its plans; otherwise only the listed Ids are
                // used, and a null or empty Ids list adds no plan filter.
                if (!filter.IsCheckedAcc)
                {
                    if (filter.Ids != null && filter.Ids.Count > 0)
                    {
                        where.And(Sem.PlanList.PlanId == filter.Ids.ToArray());
                    }
                }
                where.And(Sem.PlanReportHour.Day >= dayFrom & Sem.PlanReportHour.Day <= dayEnd);
                where.And(condition.Where);
                item.Where = where;
                searchIndexs.Add(item);
            }
            // The sort order reaches the cache only through this side effect, so GetSearchData
            // depends on this method running first.
            searchCache.Sort = condition.Sort;
            return searchIndexs.ToArray();
        }
        private IJwDataGridItem[] GetSearchData(ExGridDataCondition condition)
        {
            return searchCache.GetIndexs<HourReportPlanDayItem>(GetSearchIndexs(condition));
        }
        /// <summary>
        /// 获取高级查询
        /// </summary>
        /// <returns></returns>
        private Command GetCommand()
        {
            Command command = Sem.PlanReportHour.Select(BPlanReport.DisplayHourDayColumn.Values.ToArray());
            command.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanReportHour.PlanId, Sem.PlanList.PlanId));
            command.InnerJoin(Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
            command.LeftJoin(Sem.PlanReportConvertHour, new ColumnPair(Sem.PlanReportHour.PlanId, Sem.PlanReportConvertHour.PlanId)
                , new ColumnPair(Sem.PlanReportHour.Device, Sem.PlanReportConvertHour.Device)
                , new ColumnPair(Sem.PlanReportHour.Day, Sem.PlanReportConvertHour.Day),
                new ColumnPair(Sem.PlanReportHour.Hour, Sem.PlanReportConvertHour.Hour));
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
                ExportHelpers.Export(JwDataGrid_Report, "计划日报表", GetSqlColumnValueBackEvent);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("初始化报表失败", ex);
            }
        }
        /// <summary>
        /// 自定义导出值匹配
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        private object GetSqlColumnValueBackEvent(DataReaderItem reader, SqlColumn column)
        {
            var value = (string)reader[column];
            if (value == null || string.IsNullOrEmpty(value))
            {
                return "--";
            }
            // The switch compares a lowercased Name; when Name is empty it uses AsName as it
            // stands, without lowercasing.
            string columnname = column.Name?.ToLower();
            if (string.IsNullOrEmpty(columnname))
            {
                columnname = column.AsName;
            }

            switch (columnname)
            {
                case Table_Plan.BD_Status:
                    {
                        return CommonTypeManager.GetBdStatusDesc(value.ToInt());
                    }
                case Table_Plan.Pause:
                    {
                        return CommonTypeManager.GetPauseDesc(value);
                    }
                // Device code 2 maps to mobile, while 1 and every other code map to PC.
                case "device":
                    {
                        switch ((int)reader[column])
                        {
                            case 2:
                                return "移动设备";
                            case 1:
                                return "PC";
                            default:
                                return "PC";
                        }
                    }
                // Day is stored as an integer day number and is converted back to a date string.
                case "day":
                    {
                        return DateTimeHelper.GetDateTimeByDay((int)reader[column]).ToString("yyyy-MM-dd");
                    }
                default:
                    // Columns listed in DicRateName are shown as percentages, for example "12.5"
                    // becomes "12.50%".
                    if (!string.IsNullOrEmpty(column.Name) && ExportHelpers.DicRateName.ContainsKey(column.Name.ToLower()))
                    {
                        return FormatRate(value);
                    }

                    var c = column.Column;
                    // Other double columns are rounded to two decimals, for example 3.14159
                    // becomes "3.14"; any remaining value is returned unchanged.
                    if (c is not null && c.Type == DataType.DOUBLE)
                    {
                        return ((double)reader[column]).ToString("F2");
                    }
                    return value;
            }
        }
        /// <summary>
        /// 设置展示框转率
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string FormatRate(object value)
        {
            // Converts the value to a number, formats it with two decimals and appends a percent
            // sign.
            return value.ToDouble(0).ToString("F2") + "%";
        }
        /// <summary>
        /// 按鼠标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdvSearchTemplateItem_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem templateItem = null;
            Border btn = sender as Border;
            if (btn != null)
            {
                templateItem = btn.Tag as MAdvSearchTemplateItem;
            }
            if (templateItem == null)
            {
                return;
            }
            var where = GetAdvSearchWhere(templateItem.Conditions);
            if (where.WhereCount <= 0)
            {
                return;
            }
            JwDataGrid_Report.SetFilterCustomWhere("高级查询", templateItem.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// ANDs together the clause built for each condition and skips conditions that produce
        /// none; null or empty input returns an empty builder.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            var where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (var c in conditions)
            {
                var w = AdvSearchManager.FilterValue(c.Column, c.Filter);
                if (w.WhereCount > 0)
                {
                    where.And(w);
                }
            }
            return where;
        }
        /// <summary>
        /// 修改高级查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdvSearchTemplateItem_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                MAdvSearchTemplateItem templateItem;
                if (btn == null || (templateItem = btn.Tag as MAdvSearchTemplateItem) == null)
                {
                    return;
                }
                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                advSearch.IniAdvSearch(_searchMenuKey, advSearchList, AdvSearchTemplate_AfterSaveTemplate, templateItem);
                ShellWindow.PopupShowDialog("高级查询", advSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error($@"{_searchMenuKey}修改高级查询出现异常", ex);
            }
        }
        /// <summary>
        /// 删除高级查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdvSearchTemplateItem_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                MAdvSearchTemplateItem templateItem;
                if (btn == null || (templateItem = btn.Tag as MAdvSearchTemplateItem) == null)
                {
                    return;
                }
                if (JwMessageBox.Show("确定删除当前高级查询模板[" + templateItem.TemplateName + "]吗？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Works on a fresh copy from the store rather than on the combo box items, so
                    // the save writes back the stored list.
                    var templates = AdvSearchManager.GetSearchTemplates(_searchMenuKey, User.UserId, Sem.DataBase);
                    MAdvSearchTemplateItem selectitem = null;
                    foreach (MAdvSearchTemplateItem item in templates)
                    {
                        if (templateItem.UUID == item.UUID)
                        {
                            selectitem = item;
                            break;
                        }
                    }
                    if (selectitem != null)
                    {
                        templates.Remove(selectitem);
                    }
                    AdvSearchManager.SaveTemplates(_searchMenuKey, User.UserId, templates);
                    LoadControl();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error($@"{_searchMenuKey}删除当前查询出现异常", ex);
            }
        }
        /// <summary>
        /// 新增高级查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdvSearchTemplateItem_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                advSearch.IniAdvSearch(_searchMenuKey, advSearchList, AdvSearchTemplate_AfterSaveTemplate,null);
                ShellWindow.PopupShowDialog("高级查询", advSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error($@"{_searchMenuKey}新增高级查询出现异常", ex);
            }
        }

        /// <summary>
        /// Reloads the combo box, then applies the saved template even when its where clause is
        /// empty, unlike the mouse-down handler, which skips empty filters.
        /// </summary>
        private void AdvSearchTemplate_AfterSaveTemplate(MAdvSearchTemplateItem selectItem)
        {
            LoadControl();
            if (selectItem == null)
            {
                return;
            }
            var where = GetAdvSearchWhere(selectItem.Conditions);
            JwDataGrid_Report.SetFilterCustomWhere("高级查询", selectItem.TemplateName, where);
            JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// The template query runs on a pool thread, and ItemsSource is assigned through
        /// BeginInvoke because WPF controls may only be changed on their dispatcher thread.
        /// </summary>
        private void LoadControl()
        {
            ThreadHelper.Pool(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(_searchMenuKey, User.UserId, Sem.DataBase);
                InvokeHelper.BeginInvoke(delegate ()
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                });
            }, "");
        }

        /// <summary>
        /// Builds the columns and initialises the grid with the cache and the fixed column count;
        /// the advanced-search list is then built in the background, and any exception is logged.
        /// </summary>
        private void IniSearchColumns()
        {
            try
            {
                int fixedcolumncount;
                var columns = IniColumns(out fixedcolumncount);

                JwDataGrid_Report.InitDataGrid(searchCache, columns, null, fixedcolumncount, 120, 50, 800);
                ThreadHelper.Pool(IniAdvSearch, _searchMenuKey + "IniAdvSearch");
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("IniSearchColumns", ex);
            }
        }

        /// <summary>
        /// fixedcount starts at 3 for the day, device and plan-name columns inserted at the front;
        /// each fixed config item adds one, so two fixed items give 5. The count rises even if
        /// building that item's column fails.
        /// </summary>
        private List<ExGridDataColumn> IniColumns(out int fixedcount)
        {
            var configs = ColumnConfigHelper.GetColumnConfig(ColumnConfigTypes, out int width);
            var result = new List<ExGridDataColumn>();
            fixedcount = 3;
            foreach (var item in configs)
            {
                // Config entries whose lowercased name is not a display column are skipped.
                if (BPlanReport.DisplayHourDayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn column))
                {
                    IniColumns(column, out ExGridDataColumn dataColumn, out MSearchColumnType searchColumn);
                    if (dataColumn != null)
                    {
                        result.Add(dataColumn);
                    }
                    if (item.IsFixed)
                    {
                        fixedcount++;
                    }
                }
            }
            // Each insert goes to index 0, so the final order is day, device, plan name, followed
            // by the configured columns.
            result.Insert(0, new ExGridDataColumn("PlanList.PlanName", "计划名称", null, width: 173));
            IniColumns(BPlanReport.DisplayHourDayColumn["device"], out ExGridDataColumn pdataColumn, out MSearchColumnType psearchColumn);
            result.Insert(0, pdataColumn);
            // The day column definition is taken from the account report's display columns.
            IniColumns(BAccountReport.DisplayHourDayColumn["day"], out ExGridDataColumn dataColumn1, out MSearchColumnType searchColumn1);
            result.Insert(0, dataColumn1);

            return result;
        }
        /// <summary>
        /// 初始化公共列（已开启的公列和计算列）
        /// </summary>
        /// <param name="fixedcount"></param>
        /// <param name="linkedColumn"></param>
        /// <returns></returns>
        private List<ExGridDataColumn> IniCommonColumns(out int fixedcount, Dictionary<string, SqlColumn> linkedColumn)
        {
            var result = new List<ExGridDataColumn>();
            fixedcount = 1;
            foreach (var x in linkedColumn)
            {
                IniColumns(x.Value, out ExGridDataColumn dataColumn, out MSearchColumnType searchColumn);
                if (dataColumn != null)
                {
                    result.Add(dataColumn);
                }
            }
            return result;
        }

        /// <summary>
        /// 初始化高级查询列
        /// </summary>
        private void IniAdvSearch()
        {
            try
            {
                advSearchList = new List<MSearchColumnType>();
                foreach (var x in BPlanReport.DisplayHourDayColumn)
                {
                    IniColumns(x.Value, out ExGridDataColumn dataColumn, out MSearchColumnType searchColumn);
                    if (searchColumn != null)
                    {
                        advSearchList.Add(searchColumn);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("初始化高级查询", ex);
            }
        }
        /// <summary>
        /// Maps a column's lowercased name to a grid column and an optional advanced-search column;
        /// if anything throws, both outputs are null.
        /// </summary>
        private void IniColumns(SqlColumn column, out ExGridDataColumn dataColumn, out MSearchColumnType searchColumn)
        {
            try
            {
                var name = column.Name.ToLower();
                switch (name)
                {
                    // The date filter uses Attend_ColumnBack to turn the chosen dates into a
                    // day-number range, and the day column gets no advanced-search entry.
                    case "day":
                        {
                            dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilter(JwDataGridFilterType.Date, null, Attend_ColumnBack));
                            dataColumn.ColumnTitle = "日期";
                            searchColumn = null;
                            break;
                        }
                    // Both the joined name and the plain column name map to the same text filter.
                    case "planlist.planname":
                    case Table_Plan.PlanName:
                        {
                            dataColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText());
                            searchColumn = new MSearchColumnType(column, FilterEnum.Text, null);
                            break;
                        }
                    case Table_Plan.PlanId:
                    case Table_Basic.DestUrlId:
                        {
                            dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
                            searchColumn = new MSearchColumnType(column, FilterEnum.Text, null);
                            break;
                        }
                    // Value 0 means all devices, 1 means PC and 2 means mobile, which matches the
                    // codes mapped in the export formatter.
                    case "device":
                        {
                            var list = new List<MEnumFilterItem>();
                            list.Add(new MEnumFilterItem() { Text = StringConstants.AllText, Value = 0 });
                            list.Add(new MEnumFilterItem() { Text = "PC", Value = 1 });
                            list.Add(new MEnumFilterItem() { Text = "移动设备", Value = 2 });

                            dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(list));
                            searchColumn = new MSearchColumnType(column, FilterEnum.List, list);
                            break;
                        }
                    // Numeric columns get a digit filter, and the title gets a unit suffix chosen
                    // by a case-sensitive test on the original Name, for example a name ending
                    // "_Rate" gets "(%)".
                    default:
                        {
                            string title = column.Title;
                            if (column.Name.EndsWith("_Rate"))
                            {
                                title = title + "(%)";
                            }
                            else if (column.Name.EndsWith("_Cost"))
                            {
                                title = title + "(元)";
                            }
                            else if (column.Name.EndsWith("_Cost"))
                            {
                                title = title + "(UV)";
                            }
                            dataColumn = new ExGridDataColumn(column, title, false, true, new ExGridDataFilterDigit());
                            searchColumn = new MSearchColumnType(column, FilterEnum.Char, null, title);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                dataColumn = null;
                searchColumn = null;
                LogHelper.Logger.Error("列设置异常：", ex);
            }
        }
        /// <summary>
        /// Needs both a start and an end value; with fewer than two it returns null. Otherwise it
        /// builds an inclusive day-number range on the column.
        /// </summary>
        private WhereBuilder Attend_ColumnBack(SqlColumn column, MSearchFilter filter)
        {
            if (filter.FilterItem.ValueList.Count <= 1)
            {
                return null;
            }
            int d1 = DateTimeHelper.GetDay(filter.FilterItem.ValueList[0].ToDateTime());
            int d2 = DateTimeHelper.GetDay(filter.FilterItem.ValueList[1].ToDateTime());
            return column.Column >= d1 & column.Column <= d2;
        }

        /// <summary>
        /// Called after the column settings change: it rebuilds the columns, rebuilds the search
        /// list in the background, resets the grid and reloads the data. The reset and reload do
        /// not wait for that background work to finish.
        /// </summary>
        internal void ColumnSetChanged()
        {
            try
            {
                int fixedcolumncount;
                var columns = IniColumns(out fixedcolumncount);
                ThreadHelper.Pool(IniAdvSearch, _searchMenuKey + "IniAdvSearch");
                JwDataGrid_Report.ResetColumn(searchCache, columns, null, fixedcolumncount);
                JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("更改设置后刷新数据失败", ex);
            }
        }
    }
}
