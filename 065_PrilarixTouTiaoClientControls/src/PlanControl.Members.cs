// Members that PlanControl's pieces call and no piece declares, written from those calls: the
// handlers InitEvents hooks hand on to the pieces' own handlers, the selection readers to
// GetIndexList/GetPlanIt/GetListIt, the column and search hooks to the grid setup of
// PlanControl.xaml.cs and .Grid, the plan readers to GetPlanEditIt, and every batch runner and
// permission check to the client's PermissionManager, whose gate stays closed (its runners run behind it).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Client.Common;
using IResult = Prilarix.TouTiao.Client.Controls.Interface.IResult;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;
using Log4NetHelper = Prilarix.TouTiao.Client.Common.Log4NetHelper.Log4NetHelper;

namespace Prilarix.TouTiao.Client.Controls
{
    public partial class PlanControl
    {
        // The advanced-search template key and the search columns the template popup lists.
        private string UiCaption => path + "303";
        private string platform => UiCaption;
        private List<MSearchColumnType> ModuleBusinessServiceName => SearchColumnTypeList;

        // The grid's search cache (.Grid resets its columns and sort on it).
        private SearchCache planSearchCache => searchCache;

        // The plan-name double-click event (.cs raises it with the plan id and text).
        private Action<KeyValueItem, bool> clickPlanNameHandlers => ClickPlanNameEvent;

        // The accounts whose plans a batch edit changed (.EasyCopy raises it), as the tree reload.
        private Action<List<SelectedIndex<long>>> reloadTreePlanHandlers => ReloadTreePlanEvent;

        // .BatchTargets's save outcomes: a plan whose save failed ends its progress in Error; the popup's own result counts on Success.
        private static class ResultCode
        {
            public const ProgressState SaveFile = ProgressState.Error;
            public const Models.ResultState Success = Models.ResultState.Success;
        }

        public event Action<List<SelectedIndex<long>>> SourceItemsChanged;

        public event Action<List<SelectedIndex<long>>> AddPlanRequested;

        private void LoadDataGridEvent() => InitEvents();

        // MainControl's forms: a group-name double click filters the plans to that group (PlanControl.cs
        // BtnToPrivativeWord_Click reads the group id from Tag); the column setup reloads the grid columns.
        internal void RefreshByGroup(KeyValueItem group) => BtnToPrivativeWord_Click(group);

        internal void RefreshColumCurrentGrid() => RefreshColumn();

        private Command GetAdvColumns() => cmdLoadData0();

        private List<ExGridDataColumn> GetColumns(out int freezeCount) => GetColumnConfig(out freezeCount);

        private SearchIndex[] GetSearchIndexData(ExGridDataCondition a) => Index(a);

        private IJwDataGridItem[] LoadData(ExGridDataCondition a) => Finder(searchCache, a);

        private SearchIndex[] GetIndexs(ExGridDataCondition a) => Index(a);

        private void LoadAdvSearchTemplates() => SelectAndWriteTemplate();

        private void RefreshGrid() => RefreshData();

        private void GetDempRefresh() => RefreshData();

        private void Freash() => RefreshData();

        private void CallMhText() => RefreshData();

        private void DisplayPlanInfomation() => RefreshData();

        private void LoadPlanAdCount() => InvokeHelper.BeginInvoke(RefreshData, this, true, System.Windows.Threading.DispatcherPriority.Normal);

        // Rate columns are exported as percentages, as IdeaControl's export does: "12.345" becomes "12.35%".
        private static string ConvertRate(string value) => MyConvert.ToDouble(value, 0d).ToString("#.##") + "%";

        private void JwDataGrid_Unit_ColumnHeaderChanged()
        {
            AppConfigControlHelper.SaveColumnConfig(Prilarix.TouTiao.Model.ColumnConfigEnum.Plan, JwDataGrid_Unit.Columns);
        }

