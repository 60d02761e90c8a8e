/*
 * Handles the plan page's create, delete, grid and advanced-search actions. Each create handler
 * checks the UpDown permission and maps the account-tree selection onto configured accounts. It
 * then shows a creation dialog, and when the dialog returns true it passes the account ids to
 * NaUW2r1mi03 and refreshes the page. Submitting a NewPlanAdd dialog runs PopupSubmitClick, which
 * performs the mass add on a progress thread. Delete handlers pass the selected grid keys and the
 * current search condition to the delete manager, and advanced-search templates become an AND-ed
 * WhereBuilder applied as a custom grid filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Controls.Plan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Bll;
using Prilarix.Common;
using Prilarix.Data.V3;
using log4net;
using static QuaveNor.Ellanix.Account;
using Prilarix.HuiChuan.Client.Controls.Edit;
using QuaveNor.Ellanix;
using QuaveNor.Feed.Lanmenia;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// PlanControl.xaml 的交互逻辑
    /// </summary>
    public partial class PlanControl : MainControlContent
    {
        /// <summary>
        /// Opens the plan creation dialog for the accounts selected in the account tree and
        /// refreshes the page when the dialog reports success.
        /// </summary>
        void btnNewPlan_Click(object sender, RoutedEventArgs e)
        {
            // The click is tracked before the permission check, so it is recorded even when the
            // user lacks UpDown rights and the handler returns.
            TrackingManager.ClickAsync(ETrackCode.profession_main, 1013000, "ui", ConstString.EMPTYTEXT);//	规划-智能规划-点击
            try
            {
                if (AppPermission.Authority(EPermissionOper.UpDown) == false)
                    return;
                //获取账户树选择的账户
                List<AccItem> accountItems = new List<AccItem>();
                // Tree items whose AccountId has no match in AppConfig.AccountList are skipped, so
                // accountItems can be shorter than the selection or empty.
                foreach (var item in SelectTreeItems)
                {
                    AccItem accItem = AppConfig.AccountList.Find(p => p.AccountId == item.AccountId);
                    if (accItem != null)
                        accountItems.Add(accItem);
                }
                // This is the only create handler that stops with a message when no account
                // matched; the others open their dialog anyway.
                if (accountItems.Count <= 0)
                {
                    this.ShowMsg_Info(ShellWindow.MashaWindow, "当前没有选择账户,请重新选择账户");
                    return;
                }
                //选择账户规划过滤弹框
                string title = "新建规划";
                var planCreateModel = new PlanCreateControl();
                // Submitting inside the dialog calls PopupSubmitClick, which handles only
                // NewPlanAdd controls and returns null for any other control.
                planCreateModel.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(PopupSubmitClick);
                planCreateModel.Width = 1000;
                planCreateModel.MaxHeight = 768;
                // The same account list both sets the delivery mode and fills the dialog's account
                // items, so both see the same selection.
                planCreateModel.SetDeliveryMode(accountItems);
                planCreateModel.SetAccountItems(accountItems);//设置推广计划
                // PopupShowDialog blocks until the dialog closes; only a true result triggers the
                // notification, tracking and refresh below.
                var bResult = ShellWindow.PopupShowDialog(title, planCreateModel, Window.GetWindow(this));
                if (bResult)
                {
                    // Each selected account id is wrapped in a SelectedIndex<long>; the
                    // null-conditional call does nothing when NaUW2r1mi03 has no subscriber.
                    NaUW2r1mi03?.Invoke(accountItems.Select(o => new SelectedIndex<long> { Index = o.AccountId }).ToList());
                    TrackingManager.ClickAsync(ETrackCode.profession_main, 1003001, "ui", ConstString.EMPTYTEXT);//账户-批量智能规划-弹框-点击
                    this.RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("创建新建规划打开失败", ex);
            }
        }

        /// <summary>
        /// Opens a NewPlanAdd dialog with the standard promotion objective, preloaded with the
        /// accounts that matched the tree selection.
        /// </summary>
        private void PlanAdd_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.profession_main, 1003000, "ui", ConstString.EMPTYTEXT);//	规划-打开新建规划弹框
            try
            {
                if (AppPermission.Authority(EPermissionOper.UpDown) == false)
                    return;
                //获取账户树选择的账户
                List<AccItem> accountItems = new List<AccItem>();
                foreach (var item in SelectTreeItems)
                {
                    AccItem accItem = AppConfig.AccountList.Find(p => p.AccountId == item.AccountId);
                    if (accItem != null)
                        accountItems.Add(accItem);
                }
                //创建推广计划弹框
                string title = "新建规划";
                // The EObjectiveType passed to the constructor is the only thing that differs
                // between this handler and the two below.
                NewPlanAdd planAdd = new NewPlanAdd(EObjectiveType.标准推广);
                planAdd.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(PopupSubmitClick);
                planAdd.MaxHeight = 768;
                planAdd.SetAccountItems(accountItems);
                var bResult = ShellWindow.PopupShowDialog(title, planAdd, Window.GetWindow(this));
                if (bResult)
                {
                    NaUW2r1mi03?.Invoke(accountItems.Select(o => new SelectedIndex<long> { Index = o.AccountId }).ToList());
                    TrackingManager.ClickAsync(ETrackCode.profession_main, 1003001, "ui", ConstString.EMPTYTEXT);//账户-批量智能规划-弹框-点击
                    this.RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("创建新建规划打开失败", ex);
            }
        }

        /// <summary>
        /// Opens a NewPlanAdd dialog with the 透投模式 objective. The dialog is shown without calling
        /// SetAccountItems, but the matched accounts are still sent to NaUW2r1mi03 on success.
        /// </summary>
        private void btnNewStandardGrowthPlan_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.profession_main, 1003000, "ui", ConstString.EMPTYTEXT);//	规划-打开新建规划弹框
            try
            {
                if (AppPermission.Authority(EPermissionOper.UpDown) == false)
                    return;
                //获取账户树选择的账户
                List<AccItem> accountItems = new List<AccItem>();
                foreach (var item in SelectTreeItems)
                {
                    AccItem accItem = AppConfig.AccountList.Find(p => p.AccountId == item.AccountId);
                    if (accItem != null)
                        accountItems.Add(accItem);
                }
                //创建推广计划弹框
                string title = "新建规划";
                NewPlanAdd planAdd = new NewPlanAdd(EObjectiveType.透投模式);
                planAdd.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(PopupSubmitClick);
                planAdd.MaxHeight = 768;
                var bResult = ShellWindow.PopupShowDialog(title, planAdd, Window.GetWindow(this));
                if (bResult)
                {
                    NaUW2r1mi03?.Invoke(accountItems.Select(o => new SelectedIndex<long> { Index = o.AccountId }).ToList());
                    TrackingManager.ClickAsync(ETrackCode.profession_main, 1003001, "ui", ConstString.EMPTYTEXT);//账户-批量智能规划-弹框-点击
                    this.RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("创建新建规划打开失败", ex);
            }
        }

        /// <summary>
        /// Same flow as the handler above, with the 销售转化型 objective.
        /// </summary>
        private void btnNewStandardPromotePlan_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.profession_main, 1003000, "ui", ConstString.EMPTYTEXT);//	规划-打开新建规划弹框
            try
            {
                if (AppPermission.Authority(EPermissionOper.UpDown) == false)
                    return;
                //获取账户树选择的账户
                List<AccItem> accountItems = new List<AccItem>();
                foreach (var item in SelectTreeItems)
                {
                    AccItem accItem = AppConfig.AccountList.Find(p => p.AccountId == item.AccountId);
                    if (accItem != null)
                        accountItems.Add(accItem);
                }
                //创建推广计划弹框
                string title = "新建规划";
                NewPlanAdd planAdd = new NewPlanAdd(EObjectiveType.销售转化型);
                planAdd.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(PopupSubmitClick);
                planAdd.MaxHeight = 768;
                var bResult = ShellWindow.PopupShowDialog(title, planAdd, Window.GetWindow(this));
                if (bResult)
                {
                    NaUW2r1mi03?.Invoke(accountItems.Select(o => new SelectedIndex<long> { Index = o.AccountId }).ToList());
                    TrackingManager.ClickAsync(ETrackCode.profession_main, 1003001, "ui", ConstString.EMPTYTEXT);//账户-批量智能规划-弹框-点击
                    this.RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("创建新建规划打开失败", ex);
            }
        }

        /// <summary>
        /// Submit handler for NewPlanAdd popups. It reads the dialog's AddPlansModel and runs
        /// PlanMassTask.MassAdd on a progress thread. It then refreshes plan data with the values
        /// collected by the progress callback and returns the dialog's own Result.
        /// </summary>
        IResult PopupSubmitClick(UserControlPopup.ButtonType buttonType, UserControlPopup control)
        {
            NewPlanAdd planItem = control as NewPlanAdd;
            if (planItem == null) return null;
            AddPlansModel planModel = planItem.Result.Data;
            var account = new List<long>();
            string title = "批量新建规划...";
            // The progress window is created here and captured by the worker delegate, which
            // reports into it and reads its IsStopping flag.
            IProgress progress = new Progress(title, null);
            InvokeHelper.StartThread(progress, title, "提交创建新建规划请求...", (CustomProgress o) =>
            {
                IProgress prg = progress;
                AddPlansModel lunit = planModel;
                // A null model or a Size of zero or less ends the worker without any MassAdd call.
                if (lunit == null) return;

                if (lunit.Size <= 0)
                {
                    return;
                }
                double nUnitComple = 0;
                double nUnitNeed = 100;
                prg.AddMessage(string.Empty, "添加新建规划...", lunit.PlanName);
                //提交数据
                if (lunit.Size > 0)
                {
                    NextState state = new NextState();
                    using (Client.Controls.Plan.PlanMassTask bll = new Client.Controls.Plan.PlanMassTask())
                    {
                        // The callback appends each reported complete value to account. After the
                        // thread call, that list is what DeleteManager.Refresh receives for
                        // ELocalMateriayType.Plan.
                        bll.MassAdd(lunit.AccId, lunit, (Progress)prg, (complete, need, msg) =>
                        {
                            account.Add(complete);
                            state.Result = true;
                            bool bstop = prg.IsStopping;

                            // When complete is positive, nUnitComple takes need and need is
                            // doubled. For example, complete=3, need=10 gives Set(13, 120). A
                            // later call with complete=0, need=10 gives Set(10 + 0, 110), because
                            // nUnitComple keeps its last value.
                            if (complete > 0) { nUnitComple = need; need += nUnitComple; }

                            prg.Set(nUnitComple + complete, nUnitNeed + need, lunit.PlanName + " " + msg);
                            // Returning Result=false once the progress window is stopping tells
                            // MassAdd to halt further work.
                            return new NextState { Result = !bstop };
                        });

                    }
                }
            }, null, 0);
            //刷新计划页面
            CommandManager.DeleteManager.Refresh?.Invoke(ELocalMateriayType.Plan, account);
            // The dialog's own result is returned, so the popup's outcome comes from NewPlanAdd
            // and not from the mass add.
            return planItem.Result;
        }

        /// <summary>
        /// Runs delete-then-re-add on the selected plans through the delete manager with
        /// BPlan.DeleteReAddPlan.
        /// </summary>
        void btnDeleteAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (AppPermission.Authority(EPermissionOper.UpDown) == false)
                    return;
                // With no selected grid rows the user is warned and nothing is tracked or deleted.
                int nSelect = this.JwDataGrid_Plan.SelectedCount;
                if (nSelect == 0)
                {
                    this.ShowMsg_Info(this, ConstString.TXT_WARN_SELECT);
                    return;
                }
                // A MenuItem sender means the context menu was used; any other sender is tracked
                // as the toolbar button.
                if (sender is MenuItem)
                    TrackingManager.ClickAsync(ETrackCode.profession_main, 1014000, "ui", ConstString.EMPTYTEXT);//	规划-批量删除复制-菜单点击
                else
                    TrackingManager.ClickAsync(ETrackCode.profession_main, 1005001, "ui", ConstString.EMPTYTEXT);//	规划-目标类型-删除按钮点击

                // The manager receives the key selector, the grid, the where clause built from
                // lastGridCondition and the selection count, so the operation can act on the
                // selection within the current search.
                CommandManager.DeleteManager.DeleReAdd_New(
                    Common.GetSelectKeyHelper.getExSelectedKeys, this.JwDataGrid_Plan, GetSearchWhere(lastGridCondition), nSelect,
                    ELocalMateriayType.Plan, BPlan.DeleteReAddPlan);
            }
            catch (Exception ex)
            {
                LogHelper.Error("批量删除复制失败 ", ex);
            }
        }

        /// <summary>
        /// Same permission, selection and tracking flow as btnDeleteAdd_Click, but the delete
        /// manager runs BPlan.DeletePlan through Delete_New.
        /// </summary>
        void PlanDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (AppPermission.Authority(EPermissionOper.UpDown) == false)
                    return;
                int nSelect = this.JwDataGrid_Plan.SelectedCount;
                if (nSelect == 0)
                {
                    this.ShowMsg_Info(this, ConstString.TXT_WARN_SELECT);
                    return;
                }
                if (sender is MenuItem)
                    TrackingManager.ClickAsync(ETrackCode.profession_main, 1014000, "ui", ConstString.EMPTYTEXT);//	规划-批量删除-菜单点击
                else
                    TrackingManager.ClickAsync(ETrackCode.profession_main, 1005000, "ui", ConstString.EMPTYTEXT);//	规划-删除按钮点击
                CommandManager.DeleteManager.Delete_New(
                    Common.GetSelectKeyHelper.getExSelectedKeys, this.JwDataGrid_Plan, GetSearchWhere(lastGridCondition), nSelect,
                    ELocalMateriayType.Plan, BPlan.DeletePlan);
            }
            catch (Exception ex)
            {
                LogHelper.Error("ulbData_KeyPlan_MouseUp", ex);
            }
        }

        /// <summary>
        /// Called when edit mode is entered. The grid is refreshed first, and when obj is true the
        /// edit panel is then loaded with the currently selected keys.
        /// </summary>
        void OnEditEnter(bool obj)
        {
            RefreshData();
            if (obj)
                this.PlanEdit.LoadData(this.JwDataGrid_Plan.GetSelectedKeysList());
        }

        /// <summary>
        /// Leaving edit mode only refreshes the grid.
        /// </summary>
        void OnEditLeave()
        {
            RefreshData();
        }

        /// <summary>
        /// Reloads the edit panel with the given keys; any exception is logged and not rethrown.
        /// </summary>
        void OnUpdateData(List<string> param)
        {
            try
            {
                PlanEdit.LoadData(param);
            }
            catch (Exception ex)
            {
                LogHelper.Error("更新数据失败", ex);
            }
        }


        private int GetSelectCount()
        {
            return this.JwDataGrid_Plan.SelectedCount;
        }
        private List<SearchKey> SelectKeys()
        {
            return this.JwDataGrid_Plan.GetSelectedKeys();
        }

        /// <summary>
        /// Rebuilds the grid columns from the current layout and then refreshes the data. The
        /// columns must be reset before ToRefreshData so the new data is laid out against them.
        /// </summary>
        internal void InitGridColumns()
        {
            try
            {
                int nModeChange;
                // getCurGridColumns also reports a mode-change value through its out parameter,
                // which ResetColumn receives unchanged.
                var columns = getCurGridColumns(out nModeChange);
                this.JwDataGrid_Plan.ResetColumn(GridSearchCache, columns, nModeChange);
                this.JwDataGrid_Plan.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error("InitPlanCenterGridColumns", ex);
            }
        }


        /// <summary>
        /// Double-clicking a row only records a tracking event.
        /// </summary>
        private void JwDataGrid_Plan_MouseDoubleClick(object sender)
        {
            TrackingManager.ClickAsync(ETrackCode.profession_list, 2001001, "ui", ConstString.EMPTYTEXT);
        }

        /// <summary>
        /// Tracks a column sort and includes the sorted column's name when the sender is a
        /// JwDataGridColumnSort; otherwise the name is empty.
        /// </summary>
        private void JwDataGrid_Plan_DataColumnSort(object sender)
        {
            string descsName = string.Empty;
            var columnsort = sender as JwDataGridColumnSort;
            if (columnsort != null)
            {
                descsName = columnsort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.profession_list, 2003001, "ui", "排序 字段=" + descsName);
        }

        /// <summary>
        /// Tracks a header-menu click only when the sender is an ExGridDataColumn.
        /// </summary>
        private void JwDataGrid_Plan_ItemMenuSelectClick(object sender)
        {
            var column = sender as ExGridDataColumn;
            if (column != null)
                TrackingManager.ClickAsync(ETrackCode.profession_list, 2002001, "ui", "表头菜单 字段=" + column.ColumnName);
        }

        /// <summary>
        /// Applies a saved advanced-search template, which is read from the clicked Border's Tag,
        /// as a custom grid filter.
        /// </summary>
        private void AdvSearchResult_SelectedItem(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            Border border = sender as Border;
            if (border != null)
            {
                item = border.Tag as MAdvSearchTemplateItem;
            }
            if (item == null)
                return;

            WhereBuilder builder = GetAdvSearchWhere(item.Conditions);
            // A template whose conditions produce no where clause leaves the current filter and
            // data untouched.
            if (builder.WhereCount <= 0)
                return;
            // The filter is stored under the template name before RefreshData, so the refresh
            // queries with it.
            this.JwDataGrid_Plan.SetFilterCustomWhere(VKdW21j8cDu, item.TemplateName, builder);

            RefreshData();
        }

        /// <summary>
        /// Combines every condition of a template with AND; a null or empty list returns an empty
        /// WhereBuilder.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0) return where;
            foreach (var item in conditions)
            {
                var columnInfo = item.Column;
                string columnName = columnInfo.Name.ToLower();
                // For time columns the filter sign is rewritten in place, so the template's stored
                // condition object itself is changed.
                if (item.Column.Type == DataType.Time)
                {
                    //解决选择时间维度上。设置为不为空，但是单选状态未选中，导致传空条件
                    if (item.Filter.FilterSign == EFilterSign.IsNoEmpty || item.Filter.FilterSign == EFilterSign.IsNotEqual)
                    {
                        // The check below runs after this rewrite, but a filter turned into
                        // IsEqual here does not match IsNotEqual, so each filter is rewritten at
                        // most once.
                        if (item.Filter.FilterSign == EFilterSign.IsNoEmpty)
                        {
                            item.Filter.FilterSign = EFilterSign.IsEqual;
                            item.Filter.TextList = new List<string> { "" };
                            item.Filter.ValueList = new List<object> { "" };
                        }
                        // An IsNotEqual time filter becomes IsNotEmpty, and its text and value
                        // lists are replaced by a single empty entry.
                        if (item.Filter.FilterSign == EFilterSign.IsNotEqual)
                        {
                            item.Filter.FilterSign = EFilterSign.IsNotEmpty;
                            item.Filter.TextList = new List<string> { "" };
                            item.Filter.ValueList = new List<object> { "" };
                        }
                    }
                }
                // Conditions whose filter yields no where clause are skipped, so they do not add
                // an empty term to the AND chain.
                var searchItem = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (searchItem.WhereCount > 0)
                    where.And(searchItem);
            }

            return where;
        }

        /// <summary>
        /// Opens the advanced-search dialog seeded with the template held in the clicked Button's
        /// Tag; any other sender or Tag returns without opening anything.
        /// </summary>
        private void AddAdvSearchResult_SelectedItem(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem advSearch = null;
                if (button != null)
                {
                    advSearch = button.Tag as MAdvSearchTemplateItem;
                    if (advSearch == null)
                        return;
                }
                else
                {
                    return;
                }
                ModuleAdvSearch moduleAdv = new ModuleAdvSearch();
                // SearchAdvComplete is passed as the completion callback, so the dialog's result
                // is handled there and not after PopupShowDialog returns.
                moduleAdv.IniAdvSearch(VKdW21j8cDu, D5EW27NkvZC, SearchAdvComplete, advSearch);
                ShellWindow.PopupShowDialog("高级搜索", moduleAdv, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(VKdW21j8cDu + "点击添加计划高级搜索资源报错", ex);
            }
        }
    }
}
