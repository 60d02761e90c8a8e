/*
 * Handles the toolbar actions on a grid of ad groups: editing one group, and deleting, pausing,
 * re-budgeting, copying and renaming the selected groups, plus column-reset and tracking hooks.
 * Most actions follow one path: check the edit or add permission and the grid selection, run
 * CheckSelectedAccounts, and open a popup with ShellWindow.PopupShowDialog. The popup's
 * ClickSubmit handler then runs the real work through BatchExecutor over the selected rows. That
 * handler returns the popup's own Result when the batch state is FinishSucceed, and returns the
 * batch result otherwise. After a dialog returns true, the grid is reloaded through
 * RefreshGroupData or RefreshData; delete uses a confirmation box instead of a popup.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
// EResultState: the popups' result state (036 ResultState).
using EResultState = Prilarix.KuaiShou.Client.Controls.ResultState;
using Group = QuaveNor.Feed.Kuaishou.Group;
using BatchExecutor = Prilarix.KuaiShou.Client.Common.ClientHelper;
using MessageTip = Prilarix.KuaiShou.Client.Controls.MessageHelper;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 広告组 群
    /// </summary>
    public partial class GroupControl : MainControlContent
    {
        /// <summary>
        /// 修改广告组
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EditGroup_Click(object a, RoutedEventArgs b)
        {
            // Tracking fires before the permission and selection checks, so every click is
            // recorded, including ones that are then rejected.
            TrackingManager.ClickAsync(ETrackCode.Menu, 1014000, "6", "GroupControl");
            try
            {
                // Without edit permission the method returns with no message of its own.
                if (!ControlPermission.Instance.HasPermission(EPermissionOper.编辑))
                {
                    return;
                }
                // Only the single item from GetSelectItem1 is edited, whatever the selected count.
                // A zero count or a null item both stop here with the same message.
                var select_item = GetSelectItem1();
                if (JwDataGrid_Group.SelectedCount <= 0 || select_item == null)
                {
                    JwMessageBox.Show("请选中广告组");
                    return;
                }
                if (!CheckSelectedAccounts())
                {
                    return;
                }
                List<AccItem> accountItems = new List<AccItem>();
                // The account is matched by comparing the string Aid with accountid.ToString().
                // When nothing matches, the list stays empty and the editor still opens.
                AccItem account = AppConfig.AccountList.Find(p => p.Aid == select_item.accountid.ToString());
                if (account != null)
                {
                    accountItems.Add(account);
                }
                // The editable group is read from the server by account and group id, not copied
                // from the grid row. A failed read shows the message and opens no popup.
                if (!GetGroupEdit(select_item.accountid, select_item.groupid, out GroupEdit group_edit))
                {
                    JwMessageBox.Show("获取信息失败");
                    return;
                }
                // The editor receives a one-element list wrapped in SelectedIndex, with the row's
                // account id and the arguments 7 and 0 as written.
                SelectedIndex<GroupEdit> sIndex = new SelectedIndex<GroupEdit>(7, select_item.accountid, new List<GroupEdit>() { group_edit }, 0);
                string title = "修改组";
                GroupEditControl wControl = new GroupEditControl();
                wControl.SetAccountItems(accountItems);
                // The plan type, plan name and plan id come from the grid row. The plan id is kept
                // in the text box's Tag, not in its text.
                wControl.JwGroupBox_Type.SetSelectedByKey(select_item.plantypeval);
                wControl.JwTextBox_Plan.Text = select_item.planname;
                wControl.JwTextBox_Plan.Tag = select_item.planid;
                // Saving happens in WControl_ClickSubmit while the popup is open. The grid reloads
                // only when PopupShowDialog returns true.
                wControl.ClickSubmit += WControl_ClickSubmit;
                wControl.Width = 900;
                wControl.MaxHeight = 700;
                wControl.SetValue(new List<SelectedIndex<GroupEdit>>() { sIndex });
                if (ShellWindow.PopupShowDialog(title, wControl, Window.GetWindow(this)))
                {
                    RefreshGroupData();
                }
            }
            catch(Exception ex)
            {
                LogHelper.Error("GroupControl_AddGroup Error",ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IResult WControl_ClickSubmit(UserControlPopup.ButtonType e, UserControlPopup wControl)
        {
            // A popup that is not a GroupEditControl makes the handler return null without running
            // anything.
            GroupEditControl wc = wControl as GroupEditControl;
            if (wc == null)
            {
                return null;
            }
            var itemAddGroups = wc.Result.Data;
            // The edited list is handed over as a lambda over the captured value, and editAddEdit
            // is the worker applied to it.
            IResult result = BatchExecutor.Execute<GroupEdit>(() => itemAddGroups, editAddEdit, "广告组操作", false);
            // On FinishSucceed the editor's own Result goes back to the popup; any other state
            // returns the batch result itself.
            if (result.State == EResultState.FinishSucceed)
            {
                return wc.Result;
            }
            return result;
        }

        /// <summary>
        /// Fetches one group (a is the account id, b the group id) with DataOperation.NoCache and
        /// copies its fields into a new GroupEdit. It returns false with c left null when the
        /// status is not 正常, Datas is null or empty, or any exception is thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool GetGroupEdit(long a, long b, out GroupEdit c)
        {
            c = null;
            try
            {
                var list = Group.List(a, new GroupList() { Ids = new long[] { b } }, DataOperation.NoCache);
                if (list.Status != EStatus.正常 || list.Datas == null || list.Datas.Length == 0)
                {
                    // The whole response is serialized into the log so the failing status or empty
                    // data can be inspected.
                    LogHelper.Error("GetGroup 获取组" + b + "信息失败:" + MyJson.SerializeObject(list, ""));
                    return false;
                }
                // Only the first entry is used, since the query asks for a single id.
                GroupInfo g = list.Datas[0];
                c = new GroupEdit
                {
                    AccountId = g.AccountId,
                    AppId = g.AppId,
                    ConvertId = g.ConvertId,
                    AppStore= g.AppStore,
                    AutoTarget = g.AutoTarget,
                    BeginTime = g.BeginTime,
                    BidType = g.BidType,
                    RoiRatio = g.RoiRatio,
                    DayBudget = g.DayBudget,
                    DayBudgetSchedule = g.DayBudgetSchedule,
                    DeepConversionType = g.DeepConversionType,
                    EndTime = g.EndTime,
                    GroupId = g.GroupId,
                    GroupName = g.GroupName,
                    OcpxActionType = g.OcpxActionType,
                    PlanId = g.PlanId,
                    SceneId = g.SceneId,
                    ScheduleTime = g.ScheduleTime,
                    ShowMode = g.ShowMode,
                    Speed = g.Speed,
                    TemplateId = g.TemplateId,
                    Target = g.Target,
                    UnitType = g.UnitType,
                    Url = g.Url,
                    UseAppMarket = g.UseAppMarket,
                    IntentionTarget= g.IntentionTarget,
                    WebUriType= g.WebUriType,
                    PageGroupDetail= g.PageGroupDetail,
                };
                // When IntentionTarget is true, the flag is also copied into
                // Target.BehaviorInterest, which is created first if it is null.
                if (c.IntentionTarget == true)
                {
                    if (c.Target.BehaviorInterest == null)
                    {
                        c.Target.BehaviorInterest = new BehaviorInterest();
                    }
                    c.Target.BehaviorInterest.IntentionTarget = c.IntentionTarget;
                }
                // Only one of Bid and CpaBid is carried over. Bid wins when it is non-null and
                // above zero. For example, Bid=3 and CpaBid=5 copy only Bid, while Bid=0 and
                // CpaBid=5 copy only CpaBid.
                if (g.Bid!=null && g.Bid> 0)
                {
                    c.Bid = g.Bid;
                }
                else if (g.CpaBid != null)
                {
                    c.CpaBid = g.CpaBid;
                }
                // DeepConversionBid is copied whenever it is present, independent of the
                // Bid/CpaBid choice.
                if (g.DeepConversionBid != null)
                {
                    c.DeepConversionBid = g.DeepConversionBid;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("GroupControl_JinyinGroup Error:", ex);
            }
            return false;
        }

        /// <summary>
        /// 删除组
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteGroups_Click(object a, RoutedEventArgs b)
        {
            try
            {
                if (!ControlPermission.Instance.HasPermission(EPermissionOper.编辑))
                {
                    return;
                }
                // A confirmation is required, and the batch size is capped before any account
                // check.
                if (JwDataGrid_Group.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请选中广告组");
                    return;
                }
                // The cap is inclusive: 20 selected groups pass, 21 are rejected.
                if (JwDataGrid_Group.SelectedCount > 20)
                {
                    JwMessageBox.Show("为了防止超时，请批量操作广告组数量不能超过20！");
                    return;
                }
                if (!CheckSelectedAccounts())
                {
                    return;
                }
                // The prompt shows the selected count, and nothing is deleted unless the user
                // presses OK.
                if (JwMessageBox.Show("确定要删除选中的" + JwDataGrid_Group.SelectedCount.ToString() + "个组吗？", "提示", JwMessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    TrackingManager.ClickAsync(ETrackCode.Menu, 1008000, "5", "GroupControl");
                    // Each selected entry from GetSelectedIndexes is handed to
                    // UserOpenFilterCheck_UseOperateStatus. The batch result is not inspected, and
                    // RefreshData runs directly afterwards whatever the outcome.
                    BatchExecutor.Execute<long>(GetSelectedIndexes, UserOpenFilterCheck_UseOperateStatus, "删除广告组", false);
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("GroupControl_BatchDeleteGroup Error", ex);
            }
        }

        /// <summary>
        /// 暂停广告组
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PauseGroups_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // All permission and selection checks for pausing are done by
                // CanSetSelectedGroupsPutStatus; this method only stops when it returns false.
                if (!CanSetSelectedGroupsPutStatus())
                {
                    return;
                }
                string title = "修改广告组暂停计划";
                GroupItem item = GetSelectItem1();
                // The popup's initial state comes from the vpause flag of the item from
                // GetSelectItem1, and is false when there is no item.
                bool isRun = item == null ? false : item.vpause;
                ModulePause modulePause = new ModulePause();
                modulePause.ClickSubmit += ModulePause_ClickSubmit;
                modulePause.SetShow(isRun, JwDataGrid_Group.SelectedCount, "GroupControl");
                if (ShellWindow.PopupShowDialog(title, modulePause, Window.GetWindow(this)))
                {
                    // Unlike editing, the tracking call runs only after the dialog returns true.
                    TrackingManager.ClickAsync(ETrackCode.Menu, 1003000, "4", "GroupControl");
                    RefreshGroupData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("GroupControl_BatchPauseGroup Error", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IResult ModulePause_ClickSubmit(UserControlPopup.ButtonType a, object b)
        {
            // The direct cast requires the sender to be a ModulePause; any other object throws
            // InvalidCastException.
            ModulePause modulePause = (ModulePause)b;
            var value = modulePause.Result.Data;
            // The pause value chosen in the popup is captured once and passed with every selected
            // entry to UserOpenFilterCheck_UseOperateStatusEx3.
            IResult result = BatchExecutor.Execute<long>(GetSelectedIndexes, selected => UserOpenFilterCheck_UseOperateStatusEx3(selected, value), "广告组操作", false);
            if (result.State == EResultState.FinishSucceed)
            {
                return modulePause.Result;
            }
            return result;
        }

        /// <summary>
        /// 修改广告组预算
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeBudget_Click(object a, RoutedEventArgs b)
        {
            try
            {
                if (!ControlPermission.Instance.HasPermission(EPermissionOper.编辑))
                {
                    return;
                }
                if (JwDataGrid_Group.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请选中广告组");
                    return;
                }
                if (!CheckSelectedAccounts())
                {
                    return;
                }
                string title = "修改广告组预算";
                GroupItem item = GetSelectItem1();
                // The variable named modulePause holds a ModuleBudget here.
                ModuleBudget modulePause = new ModuleBudget()
                {
                    Width = 420,
                    Height = 156,
                    Scene = "GroupControl"
                };
                // The current day budget and schedule are prefilled from the item from
                // GetSelectItem1. With no item, the popup opens without a preset value.
                if (item != null)
                {
                    MBudget mBudget = new MBudget();
                    mBudget.DayBudget = item.vbudget;
                    mBudget.DayBudgetSchedule = item.budgetSchedule;
                    modulePause.SetValue(mBudget);
                }
                modulePause.ClickSubmit += ModuleBudget_ClickSubmit;
                modulePause.SetShow(JwDataGrid_Group.SelectedCount);
                if (ShellWindow.PopupShowDialog(title, modulePause, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.Menu, 1002000, "3", "GroupControl");
                    RefreshGroupData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("GroupControl_BatchChangeGroupBudget Error", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IResult ModuleBudget_ClickSubmit(UserControlPopup.ButtonType a, object b)
        {
            ModuleBudget modulePause = (ModuleBudget)b;
            var model = modulePause.Result.Data;
            // The budget model from the popup is captured and applied to each selected entry
            // through ChangeGroupBudget.
            IResult result = BatchExecutor.Execute<long>(GetSelectedIndexes, selected => ChangeGroupBudget(selected, model), "广告组操作", false);
            if (result.State == EResultState.FinishSucceed)
            {
                return modulePause.Result;
            }
            return result;
        }

        /// <summary>
        /// 复制多个组
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CopyGroups_Click(object a, RoutedEventArgs b)
        {
            TrackingManager.ClickAsync(ETrackCode.Menu, 1001000, "2", "GroupControl");
            try
            {
                // Copying needs the add permission (新增), not the edit permission the other actions
                // check.
                if (!ControlPermission.Instance.HasPermission(EPermissionOper.新增))
                {
                    return;
                }
                // GetSelectedIndexes runs here to collect account ids for the popup, and runs
                // again at submit time to pick the rows to copy.
                List<SelectedIndex<long>> select_list = GetSelectedIndexes();
                if (select_list == null || select_list.Count == 0)
                {
                    MessageTip.Show("请选中要复制的广告组", "温馨提示", false);
                    return;
                }
                if (!CheckSelectedAccounts())
                {
                    return;
                }
                // One account id is added per selected entry without removing duplicates, so two
                // groups from one account add the same id twice.
                List<long> accountIds = new List<long>();
                foreach (var item in select_list)
                {
                    accountIds.Add(item.accId);
                }
                var modulePause = new ModuleCopyNumGroup(accountIds) { Width = 460 };
                // The count shown comes from the grid's SelectedCount, not from the length of
                // select_list.
                modulePause.SetShow(JwDataGrid_Group.SelectedCount);
                modulePause.ClickSubmit += ModuleCopyNumGroup_ClickSubmit;
                if (ShellWindow.PopupShowDialog("创建多个组", modulePause, Window.GetWindow(this)))
                {
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("GroupControl_AddGroups Error", ex);
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IResult ModuleCopyNumGroup_ClickSubmit(UserControlPopup.ButtonType a, object b)
        {
            // Submitting the copy popup is tracked with its own code, separate from the opening
            // click.
            TrackingManager.ClickAsync(ETrackCode.Menu, 1001001, "12", "GroupControl");
            ModuleCopyNumGroup modulePause = (ModuleCopyNumGroup)b;
            var copyValue = modulePause.Result.Data;
            // ExecuteByAccount drives the work per account. The worker lambda receives softwareId
            // and accountId and passes both, with the popup's copy settings, to CopyGroups.
            IResult result = BatchExecutor.ExecuteByAccount<long>(GetSelectedIndexes, (softwareId, accountId) => CopyGroups(softwareId, accountId, copyValue), "广告组操作", true);
            if (result.State == EResultState.FinishSucceed)
            {
                return modulePause.Result;
            }
            return result;
        }

        /// <summary>
        /// 批量改名
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BatchRename_Click(object a, RoutedEventArgs b)
        {
            try
            {
                if (!ControlPermission.Instance.HasPermission(EPermissionOper.编辑))
                {
                    return;
                }
                // Selected keys are cast with as, so any key that is not a GroupItem becomes a
                // null entry.
                List<SearchKey> keys = JwDataGrid_Group.GetSelectedKeys();
                if (keys == null || keys.Count == 0)
                {
                    JwMessageBox.Show("请选中要修改的广告组");
                    return;
                }
                if (!CheckSelectedAccounts())
                {
                    return;
                }
                List<GroupItem> items = keys.Select(s => s as GroupItem).ToList();
                string title = "批量改名";
                ModuleBatchName output = new ModuleBatchName(false, "广告组名称", items.Count, 100, 0, true);
                output.ClickSubmit += Output_ClickSubmit;
                // The dialog's return value is ignored, so the grid is reloaded whether the rename
                // was confirmed or cancelled.
                ShellWindow.PopupShowDialog(title, output, Window.GetWindow(this));
                RefreshGroupData();
            }
            catch (Exception ex)
            {
                LogHelper.Error("GroupControl_BatchReName Error", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IResult Output_ClickSubmit(UserControlPopup.ButtonType a, UserControlPopup b)
        {
            ModuleBatchName modulePause = (ModuleBatchName)b;
            var modelSet = modulePause.Result.Data;
            // The selection is read again at submit time, so the renamed rows are the ones
            // selected when the user submits.
            List<GroupItem> items = JwDataGrid_Group.GetSelectedKeys()?.Select(s => s as GroupItem).ToList();
            try
            {
                // Each row's Tag must be a KeyValueItem; its Key is parsed as a group id, and its
                // Value holds the current name.
                KeyValueItem[] changeKeyvalues = items.Select(s => s.Tag as KeyValueItem).ToArray();
                for (int i = 0; i < changeKeyvalues.Length; i++)
                {
                    // Only entries whose Key parses to a number above zero get a new name. The
                    // others keep their Value but are still grouped and sent below.
                    if (MyConvert.ToLong(changeKeyvalues[i].Key, 0L) > 0)
                    {
                        // Type 2 runs a regex find-and-replace on the current name using
                        // FindString and IsCaps. Type 0 gives every row Names[0]. Any other type
                        // gives row i Names[i], so with three rows it uses Names[0], Names[1] and
                        // Names[2], and Names must be at least as long as the selection.
                        changeKeyvalues[i].Value = modelSet.Type == 2 ? WordEditHelper.GetWordEditRegex(modelSet.FindString, modelSet.IsCaps).Replace(changeKeyvalues[i].Value, modelSet.ReplaceString) : modelSet.Names[modelSet.Type == 0 ? 0 : i];
                    }
                }
                // The items are grouped by account id, read from each KeyValueItem's own Tag as a
                // GroupItem, so each account's renames travel together.
                Dictionary<long, List<KeyValueItem>> dics = new Dictionary<long, List<KeyValueItem>>();
                foreach (KeyValueItem item in changeKeyvalues)
                {
                    var gi = item.Tag as GroupItem;
                    // The first item of an account creates that account's list; later items are
                    // appended to it.
                    if (!dics.TryGetValue(gi.accountid, out List<KeyValueItem> accountItems))
                    {
                        accountItems = new List<KeyValueItem>() { item };
                        dics[gi.accountid] = accountItems;
                    }
                    else
                    {
                        accountItems.Add(item);
                    }
                }
                // The builder produces one SelectedIndex per account, with 2001, the account id
                // and that account's items. RenameGroups is then applied through ExecuteList.
                var result = BatchExecutor.ExecuteList<KeyValueItem>(() =>
                {
                    List<SelectedIndex<KeyValueItem>> output = new List<SelectedIndex<KeyValueItem>>();
                    foreach (var item in dics)
                    {
                        output.Add(new SelectedIndex<KeyValueItem>(2001, item.Key, item.Value));
                    }
                    return output;
                }, RenameGroups, "广告组操作");
                if (result.State == EResultState.FinishSucceed)
                {
                    return modulePause.Result;
                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Error("GroupControl_Output_ClickSubmit Error", ex);
            }
            // This line is reached only after an exception: the popup gets its Result marked as
            // failed with a fixed message.
            return modulePause.Result.Fail("出现错误");
        }

        // The form 036 MainControl calls after a column setup is saved.
        internal void RefreshParentType() => ResetGridColumns();

        /// <summary>
        /// 列设置后刷新
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ResetGridColumns()
        {
            try
            {
                int enableNum;
                // GetGridColumns returns the column set and, through enableNum, a count that
                // ResetColumn receives with groupSearchCache. The grid refresh follows only if
                // both calls succeed.
                var result = GetGridColumns(out enableNum);
                JwDataGrid_Group.ResetColumn(groupSearchCache, result, null, enableNum);
                JwDataGrid_Group.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error("GroupControl_ExControl_ResetColumn Error", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshGroupData()
        {
            // RefreshData is passed to InvokeHelper.BeginInvoke with this control instead of being
            // called directly, which is the route taken after the edit, pause, budget and rename
            // popups.
            InvokeHelper.BeginInvoke(this, () =>
            {
                RefreshData();
            }, "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ColumnSetting_Track(object a)
        {
            // The argument is ignored; every column-settings click is tracked under the same code.
            TrackingManager.ClickAsync(ETrackCode.Grid, 2001000, "1", "GroupControl");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ColumnSort_Track(object a)
        {
            string column_name = string.Empty;
            // A column name is included only when the argument is a JwDataGridColumnSort.
            // Otherwise the label is just "排序_".
            if (a is JwDataGridColumnSort sort)
            {
                column_name = sort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.Grid, 2003000, "排序_" + column_name, "GroupControl");
        }
    }
}