        #region selection
        private List<SelectedIndex<long>> GetSelectedItems() => GetIndexList();
        private List<SelectedIndex<long>> GetSelectedIndex() => GetIndexList();
        private List<SelectedIndex<long>> GetSelectedIndexes() => GetIndexList();
        private List<SelectedIndex<long>> GetBoxSelectedIndex() => GetIndexList();
        private List<SelectedIndex<long>> GetData_CommSelectedIndexs() => GetIndexList();
        private List<SelectedIndex<long>> GetSelectedIndexAccount() => GetIndexList();
        // .cs reads the selection per account (accId, SetAccount) through this name.
        private List<SelectedIndex<long>> GetSelectedKeys() => GetIndexList();
        private List<SearchKey> GetData_CommSelectedKeys() => GetListIt();
        private PlanItem GetSelectedItem() => GetPlanIt();
        private PlanItem GetCurrentItem() => GetPlanIt();
        private PlanItem TryGetPlanItem() => GetPlanIt();
        private PlanItem SelectAccountItem() => GetPlanIt();
        private PlanItem GetPlanSelectedRow() => GetPlanIt();

        private bool TryGetPlanEdit(long accId, long planId, out PlanEdit edit) => GetPlanEditIt(accId, planId, out edit);

        private bool CheckCampaignBudgetMode(long accId, long planId, out PlanEdit edit) => GetPlanEditIt(accId, planId, out edit);
        #endregion

        #region handlers InitEvents hooks
        private void Button_Add_Click(object sender, RoutedEventArgs e) => ShowAddDataControl(sender, e);
        private void Button_EasyCopy_Click(object sender, RoutedEventArgs e) => CopyDataControl(sender, e);
        // The batch-edit button opens the plan copy popup, whose submit is .PlanEdits.cs's OnPlanCopyCompleting
        // (EasyCopy_Click, .Grid's other version of it, stays out in PlanControl.EasyCopy.cs).
        private void Button_BatchEdit_Click(object sender, RoutedEventArgs e)
        {
            List<SelectedIndex<long>> indexs = GetIndexList();
            if (indexs.Count == 0)
            {
                JwMessageBox.Show("请点击选择记录");
                return;
            }
            ModuleCopyNumPlan copy = new ModuleCopyNumPlan(indexs.Select(i => i.accId).ToList(), indexs[0].keys) { Width = 450, Height = 280 };
            copy.ClickSubmit += OnPlanCopyCompleting;
            copy.SetShow(JwDataGrid_Unit.SelectedCount);
            if (ShellWindow.PopupShowDialog("批量修改-计划", copy, Window.GetWindow(this)))
            {
                RefreshData();
            }
        }
        private void Button_DateSet_Click(object sender, RoutedEventArgs e) => ShowDateDataControl(sender, e);
        private void MenuDateBudgetSet_Click(object sender, RoutedEventArgs e) => ShowDateDataControl(sender, e);
        private void Button_ScheduleSet_Click(object sender, RoutedEventArgs e) => Menu_EditSchedule_Click(sender, e);
        private void MenuScheduleBudgetSet_Click(object sender, RoutedEventArgs e) => Menu_EditSchedule_Click(sender, e);
        private void Button_PauseSet_Click(object sender, RoutedEventArgs e) => Button_PauseOrStart_Click(sender, e);
        private void MenuPauseSet_Click(object sender, RoutedEventArgs e) => Button_PauseOrStart_Click(sender, e);
        private void Button_BudgetSet_Click(object sender, RoutedEventArgs e) => Menu_EditBudget_Click(sender, e);
        private void MenuBudgetSet_Click(object sender, RoutedEventArgs e) => Menu_EditBudget_Click(sender, e);
        private void MenuDelete_Click(object sender, RoutedEventArgs e) => Button_Delete_Click(sender, e);
        private void Button_WordSet_Click(object sender, RoutedEventArgs e) => BtnSetPrivativeWord_Click(sender, e);
        private void MenuWordSet_Click(object sender, RoutedEventArgs e) => BtnSetPrivativeWord_Click(sender, e);
        private void Button_QCCSet_Click(object sender, RoutedEventArgs e) => button_EditDeepcpabid_Click(sender, e);
        private void Button_Filter_Click(object sender, RoutedEventArgs e) => ShowAllColumns();
        private void MenuOther1_Click(object sender, RoutedEventArgs e) => BtnSetAge_Click(sender, e);
        private void MenuOther2_Click(object sender, RoutedEventArgs e) => BtnSetRegion_Click(sender, e);
        private void MenuOther3_Click(object sender, RoutedEventArgs e) => BtnSetDeliveryRange_Click(sender, e);
        private void MenuOther4_Click(object sender, RoutedEventArgs e) => BtnRename_Click(sender, e);
        private void MenuOther5_Click(object sender, RoutedEventArgs e) => button_EditBid_Click(sender, e);
        private void MenuOther6_Click(object sender, RoutedEventArgs e) => button_EditSpeed_Click(sender, e);
        private void MenuOther7_Click(object sender, RoutedEventArgs e) => MenuItem_StartFever_Click(sender, e);
        private void MenuOther8_Click(object sender, RoutedEventArgs e) => Menu_BatchEditPlanInfo(sender, e);

