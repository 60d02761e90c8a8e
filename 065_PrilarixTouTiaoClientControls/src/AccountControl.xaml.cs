/*
 * Drives the account list page: a data grid bound to a search cache built from an account query
 * with report statistics left-joined, plus toolbar actions that refresh accounts from the remote
 * API, set daily budgets, set remarks, export rows and apply saved advanced-search templates. The
 * constructor builds the grid before wiring handlers, so the grid's LoadData and GetSearchIndex
 * callbacks find _DBAccount already created. Rows are fetched when the grid's condition goes
 * through GetSearchIndex, which turns each left-tree selection into one SearchIndex, and then into
 * _DBAccount.GetIndexs. Budget and remark edits run through PermissionManager over the accounts
 * returned by GetSelectedItemKeyIndex, with one progress per account, and finish by redrawing the
 * grid. SelectTreeItems, the left-tree selection, is the shared state that scopes queries,
 * refreshes and edits.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.Login.V4;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Account;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Common;
using Prilarix.TouTiao.Helper;
using Prilarix.TouTiao.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client.Controls
{
    using Prilarix.TouTiao.Client.Controls.Interface;
    using ResultState = Prilarix.TouTiao.Client.Controls.Models.ResultState;
    /// <summary>
    /// AccountControl.xaml 的交互逻辑
    /// </summary>
    public partial class AccountControl : MainControlContent
    {
        /// <summary>
        /// Column configuration keys handed to ColumnConfigHelper.GetColumnConfig when the header
        /// is built; the returned config decides which columns appear, in what order, how wide, and
        /// which are fixed.
        /// </summary>
        static readonly List<ColumnConfigEnum> _AllColumnName = new List<ColumnConfigEnum>() {
            ColumnConfigEnum.账户名称,
            ColumnConfigEnum.预算方式,
            ColumnConfigEnum.日预算,
            ColumnConfigEnum.广告主Id,
            ColumnConfigEnum.账户备注,
        };
        /// <summary>
        /// Searchable column descriptions offered to the advanced-search dialog. The field is
        /// static, so every instance shares it, and InitDataGrid replaces it from a pool thread;
        /// until that work finishes, the dialog receives whatever list is currently assigned.
        /// </summary>
        static List<MSearchColumnType> _AllColumnSearchType = new List<MSearchColumnType>();
        /// <summary>
        /// 数据列表
        /// </summary>
        private SearchCache _DBAccount;

        /// <summary>
        /// 账户 模块编码
        /// </summary>
        private readonly string ModuleCode;

        /// <summary>
        /// 已刷新的账户数
        /// </summary>
        private int _RefreshedCount;

        /// <summary>
        /// Last non-empty remark entered in the remark dialog. It is static, so it outlives one
        /// dialog and one control instance. It is offered as the starting text only when no single
        /// account can be resolved from the selection.
        /// </summary>
        static string _EditDescItem = null;

        /// <summary>
        /// 账户页面
        /// </summary>
        public AccountControl()
        {
            // Keys the saved advanced-search templates per user and prefixes several log messages.
            ModuleCode = "Client.Acc";
            // Must exist before InitDataGrid and the handlers run, because GetSearchIndex, the
            // refresh button and GetSelectedItemKeyIndex all iterate it; an empty list means no
            // left-tree account is chosen.
            SelectTreeItems = new List<MLeftTreeFilter>();
            // Creates the named controls (JwDataGrid_Account, the buttons, the template combo)
            // that InitDataGrid and RegisterEventHandler touch, so it has to come first.
            InitializeComponent();
            //注册事件并加载数据
            InitDataGrid();
            // Handlers are attached after InitDataGrid, so the LoadData callback never sees a null
            // _DBAccount.
            RegisterEventHandler();
        }


        /// <summary>
        /// 注册控件事件
        /// </summary>
        private void RegisterEventHandler()
        {
            // The refresh, budget and remark handlers check update permission themselves; the two
            // export handlers run without that check.
            this.Button_RefreshAcct.Click += Button_RefreshAcct_Click;
            this.Button_BudgetSet.Click += Button_BudgetSet_Click;
            this.JwButtonBoxItem_Export.Click += JwButtonBoxItem_Export_Click;
            this.JwButtonBoxItem_ExportDetails.Click += JwButtonBoxItem_ExportDetails_Click;
            this.Button_DescSet.Click += Button_DescSet_Click;

            //当表头发生改变时
            this.JwDataGrid_Account.ColumnHeaderChanged += JwDataGrid_AccountStatis_ColumnHeaderChanged;

            //当需要搜索时
            this.JwDataGrid_Account.GetSearchIndex = GetSearchIndex;

            // The grid pulls rows through this delegate, passing its current filter and sort
            // condition.
            this.JwDataGrid_Account.LoadData = LoadData;

            // Key for the grid's text-search state, built by appending the number 6 to the module
            // code, giving "Client.Acc6".
            this.JwDataGrid_Account.SearchUnique = "Client.Acc" + 6;
            this.JwDataGrid_Account.SearchWatermark = "请输账户Id、账户名称、备注";

            //埋点事件
            this.JwDataGrid_Account.TrackingTextSearchEvent += JwDataGrid_Account_TrackingTextSearchEvent;
            // The three tracking handlers only send usage events; they do not change grid state.
            this.JwDataGrid_Account.TrackingSortChangedEvent += JwDataGrid_Account_TrackingSortChangedEvent;
            this.JwDataGrid_Account.TrackingFilterEvent += JwDataGrid_Account_TrackingFilterEvent;


            #region ADV搜索
            // Templates are identified by UUID and shown by TemplateName; each item's buttons and
            // border carry their MAdvSearchTemplateItem in Tag, which the handlers below read
            // back.
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            // Starts loading the template list in the background as soon as the handlers are
            // wired.
            GetAdvSearch();
            #endregion
        }

        /// <summary>
        /// Reads the saved templates for this module and user on a thread-pool thread, so the
        /// database read does not block the UI thread, then queues a callback on the dispatcher.
        /// </summary>
        private void GetAdvSearch()
        {
            ThreadPoolHelper.Work(() =>
            {
                AdvSearchManager.GetSearchTemplates(ModuleCode, User.UserId, Prilarix.Data.V3.TouTiao.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                }, this);
            }, "");
        }
        /// <summary>
        /// Opens the advanced-search dialog prefilled with the clicked template and passes
        /// JwComboBoxSearch_AdvSearch_Action as the dialog's callback.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The sender is the edit button, and its Tag holds the template; a sender that is
                // not a button, or has no template in its Tag, is ignored.
                Button tButtonRemove = sender as Button;
                if (tButtonRemove == null) return;
                MAdvSearchTemplateItem tTemplateItem = tButtonRemove.Tag as MAdvSearchTemplateItem;
                if (tTemplateItem == null) return;

                ModuleAdvSearch tModuleAdvSearch = new ModuleAdvSearch();
                tModuleAdvSearch.IniAdvSearch(ModuleCode, _AllColumnSearchType, JwComboBoxSearch_AdvSearch_Action, tTemplateItem);
                // Shown modally over the window that contains this control.
                ShellWindow.PopupShowDialog("高级搜索", tModuleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception exp)
            {
                log.Error("" + ModuleCode + "时发生错误", exp);
            }
        }
        /// <summary>
        /// Callback from the advanced-search dialog. It reloads the templates first, so the list is
        /// refreshed even when nothing comes back. If a template is returned, its conditions become
        /// a WHERE clause installed on the grid under the fixed key "CustomAdvSearch" with the
        /// template name as label, and the grid reloads. Unlike a click on a template, this path
        /// applies the template even when it produces no clause.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_Action(MAdvSearchTemplateItem tTemplateItem)
        {
            GetAdvSearch();
            if (tTemplateItem == null) return;
            WhereBuilder tWhereBuilder = BuilderAdvSearchWhere(tTemplateItem.Conditions);
            this.JwDataGrid_Account.SetFilterCustomWhere("CustomAdvSearch", tTemplateItem.TemplateName, tWhereBuilder);
            this.RefreshData();
        }

        /// <summary>
        /// Deletes a template after a Yes/No confirmation: reloads the stored list, removes the
        /// entry with the same UUID, saves the list back and refreshes the combo.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button tButtonRemove = sender as Button;
                if (tButtonRemove == null) return;
                MAdvSearchTemplateItem tTemplateItem = tButtonRemove.Tag as MAdvSearchTemplateItem;
                if (tTemplateItem == null) return;

                if (JwMessageBox.Show("确认要删除的条件模板" + tTemplateItem.TemplateName + "吗?", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Matching is by UUID against a freshly loaded list rather than by object
                    // identity, because the Tag object need not be the same instance as the one
                    // just read.
                    MSearchTemplates tTemplates = AdvSearchManager.GetSearchTemplates(ModuleCode, User.UserId, Prilarix.Data.V3.TouTiao.DataBase);
                    MAdvSearchTemplateItem tFoundTemplate = null;
                    foreach (var item in tTemplates)
                    {
                        if (tTemplateItem.UUID == item.UUID)
                        {
                            tFoundTemplate = item; break;
                        }
                    }
                    // If no UUID matches, the unchanged list is still saved.
                    if (tFoundTemplate != null) tTemplates.Remove(tFoundTemplate);
                    AdvSearchManager.SaveTemplates(ModuleCode, User.UserId, tTemplates);
                    GetAdvSearch();
                }
            }
            catch (Exception exp)
            {
                log.Error(ModuleCode + "删除搜过条件时发生错误:", exp);
            }
        }

        /// <summary>
        /// Same dialog as editing, but with no template passed in, so a new one is created; its
        /// result also comes back through JwComboBoxSearch_AdvSearch_Action.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch tModuleAdvSearch = new ModuleAdvSearch();
                tModuleAdvSearch.IniAdvSearch(ModuleCode, _AllColumnSearchType, JwComboBoxSearch_AdvSearch_Action);
                ShellWindow.PopupShowDialog("高级搜索", tModuleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception exp)
            {
                log.Error(ModuleCode + "保存搜索条件时发生错误:", exp);
            }
        }

        /// <summary>
        /// Clicking a template applies it directly. A template whose conditions yield no clause
        /// (WhereCount 0) is ignored, so the filter already on the grid stays.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem tTemplateItem = null;
            Border tButtonName = sender as Border;
            if (tButtonName != null) tTemplateItem = tButtonName.Tag as MAdvSearchTemplateItem;
            if (tTemplateItem == null) return;

            WhereBuilder tWhereBuilder = BuilderAdvSearchWhere(tTemplateItem.Conditions);
            if (tWhereBuilder.WhereCount <= 0) return;
            this.JwDataGrid_Account.SetFilterCustomWhere("CustomAdvSearch", tTemplateItem.TemplateName, tWhereBuilder);
            this.RefreshData();
        }
        /// <summary>
        /// 构建高级搜索条件
        /// </summary>
        /// <param name="tColumnConditions"></param>
        /// <returns></returns>
        private WhereBuilder BuilderAdvSearchWhere(List<MAdvSearchColumnCondition> tColumnConditions)
        {
            // Starts from an empty builder; null or empty conditions return it with WhereCount 0.
            // Each condition is converted by AdvSearchManager.FilterValue and AND-ed in only if it
            // produced a clause. For example, three conditions where one has no usable value give
            // a WHERE of two AND-ed clauses.
            WhereBuilder tWhereBuilder = new WhereBuilder();
            if (tColumnConditions == null || tColumnConditions.Count <= 0) return tWhereBuilder;
            foreach (MAdvSearchColumnCondition tColumnCondition in tColumnConditions)
            {
                WhereBuilder tWhereBuilderItem = AdvSearchManager.FilterValue(tColumnCondition.Column, tColumnCondition.Filter);
                if (tWhereBuilderItem.WhereCount > 0)
                    tWhereBuilder.And(tWhereBuilderItem);
            }
            return tWhereBuilder;
        }
        /// <summary>
        /// Sends a usage click for a text search; any exception is logged so that tracking cannot
        /// break the search itself.
        /// </summary>
        private void JwDataGrid_Account_TrackingTextSearchEvent(object data)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Search, 2001000, "文本搜索", "账户");
            }
            catch (Exception exp)
            {
                log.Error("Account_TrackingControlEvent:", exp);
            }
        }
        private void JwDataGrid_Account_TrackingSortChangedEvent(object data)
        {
            try
            {
                // Sort events carry a JwDataGridColumnSort whose ColumnSortName goes into the
                // event label; any other payload is ignored.
                JwDataGridColumnSort tSort = data as JwDataGridColumnSort;
                if (tSort == null) return;
                TrackingManager.ClickAsync(ETrackCode.Search, 2003000, "数据列表搜索-" + tSort.ColumnSortName, "账户");
            }
            catch (Exception exp)
            {
                log.Error("JwDataGrid_Store_TrackingSortChangedEvent:", exp);
            }
        }

        private void JwDataGrid_Account_TrackingFilterEvent(object data)
        {
            // Filter events carry the filtered column, whose name goes into the label; any other
            // payload sends nothing.
            ExGridDataColumn tColConfig = data as ExGridDataColumn;
            if (tColConfig != null)
                TrackingManager.ClickAsync(ETrackCode.Search, 2002000, "过滤" + tColConfig.ColumnName, "账户");
        }


        #region 刷新数据
        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            // Delegates to the grid's reload; callers such as the advanced-search handlers rely on
            // this after installing a new filter.
            this.JwDataGrid_Account.ToRefreshData();
        }
        #endregion


        #region 查询数据

        /// <summary>
        /// 查询条件
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            // Builds one SearchIndex for each left-tree selection. Each index points at the
            // database index for that account (DBKeyHelper.GetDBIndex) and carries the grid's
            // WHERE unchanged, so two selected accounts give two indexes sharing one filter. With
            // no tree selection the array is empty. The grid's sort is copied onto _DBAccount as a
            // side effect. Any exception is logged and null is returned.
            try
            {
                List<SearchIndex> tIndexs = new List<SearchIndex>();
                foreach (MLeftTreeFilter item in SelectTreeItems)
                {
                    SearchIndex tSearchIndex = new SearchIndex();
                    tSearchIndex.Index = DBKeyHelper.GetDBIndex(item.accId);
                    tSearchIndex.Where = condition.Where;
                    tIndexs.Add(tSearchIndex);
                    // Called once per account with the same report statistics table that
                    // GetAccountsReportStatis left-joins.
                    Prilarix.TouTiao.Helper.DBKeyHelper.ReportStatis(Prilarix.Data.V3.TouTiao.AccountReportStatis, tSearchIndex.Index);
                }
                // The sort is stored on the shared cache, not on the indexes, so it applies to the
                // whole next query.
                _DBAccount.Sort = condition.Sort;
                return tIndexs.ToArray();
            }
            catch (Exception exp)
            {
                log.Error("Account加载数据时发生错误:", exp);
                return null;
            }
        }

        /// <summary>
        /// 加载表格数据
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private IJwDataGridItem[] LoadData(ExGridDataCondition condition)
        {
            // Passes the indexes straight to the cache; if GetSearchIndex failed and returned
            // null, that null goes in unchanged.
            IJwDataGridItem[] tItems = _DBAccount.GetIndexs<AccountItem>(GetSearchIndex(condition));
            return tItems;
        }

        /// <summary>
        /// 列表数据
        /// </summary>
        /// <param name="_DBAccount"></param>
        /// <returns></returns>
        private AccountItem[] getAccData(SearchCache _DBAccount)
        {
            try
            {
                // Queries the given cache with an empty index array; any exception is logged and
                // null is returned.
                return _DBAccount.GetIndexs<AccountItem>(new SearchIndex[] { });
            }
            catch (Exception exp)
            {
                log.Error("Account加载数据时发生错误:", exp);
                return null;
            }
        }
        #endregion


        #region 导出明细数据
        /// <summary>
        /// 导出明细数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonBoxItem_ExportDetails_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Export covers only accounts that are selected in the grid and are also in the
                // left-tree selection (see GetSelectedItemKeyIndex); an empty result shows a
                // prompt instead.
                List<QuaveNor.Ellanix.V4.SelectedIndex<long>> tSelIds = GetSelectedItemKeyIndex();
                if (tSelIds == null || tSelIds.Count == 0)
                {
                    JwMessageBox.Show("请先选择要导出明细数据的行", "提示", false);
                    return;
                }
                // The total row count is the sum of key counts over the groups. Each group from
                // GetSelectedItemKeyIndex holds one account id, so three matching accounts give 3.
                int tSelCount = 0;
                foreach (QuaveNor.Ellanix.V4.SelectedIndex<long> item in tSelIds)
                {
                    tSelCount += item.keys.Count();
                }
                // GetDBExpodetailsVal formats every exported cell, the same formatter the plain
                // export uses.
                ExportHelper.ExportDetails(tSelIds, BAccount.ColumnsReportDetails
                    , tSelCount, "账户数据一览表"
                    , 1
                    , GetDBExpodetailsVal);

            }
            catch (Exception exp)
            {
                log.Error("JwButtonBoxItem_ExportDetails_Click:", exp);
            }
        }
        /// <summary>
        /// 导出时格式化单元格的值
        /// </summary>
        /// <param name="item"></param>
        /// <param name="disPlayCol"></param>
        /// <returns></returns>
        private object GetDBExpodetailsVal(DataReaderItem item, SqlColumn disPlayCol)
        {
            // Reads the cell as a string, and null becomes "无数据". Formatting depends on the
            // lower-cased column name. pagedate holds a day number shown as yyyy-MM-dd.
            // budget_mode holds an EBudgetType code shown by its description. For budget, a value
            // of 0 or below means no limit, so "1500" becomes "1500.00" and "0" becomes "无限制".
            string value = (string)item[disPlayCol];
            if (value == null) return "无数据";
            switch (disPlayCol.Name?.ToLower())
            {
                case "pagedate": return Prilarix.Common.DateTimeHelper.GetDateTimeByDay(MyConvert.ToInt(value)).ToString("yyyy-MM-dd");
                case "budget_mode": return ((EBudgetType)MyConvert.ToInt(value)).ToDesc();
                case "budget":
                    var budg = MyConvert.ToDouble(value);
                    return budg > 0 ? budg.ToString("0.00") : "无限制";
                default:
                    // Columns listed in ExportHelper.DicRateName are treated as percentages, so
                    // "12.3" becomes "12.30%" through PercentField.
                    if (!string.IsNullOrEmpty(disPlayCol.Name) && ExportHelper.DicRateName.ContainsKey(disPlayCol.Name.ToLower()))                        //百分件类型
                        return PercentField(value);
                    // Double-typed columns are read again from the item as double and given two
                    // decimals.
                    if (disPlayCol.Column.Type == Prilarix.Data.V3.DataType.Double)
                        return ((double)item[disPlayCol]).ToString("0.00");
                    // Any other non-empty text is exported wrapped in tab characters; an empty
                    // string falls through to "无数据".
                    if (!string.IsNullOrEmpty(value.ToString()))
                        return "\t" + value + "\t";
                    return "无数据";
            }
        }
        #endregion

        #region 导出数据
        private void JwButtonBoxItem_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the grid's current rows, using the same cell formatter as the detail
                // export.
                ExportHelper.Export(JwDataGrid_Account, "账户数据一览表", GetDBExpodetailsVal);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region 获取已经打开的列表
        private void JwDataGrid_AccountStatis_ColumnHeaderChanged()
        {
            // Saves the grid's current columns under the account-name config key each time the
            // header changes.
            Client.Common.PermissionManager.SaveColumnConfig(ColumnConfigEnum.账户名称, this.JwDataGrid_Account.Columns);
        }
        #endregion

        #region 更新列表数据
        /// <summary>
        /// 刷新账户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_RefreshAcct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Refresh needs update permission; without it the click does nothing here.
                if (!Client.Common.PermissionManager.IsAccessible(EPermissionOper.Update))
                    return;
                #region 执行更新
                List<MLeftTreeFilter> tSelAccount = SelectTreeItems;

                List<long> tArySelAccount = new List<long>();
                // With no left-tree selection, every configured account that passes
                // AppConfig.IsFilterAcc for its platform is refreshed. Otherwise only the tree
                // selections are, and the loop below adds them.
                if (tSelAccount.Count <= 0)
                {
                    foreach (var item in AppConfig.AccountList)
                    {
                        // Aid is stored as text and converted to a long id before filtering.
                        long tAccId = MyConvert.ToLong(item.Aid);
                        if (AppConfig.IsFilterAcc((int)item.Plat, tAccId))
                            tArySelAccount.Add(tAccId);
                    }
                }
                foreach (MLeftTreeFilter item in tSelAccount)
                {
                    tArySelAccount.Add(item.accId);
                }
                RefreshAccoun(tArySelAccount);
                #endregion
            }
            catch (Exception exp)
            {
                log.Error("刷新账户:", exp);
            }
        }
        /// <summary>
        /// 刷新账户
        /// </summary>
        private void RefreshAccoun(List<long> accounts)
        {
            try
            {
                // The button stays disabled for the whole run, so a second click cannot start an
                // overlapping refresh; the completion callback enables it again.
                this.Button_RefreshAcct.IsEnabled = false;
                this.Button_RefreshAcct.Content = "刷新中";

                // The group starts with no children. Both callbacks are attached and the
                // per-account children are added before RunAsync, so no progress or completion
                // notice is missed.
                ProgressGroup tGroup = new ProgressGroup("TPGUpdateSingleMaterial", new IProgress[] { });
                tGroup.ProgressCallback += TPGUpdateSingleAccount_ProgressCallback;
                tGroup.CompleteCallback += TPGUpdateSingleAccount_CompleteCallback;
                AddSingleAccountProgress(accounts, tGroup);
                tGroup.RunAsync();
            }
            catch (Exception exp)
            {
                log.Error("刷新账户:", exp);
            }
        }

        /// <summary>
        /// Creates one progress for each account id. Each progress calls Account.Info for its id
        /// and increments _RefreshedCount. All of them are added as children, and the group's start
        /// function is set to launch every child asynchronously. An empty list adds no children.
        /// </summary>
        private void AddSingleAccountProgress(List<long> accounts, ProgressGroup tGroup)
        {
            List<IProgress> tProgress = new List<IProgress>();
            foreach (long key in accounts)
            {
                Prilarix.Common.Progress tTask = new Prilarix.Common.Progress("刷新账户", null);
                // key is the foreach variable, so each lambda captures its own account id, because
                // C# scopes a foreach variable per iteration.
                tTask.StartRunFunction = (task2, pare2) =>
                {
                    QuaveNor.Toutiao.Account.Info(key);
                    _RefreshedCount++;
                    // The task reports Runed without inspecting what Account.Info returned.
                    return ProgressState.Runed;
                };

                tProgress.Add(tTask);
            }
            tGroup.AddChild(tProgress.ToArray());
            // Runs when the group starts; the children then run concurrently instead of one after
            // another.
            tGroup.SetStartRunFunction((pare1) =>
            {
                foreach (IProgress item in tProgress)
                {
                    item.RunAsync();
                }
            });
        }
        /// <summary>
        /// The two sleeps block the calling thread for 1.5 s and then 0.5 s so that each label
        /// stays visible. Each UI change is marshalled with InvokeHelper.Invoke. At the end the
        /// button label and enabled state are restored and the grid is redrawn, so the refreshed
        /// account data appears.
        /// </summary>
        private void TPGUpdateSingleAccount_CompleteCallback(ProgressNotice tNotice)
        {
            try
            {
                Thread.Sleep(1500);
                InvokeHelper.Invoke(() => { this.Button_RefreshAcct.Content = "更新中"; }, this);
                Thread.Sleep(500);
                InvokeHelper.Invoke(() =>
                {
                    this.Button_RefreshAcct.Content = "刷新账户";
                    this.Button_RefreshAcct.IsEnabled = true;
                    JwDataGrid_Account.FreshChontrol();
                }, this);
            }
            catch (Exception exp)
            {
                log.Error("刷新账户:", exp);
            }
        }

        /// <summary>
        /// Writes the group's ProgressValue into the button label, marshalled onto the UI thread;
        /// exceptions are logged and do not stop the run.
        /// </summary>
        private void TPGUpdateSingleAccount_ProgressCallback(ProgressNotice progress)
        {
            try
            {
                InvokeHelper.Invoke(() => { this.Button_RefreshAcct.Content = string.Format("更新中({0}%", progress.ProgressValue); }, this);
            }
            catch (Exception exp)
            {
                log.Error("刷新账户:", exp);
            }
        }



        #endregion

        #region 设置预算
        /// <summary>
        /// 设置预算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_BudgetSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Budget edits need update permission and at least one selected grid row.
                if (!Client.Common.PermissionManager.IsAccessible(EPermissionOper.Update))
                    return;

                if (JwDataGrid_Account.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请先选中表格中需要修改的账户");
                    return;
                }

                string tTitle = "设置日预算";

                // -1 marks that no current budget is known. Only one selected account with a
                // positive budget supplies an existing value; several selections, no selection
                // match, or an unlimited budget keep -1.
                double tExistBudget = -1;
                AccountItem tSelAcount = GetSelAccount();
                if (tSelAcount != null && MyConvert.ToDouble(tSelAcount.budget) > 0)
                    tExistBudget = MyConvert.ToDouble(tSelAcount.budget);

                // The dialog starts with a 1000 minimum hint; when an existing budget is known,
                // the hint switches to the batch-same-budget text.
                ModuleBid tSet = new ModuleBid()
                {
                    DescText = "调整预算",
                    Width = 200,
                    Height = 65,
                    ItemsText = "最少为1000元;"
                };
                if (tExistBudget > 0)
                {
                    tSet.ItemsText = "批量设置都是同一预算;";
                }
                // Entered values are bounded to 1000 through 9999999.99.
                tSet._MinPrice = 1000;
                tSet._MaxPrice = 9999999.99;
                // tSet_ClickSubmit performs the actual update when the dialog is submitted.
                tSet.ClickSubmit += tSet_ClickSubmit;
                // The dialog receives the selection count and the known budget, or -1 when none is
                // known.
                tSet.SetShow(JwDataGrid_Account.SelectedCount, tExistBudget);
                tSet.DescTextShow(EEditPriceType.NotLimit, EEditPriceType.Budget);
                // Tracking is sent and the grid redrawn only when the dialog returns true.
                if (ShellWindow.PopupShowDialog(tTitle, tSet, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.Function, 1002000, "设置预算", "账户");
                    //刷新数据
                    FreshDataGrid();
                }
            }
            catch (Exception exp)
            {
                log.Error("Button_BudgetSet_Click 设置预算:", exp);
            }
        }

        /// <summary>
        /// Reads the edited value from the dialog result and maps its type to a budget mode.
        /// RunSelectedTask takes the groups from GetSelectedItemKeyIndex and calls the factory for
        /// each to build one progress that sends Account.UpdateBudget for that account. On success
        /// the dialog's own result is returned; otherwise the task result is returned.
        /// </summary>
        private IResult tSet_ClickSubmit(UserControlPopup.ButtonType buttonType, object obj)
        {
            MEditPriceItem itemPrice = null;
            EBudgetType budgetType = EBudgetType.BUDGET_MODE_INFINITE;
            ModuleBid _D = (ModuleBid)obj;

            itemPrice = _D.Result.Data;

            // Any edit type other than Budget falls back to EBudgetType.BUDGET_MODE_INFINITE.
            if (itemPrice.Type == EEditPriceType.NotLimit)
                budgetType = EBudgetType.BUDGET_MODE_INFINITE;
            else if (itemPrice.Type == EEditPriceType.Budget)
                budgetType = EBudgetType.BUDGET_MODE_DAY;

            // Selection is read when the task runs, not when the dialog opened, so it reflects the
            // grid at submit time.
            IResult tResult = Client.Common.PermissionManager.RunSelectedTask(() =>
            {
                return GetSelectedItemKeyIndex();
            }, (item) =>
            {
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                sp.StartRunFunction = (p, parent) =>
                {
                    // The account id is used both as the request target and inside the edit model,
                    // together with the chosen value and budget mode.
                    QuaveNor.Return<QuaveNor.Model.AccountTtInfo> task1 = QuaveNor.Toutiao.Account.UpdateBudget(item.accId,
                        new QuaveNor.Model.AccountTtEdit()
                        {
                            AccountId = item.accId,
                            Budget = itemPrice.Value,
                            BudgetMode = budgetType,
                            PlatId = 6
                        });
                    // A non-success reply is written to the progress log with the account id, code
                    // and message, and the task still returns Runed.
                    if (task1.Status != QuaveNor.EStatus.Success)
                    {
                        sp.WriteLog(item.accId.ToString(), item.accId.ToString(), task1.Code.ToString(), task1.Message);
                    }
                    return ProgressState.Runed;
                };
                return sp;
            }, "更新预算");
            // ResultState here is the alias declared at the top of the namespace.
            if (tResult.State == ResultState.Success)
                return _D.Result;
            return tResult;
        }


        #endregion

        #region 设置备注
        private void Button_DescSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Remark edits need update permission and at least one selected grid row.
                if (!Client.Common.PermissionManager.IsAccessible(EPermissionOper.Update))
                    return;
                if (JwDataGrid_Account.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请先选中表格中需要修改的账户");
                    return;
                }
                string tTitle = "设置备注";

                // Prefill rules: a single resolved account with a non-null remark supplies its
                // remark. A single account with a null remark gets no prefill. When no single
                // account is resolved, the remembered _EditDescItem is used if it is non-empty.
                string tMAdExistDesc = null;
                AccountItem tSelAcount = GetSelAccount();
                if (tSelAcount != null && tSelAcount.accountdesc != null)
                    tMAdExistDesc = tSelAcount.accountdesc;
                else if (tSelAcount == null && !string.IsNullOrEmpty(_EditDescItem)) tMAdExistDesc = _EditDescItem;
                ModuleDescriptSet tSetDescript = new ModuleDescriptSet();
                tSetDescript.ClickSubmit += tSetDescript_ClickSubmit;
                // The dialog is told how many rows are selected.
                tSetDescript.SetShow(JwDataGrid_Account.SelectedCount);
                tSetDescript.SetValue(tMAdExistDesc);
                // Tracking and redraw happen only when the dialog returns true.
                if (ShellWindow.PopupShowDialog(tTitle, tSetDescript, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.Function, 1002000, "设置备注", "账户一览表");
                    //刷新数据
                    FreshDataGrid();
                }
                // Remembers the dialog's edit text whatever the dialog returned, but only if it is
                // non-empty, so an empty entry never erases the remembered remark.
                if (!string.IsNullOrEmpty(tSetDescript.EditItem)) _EditDescItem = tSetDescript.EditItem;
            }
            catch (Exception exp)
            {
                log.Error("设置备注:", exp);
            }
        }
        /// <summary>
        /// Uses RunSelectedTasks, whose factory returns a list of progresses; here each account
        /// gets exactly one. Each task looks the account up in AppConfig.AccountList, skips it as
        /// Runed if it is absent, and otherwise patches the remark by the account's inner id.
        /// Success tags the progress with one success and records the remark with
        /// BAccount.InsertExistsDesc. Failure logs the account, tags one failure and returns Error.
        /// </summary>
        private IResult tSetDescript_ClickSubmit(UserControlPopup.ButtonType buttonType, object obj)
        {
            ModuleDescriptSet _D = (ModuleDescriptSet)obj;
            string mPara = _D.Result.Data;
            IResult tResult = Client.Common.PermissionManager.RunSelectedTasks(() =>
            {
                return GetSelectedItemKeyIndex();
            }, (item) =>
            {
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                sp.StartRunFunction = (p, parent) =>
                {
                    // Matches on platform and on Aid text against the numeric id's ToString, so an
                    // Aid stored with padding or other formatting would not be found.
                    var tAccItem = AppConfig.AccountList.Find(a => (int)a.Plat == item.plat && a.Aid == item.accId.ToString());
                    if (tAccItem == null) return ProgressState.Runed;
                    Result r1 = QuaveNor.Ellanix.V4.Account.Patch(new QuaveNor.Ellanix.V4.Account.PatchModel()
                    {
                        AccountIds = new long[] { tAccItem.AInnerId },
                        Descript = mPara,

                    });
                    if (r1 != null && r1.Status == ResutStatus.Success)
                    {
                        sp.Tag = new MTaskProgressTip()
                        {
                            Sucessed = 1
                        };
                        // The remark is recorded locally only after the remote patch succeeds,
                        // keyed by the account's numeric Aid under EPlatform.TouTiao.
                        BAccount.InsertExistsDesc(new Dictionary<EPlatform, List<long>>()
                        {
                            {EPlatform.TouTiao, new List<long>() { MyConvert.ToLong(tAccItem.Aid) } }
                        },
                             mPara);
                    }
                    else
                    {
                        sp.WriteLog(item.accId.ToString(), "更新结果失败", "");
                        sp.Tag = new MTaskProgressTip()
                        {
                            Failed = 1
                        };
                        // Error marks this account failed; the tip counts let the runner total
                        // successes and failures.
                        return ProgressState.Error;
                    }
                    return ProgressState.Runed;
                };
                return new List<IProgress>() { sp };
            }, "更新预算");
            if (tResult.State == ResultState.Success)
                return _D.Result;
            return tResult;
        }
        #endregion




        #region 操作选中项

        /// <summary>
        /// 获取选中项
        /// </summary>
        private List<QuaveNor.Ellanix.V4.SelectedIndex<long>> GetSelectedItemKeyIndex()
        {
            // Returns one SelectedIndex for each left-tree account that is also among the grid's
            // selected keys. Grid keys are grouped by platform with GetPlat, and a tree item is
            // kept when its platform group contains its id. For example, tree items (1,101) and
            // (1,102) with only 101 selected give one entry with keys [101]. Grid selections
            // outside the tree are dropped. An empty selection or an exception gives an empty
            // list, never null.
            List<QuaveNor.Ellanix.V4.SelectedIndex<long>> tSelIds = new List<QuaveNor.Ellanix.V4.SelectedIndex<long>>();
            try
            {
                List<SearchKey> tSelectAccounts = this.JwDataGrid_Account.GetSelectedKeys();
                if (tSelectAccounts.Count <= 0)
                    return tSelIds;

                Dictionary<int, List<long>> tDonedIds = GetPlat(tSelectAccounts);


                foreach (MLeftTreeFilter item in SelectTreeItems)
                {
                    int tPlat = item.plat;
                    long tAccId = item.accId;
                    if (tDonedIds.ContainsKey(tPlat) && tDonedIds[tPlat].Contains(tAccId))
                    {

                        // Each entry carries exactly one account id as its key list.
                        tSelIds.Add(new QuaveNor.Ellanix.V4.SelectedIndex<long>(tPlat, tAccId, new List<long>() { tAccId }, 0));
                    }
                }
                return tSelIds;
            }
            catch (Exception exp)
            {
                log.Error("导出账户列表 时发生错误:", exp);
            }

            return tSelIds;
        }
        #endregion


        /// <summary>
        /// 重新初始化表头数据
        /// </summary>
        // The form MainControl calls after the column setup closes: hands on to the header rebuild below.
        internal void RefreshColumCurrentGrid() => InitDataGridReinitByHeaderConfig();

        /// <summary>
        /// Rebuilds the columns from the current saved config and reapplies them to the existing
        /// _DBAccount, then reloads. InitDataGrid must already have created the cache.
        /// </summary>
        internal void InitDataGridReinitByHeaderConfig()
        {
            try
            {
                // tFixedCount is recomputed together with the columns, so the fixed-column count
                // always matches the new config.
                List<ExGridDataColumn> tColumns = GetDataGridColumn(out int tFixedCount);
                this.JwDataGrid_Account.ResetColumn(_DBAccount, tColumns,
                    null,
                    tFixedCount);
                this.JwDataGrid_Account.ToRefreshData();
            }
            catch (Exception exp)
            {
                log.Error("仪盘表(default)ReinitByHeaderConfig(Header配置变更重新初始化表头数据):", exp);
            }
        }

        #region DataGrid初始化
        /// <summary>
        /// 初始化表格
        /// </summary>
        private void InitDataGrid()
        {
            try
            {
                // The cache wraps the account query with report statistics joined. It has to exist
                // before the grid is bound to it and before LoadData can run.
                _DBAccount = new SearchCache(GetAccountsReportStatis());

                List<ExGridDataColumn> tColumns = GetDataGridColumn(out int tFixedCount);
                // The grid is bound to the cache with the configured columns and fixed-column
                // count; the other numbers go straight to the grid's initialiser.
                this.JwDataGrid_Account.InitDataGrid(_DBAccount,
                    tColumns,
                    null,
                    new int?(tFixedCount), new double?(120), new double?(50), new double?(2000));

                #region 排序条件搜索构造

                // Builds the advanced-search column list on a pool thread from every display
                // column, not only the visible ones. The static field gets a new list before
                // filling starts.
                ThreadPoolHelper.Work(() =>
                {
                    try
                    {
                        _AllColumnSearchType = new List<MSearchColumnType>();
                        foreach (KeyValuePair<string, SqlColumn> item in BAccount.DisplayColumn)
                        {
                            ExGridDataColumn tColumn;
                            MSearchColumnType tColumSearchType;
                            // Reuses the per-column mapper; only the search-type output is kept
                            // here, and columns whose mapping failed (null) are skipped.
                            GetDataGridColumn(item.Value, out tColumn, out tColumSearchType);
                            if (tColumSearchType != null)
                            {
                                _AllColumnSearchType.Add(tColumSearchType);
                            }
                        }
                    }
                    catch (Exception exp)
                    {
                        log.Error("构造搜索条件时发生错误:", exp);
                    }
                }, ModuleCode + "InitDataGrid");
                #endregion
            }
            catch (Exception exp)
            {
                log.Error("InitDataGrid:", exp);
            }
        }



        /// <summary>
        /// Maps one SQL column, by lower-cased name, to its grid column and search type.
        /// account_name, workspace_link and region get text filters, and account_name alone uses
        /// ExTemplateType.ShowFill. budget_mode gets an enum filter over
        /// EnumFilterManager.BudgetMode. campaign_create_status and every other column get digit
        /// filters. On any exception both outputs are set to null, and both callers check for that.
        /// </summary>
        private void GetDataGridColumn(SqlColumn tColumn, out ExGridDataColumn tColumns, out MSearchColumnType tColumnSearchType)
        {
            try
            {
                switch (tColumn.Name.ToLower())
                {
                    case "account_name":
                        tColumns = new ExGridDataColumn(tColumn, true, true, new ExGridDataFilterText(null), null, null, null, null, ExTemplateType.ShowFill);
                        tColumnSearchType = new MSearchColumnType(tColumn, FilterEnum.Text, null, "", "");
                        break;
                    case "workspace_link":
                        tColumns = new ExGridDataColumn(tColumn, true, true, new ExGridDataFilterText(null), null, null, null, null, ExTemplateType.None);
                        tColumnSearchType = new MSearchColumnType(tColumn, FilterEnum.Text, null, "", "");
                        break;
                    case "region":
                        tColumns = new ExGridDataColumn(tColumn, false, true, new ExGridDataFilterText(null), null, null, null, null, ExTemplateType.None);
                        tColumnSearchType = new MSearchColumnType(tColumn, FilterEnum.Text, null, "", "");
                        break;
                    case "budget_mode":
                        tColumns = new ExGridDataColumn(tColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.BudgetMode), null, null, null, null, ExTemplateType.None);
                        tColumnSearchType = new MSearchColumnType(tColumn, FilterEnum.Enum, EnumFilterManager.BudgetMode, "", "");
                        break;
                    case "campaign_create_status":
                        tColumns = new ExGridDataColumn(tColumn, false, true, new ExGridDataFilterDigit(null), null, null, null, null, ExTemplateType.None);
                        tColumnSearchType = new MSearchColumnType(tColumn, FilterEnum.Digit, null, "", "");
                        break;
                    default:
                        // Other columns get a title suffix: names ending in "rate" get
                        // RATETitleSuffix, and names ending in "avg" or "average" get
                        // AVGTitleSuffix, so "click_rate" gets the rate suffix. EndsWith checks
                        // the original-case name, unlike the lower-cased switch. The suffixed
                        // title is used both for the header and for the search entry.
                        string tColumnTitle = tColumn.Title;
                        //处理显示 标识进一步判断
                        if (tColumn.Name.EndsWith("rate"))
                            tColumnTitle += SearchHelper.RATETitleSuffix;
                        else if (tColumn.Name.EndsWith("avg")
                            || tColumn.Name.EndsWith("average"))
                            tColumnTitle += SearchHelper.AVGTitleSuffix;
                        tColumns = new ExGridDataColumn(tColumn, tColumnTitle, false, true, new ExGridDataFilterDigit(null), null, null, null, null, ExTemplateType.None);
                        tColumnSearchType = new MSearchColumnType(tColumn, FilterEnum.Digit, null, tColumnTitle, "");
                        break;
                }
            }
            catch (Exception exp)
            {
                // Out parameters must be assigned on every path, so the failure path sets both to
                // null.
                tColumns = null; tColumnSearchType = null;
                log.Error("InitDataGridSearch:", exp);
            }
        }


        #region 数据列定义
        /// <summary>
        /// 按列配置构建表头
        /// </summary>
        /// <param name="tFixedCount"></param>
        /// <returns></returns>
        private List<ExGridDataColumn> GetDataGridColumn(out int tFixedCount)
        {
            //取数据配置
            List<ExColumnConfigModel> tColumnConfigs = ColumnConfigHelper.GetColumnConfig(_AllColumnName, out _);
            // Columns follow the saved config order. Entries whose lower-cased name is not in
            // BAccount.DisplayColumn are skipped, and widths come from the config.
            List<ExGridDataColumn> tColumns = new List<ExGridDataColumn>();
            // The fixed count starts at 1 and rises by one for each matched entry marked IsFixed,
            // so two fixed configured columns give 3.
            tFixedCount = 1;

            #region 构建表头
            foreach (ExColumnConfigModel item in tColumnConfigs)
            {
                SqlColumn disPlayCol;

                // Lookup is by lower-cased name, so config names may differ in case from the
                // DisplayColumn keys.
                if (BAccount.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out disPlayCol))
                {
                    ExGridDataColumn columns;
                    MSearchColumnType searchtype;
                    GetDataGridColumn(disPlayCol, out columns, out searchtype);
                    if (columns != null)
                    {
                        columns.Width = item.Width;
                        tColumns.Add(columns);
                    }
                    //固定表头
                    if (item.IsFixed) tFixedCount++;
                }
            }
            #endregion

            return tColumns;
        }
        #endregion
        #endregion


        #region ICellPage 成员

        /// <summary>
        /// 账户查询命令
        /// </summary>
        /// <returns></returns>
        private Command GetAccountsReportStatis()
        {
            // Selects every display column from the account table and left-joins report statistics
            // on account id, so accounts without any statistics row still appear.
            Command tCommand = Prilarix.Data.V3.TouTiao.Account.Select(BAccount.DisplayColumn.Values.ToArray());
            tCommand.LeftJoin(Prilarix.Data.V3.TouTiao.AccountReportStatis, new ColumnPair[] { new ColumnPair(Prilarix.Data.V3.TouTiao.Account.AccountId, Prilarix.Data.V3.TouTiao.AccountReportStatis.AccountId) });
            return tCommand;
        }

        #endregion




        #region 帮助函数
        /// <summary>
        /// Queues the grid redraw on the dispatcher without waiting, so the dialog handlers return
        /// before the redraw runs; any exception is logged.
        /// </summary>
        private void FreshDataGrid()
        {
            InvokeHelper.BeginInvoke(() =>
            {
                try
                {
                    this.JwDataGrid_Account.FreshChontrol();
                }
                catch (Exception exp)
                {
                    log.Error("刷新数据:", exp);
                }
            });
        }

        /// <summary>
        /// Converts the value to a double (with 0 passed as the second argument) and formats it
        /// with two decimals plus "%", so "12.5" becomes "12.50%".
        /// </summary>
        private string PercentField(object value)
        {
            return MyConvert.ToDouble(value, 0).ToString("0.00") + "%";
        }

        /// <summary>
        /// 获取key(針對多key pd)
        /// </summary>
        /// <param name="tSelectAccounts"></param>
        /// <returns></returns>
        private Dictionary<int, List<long>> GetPlat(List<SearchKey> tSelectAccounts)
        {
            // Groups the selected keys' DBIndex IDs by platform. Null keys and keys without a
            // DBIndex are skipped, and duplicate ids are kept. For example, keys (1,101), (1,102)
            // and (2,201) give {1:[101,102], 2:[201]}.
            Dictionary<int, List<long>> tItems = new Dictionary<int, List<long>>();
            if (tSelectAccounts == null || tSelectAccounts.Count <= 0) return tItems;
            foreach (SearchKey item in tSelectAccounts)
            {
                if (item == null || item.DBIndex == null) continue;
                if (!tItems.ContainsKey(item.DBIndex.Plat)) tItems[item.DBIndex.Plat] = new List<long>();
                tItems[item.DBIndex.Plat].Add(item.DBIndex.ID);
            }
            return tItems;
        }

        /// <summary>
        /// 获取选中的账户
        /// </summary>
        /// <returns></returns>
        private AccountItem GetSelAccount()
        {
            // Returns the selected key as an AccountItem only when exactly one row is selected.
            // Zero rows, several rows, or a key of another type give null, and the budget and
            // remark dialogs then start without an existing value.
            List<SearchKey> tSelectAccounts = this.JwDataGrid_Account.GetSelectedKeys();
            if (tSelectAccounts == null || tSelectAccounts.Count != 1) return null;
            return tSelectAccounts[0] as AccountItem;
        }



        #endregion
    }
}
