// PlanControl's members that its pieces call and no part holds: the selection forms (over
// GetSelectIDS/GetPlanItemSingle of PlanControl_EventHandledCode), the batch runs (over
// MainControlContent.DoWork and the Qianchuan SDK's Plan calls), the grid and search hooks that
// InitEvents wires under their hidden names (handing on to the pieces' own methods), the loggers and
// the handlers that PlanControl.xaml names.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.QianChuan.Client.Common;
using QuaveNor.Ellanix.V4;
using QuaveNor.Feed.Qianchuan;
using Prilarix.QianChuan.Client.Controls.Target.Models.Data;
using IResult = Prilarix.QianChuan.Client.Controls.Interface.IResult;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// The menu codes that key the screens' pool work (PlanControl's search-column build).
    /// </summary>
    public enum MenuCodeEnum
    {
        // The value is a choice: the code only joins the screen's work key.
        Plan_Optimization_List = 0,
    }

    internal static class ProgressHelper
    {
        /// <summary>
        /// A progress that shows the given keys as done (the work runs where it is created, as
        /// PlanControl's delete does).
        /// </summary>
        internal static IProgress CreateProgressByList(string text, List<long> keys)
        {
            Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
            sp.StartRunFunction = (p, parent) =>
            {
                p.SetValue(keys.Count, text + string.Join(",", keys));
                return ProgressState.OK;
            };
            return sp;
        }
    }

    /// <summary>
    /// PlanControl.DetailEdits's forms: the grid's selection by account (dgMain.ExtractAll) and the empty-list
    /// test (util.F1IsNullOrEmpty).
    /// </summary>
    internal static class PlanGridExtensions
    {
        /// <summary>
        /// The selected rows' keys grouped by platform and account, one SelectedIndex per account.
        /// </summary>
        internal static List<SelectedIndex<long>> ExtractAll(this ExGridData grid)
        {
            return grid.GetSelectedKeys()
                .GroupBy(k => new { k.DBIndex.Plat, k.DBIndex.ID })
                .Select(g => new SelectedIndex<long>(g.Key.Plat, g.Key.ID, g.Select(k => MyConvert.ToLong(k.Key[0], 0)).ToList(), 0))
                .ToList();
        }
    }

    internal static class util
    {
        internal static bool F1IsNullOrEmpty<T>(IEnumerable<T> items) => items == null || !items.Any();
    }

    /// <summary>
    /// PlanControl.MenuItems's names for the permission gate and the batch runs (TaskDialogHelper's).
    /// </summary>
    internal static class ApiManager
    {
        internal static bool XiaoluCheckUserPermission(EPermissionOper oper) => Prilarix.QianChuan.Client.Tasks.TaskDialogHelper.CheckPermission(oper);

        internal static IResult CallAsync<T>(Func<List<SelectedIndex<T>>> getSelectedKeys, Func<SelectedIndex<T>, IProgress> createTask, string title)
            => Prilarix.QianChuan.Client.Tasks.TaskDialogHelper.Execute(getSelectedKeys, createTask, title);
    }

    public partial class PlanControl : MainControlContent
    {
        #region 日志
        private static readonly log4net.ILog log = global::Prilarix.QianChuan.Client.LogHelper.Log;

        private static readonly log4net.ILog _errLog = log;

        private static readonly log4net.ILog m_logger = log;
        #endregion

        #region 隐藏名称 (InitEvents, the search and the column reset)
        /// <summary>The advanced-search templates' key (a hidden text: it answers its placeholder).</summary>
        private const string z8GuGEysBQ = "#z8GuGEysBQ";

        private string _searchTemplateKey => z8GuGEysBQ;

        /// <summary>The search bar's column types, which the advanced search offers.</summary>
        private List<MSearchColumnType> advSearchColumnTypes => searchColumnTypes;

        /// <summary>The grid's search cache.</summary>
        private SearchCache gridSearchCache => searchCache;

        private SearchCache _dataPlan => searchCache;

        private List<ExGridDataColumn> GetResetColumns(out int fixColumnNumber) => GetGridColumns(out fixColumnNumber);

        private SearchIndex[] GetGridSearchIndexs(ExGridDataCondition condition) => GetDataIndexs(condition);

        private IJwDataGridItem[] GetGridItems(ExGridDataCondition condition) => GetDataItems(condition);

        private SearchIndex[] GetSearchIndexs(ExGridDataCondition condition) => GetSearchIndex(condition);

        private void ReloadSearchTemplates() => LoadSearchTemplates();

        /// <summary>导出所有</summary>
        private JwButtonBoxItem exportAllItem => MenuItem_Export1;

        /// <summary>导出勾选 (the selected plans' details)</summary>
        private JwButtonBoxItem exportSelectedItem => MenuItem_Export2;

        // The screen's other buttons and menu items, which InitEvents wires under their hidden names; each
        // element's handler is the one the view names for it.
        private JwButtonBoxItem priceItem1 => MenuItem_Price1;

        private void PriceItem1_Click(object sender, RoutedEventArgs e) => MenuItem_Price1_OnClick(sender, e);

        private JwButtonBoxItem priceItem2 => MenuItem_Price2;

        private void PriceItem2_Click(object sender, RoutedEventArgs e) => MenuItem_Price2_OnClick(sender, e);

        private JwButtonBoxItem priceItem3 => MenuItem_Price3;

        private void PriceItem3_Click(object sender, RoutedEventArgs e) => MenuItem_Price3_OnClick(sender, e);

        private JwButtonImage dateSetButton => Button_DateSet;

        private void DateSetButton_Click(object sender, RoutedEventArgs e) => Button_DateSet_OnMouseLeftButtonDown(sender, e);

        private JwButtonImage easyCopyButton => Button_EasyCopy;

        private void EasyCopyButton_Click(object sender, RoutedEventArgs e) => Button_EasyCopy_OnMouseLeftButtonDown(sender, e);

        private JwButtonImage moreButton => Button_More;

        private void MoreButton_Click(object sender, RoutedEventArgs e) => MenuItem_More_Click(sender, e);

        private JwButtonImage setColumnButton => Button_SetColumn;

        private void SetColumnButton_Click(object sender, RoutedEventArgs e) => Button_SetColumn_Click(sender, e);

        private Button addTestButton => Button_AddTest;

        private void AddTestButton_Click(object sender, RoutedEventArgs e) => Button_AddTest_Click(sender, e);

        /// <summary>新建: the plan creation of the selected accounts (PlanCreateControl, then Plan.Add).</summary>
        private void AddButton_Click(object sender, RoutedEventArgs e) => JwMenuItemCreate_OnClick(sender, e);

        /// <summary>日程批量设置</summary>
        private void ScheduleSetButton_Click(object sender, RoutedEventArgs e) => Button_ScheduleSet_Click(sender, e);

        /// <summary>计划状态设置</summary>
        private void PauseSetButton_Click(object sender, RoutedEventArgs e) => Click_Pause(sender, e);

        /// <summary>删除</summary>
        private void DeleteButton_Click(object sender, RoutedEventArgs e) => Button_Delete_Click(sender, e);

        /// <summary>修改预算</summary>
        private void BudgetSetButton_Click(object sender, RoutedEventArgs e) => Click_Price(sender, e);
        #endregion

        #region 选择
        /// <summary>Whether the open edit started from one plan's own settings (a single selection).</summary>
        private bool singlePlanEditOpen;

        /// <summary>The settings of that plan, as read when its edit opened.</summary>
        private PlanEdit openedPlanEdit;

        private bool LoadPlanEdit(long accountId, long planId, out PlanEdit planEdit) => GetPlanEdit(accountId, planId, out planEdit);

        private bool TryGetPlanEdit(long accountId, long planId, out PlanEdit planEdit) => GetPlanEdit(accountId, planId, out planEdit);

        private bool GetPlanDetail(long accountId, long planId, out PlanEdit planEdit) => GetPlanEdit(accountId, planId, out planEdit);

        private List<SelectedIndex<long>> QuerySelectedItems() => GetSelectIDS();

        private List<SelectedIndex<long>> GetFirstSelecteds() => GetSelectIDS();

        private PlanItem GetSelectedPlaItem() => GetFirstSelectedItem();

        private PlanItem GetSelectFirstRow() => GetFirstSelectedItem();

        private bool OperAuth() => Prilarix.QianChuan.Client.Tasks.TaskDialogHelper.CheckPermission(EPermissionOper.Edit);

        private void ReFreshTable() => RefreshData();

        private List<SelectedIndex<long>> GetSelectedItems() => GetSelectIDS();

        private List<SelectedIndex<long>> GetSelectAccIds() => GetSelectIDS();

        /// <summary>
        /// The first selected plan, or null when nothing is selected.
        /// </summary>
        private PlanItem GetFirstSelectedItem()
        {
            return GetPlanItems()?.FirstOrDefault() as PlanItem;
        }

        /// <summary>
        /// The plans of the grid, by their keys, which SetBidItems looks its current bids up in.
        /// </summary>
        private List<IJwDataGridItem> _keyMoney => GetPlanItems()?.OfType<IJwDataGridItem>().ToList() ?? new List<IJwDataGridItem>();
        #endregion

        #region 事件
        /// <summary>刷新账户概况 (the account summaries of the given accounts; MainControl may hook it).</summary>
        internal Action<List<SelectedIndex<long>>> AccReportGet_Executer;

        /// <summary>按分组筛选 (a double click on a group name).</summary>
        internal Action<KeyValueItem> GroupSelect_Executer;

        /// <summary>
        /// Closes the drop-down this screen opens over the grid (the advanced-search list); the
        /// dialogs are modal.
        /// </summary>
        private void ClosePopups()
        {
            JwComboBoxSearch_AdvSearch.IsDropDownOpen = false;
        }
        #endregion

        #region 批量修改
        /// <summary>
        /// The grid is reloaded on the UI thread's queue, so the caller returns first.
        /// </summary>
        private void RefreshDataAsync()
        {
            InvokeHelper.BeginInvoke(() => RefreshData(), this);
        }

        /// <summary>
        /// Runs one task per selected account (the selection is read when the run starts), with the
        /// progress dialog.
        /// </summary>
        private IResult TelescopicBatch(Func<List<SelectedIndex<long>>> getSelectedItems, Func<SelectedIndex<long>, IProgress> createTask, string title)
        {
            return Prilarix.QianChuan.Client.Tasks.TaskDialogHelper.Execute(getSelectedItems, createTask, title);
        }

        /// <summary>
        /// One account's plans changed in batches of ten: their status, budget or bid, whichever is
        /// given; failures are written to the progress log.
        /// </summary>
        private IProgress BatchPlanUpdate(long accountId, List<long> planIds, int idx, EOptStatus? status = null, double? budget = null, double? bid = null)
        {
            Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
            sp.StartRunFunction = (p, parent) =>
            {
                int step = idx;
                foreach (List<long> keys in ListSplitHelper<long>.SplitByCount(planIds, 10))
                {
                    QuaveNor.ReturnArray<PlanInfo> ret = null;
                    if (status != null)
                    {
                        ret = QuaveNor.Feed.Qianchuan.Plan.EditPaused(accountId, keys.ToArray(), status.Value);
                    }
                    else if (budget != null)
                    {
                        ret = QuaveNor.Feed.Qianchuan.Plan.UpdateBudget(accountId, keys.Select(k => new PlanBudgetEdit { AccountId = accountId, PlanId = k, Budget = budget.Value }).ToArray());
                    }
                    else if (bid != null)
                    {
                        ret = QuaveNor.Feed.Qianchuan.Plan.UpdateBid(accountId, keys.Select(k => new PlanBidEdit { AccountId = accountId, PlanId = k, Bid = bid.Value }).ToArray());
                    }
                    if (ret != null && ret.Status != QuaveNor.EStatus.Success)
                    {
                        foreach (var fail in ret.Fails)
                        {
                            sp.WriteLog(accountId.ToString(), fail.GetItem<long>(keys).ToString(), fail.Code.ToString(), fail.Message);
                        }
                    }
                    p.SetValue(step++);
                }
                return ProgressState.OK;
            };
            return sp;
        }
        #endregion

        #region 界面事件 (PlanControl.xaml)
        private void PlanPage_OnLoaded(object sender, RoutedEventArgs e)
        {
            GetAdvSearchList();
        }

        private void PlanPage_Unloaded(object sender, RoutedEventArgs e)
        {
            ClosePopups();
        }

        /// <summary>
        /// The ROI-goal switch of a row: an edit, so it passes the permission gate first; the switch
        /// goes back when the edit is refused.
        /// </summary>
        private void toggleButtonRoiGoal_Checked(object sender, RoutedEventArgs e)
        {
            if (!Prilarix.QianChuan.Client.Tasks.TaskDialogHelper.CheckPermission(EPermissionOper.Edit) && sender is ToggleButton toggle)
            {
                toggle.IsChecked = false;
            }
        }

        private void toggleButtonRoiGoal_Unchecked(object sender, RoutedEventArgs e)
        {
            if (!Prilarix.QianChuan.Client.Tasks.TaskDialogHelper.CheckPermission(EPermissionOper.Edit) && sender is ToggleButton toggle)
            {
                toggle.IsChecked = true;
            }
        }

        /// <summary>ADD (a collapsed test button): the batch plan creation.</summary>
        private void Button_AddTest_Click(object sender, RoutedEventArgs e) => Button_Add_Click(sender, e);

        // 出价:上限 / 控投 / 最大转化: the bid edit of the selected plans.
        private void MenuItem_Price1_OnClick(object sender, RoutedEventArgs e) => Click_Bid(sender, e);

        private void MenuItem_Price2_OnClick(object sender, RoutedEventArgs e) => Click_Bid(sender, e);

        private void MenuItem_Price3_OnClick(object sender, RoutedEventArgs e) => Click_Bid(sender, e);

        /// <summary>
        /// A click on the 优化目标 or 出价 box itself: with no plan selected its list stays closed.
        /// </summary>
        private void Button_SetTarget_Click(object sender, MouseButtonEventArgs e)
        {
            if (JwDataGrid_Unit.SelectedCount > 0)
                return;
            e.Handled = true;
            ((JwButtonBox)sender).IsDropDownOpen = false;
            JwMessageBox.Show(LangModel.Instance.Lang29);
        }

        private void ComboBox_Price_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e) => Button_SetTarget_Click(sender, e);

        /// <summary>
        /// 优化目标:…: the chosen target (by the menu item's place) on the selected plans, through
        /// the plan edit (an edit: the permission gate comes first).
        /// </summary>
        private void TargetMenu_Click(object sender, RoutedEventArgs e)
        {
            if (!Prilarix.QianChuan.Client.Tasks.TaskDialogHelper.CheckPermission(EPermissionOper.Edit))
                return;
            if (JwDataGrid_Unit.SelectedCount <= 0)
            {
                JwMessageBox.Show(LangModel.Instance.Lang29);
                return;
            }
            int index = Array.IndexOf(new[] { MenuItem_Target1, MenuItem_Target2, MenuItem_Target3, MenuItem_Target4, MenuItem_Target5, MenuItem_Target6, MenuItem_Target7 }, sender);
            if (index < 0)
                return;
            EExternalAction target = EExternalAction.LiveOrder + index;
            TelescopicBatch(GetSelectedItems, item => EditPlans(item.accId, item.keys, edit => edit.DeliverySetting.ExternalAction = target), ((JwButtonBoxItem)sender).Content);
            RefreshDataAsync();
        }

        /// <summary>
        /// 投放日期批量设置: the start and end dates of the selected plans (an edit: the permission gate
        /// comes first).
        /// </summary>
        private void Button_DateSet_OnMouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            if (!Prilarix.QianChuan.Client.Tasks.TaskDialogHelper.CheckPermission(EPermissionOper.Edit))
                return;
            if (JwDataGrid_Unit.SelectedCount <= 0)
            {
                JwMessageBox.Show("请选择至少一个计划");
                return;
            }
            var module = new Prilarix.QianChuan.Client.Controls.Modules.ModuleDeliveryDate();
            module.ClickSubmit += ModuleDeliveryDate_ClickSubmit;
            module.SetShow(JwDataGrid_Unit.SelectedCount);
            ShellWindow.PopupShowDialog("投放日期批量设置", module, Window.GetWindow(this));
            RefreshDataAsync();
        }

        private IResult ModuleDeliveryDate_ClickSubmit(UserControlPopup.ButtonType type, UserControlPopup sender)
        {
            var module = (Prilarix.QianChuan.Client.Controls.Modules.ModuleDeliveryDate)sender;
            ModelDeliveryDate value = module.GetValue().Data;
            IResult result = TelescopicBatch(GetSelectedItems, item => EditPlans(item.accId, item.keys, edit =>
            {
                edit.DeliverySetting.StartTime = value.StartDate;
                edit.DeliverySetting.EndTime = value.EndDate;
            }), "投放日期批量设置");
            return result.State == Prilarix.QianChuan.Client.Controls.Models.ResultState.Success ? module.GetValue() : result;
        }

        /// <summary>
        /// 日程批量设置的提交: the schedule of one account's selected plans.
        /// </summary>
        private List<IProgress> GetScheduleProgress(SelectedIndex<long> item, ModuleScheduleValue value)
        {
            return new List<IProgress> { EditPlans(item.accId, item.keys, edit => edit.DeliverySetting.ScheduleTime = value.Schedule?.ToArray()) };
        }

        /// <summary>
        /// One account's plans edited one by one (Plan.Edit): each gets a PlanEdit with its ids, which
        /// the given action fills; failures are written to the progress log.
        /// </summary>
        private IProgress EditPlans(long accountId, List<long> planIds, Action<PlanEdit> fill)
        {
            Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
            sp.StartRunFunction = (p, parent) =>
            {
                int step = 0;
                foreach (long planId in planIds)
                {
                    PlanEdit edit = new PlanEdit { AccountId = accountId, PlanId = planId, DeliverySetting = new DeliverySetting() };
                    fill(edit);
                    var ret = QuaveNor.Feed.Qianchuan.Plan.Edit(accountId, new[] { edit });
                    if (ret.Status != QuaveNor.EStatus.Success)
                    {
                        foreach (var fail in ret.Fails)
                        {
                            sp.WriteLog(accountId.ToString(), planId.ToString(), fail.Code.ToString(), fail.Message);
                        }
                    }
                    p.SetValue(++step);
                }
                return ProgressState.OK;
            };
            return sp;
        }

        private ExGridData dgMain => JwDataGrid_Unit;

        /// <summary>
        /// PlanControl.DetailEdits's batch runs: the given accounts' tasks with the progress dialog.
        /// </summary>
        private IResult ProgressAction(List<SelectedIndex<long>> items, Func<SelectedIndex<long>, List<IProgress>> createTasks, string title, bool showResult = true)
            => Prilarix.QianChuan.Client.Tasks.TaskDialogHelper.Execute(() => items, createTasks, title);

        private IResult ProgressAction(SelectedIndex<long> item, Func<SelectedIndex<long>, List<IProgress>> createTasks, string title)
            => ProgressAction(new List<SelectedIndex<long>> { item }, createTasks, title);

        private IResult OperTask(Func<List<SelectedIndex<long>>> getSelectedItems, Func<SelectedIndex<long>, IProgress> createTask, string title) => TelescopicBatch(getSelectedItems, createTask, title);

        /// <summary>The new plans of one account (Plan.Add each); failures go to the progress log.</summary>
        private IProgress AddPlans(SelectedIndex<PlanEdit> item)
        {
            Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
            sp.StartRunFunction = (p, parent) =>
            {
                int step = 0;
                foreach (PlanEdit plan in item.keys)
                {
                    var ret = QuaveNor.Feed.Qianchuan.Plan.Add(item.accId, plan);
                    if (ret.Status != QuaveNor.EStatus.Success)
                    {
                        sp.WriteLog(item.accId.ToString(), plan.PlanName, ret.Code.ToString(), ret.Message);
                    }
                    p.SetValue(++step);
                }
                return ProgressState.OK;
            };
            return sp;
        }

        // The targeting edits of the selected plans (PlanControl.MenuItems/.Audience's submits): each fills the part of
        // the plans' audience that its popup edits.
        private IProgress Update(SelectedIndex<long> item, TargetRegionData value) => EditAudience(item, a =>
        {
            a.District = value.RegionType;
            a.City = value.Region;
            a.LocationType = value.LocationType;
        });

        private IProgress Update(SelectedIndex<long> item, EGender value) => EditAudience(item, a => a.Gender = value);

        private IProgress Update(SelectedIndex<long> item, List<EAge> value) => EditAudience(item, a => a.Age = value?.ToArray());

        private IProgress Update(SelectedIndex<long> item, List<EPlatformType> value) => EditAudience(item, a => a.Platform = value?.ToArray());

        private IProgress Update(SelectedIndex<long> item, List<ENetType> value) => EditAudience(item, a => a.Ac = value?.ToArray());

        private IProgress Update(SelectedIndex<long> item, Prilarix.QianChuan.Client.Controls.Modules.CanOpenAudience value) => EditAudience(item, a =>
        {
            a.AutoExtendEnabled = value.AutoExtendEnabled;
            a.AutoExtendTargets = value.AutoExtendTarget?.ToArray();
        });

        private IProgress Update(SelectedIndex<long> item, Prilarix.QainChuan.Client.Controls.Target.Models.Data.ActionInterestReturnData value) => EditAudience(item, a =>
        {
            a.SmartInterestAction = value.ActionInterestType;
            a.ActionDays = value.Action?.ActionDays;
            a.ActionScene = value.Action?.ActionScenes?.ToArray();
            a.ActionCategories = value.Action?.CategoryItems?.ToArray();
            a.InterestCategories = value.Interest?.CategoryItems?.ToArray();
        });

        private IProgress UpdateRetargetingTags(SelectedIndex<long> item, List<long> include, List<long> exclude) => EditAudience(item, a =>
        {
            a.RetargetingTagsInclude = include.ToArray();
            a.RetargetingTagsExclude = exclude.ToArray();
        });

        private IProgress EditAudience(SelectedIndex<long> item, Action<AudienceItem> fill)
        {
            return EditPlans(item.accId, item.keys, edit =>
            {
                edit.Audience = new AudienceItem();
                fill(edit.Audience);
            });
        }

        /// <summary>快速复制: the copy of the selected plan (PlanCreateControl, then Plan.Add; the permission gate comes first).</summary>
        private void Button_EasyCopy_OnMouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            if (!Prilarix.QianChuan.Client.Tasks.TaskDialogHelper.CheckPermission(EPermissionOper.copy))
                return;
            JwMenuItemCopy_OnClick(sender, e);
        }

        /// <summary>操作更多 (a collapsed button): the grid's refresh.</summary>
        private void MenuItem_More_Click(object sender, RoutedEventArgs e) => RefreshData();

        /// <summary>列设置: the plan columns, then the grid's columns again.</summary>
        private void Button_SetColumn_Click(object sender, RoutedEventArgs e)
        {
            ColumnConfig columnConfig = new ColumnConfig();
            columnConfig.SetValue(ELocalMateriayType.Plan);
            ShellWindow.PopupShowDialog("列设置", columnConfig, Window.GetWindow(this));
            ResetGridColumns();
        }

        /// <summary>
        /// A double click on a row opens the plan's creatives (MainControl hooks ClickPlanNameEvent).
        /// </summary>
        private void JwDataGrid_Unit_OnMouseDoubleClickRow(object sender, MouseButtonEventArgs e)
        {
            PlanItem item = GetPlanItemSingle();
            if (item == null)
            {
                return;
            }
            clickPlanNameHandler?.Invoke(new KeyValueItem { Tag = item.planid, Key = item.planname });
        }
        #endregion
    }
}

namespace Prilarix.QianChuan.Client.Controls.Interface
{
    /// <summary>
    /// The result states under the names PlanControl compares with (RESULT.SUCCESS).
    /// </summary>
    public static class RESULT
    {
        public const Prilarix.QianChuan.Client.Controls.Models.ResultState SUCCESS = Prilarix.QianChuan.Client.Controls.Models.ResultState.Success;
    }
}
