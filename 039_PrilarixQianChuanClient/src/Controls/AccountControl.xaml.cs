/*
 * Shows an account grid for the tree filter items in SelectTreeItems, backed by a SearchCache over
 * the account table left-joined to its report statistics. The constructor builds the columns from
 * the saved column configuration and wires the toolbar, grid and advanced-search events. It then
 * loads the advanced-search columns and saved templates on worker threads. The grid asks GetIndex
 * for one shard index per tree account, and LoadData reads rows through the shared cache, whose
 * sort GetIndex also sets. Saved templates become an AND-combined WhereBuilder applied as the
 * grid's custom filter. The toolbar sets budgets, exports rows or details, and refreshes accounts
 * through a ProgressGroup whose callbacks drive the refresh button's label.
 */
using QuaveNor.V3;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Common;
using Prilarix.Control;

using Prilarix.Data.V3;
using Prilarix.ExControl;

using Prilarix.Data.V3.Qianchuan;
using Prilarix.QianChuan.Client.Common;
using Prilarix.QianChuan.Client.Controls.Modules;

using Prilarix.QianChuan.Model;
using Prilarix.QianChuan;
using Prilarix.QianChuan.Helper;
using Prilarix.QianChuan.Bll;
using Permissions = Prilarix.QianChuan.Client.Tasks.TaskDialogHelper;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// AccountControl.xaml 的交互逻辑
    /// </summary>
    public partial class AccountControl : MainControlContent
    {
        // The grid's name for the filter of a saved search template (SetFilterCustomWhere's title): a choice.
        private const string COLUMN_MODEL = "AccountControl";
        /// <summary>
        /// Used by the details export, to show a message when no account is selected.
        /// </summary>
        private readonly Custom.Toast myToast = new Custom.Toast();

        /* 列配置 */
        private static readonly List<ColumnConfigEnum> ColumnConfigs = new List<ColumnConfigEnum>() { ColumnConfigEnum.Base, ColumnConfigEnum.Account };

        /* 高级搜索的列 */
        private static List<MSearchColumnType> colSearchColumn = new List<MSearchColumnType>();

        /// <summary>
        /// Built once in IniDataGrid from GetCommand and shared by InitDataGrid, ResetColumn and
        /// LoadData; GetIndex writes the grid's sort into it before each read.
        /// </summary>
        private SearchCache cache;

        /// <summary>
        /// Key under which advanced-search templates are loaded and saved for the user; also used
        /// as a prefix in log messages and worker names.
        /// </summary>
        private readonly string ModuleUnique = "AccountControl";

        /* 已刷新的账户数 */
        private int refreshedCount;

        /**
         * Constructor function.
         */
        public AccountControl()
        {
            // Starts as an empty list, so GetIndex, GetSelectedIndexs and the refresh handler see
            // no accounts rather than a null list until it is replaced.
            SelectTreeItems = new List<MLeftTreeFilter>(); /* 选择的筛选项 */

            // Must run before IniDataGrid and IniControlEvent, because both use named XAML
            // elements that are only created here.
            InitializeComponent();

            IniDataGrid();
            IniControlEvent();
        }

        /**
         * Build the query of the account table.
         */
        private Command GetCommand()
        {
            // The query selects every column in BAccount.DisplayColumn, so the grid and the
            // advanced search can only offer columns from that dictionary.
            Command cmd = Prilarix.Data.V3.QianChuan.Account.Select(BAccount.DisplayColumn.Values.ToArray());
            // The left join keeps accounts that have no statistics row; their statistic columns
            // come back empty instead of the account being dropped.
            cmd.LeftJoin(Prilarix.Data.V3.QianChuan.AccountReportStatis, new ColumnPair[] { new ColumnPair(Prilarix.Data.V3.QianChuan.Account.AccountId, Prilarix.Data.V3.QianChuan.AccountReportStatis.AccountId) });
            return cmd;
        }

        /* 初始化表格 */
        private void IniDataGrid()
        {
            try
            {
                // The cache must exist before InitDataGrid, which receives it together with the
                // columns.
                cache = new SearchCache(GetCommand());
                int iFieldCount;
                // iFieldCount comes back as one plus the number of fixed configured columns.
                List<ExGridDataColumn> columns = GetColumn(out iFieldCount);
                JwDataGrid_Account.InitDataGrid(cache, columns, null, iFieldCount, 120, 50, 2000);
                // Search columns are built on a worker thread, so the constructor does not wait;
                // an advanced-search dialog opened before this finishes receives whatever
                // colSearchColumn holds at that moment.
                ThreadPoolHelper.Work(IniSearchColumns, ModuleUnique + ":初始化高级搜索列");
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the control is still constructed even if the
                // grid could not be set up.
                Logger.Error("初始化表格", ex);
            }
        }

        /* 初始化高级搜索的列 */
        private void IniSearchColumns()
        {
            try
            {
                // A new list replaces the static field, so every construction rebuilds the list
                // that all instances share.
                colSearchColumn = new List<MSearchColumnType>();
                // Unlike GetColumn, this walks every display column regardless of the column
                // configuration, so advanced search offers all of them.
                foreach (var item in BAccount.DisplayColumn)
                {
                    ExGridDataColumn column;
                    MSearchColumnType searchColumn;
                    CreateColumn(item.Value, out column, out searchColumn);
                    // searchColumn is null only when CreateColumn caught an exception.
                    if (searchColumn != null)
                    {
                        colSearchColumn.Add(searchColumn);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("初始化高级搜索列", ex);
            }
        }

        /* 按列配置获取表头 */
        private List<ExGridDataColumn> GetColumn(out int iFieldCount)
        {
            int iConfigCount;
            // Reads the saved configuration for the base and account column groups, in the order
            // they are to be shown.
            List<ExColumnConfigModel> configs = ColumnConfigHelper.GetColumnConfig(ColumnConfigs, out iConfigCount);
            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            // Starts at one and grows by one per fixed configured column; for example, two fixed
            // columns give 3.
            iFieldCount = 1;
            foreach (var config in configs)
            {
                SqlColumn sqlColumn;
                // The configured name is lowercased before lookup; configs whose name is not a
                // DisplayColumn key are skipped entirely, including their fixed flag.
                if (BAccount.DisplayColumn.TryGetValue(config.ColumnName.ToLower(), out sqlColumn))
                {
                    ExGridDataColumn column;
                    MSearchColumnType searchColumn;
                    CreateColumn(sqlColumn, out column, out searchColumn);
                    if (column != null)
                    {
                        columns.Add(column);
                    }
                    // The fixed count grows whenever the column name is known, even if
                    // CreateColumn returned a null column.
                    if (config.IsFixed)
                    {
                        iFieldCount++;
                    }
                }
            }
            return columns;
        }

        /* 创建表格列与高级搜索列 */
        private void CreateColumn(SqlColumn sqlColumn, out ExGridDataColumn column, out MSearchColumnType searchColumn)
        {
            try
            {
                // Only the switch uses the lowercased name; the suffix checks in the default
                // branch use the name as stored, so they match lowercase suffixes only.
                switch (sqlColumn.Name.ToLower())
                {
                    // Account and company name get text filters, and the account name uses the
                    // Name template; budget gets a digit filter, and the first flag is false for
                    // it where the text columns pass true.
                    case "account_name":
                        column = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText(null), null, null, null, null, ExTemplateType.Name);
                        searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Text, null, "", "", true);
                        break;
                    case "company_name":
                        column = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText(null), null, null, null, null, ExTemplateType.Default);
                        searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Text, null, "", "", true);
                        break;
                    case "budget":
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterDigit(null), null, null, null, null, ExTemplateType.Default);
                        searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Digit, null, "", "", true);
                        break;
                    default:
                        string title = sqlColumn.Title;
                        // The suffix checks are tried in order and at most one unit is appended:
                        // "_rate" adds "(%)", "_cost" adds "(元)" and "_cnt" adds "(次)". For
                        // example, title "X" with name "x_cost" becomes "X(元)".
                        if (sqlColumn.Name.EndsWith("_rate"))
                        {
                            title += "(%)";
                        }
                        else if (sqlColumn.Name.EndsWith("_cost"))
                        {
                            title += "(元)";
                        }
                        else if (sqlColumn.Name.EndsWith("_cnt"))
                        {
                            title += "(次)";
                        }
                        // Other columns use the overload that takes an explicit title, and the
                        // search column receives the same suffixed title.
                        column = new ExGridDataColumn(sqlColumn, title, false, true, new ExGridDataFilterDigit(null), null, null, null, null, ExTemplateType.Default);
                        searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Digit, null, title, "", true);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Out parameters must be assigned on every path; null on both tells callers to
                // skip this column.
                column = null;
                searchColumn = null;
                Logger.Error("创建表格列", ex);
            }
        }

        /* 控件事件 */
        private void IniControlEvent()
        {
            //工具栏
            Button_RefreshAcct.Click += Button_RefreshAcct_Click;
            // The two export buttons share MyGetValue for formatting but export different data:
            // the grid's rows, or the selected accounts' details.
            Button_BudgetSet.Click += Button_BudgetSet_Click;
            Button_ExportList.Click += Button_Export_Click;
            Button_ExportDetails.Click += Button_ExportDetails_Click;

            //搜索条件
            JwDataGrid_Account.GetSearchIndex = GetIndex;
            // LoadData calls GetIndex itself, so GetIndex runs both when the grid asks for the
            // search index and on every load.
            JwDataGrid_Account.LoadData = LoadData;
            // Produces the key "search_11" for the grid's search box.
            JwDataGrid_Account.SearchUnique = "search_" + 11.ToString();
            JwDataGrid_Account.SearchWatermark = "请输入账户名称/ID";
            // The three tracking handlers only report the search, sort or filter action; they do
            // not change the data.
            JwDataGrid_Account.TrackingTextSearchEvent += JwDataGrid_Account_TrackingTextSearchEvent;
            JwDataGrid_Account.TrackingSortChangedEvent += JwDataGrid_Account_TrackingSortChangedEvent;
            JwDataGrid_Account.TrackingFilterEvent += JwDataGrid_Account_TrackingFilterEvent;


            //高级搜索
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            // Templates are bound with UUID as the selected value and TemplateName as the shown
            // text.
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            // Templates are loaded only after all the handlers above are attached.
            IniAdvSearch();
        }

        /**
         * Handle click events.
         */
        private void Button_BudgetSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Permissions is an alias for TaskDialogHelper; a false result ends the handler
                // with no further message here.
                if (!Permissions.Check(EPermissionOper.Edit))
                {
                    return;
                }
                // At least one grid row must be selected.
                if (JwDataGrid_Account.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请选择账户");
                    return;
                }
                string sTitle = "预算设置";

                // -1 marks "no current budget"; only a positive budget is prefilled, and only when
                // exactly one row is selected, because GetSelectedItem returns null otherwise.
                double dPrice = -1;
                AccountItem item = GetSelectedItem();
                if (item != null && MyConvert.ToDouble(item.budget) > 0)
                {
                    dPrice = MyConvert.ToDouble(item.budget);
                }
                var module = new ModuleBid()
                {
                    DescText = "设置账户日预算",
                    Width = 200,
                    Height = 65,
                    ItemsText = "上限",
                };
                // The label changes from "上限" to "预算" only when a current budget was found.
                if (dPrice > 0)
                {
                    module.ItemsText = "预算";
                }
                // The dialog accepts values from 1000 to 9999999.99.
                module._MinPrice = 1000;
                module._MaxPrice = 9999999.99;
                module.SetShow(JwDataGrid_Account.SelectedCount, dPrice);
                module.DescTextShow(EEditPriceType.出价, EEditPriceType.日预算);

                // Tracking and the grid refresh happen only when the dialog returns true;
                // otherwise nothing else happens.
                if (ShellWindow.PopupShowDialog(sTitle, module, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(
                                ETrackCode.AccountOperate, 1002000L,
                                "设置预算", "账户");
                    RefreshBudget();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

        }

        /**
         * Load the advanced search templates.
         */
        void IniAdvSearch()
        {
            // Templates for this module and user are read from the database on a worker thread,
            // and a dispatcher call is then queued back on the UI side without waiting for it.
            ThreadPoolHelper.Work(() =>
            {
                var datas = AdvSearchManager.GetSearchTemplates(ModuleUnique, User.UserId, Prilarix.Data.V3.QianChuan.DataBase);


                InvokeHelper.BeginInvoke(delegate ()
                {

                }, this, true, System.Windows.Threading.DispatcherPriority.Normal);
            }, "");
        }

        /**
         * Handle click events.
         */
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button's Tag carries the template; a sender that is not a Button, or one
                // without a template tag, is ignored.
                Button btn = sender as Button;
                if (btn == null)
                {
                    return;
                }
                MAdvSearchTemplateItem item = btn.Tag as MAdvSearchTemplateItem;
                if (item == null)
                {
                    return;
                }

                var dsView = new ModuleAdvSearch();
                // Passing the existing item opens the dialog for editing; any result comes back
                // through AdvSearchSelected, not through the return value of PopupShowDialog.
                dsView.IniAdvSearch(ModuleUnique, colSearchColumn, AdvSearchSelected, item);
                ShellWindow.PopupShowDialog("高级筛选", dsView, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error(ModuleUnique + ":打开修改高级搜索", ex);
            }

        }

        /**
         * Apply the saved advanced search template.
         */
        private void AdvSearchSelected(MAdvSearchTemplateItem template)
        {
            // The template list is reloaded first; a null template stops after that reload.
            IniAdvSearch();
            if (template == null)
            {
                return;
            }

            // Unlike a click on a list item, this applies the filter even when the template
            // produced no conditions.
            WhereBuilder where = GetWhere(template.Conditions);
            JwDataGrid_Account.SetFilterCustomWhere(COLUMN_MODEL, template.TemplateName, where);
            RefreshData();
        }

        /**
         * Handle click events.
         */
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                if (btn == null)
                {
                    return;
                }
                MAdvSearchTemplateItem item = btn.Tag as MAdvSearchTemplateItem;
                if (item == null)
                {
                    return;
                }

                // Deletion only happens after the user answers Yes.
                if (JwMessageBox.Show("确定删除高级搜索-" + item.TemplateName + "?", "删除", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // The stored list is reloaded and matched by UUID, so the tagged object does
                    // not need to be an element of it; only the first match is removed.
                    MSearchTemplates data = AdvSearchManager.GetSearchTemplates(ModuleUnique, User.UserId, Prilarix.Data.V3.QianChuan.DataBase);
                    MAdvSearchTemplateItem deleteItem = null;
                    foreach (var itemAdv in data)
                    {
                        if (item.UUID == itemAdv.UUID)
                        {
                            deleteItem = itemAdv;
                            break;
                        }
                    }
                    if (deleteItem != null)
                    {
                        data.Remove(deleteItem);
                    }
                    // The list is saved even when no UUID matched, which writes it back unchanged.
                    AdvSearchManager.SaveTemplates(ModuleUnique, User.UserId, data);
                    IniAdvSearch();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ModuleUnique + ":删除高级搜索", ex);
            }
        }

        /**
         * Handle click events.
         */
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var dsView = new ModuleAdvSearch();
                // A null template opens the dialog for a new template.
                dsView.IniAdvSearch(ModuleUnique, colSearchColumn, AdvSearchSelected, null);
                ShellWindow.PopupShowDialog("高级筛选", dsView, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error(ModuleUnique + ":打开新增高级搜索", ex);
            }
        }

        /**
         * Handle click events.
         */
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;

            // The clicked item's Border carries the template in its Tag.
            Border bo = sender as Border;
            if (bo != null)
            {
                item = bo.Tag as MAdvSearchTemplateItem;
            }
            if (item == null)
            {
                return;
            }
            WhereBuilder where = GetWhere(item.Conditions);
            // A template that yields no conditions is ignored, and the filter currently in place
            // stays.
            if (where.WhereCount <= 0)
            {
                return;
            }
            JwDataGrid_Account.SetFilterCustomWhere(COLUMN_MODEL, item.TemplateName, where);
            RefreshData();
        }

        /**
         * Retrieve the corresponding filter items based on the columns of the high level search.
         */
        private WhereBuilder GetWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            // Null or empty conditions give an empty builder whose WhereCount is 0.
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }

            foreach (var conditionItem in conditions)
            {
                // Each condition is converted on its own, and conditions that produce nothing are
                // skipped. The rest are ANDed, so with a budget condition and a name condition, a
                // row must satisfy both.
                WhereBuilder oneWhere = AdvSearchManager.FilterValue(conditionItem.Column, conditionItem.Filter);
                if (oneWhere.WhereCount > 0)
                {
                    where.And(oneWhere);
                }
            }
            return where;
        }

        /**
         * Handle click events.
         */
        private void JwDataGrid_Account_TrackingTextSearchEvent(object sender)
        {
            try
            {
                // Reports the text search as a tracking click; errors are logged so the search
                // itself is not interrupted.
                TrackingManager.ClickAsync(
                                               ETrackCode.AccountPage, 2001000L,
                                               ETrackCode.AccountPage.ToString(), "账户");
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /**
         * Handle click events.
         */
        private void JwDataGrid_Account_TrackingSortChangedEvent(object sender)
        {
            try
            {
                // Only JwDataGridColumnSort senders are tracked; the sorted column's name is
                // appended to "排序".
                if (sender is JwDataGridColumnSort == false)
                {
                    return;
                }
                JwDataGridColumnSort SortColumn = sender as JwDataGridColumnSort;
                TrackingManager.ClickAsync(
                                              ETrackCode.AccountPage, 2003000L,
                                              "排序" + SortColumn.ColumnSortName, "账户");
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /**
         * Handle click events.
         */
        private void JwDataGrid_Account_TrackingFilterEvent(object sender)
        {
            // Unlike the other tracking handlers this has no try/catch, so an exception from
            // ClickAsync reaches whatever raised the event.
            if (sender is ExGridDataColumn)
            {
                ExGridDataColumn filterSender = sender as ExGridDataColumn;
                TrackingManager.ClickAsync(
                                              ETrackCode.AccountPage, 2002000L,
                                              "筛选" + filterSender.ColumnName, "账户");
            }
        }

        /**
         * Call by the refresh data management.
         */ 
        public override void RefreshData()
        {
            // Asks the grid to reload its data.
            JwDataGrid_Account.ToRefreshData();
        }

        /**
         * Describe the filter of the table.
         */
        SearchIndex[] GetIndex(ExGridDataCondition a)
        {
            try
            {
                // One SearchIndex per tree account, each carrying that account's database index
                // from DBKeyHelper and the grid's current where clause. For example, two tree
                // accounts give two indexes with the same Where.
                List<SearchIndex> indexs = new List<SearchIndex>(); /* 分表 */
                foreach (var o in SelectTreeItems)
                {
                    SearchIndex si = new SearchIndex();
                    si.Index = DBKeyHelper.GetDBIndex(o.accId);
                    si.Where = a.Where;
                    indexs.Add(si);

                    // Called for each index with the statistics table as well as the account's
                    // index.
                    DBKeyHelper.ReportStatis(Prilarix.Data.V3.QianChuan.AccountReportStatis, si.Index); /* 广告账户分表统计 */
                }

                // The sort is stored on the shared cache, so it applies to the next GetIndexs read
                // made by LoadData.
                cache.Sort = a.Sort; /* 排序 */
                return indexs.ToArray();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // On failure the grid receives null instead of an array.
                return null;
            }
        }

        /**
         * Load the rows of the table.
         */
        IJwDataGridItem[] LoadData(ExGridDataCondition a)
        {
            // GetIndex is evaluated first as the argument, so the sort is already on the cache
            // when the rows are read.
            IJwDataGridItem[] items = cache.GetIndexs<AccountItem>(GetIndex(a));
            return items;
        }

        /**
         * Get the corresponding query filter based on the element.
         */
        AccountItem[] GetDataSource(SearchCache darta)
        {
            try
            {
                // Reads from the given cache without passing any search index; returns null if the
                // read throws.
                return darta.GetIndexs<AccountItem>();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        /**
         * Handle click events.
         */
        void Button_ExportDetails_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only tree accounts whose platform and ID are among the selected grid keys are
                // exported.
                List<SelectedIndex<long>> tserachIndexs = GetSelectedIndexs();
                if (tserachIndexs == null || tserachIndexs.Count == 0)
                {
                    // Shows a toast and stops when nothing matches.
                    myToast.Show("请选择广告账户", "删除", false);

                    return;
                }


                // Each SelectedIndex holds exactly one key, so the total equals the number of
                // matched accounts; for example, three matched accounts give 3.
                int iCount = 0;
                foreach (var o in tserachIndexs)
                {
                    iCount += o.keys.Count();
                }
                // Exports the columns in BAccount.ColumnsReportDetails for the matched accounts,
                // formatting each value through MyGetValue.
                ExportHelper.ExportDetails(tserachIndexs, BAccount.ColumnsReportDetails, iCount, "推广账户明细", 1, MyGetValue);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /**
         * Handle click events.
         */
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the grid's rows, formatting each value through MyGetValue.
                ExportHelper.Export(JwDataGrid_Account, "推广账户模块", MyGetValue);

            }
            catch (Exception exception)
            {
                // A bare throw rethrows the exception unchanged, keeping its stack trace, so an
                // export error reaches the caller rather than being logged here.
                throw;
            }
        }

        /**
         * 获取值
         */
        object MyGetValue(DataReaderItem r, SqlColumn c)
        {
            // The cell is read as a string; a null cell exports as an empty string.
            string o = (string)r[c];
            if (o == null)
            {
                return "";
            }

            // A null column name falls through to the default branch.
            switch (c.Name?.ToLower())
            {
                case QuaveNor.Feed.Qianchuan.Account.CAMPAIGN_STATUS:
                    {
                        // The value is parsed as an integer, turned into a date by
                        // GetDateTimeByDay, and written as yyyy-MM-dd.
                        return Prilarix.Common.DateTimeHelper.GetDateTimeByDay(MyConvert.ToInt(o)).ToString("yyyy-MM-dd");
                    }
                case QuaveNor.Feed.Qianchuan.Account.CON_CAMPAIGN_STATUS:
                    {
                        int a = MyConvert.ToInt(o);

                        return null;
                    }
                case QuaveNor.Feed.Qianchuan.Account.BUDGET:
                    {
                        double a = MyConvert.ToDouble(o);
                        // A budget of zero or less exports as empty; a positive one is rounded to
                        // a whole number, for example 1234.6 becomes "1235".
                        if (a <= 0)
                        {
                            return "";
                        }
                        return a.ToString("F0");
                    }

                default:
                    {
                        // Columns listed in ExportHelper.DicRateName are formatted as percentages.
                        if (!string.IsNullOrEmpty(c.Name) && ExportHelper.DicRateName.ContainsKey(c.Name.ToLower()))
                        {
                            return RateFormat(o);
                        }
                        // Float columns are read again as a double and written with no decimals.
                        if (c.Column.Type == DataType.Float)
                        {
                            return ((double)r[c]).ToString("F0");
                        }

                        if (o.ToString() != "")
                        {
                            // Any other non-empty value is written with a tab character on each
                            // side.
                            return "\t" + o + "\t";
                        }
                        return "";
                    }
            }
        }

        /***
         * 百分比格式化
         */
        private string RateFormat(object o)
        {
            // The value is not multiplied: 0.5 becomes "0.50%" and 12.3 becomes "12.30%".
            return MyConvert.ToDouble(o).ToString("F2") + "%";
        }

        /* 获取选择的索引ID */
        private List<SelectedIndex<long>> GetSelectedIndexs()
        {
            // Every path, including errors, returns this list rather than null.
            List<SelectedIndex<long>> tserachIndexs = new List<SelectedIndex<long>>();
            try
            {
                List<SearchKey> Keys = JwDataGrid_Account.GetSelectedKeys();

                if (Keys.Count <= 0)
                {
                    return tserachIndexs;
                }

                // Groups the selected keys' IDs by platform, so each tree item can be matched by
                // platform and account ID.
                Dictionary<int, List<long>> dPD = GetHasSelected(Keys);

                foreach (var o in SelectTreeItems)
                {
                    int iPlat = o.plat;
                    long iAccId = o.accId;
                    // A tree item is kept only if its platform and account ID appear among the
                    // selected keys. For example, selected key (platform 1, ID 7) with tree items
                    // (1,7) and (1,8) gives one entry, for 7.
                    if (dPD.ContainsKey(iPlat) && dPD[iPlat].Contains(iAccId))
                    {
                        tserachIndexs.Add(new SelectedIndex<long>(iPlat, iAccId, new List<long>() { iAccId }));
                    }
                }

                return tserachIndexs;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return tserachIndexs;
        }

        /* 刷新表头 */
        internal void RefreshColumn()
        {
            try
            {
                int iFieldCount;
                List<ExGridDataColumn> columns = GetColumn(out iFieldCount);

                // Reuses the existing cache and query; only the columns and fixed count change
                // before the reload.
                JwDataGrid_Account.ResetColumn(cache, columns, null, iFieldCount);
                JwDataGrid_Account.ToRefreshData();
            }
            catch (Exception ex)
            {
                Logger.Error(COLUMN_MODEL + ":刷新表头", ex);
            }
        }

        /* 把选择的项数按广告账户平台进行分类 */
        Dictionary<int, List<long>> GetHasSelected(List<SearchKey> Keys)
        {
            Dictionary<int, List<long>> diSkks = new Dictionary<int, List<long>>();
            if (Keys == null || Keys.Count <= 0)
            {
                return diSkks;
            }
            foreach (var o in Keys)
            {
                // Null keys and keys without a DBIndex are skipped; duplicate IDs are kept.
                if (o != null && o.DBIndex != null)
                {
                    if (!diSkks.ContainsKey(o.DBIndex.Plat))
                    {
                        diSkks[o.DBIndex.Plat] = new List<long>();
                    }
                    diSkks[o.DBIndex.Plat].Add(o.DBIndex.ID);
                }
            }
            return diSkks;
        }

        /* 获取选中的那一项 */
        private AccountItem GetSelectedItem()
        {
            List<SearchKey> Keys = JwDataGrid_Account.GetSelectedKeys();

            // Returns an item only when exactly one key is selected.
            if (Keys == null || Keys.Count != 1)
            {
                return null;
            }
            // Casting through object to AccountItem gives null when the key is not an AccountItem.
            return (object)Keys[0] as AccountItem;
        }

        /**
         * Handle click events.
         */
        private void Button_RefreshAcct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!Permissions.Check(EPermissionOper.Edit))
                {
                    return;
                }
                // The refresh covers every tree account, not the grid's selected rows.
                List<MLeftTreeFilter> tSelectedItem = SelectTreeItems;/* 树形选项列表 */
                if (tSelectedItem.Count <= 0)
                {
                    JwMessageBox.Show("请选择账户");
                    return;
                }
                List<long> lAccountId = new List<long>();
                foreach (var o in tSelectedItem)
                {
                    lAccountId.Add(o.accId);
                }
                StartRefreshAccount(lAccountId);
            }
            catch (Exception ex)
            {
                Logger.Error("刷新投放账户:", ex);
            }
        }

        /**
         * Start refreshing the accounts.
         */
        void StartRefreshAccount(List<long> tAccountIds)
        {
            try
            {
                // The button is disabled before the work starts; RefreshAccountComplete is the
                // method that re-enables it.
                Button_RefreshAcct.IsEnabled = false;
                Button_RefreshAcct.Content = "刷新中";
                ProgressGroup prog = new ProgressGroup("总进度");
                // Both callbacks are attached before RunAsync, so no notice can arrive before its
                // handler is in place.
                prog.ProgressCallback += ProgressNotice;
                prog.CompleteCallback += RefreshAccountComplete;

                // The child tasks must be attached before the group is run.
                BuildRefreshAccount(tAccountIds, prog);
                prog.RunAsync();
            }
            catch (Exception ex)
            {
                Logger.Error("进度条", ex);
            }
        }

        /**
         * Create one refresh task for each account.
         */
        void BuildRefreshAccount(List<long> tAccountIds, ProgressGroup prog)
        {
            List<IProgress> tProgress = new List<IProgress>();
            foreach (var idItem in tAccountIds)
            {
                // One child task per account ID; each lambda captures the ID of its own loop
                // iteration.
                Prilarix.Common.Progress prog_ = new Prilarix.Common.Progress("刷新广告账户", null);
                prog_.StartRunFunction = (task, _) =>
                {
                    // Each finished call adds one to refreshedCount and reports the task as
                    // complete.
                    QuaveNor.Feed.Qianchuan.Account.Info(idItem);
                    refreshedCount++;
                    return ProgressState.Complete;
                };
                tProgress.Add(prog_);
            }
            prog.AddChild(tProgress.ToArray());
            // Starting the group starts every child asynchronously.
            prog.SetStartRunFunction((parent) =>
            {
                foreach (IProgress item in tProgress)
                {
                    item.RunAsync();
                }
            });
        }

        /**
         * Handle complete events.
         */
        void RefreshAccountComplete(ProgressNotice progress)
        {
            try
            {
                // The pauses block the thread that raises the completion callback. The label shows
                // "刷新成功" for about half a second before it resets to "刷新", the button is
                // re-enabled and the grid refreshed; each label change goes through
                // InvokeHelper.Invoke.
                System.Threading.Thread.Sleep(1500);
                InvokeHelper.Invoke(delegate ()
                {
                    Button_RefreshAcct.Content = "刷新成功";
                }, this, true, System.Windows.Threading.DispatcherPriority.Normal);
                System.Threading.Thread.Sleep(500);

                InvokeHelper.Invoke(delegate ()
                {
                    Button_RefreshAcct.Content = "刷新";
                    Button_RefreshAcct.IsEnabled = true;
                    JwDataGrid_Account.FreshChontrol();
                }, this, true, System.Windows.Threading.DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                Logger.Error("刷新完成", ex);
            }
        }

        /**
         * Handle progress events.
         */
        void ProgressNotice(ProgressNotice progress)
        {
            try
            {
                InvokeHelper.Invoke(delegate ()
                {
                    // Shows the progress value in the label; for example, 40 gives "刷新中(40%)".
                    Button_RefreshAcct.Content = string.Format("刷新中({0}%)", progress.ProgressValue);
                }, this, true, System.Windows.Threading.DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                Logger.Error("广告账户刷新失败:", ex);
            }
        }

        /* 预算修改后刷新表格 */
        private void RefreshBudget()
        {
            // Queued with BeginInvoke, which does not wait; the delegate has its own try/catch
            // because it runs later, outside any caller's handler.
            InvokeHelper.BeginInvoke(delegate ()
            {
                try
                {
                    JwDataGrid_Account.FreshChontrol();
                }
                catch (Exception ex)
                {
                    Logger.Error("刷新预算", ex);
                }
            }, null, true, System.Windows.Threading.DispatcherPriority.Normal);
        }
        
    }
}