        private void Menu_BatchEditPlanInfo(object sender, RoutedEventArgs e) => CopyDataControl(sender, e);

        private IResult ModuleDate_ClickSubmit(UserControlPopup.ButtonType a, UserControlPopup b) => EditPlanEndDate(((Modules.ModuleDate)b).Result.Data);
        #endregion

        #region batch runners (the permission gate: closed)
        private bool HasPermissions(EPermissionOper oper) => AppConfigControlHelper.GetPermission(oper);

        private IResult Finish<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, List<IProgress>> action, string title)
            => PermissionManager.ExecuteList(getKeys, action, title);

        // .BatchTargets's form whose step gives one progress for a failed plan and null for a saved one.
        private IResult Finish<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, IProgress> action, string title)
            => PermissionManager.ExecuteList(getKeys, k => { IProgress p = action(k); return p == null ? new List<IProgress>() : new List<IProgress> { p }; }, title);

        // .Menus's bid and speed submits: .UpdateBid's and .Speed's workers over each account's selected plans, one account at a time.
        private IResult RunEach(Func<List<IProgress>> worker, string title)
            => PermissionManager.ExecuteList(GetIndexList, k =>
            {
                opKeys = new List<SelectedIndex<long>> { k };
                try { return worker(); } finally { opKeys = null; }
            }, title);

        // .Menus's permission checks in another form: the client's permission manager (closed gate).
        private static class Cache
        {
            internal static class SelfApp
            {
                internal static bool HavePermission(EPermissionOper oper) => AppConfigControlHelper.GetPermission(oper);
            }
        }

        // .Menus's refresh after a pause/start: the plans whose status changed are handed to SourceItemsChanged.
        private void PlanStatusSet(List<SelectedIndex<long>> sourceItems) => CreateSourceItemsNotifier(sourceItems)();

        // .UpdateBid reads each plan's pricing as its bid kinds (a choice, no file shows the mapping): CPC, CPM and
        // CPV plans bid on Bid (Standard), OCPC, OCPM and CPA plans on CpaBid (Cpa).
        private static QuaveNor.Toutiao.EPlanBidType? BidKind(global::QuaveNor.EGroupBidType? pricing)
        {
            switch (pricing)
            {
                case global::QuaveNor.EGroupBidType.PRICING_CPC:
                case global::QuaveNor.EGroupBidType.PRICING_CPM:
                case global::QuaveNor.EGroupBidType.PRICING_CPV:
                    return QuaveNor.Toutiao.EPlanBidType.Standard;
                case global::QuaveNor.EGroupBidType.PRICING_OCPC:
                case global::QuaveNor.EGroupBidType.PRICING_OCPM:
                case global::QuaveNor.EGroupBidType.PRICING_CPA:
                    return QuaveNor.Toutiao.EPlanBidType.Cpa;
                default:
                    return null;
            }
        }

        private IResult SelectWithProgress(Func<SelectedIndex<long>, List<IProgress>> action)
            => PermissionManager.ExecuteList(GetIndexList, action);

        private IResult SelectWithProgress<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, List<IProgress>> action)
            => PermissionManager.ExecuteList(getKeys, action);

        private static class Permissions
        {
            internal static bool IsOper(EPermissionOper oper) => AppConfigControlHelper.GetPermission(oper);
        }

        private static class CenterIo
        {
            internal static class Verify
            {
                internal static bool AddPlan => AppConfigControlHelper.GetPermission(EPermissionOper.Create);
                internal static bool EditPlan => AppConfigControlHelper.GetPermission(EPermissionOper.Edit);
            }
        }

        private static class BatchTaskHelper
        {
            internal static IResult Execute<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, List<IProgress>> action, string title)
                => PermissionManager.ExecuteList(getKeys, action, title);
        }

        // Prilarix.TouTiao.Client.SQL-style plan layer the copy and create submits call (behind their
        // CenterIo.Verify gate): each key's save runs as a step of the batch runner; Plan() reloads the plan grid.
        private static class TouTiao
        {
            internal static IResult TableDataOperation<T, TR>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, TR> action, string title)
                => PermissionManager.ExecuteList(getKeys, k => PermissionManager.AnswerSteps(k, action, title), title);

            internal static void Plan()
            {
                PlanControl plans = ControlManager.MainControl?.Control_Plan;
                if (plans != null) InvokeHelper.BeginInvoke(plans.RefreshData, plans, true, System.Windows.Threading.DispatcherPriority.Normal);
            }
        }
        #endregion

        // .RunEdit's closure class: the bid edit it runs over each batch.
        private sealed partial class kc
        {
            public MEditPriceItem priceItem;
        }

        // .StartBatch.cs reads each plan before its targeting edit: the plan as the platform holds it.
        private bool Plan_ModelRemove(long accId, long planId, out PlanEdit edit) => GetPlanEditIt(accId, planId, out edit);

        #region .5's forms: its selection type, its updates handed on to .3's batch workers
        private PlanControl UpdateOperates => this;

        // The level the batch updates apply to: plans.
        private QuaveNor.EMaterialType GetSelectedType() => QuaveNor.EMaterialType.Plan;

        private List<IProgress> UpdatePlanInterestAction(QuaveNor.EMaterialType type, SelectedIndex<long> index, Prilarix.TouTiao.Client.Controls.Target.Models.Data.ActionInterestReturnData value)
            => StartBatchEnableIsV4(index, value);

        private List<IProgress> UpdatePlanAutoScaleAudience(QuaveNor.EMaterialType type, SelectedIndex<long> index, Modules.CanOpenAudience value)
            => StartBatchEnableIsTikTok(index, value);

        private List<IProgress> UpdatePlanLaunchPrice(QuaveNor.EMaterialType type, SelectedIndex<long> index, List<int> value)
            => StartBatchPhone(index, value);

        private List<IProgress> UpdatePlanDeviceBrand(QuaveNor.EMaterialType type, SelectedIndex<long> index, List<QuaveNor.Toutiao.EDeviceBrand> value)
            => StartBatchDeviceBrand(index, value);

        // The activation-type popup's submit, as .MenuItems's other submits: .StartBatch's activation worker over the selection.
        private IResult ModActivatetype_ClickSubmit(UserControlPopup.ButtonType type, object obj)
        {
            var module = (Modules.ModuleActivatetype)obj;
            var result = AccountRole.ExecuteUpdates<long>(GetBoxSelectedIndex, index => StartBatchFirstActive(index, module.Result.Data), JwDataGrid_Text.Information10);
            return result.State == EEntityState.Success ? module.Result : result;
        }

        // .MenuItems's delivery-mode submit: .Speed's speed worker over one account's selected plans.
        private List<IProgress> UpdatePlanDeliveryMode(SelectedIndex<long> index, QuaveNor.Toutiao.EGroupPutInSpeedType value)
        {
            opKeys = new List<SelectedIndex<long>> { index };
            try { return Update_Plan_SpeedType(value); } finally { opKeys = null; }
        }

        // .UpdateBid's and .Speed's batch forms: the worker over each account's selected plans (or the one .MenuItems hands on).
        private List<SelectedIndex<long>> opKeys;
        private List<IProgress> Op(Func<SelectedIndex<long>, List<IProgress>> each) => (opKeys ?? GetBoxSelectedIndex()).SelectMany(each).ToList();
        private List<IProgress> MEditPrice(Func<SelectedIndex<long>, List<IProgress>> each) => Op(each);
        private bool PlanOperQuery(long accId, long planId, out PlanEdit edit) => GetPlanEditIt(accId, planId, out edit);

        // The moved speed worker's message when a plan cannot be read (a hidden-string placeholder).
        private static class CMessageText
        {
            internal static string GetErrorDataAndTry => "#GetErrorDataAndTry";
        }

        private static class AccountRole
        {
            internal static bool HasPermission(EPermissionOper oper) => AppConfigControlHelper.GetPermission(oper);

            internal static IResult ExecuteUpdate<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, IProgress> action, string title)
                => PermissionManager.ExecuteList(getKeys, k => new List<IProgress> { action(k) }, title);

            internal static IResult ExecuteUpdates<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, List<IProgress>> action, string title)
                => PermissionManager.ExecuteList(getKeys, action, title);
        }

        private static class EEntityState
        {
            internal const Models.ResultState Success = Models.ResultState.Success;
        }

        private static class SdkCore
        {
            internal static class Logs
            {
                internal static class Log
                {
                    internal static void Error(string message, Exception ex) => Log4NetHelper.log.Error(message, ex);
                }
            }
        }

        // Hidden texts of .MenuItems (its prompts, log and tracking captions): each answers "#" and its key.
        private static class JwDataGrid_Text
        {
            internal static string Information8 => "#Information8";
            internal static string Information9 => "#Information9";
            internal static string Information10 => "#Information10";
            internal static string Information12 => "#Information12";
            internal static string Information13 => "#Information13";
            internal static string Information14 => "#Information14";
            internal static string Information15 => "#Information15";
            internal static string Information16 => "#Information16";
            internal static string Information17 => "#Information17";
        }
        #endregion

        #region logs and texts
        private static class Logs
        {
            internal static void Error(string message, Exception ex = null) => Log4NetHelper.log.Error(message, ex);
        }

        private static class JwLogger
        {
            internal static class Accept
            {
                internal static void Error(string message, Exception ex) => Log4NetHelper.log.Error(message, ex);
            }
        }

        private static class AppDefine
        {
            internal static string UiCaption => nameof(PlanControl);

            internal static class Logger
            {
                internal static void Error(string message, Exception ex) => Log4NetHelper.log.Error(message, ex);
            }
        }

        private static class TrackCaption
        {
            internal const string Export = "导出";
        }

        private static class SearchTemplatesType
        {
            internal const string GridStructure = "筛选模板";
        }

        private static class AdvSearchWhereHelper
        {
            internal static WhereBuilder GetWhere(Column column, MSearchFilterItem filter) => Prilarix.ExControl.WhereBuilderConvertExtensions.GetWhereBuilder(column, filter);
        }

        private static class JwControlHelper
        {
            internal static void Tip(string text, string caption, bool ok) => JwMessageBox.Show(text, caption);
        }

        // The show-all-columns menu: every grid column is shown and the layout saved for the type.
        private static class FormatJson
        {
            internal static void SwitchMemu(Prilarix.TouTiao.Model.ColumnConfigEnum type, System.Collections.ObjectModel.ObservableCollection<System.Windows.Controls.DataGridColumn> columns)
            {
                foreach (var column in columns)
                {
                    column.Visibility = Visibility.Visible;
                }
                AppConfigControlHelper.SaveColumnConfig(type, columns);
            }
        }

        // Hidden text: the message shown when a plan cannot be read; answers "#" and its key.
        private static class TT
        {
            internal static class _round
            {
                internal static string GetSession() => "#_round";
            }
        }
        #endregion
    }
}
