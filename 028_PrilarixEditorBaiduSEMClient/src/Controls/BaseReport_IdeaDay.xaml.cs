/*
 * Shows a per-day report of ideas in a WPF grid, with a summary row, Excel-style export and saved
 * advanced-search templates. The constructor sets a default date range, builds a SearchCache from
 * the row query in Command(), hooks the grid's LoadData, GetSearchIndex and summary delegates, and
 * then sets up the columns. Each load turns the stored date range, device and selected tree items
 * into one SearchIndex per item; RefreshData replaces that state and asks the grid to reload.
 * GetColumn is the single place that defines both the grid columns and the advanced-search fields.
 * Templates are read on a pool thread and bound on the UI thread, and they are reloaded after each
 * delete or apply.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using QuaveNor.Ellanix.V4;
using log4net;
using CommonTypeManager = QuaveNor.CommonTypeManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class BaseReport_IdeaDay : UserControl, IRefreshControl
    {
        /// <summary>
        /// 显示的
        /// </summary>
        List<MLeftTreeFilter> _selectTreeItems = new List<MLeftTreeFilter>();

        /// <summary>
        /// 自定义查询
        /// </summary>
        SearchCache cache;

        /// <summary>
        /// Used as the storage key for saved advanced-search templates, as the prefix of the grid's
        /// SearchUnique and in the pool-thread task name. Changing it detaches the templates users
        /// have already saved.
        /// </summary>
        readonly string UniqueKey = "BaseReport_IdeaDay";
        /// <summary>
        /// Column-config groups passed to ColumnConfigHelper in GetAllColumns; a configured column
        /// is shown only if its name also exists in BIdeaReport.DisplayBaseDayColumn.
        /// </summary>
        readonly static List<ColumnConfigEnum> BaseColumnConfigs = new List<ColumnConfigEnum>() {
           ColumnConfigEnum.Base_IdeaDay,
           ColumnConfigEnum.Pc_Divice,
           ColumnConfigEnum.Mobile_Divice,
           ColumnConfigEnum.Convert,
           ColumnConfigEnum.ConvertDetail
        };


        #region 高级查询
        /// <summary>
        /// Static, so every instance shares one list; each IniSearchColumns run replaces it, and
        /// the add and edit dialogs receive whatever it holds at that moment.
        /// </summary>
        static List<MSearchColumnType> _AdvSearchColumns = new List<MSearchColumnType>();
        #endregion

        /// <summary>
        /// Inclusive report range; GetSearchIndex converts both ends with DateTimeHelper.GetDay
        /// before comparing them with IdeaReport.Day.
        /// </summary>
        private DateTime _sdate;
        private DateTime _edate;
        Bll.EditorHelper SummaryHelper = new Bll.EditorHelper();
        /// <summary>
        /// A negative value means no device filter. Until RefreshData sets it, the field is 0,
        /// which passes the &gt;= 0 test and filters on Device == 0.
        /// </summary>
        private int _device;
        public BaseReport_IdeaDay()
        {
            try
            {
                // Default window: opened on the 10th, the range runs from the 3rd through the 9th.
                _sdate = DateTime.Now.AddDays(-7);
                _edate = DateTime.Now.AddDays(-1);
                // Must run before the Ini methods, which use the named XAML elements.
                InitializeComponent();
                this._selectTreeItems = new List<MLeftTreeFilter>();

                // The cache is shared: GetSearchIndex writes its Sort, LoadData queries through
                // it, and InitDataGrid and ResetColumn hand it to the grid.
                this.cache = new SearchCache(Command(), new Column[] { });
                // Sets the grid's LoadData and GetSearchIndex delegates before IniGrid passes the
                // cache and columns to the grid.
                this.IniGridAdvSearch();
                this.IniGrid();
            }
            catch (Exception err)
            {
            }
        }
        /// <summary>
        /// 高级查询
        /// </summary>
        private void IniGridAdvSearch()
        {
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += new RoutedEventHandler(JwComboBoxSearch_AdvSearch_ItemBorderMouseDown);
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += new RoutedEventHandler(JwComboBoxSearch_ButtonAddClick);
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += new RoutedEventHandler(JwComboBoxSearch_ButtonDeleteClick);
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += new RoutedEventHandler(JwComboBoxSearch_ButtonEditClick);
            // Used, per its own summary, for export and drill-down conditions; LoadData below
            // supplies the rows.
            this.JwDataGrid_Report.GetSearchIndex = GetSearchIndex;
            this.JwDataGrid_Report.LoadData = LoadData;
            this.JwDataGrid_Report.SearchWatermark = "关键词查询";
            // Evaluates to "BaseReport_IdeaDay_154".
            this.JwDataGrid_Report.SearchUnique = this.UniqueKey + "_" + 154.ToString();
            Button_Export.Click += Button_Export_Click;
            // Runs asynchronously, so the template list may be empty for a moment after
            // construction.
            IniTemplates();
            this.JwDataGrid_Report.SummaryRowDelegate = SummaryRowDelegate;
        }

        /// <summary>
        /// Builds the summary from the summary query and the same per-account search indexes as the
        /// rows, so the total honours the same date, device, plan and grid filters; the passed
        /// items are not used.
        /// </summary>
        IJwDataGridItem SummaryRowDelegate(ExGridDataCondition condition, List<IJwDataGridItem> items)
        {
            var cmd = SummaryCommand();
            var searchIndex = GetSearchIndex(condition);
            return SummaryHelper.CreateSummaryRow(JwDataGrid_Report, cmd, searchIndex, BIdeaReport.BaseDaySummaryColumn, BIdeaReport.DisplayBaseDayColumn);
        }

        /// <summary>
        /// 汇总查询
        /// </summary>
        /// <returns></returns>
        Command SummaryCommand()
        {
            // Uses the same joins as Command() and differs only in the selected columns; keep both
            // in step or the summary row will no longer match the rows.
            var cmd = Sem.IdeaReport.Select(BIdeaReport.BaseDaySummaryColumn.Values.ToArray());
            // The inner-join chain is idea, group, plan, account. A report row with no matching
            // parent at any level is dropped. The plan join also lets GetSearchIndex filter on
            // PlanList.PlanId.
            cmd.InnerJoin(Sem.IdeaList, new ColumnPair(Sem.IdeaReport.IdeaId, Sem.IdeaList.IdeaId));
            cmd.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupList.GroupId, Sem.IdeaList.GroupId));
            cmd.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.GroupList.PlanId));
            cmd.InnerJoin(Sem.Account, new ColumnPair(Sem.Account.AccountId, Sem.PlanList.AccountId));
            // A left join, so days without conversion data still appear. It matches on idea, day
            // and device together, so conversions are tied to the same day and device as the
            // report row.
            cmd.LeftJoin(Sem.IdeaReportConvert,
            new ColumnPair(Sem.IdeaReport.IdeaId, Sem.IdeaReportConvert.IdeaId)
            , new ColumnPair(Sem.IdeaReport.Day, Sem.IdeaReportConvert.Day)
            , new ColumnPair(Sem.IdeaReport.Device, Sem.IdeaReportConvert.Device));
            return cmd;
        }

        /// <summary>
        /// 自定义查询
        /// </summary>
        /// <returns></returns>
        Command Command()
        {
            var cmd = Sem.IdeaReport.Select(BIdeaReport.DisplayBaseDayColumn.Values.ToArray());
            cmd.InnerJoin(Sem.IdeaList, new ColumnPair(Sem.IdeaReport.IdeaId, Sem.IdeaList.IdeaId));
            cmd.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupList.GroupId, Sem.IdeaList.GroupId));
            cmd.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.GroupList.PlanId));
            cmd.InnerJoin(Sem.Account, new ColumnPair(Sem.Account.AccountId, Sem.PlanList.AccountId));
            cmd.LeftJoin(Sem.IdeaReportConvert,
            new ColumnPair(Sem.IdeaReport.IdeaId, Sem.IdeaReportConvert.IdeaId)
            , new ColumnPair(Sem.IdeaReport.Day, Sem.IdeaReportConvert.Day)
            , new ColumnPair(Sem.IdeaReport.Device, Sem.IdeaReportConvert.Device));
            return cmd;
        }

        /// <summary>
        /// The parameters shadow the fields, hence the this. prefixes. The caller's list reference
        /// is kept, not copied, and ToRefreshData makes the grid reload through LoadData with the
        /// new state.
        /// </summary>
        public void RefreshData(DateTime _sdate, DateTime _edate,int _device, List<MLeftTreeFilter> _selectTreeItems)
        {
            this._sdate = _sdate;
            this._edate = _edate;
            this._device = _device;
            this._selectTreeItems = _selectTreeItems;
            this.JwDataGrid_Report.ToRefreshData();
        }

        /// <summary>
        /// 为了导出数据和用户下钻时获取条件
        /// </summary>
        /// <param name="condition"></param>
        SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            // One index is built per selected tree item, each with its own WhereBuilder; with no
            // items selected the result is an empty array.
            List<SearchIndex> _SearchIndexs = new List<SearchIndex>();
            var sday = DateTimeHelper.GetDay(_sdate);
            var eday = DateTimeHelper.GetDay(_edate);

            foreach (var _selectTreeItem in _selectTreeItems)
            {
                var where = new WhereBuilder();
                if (_device >= 0)
                {
                    where.And(Sem.IdeaReport.Device == _device);
                }

                // The plan restriction applies only when the account is not checked as a whole and
                // at least one plan id is listed; otherwise the whole account is included.
                if (!_selectTreeItem.IsCheckedAcc && _selectTreeItem.Ids != null && _selectTreeItem.Ids.Count > 0)
                {
                    where.And(Sem.PlanList.PlanId == _selectTreeItem.Ids.ToArray());
                }
                where.And(Sem.IdeaReport.Day >= sday & Sem.IdeaReport.Day <= eday);
                where.And(condition.Where);
                SearchIndex _index = new SearchIndex();
                // Chooses the table index from the item's platform and account id through
                // DBKeyHelper.
                _index.Index = DBKeyHelper.GetTableIndex(_selectTreeItem.plat, _selectTreeItem.accId);
                _index.Where = where;
                _SearchIndexs.Add(_index);
            }
            // A side effect the later query depends on: the grid's current sort is stored on the
            // shared cache, so LoadData's GetIndexs returns rows in that order. The summary path
            // sets it as well.
            cache.Sort = condition.Sort;
            return _SearchIndexs.ToArray();
        }
        /// <summary>
        /// 查询数据
        /// </summary>
        IJwDataGridItem[] LoadData(ExGridDataCondition condition)
        {
            // Runs the cached row query over every per-account index and wraps each row as a
            // BaseReportIdeaDayItem.
            IJwDataGridItem[] datas = cache.GetIndexs<BaseReportIdeaDayItem>(GetSearchIndex(condition));
            return datas;
        }

        /// <summary>
        /// igRreport_Report列定义
        /// </summary>
        private void IniGrid()
        {
            try
            {
                int topCount;

                var columns = GetAllColumns(out topCount);

                // Passes topCount as the number of frozen leading columns.
                this.JwDataGrid_Report.InitDataGrid(cache, columns, null, topCount, 120d, 50d, 800d);
                // Search fields are built on a pool thread, so _AdvSearchColumns can still hold
                // the earlier list when a dialog opens right away.
                ThreadHelper.Pool(IniSearchColumns,UniqueKey + "_IniSearchColumns");
            }
            catch (Exception err)
            {

                LogManager.GetLogger(typeof(BaseReport_IdeaDay)).Error("",err);
            }
        }

        /// <summary>
        /// 获取显示的列
        /// </summary>
        private List<ExGridDataColumn> GetAllColumns(out int topCount)
        {
            int frozenCount;
            var columnList = ColumnConfigHelper.GetColumnConfig(BaseColumnConfigs, out frozenCount);
            List<ExGridDataColumn> items = new List<ExGridDataColumn>();
            // Starts at 3 and grows by one for each fixed configured column that is shown; with
            // two fixed columns the result is 5.
            topCount = 3;
            foreach (var column in columnList)
            {
                // Lower-cased because the dictionary lookup uses lower-case names. Unknown columns
                // are skipped and never count toward topCount, even when fixed.
                if (!BIdeaReport.DisplayBaseDayColumn.TryGetValue(column.ColumnName.ToLower(), out var sqlColumn))
                {
                    continue;
                }
                // GetColumn returns nulls on failure. That column is then left out, but if it is
                // fixed it still counts toward topCount.
                var (exColumn, searchColumn) = GetColumn(sqlColumn);
                if (exColumn != null)
                {
                    items.Add(exColumn);
                }
                if (column.IsFixed)
                {
                    topCount++;
                }
            }

            // Looked up by key and not through the config, so they appear whatever the user
            // configured. A missing key throws, which IniGrid and IniGridColumn catch and log.
            var (statusColumn, statusSearchColumn) = GetColumn(BIdeaReport.DisplayBaseDayColumn["status"]);
            var (dateColumn, datbrilaViaColumn) = GetColumn(BIdeaReport.DisplayBaseDayColumn["date"]);
            //按日时，日期2列固定
            items.Insert(0, statusColumn);
            // Inserting date after status leaves the order date, status, then the configured
            // columns.
            items.Insert(0, dateColumn);


            return items;

        }

        /// <summary>
        /// Collects every DisplayBaseDayColumn entry whose GetColumn result has a search type, so
        /// the date column, which returns none, is never offered in advanced search.
        /// </summary>
        private void IniSearchColumns()
        {
            try
            {
                _AdvSearchColumns = new List<MSearchColumnType>();
                //绑定查询下拉
                foreach (var item in BIdeaReport.DisplayBaseDayColumn)
                {
                    var (column, search) = GetColumn(item.Value);
                    if (search != null)
                    {
                        _AdvSearchColumns.Add(search);
                    }
                }
            }
            catch (Exception err)
            {
                LogManager.GetLogger(typeof(BaseReport_IdeaDay)).Error("BaseReport_IdeaDay.IniSearchColumns", err);
            }
        }
        /// <summary>
        /// 返回查询绑定下拉
        /// </summary>
        private (ExGridDataColumn, MSearchColumnType) GetColumn(SqlColumn c)
        {
            try
            {
                var colName = c.Name.ToLower();
                switch (colName)
                {
                    // Status gets an enum filter offering 0 (all), 1 (active) and 2 (paused), both
                    // in the grid and in advanced search.
                    case SemAccount.Status:
                        List<MEnumFilterItem> status = new List<MEnumFilterItem>();
                        status.Add(new MEnumFilterItem() { Text = "全部", Value = 0 });
                        status.Add(new MEnumFilterItem() { Text = "有效", Value = 1 });
                        status.Add(new MEnumFilterItem() { Text = "暂停", Value = 2 });
                        var column = new ExGridDataColumn(c, false, true,
                            new ExGridDataFilterEnum(status));
                        var search = new MSearchColumnType(c, FilterEnum.枚举, status);
                        return (column, search);
                    // The date filter goes through DateFilter, and the column is titled 日期. No
                    // search type is returned, so the date is not available in advanced search.
                    case ReportCommonColumn.WordDate:
                        column = new ExGridDataColumn(c, false, true,
                            new ExGridDataFilter(JwDataGridFilterType.Date, null, DateFilter));
                        column.ColumnTitle = "日期";
                        return (column, null);
                    // Device, plan ids and group ids get text filters in both places.
                    case "device":
                        column = new ExGridDataColumn(c, false, true, new ExGridDataFilterText());
                        search = new MSearchColumnType(c,FilterEnum.文本);
                        return (column, search);
                    case SemStat.PlanIds:
                    case SemStat.GroupIds:
                        column = new ExGridDataColumn(c, true, true, new ExGridDataFilterText());
                        search = new MSearchColumnType(c, FilterEnum.文本);
                        return (column, search);
                    // Every other column is numeric. The header gets "%" for names ending in
                    // _rate, which is checked first, and "(元)" for names ending in the cost or
                    // platform-cost suffix. The same header is used in the advanced-search field.
                    default:
                        var head = c.Title;
                        if (c.Name.EndsWith("_rate"))
                        {
                            head += "%";
                        }
                        else if (c.Name.EndsWith(SemStat.Cost))
                        {
                            head += "(元)";
                        }
                        else if (c.Name.EndsWith(SemStat.PlatformCost))
                        {
                            head += "(元)";
                        }
                        column = new ExGridDataColumn(c, head, false, true, new ExGridDataFilterDigit());
                        search = new MSearchColumnType(c, FilterEnum.数字,null, head, "");
                        return (column, search);
                }

            }
            catch (Exception err)
            {
                // Callers treat the (null, null) result as "no column" or "no search field".
                LogManager.GetLogger(typeof(BaseReport_IdeaDay)).Error("BaseReport_IdeaDay.GetColumn", err);
                return (null,null);
            }
        }

        /// <summary>
        /// 日期筛选
        /// </summary>
        WhereBuilder DateFilter(SqlColumn c, MSearchFilter filter)
        {
            // Needs both a start and an end value, each reduced to a day and compared inclusively.
            // With fewer than two values it returns null and adds no date condition.
            if (filter.FilterItem.ValueList.Count > 1)
            {
                var stime = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[0]));
                var etime = DateTimeHelper.GetDay(MyConvert.ToDateTime(filter.FilterItem.ValueList[1]));
                return c.Column >= stime & c.Column <= etime;
            }
            return null;
        }



        #region 导出


        /// <summary>
        /// 按日导出
        /// </summary>
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the grid's current data, formatting each cell through GetItemValue.
                ExportHelpers.Export(this.JwDataGrid_Report, "导出_百通推广日数据报告", GetItemValue);
            }
            catch (Exception err)
            {
                LogManager.GetLogger(typeof(BaseReport_IdeaDay)).Error("BaseReport_IdeaDay.Button_Export_Click", err);
            }
        }

        /// <summary>
        /// An empty cell exports as "-". The column is matched by its lower-cased Name, or by
        /// AsName when Name is empty. The default branch writes rate columns listed in
        /// ExportHelpers.DicRateName as percentages and double columns with two decimals, and all
        /// other values as they are.
        /// </summary>
        object GetItemValue(DataReaderItem item, SqlColumn column)
        {
            var content = ((string)item[column]);
            if (content == null || string.IsNullOrEmpty(content))
            {
                return "-";
            }
            var name = column.Name?.ToLower();
            if (string.IsNullOrEmpty(name))
            {
                name = column.AsName;
            }
            switch (name)
            {
                case SemAccountDay.bdstatus:
                    var status = content.ToInt();
                    return CommonTypeManager.GetBdStatusDesc(status);
                case SemAccount.Pause:
                    return CommonTypeManager.GetPauseDesc(content);
                case SemAccount.Status:
                    // Only 1 and 2 have labels; any other status exports as an empty string.
                    switch ((int)item[column])
                    {
                        case 1:
                            return "有效";
                        case 2:
                            return "暂停";
                    }
                    return "";
                case SemStat.Date:
                    // The stored day number is turned back into a date and written as, for
                    // example, 2024年03月09日.
                    return DateTimeHelper.GetDateTimeByDay((int)item[column]).ToString("yyyy年MM月dd日");
                default:
                    if (!string.IsNullOrEmpty(column.Name)
                        && ExportHelpers.DicRateName.ContainsKey(column.Name.ToLower()))
                    {
                        return ToExportPercent(content);
                    }
                    else if (column.Column.Type == DataType.Double)
                    {
                        return ((double)item[column]).ToString("f2");
                    }

                    return content;
            }
        }
        /// <summary>
        /// 转成百分比
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string ToExportPercent(object value)
        {
            // No scaling is applied, so the value must already be a percentage: 12.3 becomes
            // "12.3000%".
            return ((MyConvert.ToDouble(value, 0).ToString("f4")) + "%");
        }
        #endregion

        #region 高级查询
        /// <summary>
        /// 绑定所有查询方式
        /// </summary>
        private void IniTemplates()
        {
            // Reads templates off the UI thread and sets ItemsSource through
            // InvokeHelper.BeginInvoke, because WPF controls may only be changed on their
            // dispatcher thread.
            ThreadHelper.Pool(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(UniqueKey, User.UserId, Sem.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                });
            }, "");

        }
        /// <summary>
        /// 选择模板，提示查询
        /// </summary>
        void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            // The clicked Border's Tag carries the template; other senders, or a missing Tag, do
            // nothing.
            if (sender is Border c)
            {
                item = c.Tag as MAdvSearchTemplateItem;
            }
            if (item == null)
            {
                return;
            }
            //高级搜索
            var where = GetAdvSearchWhere(item.Conditions);
            // A template whose conditions produce no clauses leaves the grid's filter unchanged.
            if (where.WhereCount <= 0)
            {
                return;
            }
            // Uses the same "AdvSearch" key as ApplyAdvSearch, so both paths set the same custom
            // filter slot.
            this.JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", item.TemplateName, where);
            this.JwDataGrid_Report.ToRefreshData();
        }
        /// <summary>
        /// 获取高级查询条件
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Conditions that produce no clauses are skipped; a null or empty list gives an empty
            // builder.
            var where = new WhereBuilder();
            if (conditions != null && conditions.Count > 0)
            {
                //处理查询条件
                foreach (var condition in conditions)
                {
                    var cWhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                    if (cWhere.WhereCount > 0)
                    {
                        where.And(cWhere);
                    }
                }

            }
            return where;
        }
        /// <summary>
        /// 高级查询编辑
        /// </summary>
        void JwComboBoxSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem item = null;
                if (sender is Button c)
                {
                    item = c.Tag as MAdvSearchTemplateItem;
                }
                if (item == null) return;
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // Opens the dialog preloaded with the chosen template; ApplyAdvSearch runs as the
                // dialog's callback.
                moduleAdvSearch.IniAdvSearch(this.UniqueKey, _AdvSearchColumns, ApplyAdvSearch, item);
                ShellWindow.PopupShowDialog("高级查询", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception err)
            {
                LogManager.GetLogger(typeof(BaseReport_IdeaDay)).Error(this.UniqueKey + "_编辑查询方式失败", err);
            }
        }
        /// <summary>
        /// 高级查询删除
        /// </summary>
        void JwComboBoxSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem item = null;
                if (sender is Button c)
                {
                    item = c.Tag as MAdvSearchTemplateItem;
                }
                if (item == null) return;

                if (JwMessageBox.Show("是否确定删除名为【" + item.TemplateName + "】的模板!", "提示信息", JwMessageBoxButton.OkCancel) == MessageBoxResult.OK)
                {
                    // Re-reads the stored templates and removes the one with the same UUID. The
                    // list is saved even when no match is found, and then the combo box is
                    // reloaded.
                    var templates = AdvSearchManager.GetSearchTemplates(this.UniqueKey, User.UserId, Sem.DataBase);
                    MAdvSearchTemplateItem itemExist = null;
                    foreach (var t in templates)
                    {
                        if (item.UUID == t.UUID)
                        {
                            itemExist = t;
                            break;
                        }
                    }
                    if (itemExist != null)
                    {
                        templates.Remove(itemExist);
                    }
                    AdvSearchManager.SaveTemplates(this.UniqueKey, User.UserId, templates);
                    IniTemplates();
                }
            }
            catch (Exception err)
            {
                LogManager.GetLogger(typeof(BaseReport_IdeaDay)).Error(this.UniqueKey + "_删除查询方式失败", err);
            }
        }

        /// <summary>
        /// 高级查询添加
        /// </summary>
        void JwComboBoxSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // Passing null opens the dialog for a new template.
                moduleAdvSearch.IniAdvSearch(this.UniqueKey, _AdvSearchColumns, ApplyAdvSearch, null);
                ShellWindow.PopupShowDialog("高级查询", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception err)
            {
                LogManager.GetLogger(typeof(BaseReport_IdeaDay)).Error(this.UniqueKey + "_添加查询方式失败", err);
            }
        }
        /// <summary>
        /// 应用查询
        /// </summary>
        void ApplyAdvSearch(MAdvSearchTemplateItem item)
        {
            // Reloads the combo box first, so a saved template shows even when no item comes back.
            // Unlike the mouse-down handler, the filter is applied without checking WhereCount.
            IniTemplates();
            if (item == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(item.Conditions);
            this.JwDataGrid_Report.SetFilterCustomWhere("AdvSearch", item.TemplateName, where);
            this.JwDataGrid_Report.ToRefreshData();
        }
        #endregion

        /// <summary>
        /// Rebuilds the columns after the column configuration changes. It uses ResetColumn on the
        /// existing grid and cache, refreshes the search fields in the background, and then reloads
        /// the data.
        /// </summary>
        internal void IniGridColumn()
        {
            try
            {
                int topCount;

                var columns = GetAllColumns(out topCount);
                ThreadHelper.Pool(IniSearchColumns, UniqueKey + "_IniSearchColumns");
                this.JwDataGrid_Report.ResetColumn(cache, columns, null, topCount);
                this.JwDataGrid_Report.ToRefreshData();
            }
            catch (Exception err)
            {
                LogManager.GetLogger(typeof(BaseReport_IdeaDay)).Error("", err);
            }
        }
    }
}
