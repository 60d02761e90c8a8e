/*
 * Click handlers for the unit grid's toolbar: copy, delete, set bid, pause/enable and two exports.
 * Each action handler records a tracking click, checks operate permission and requires a
 * selection. It then either confirms (delete) or opens a popup whose ClickSubmit handler runs
 * ExecuteMulti over GetSelectedGroupKeys with a per-key callback. A submit handler hands back the
 * popup's own result when State is 0, or the failing ExecuteMulti result otherwise, which decides
 * whether the dialog closes with true and the grid reloads. Exceptions are logged and swallowed,
 * and submit handlers then return null.
 */
using CsvHelper;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.ActionControl;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Ellanix;
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using GroupEdit = QuaveNor.Model.GroupBfEdit;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// GroupControl.xaml 的交互逻辑
    /// </summary>
    public partial class GroupControl : MainControlContent
    {
        // 复制
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnCopy_Click(object o, RoutedEventArgs e)
        {
            // Exceptions are caught here so a failure is only logged and does not escape the WPF
            // click event.
            try
            {
                // Tracking runs before the permission check and is not awaited, so every click is
                // recorded even when the user is refused.
                TrackingManager.ClickAsync(ETrackCode.操作计划在线, 1001000L, "单元-复制-单元", Assembly.GetExecutingAssembly().GetName().Version.ToString());
                if (CheckAccountPermission(EPermissionOper.操作))
                {
                    // A null key list and an empty one are both treated as no selection.
                    if (JwDataGrid_Group.GetSelectedKeys() == null || JwDataGrid_Group.GetSelectedKeys().Count <= 0)
                    {
                        ShellWindow.ShowMessage("请先选择要操作的单元", "提示", show_cacel: false);
                        return;
                    }
                    string title = "复制单元";
                    CopySet modulePlanSet = new CopySet();
                    // The handler must be attached before the dialog is shown, because the popup
                    // raises ClickSubmit while it is open.
                    modulePlanSet.ClickSubmit += ModulePlanSet_ClickSubmit;
                    modulePlanSet.SetShow(JwDataGrid_Group.SelectedCount, EMaterialType.单元);
                    // Only a true dialog result reloads the units; cancelling leaves the grid as
                    // it is.
                    if (ShellWindow.PopupShowDialog(title, modulePlanSet, Window.GetWindow(this)))
                    {
                        ReloadGroups();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("error", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IResult ModulePlanSet_ClickSubmit(UserControlPopup.ButtonType type, object data)
        {
            try
            {
                CopySet moduleSet = (CopySet)data;
                _ = moduleSet.Result.Data;
                // GetCopyProgress runs once per selected key; a nonzero State aborts with that
                // result instead of the popup's result.
                IResult execResult = ExecuteMulti<long>(GetSelectedGroupKeys, (value) => GetCopyProgress(value), "复制单元");
                if (execResult.State != 0)
                {
                    return execResult;
                }
                return moduleSet.Result;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("error", ex);
            }
            // Reached only after an exception, so the popup receives null.
            return null;
        }

        // 删除
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnDelete_Click(object o, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.操作计划在线, 1008000L, "单元-删除", Assembly.GetExecutingAssembly().GetName().Version.ToString());
                if (!CheckAccountPermission(EPermissionOper.操作))
                {
                    return;
                }
                if (JwDataGrid_Group.GetSelectedKeys() == null || JwDataGrid_Group.GetSelectedKeys().Count <= 0)
                {
                    ShellWindow.ShowMessage("请先选择要操作的单元", "提示", show_cacel: false);
                    return;
                }
                // The prompt shows the selection count, and only OK continues; Cancel does nothing
                // further.
                if (JwMessageBox.Show("确定删除所选的 " + JwDataGrid_Group.SelectedCount + " 个单元吗?", "确认信息", JwMessageBoxButton.OKAndCancel) == MessageBoxResult.OK)
                {
                    // The confirm tracking event is sent only when every deletion reported State
                    // 0.
                    if (ExecuteMulti<long>(GetSelectedGroupKeys, (x) => DeleteProgress(x), "删除单元").State == 0)
                    {
                        TrackingManager.ClickAsync(ETrackCode.操作计划在线, 1008001L, "单元-删除-确定", Assembly.GetExecutingAssembly().GetName().Version.ToString());
                    }
                    // The grid refreshes even after a failed batch, so partial deletions become
                    // visible.
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("error", ex);
            }
        }

        // 设置出价
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnSetBid_Click(object o, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.操作计划在线, 1006000L, "单元-设置出价", Assembly.GetExecutingAssembly().GetName().Version.ToString());
                if (!CheckAccountPermission(EPermissionOper.操作))
                {
                    return;
                }
                if (JwDataGrid_Group.GetSelectedKeys() == null || JwDataGrid_Group.GetSelectedKeys().Count <= 0)
                {
                    ShellWindow.ShowMessage("请先选择要操作的单元", "提示", show_cacel: false);
                    return;
                }
                string title = "设置出价";
                // num is never reassigned, so it stays -1.0 at the SetShow call below.
                double num = -1.0;
                GroupItem groupItem = GetGroupData();
                MEditPriceItem currentValue = null;
                if (groupItem != null)
                {
                    currentValue = new MEditPriceItem();
                    if (groupItem.ocpclevel == "0")
                    {
                        currentValue.Value = groupItem.ocpcbid.ToDouble(0.0);
                    }
                    else
                    {
                        currentValue.Value = groupItem.realbid.ToDouble(0.0);
                    }
                }
                ModuleBid modulePlanSet = new ModuleBid
                {
                    DescText = "",
                    Width = 400.0,
                    Height = 280.0,
                    ItemsText = "修改当前推广单元的Ocpc目标转化出价"
                };
                // groupItem may be null here when GetGroupData returned nothing.
                modulePlanSet.GetPriceType(groupItem);
                modulePlanSet.ClickSubmit += ModulePlanSet_ClickSubmit1;
                // With num at -1.0 the condition is false, so OcpcBid is the type passed, along
                // with 2, -1.0 and 0.0.
                modulePlanSet.SetShow(JwDataGrid_Group.SelectedCount, (num > 0.0) ? EEditPriceType.FixedBid : EEditPriceType.OcpcBid, 2, num, 0.0);
                // The parameterless SetShow runs after the configured one, keeping that order.
                modulePlanSet.SetShow();
                if (ShellWindow.PopupShowDialog(title, modulePlanSet, Window.GetWindow(this)))
                {
                    // This path refreshes through the grid itself rather than ReloadGroups.
                    JwDataGrid_Group.ToRefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("error", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IResult ModulePlanSet_ClickSubmit1(UserControlPopup.ButtonType type, object data)
        {
            try
            {
                ModuleBid modulePlanSet = (ModuleBid)data;
                Prilarix.ExControl.MEditPriceItem priceItem = modulePlanSet.Result.Data;
                // The same priceItem from the popup is applied to every selected key through
                // ChangeBids.
                IResult execResult = ExecuteMulti<long>(GetSelectedGroupKeys, (value) => ChangeBids(value, priceItem, 0, 0, -1.0, 3), "出价操作");
                if (execResult.State == 0)
                {
                    // The confirm event is tracked only on a fully successful batch.
                    TrackingManager.ClickAsync(ETrackCode.操作计划在线, 1006001L, "单元-设置出价-确认", Assembly.GetExecutingAssembly().GetName().Version.ToString());
                    return modulePlanSet.Result;
                }
                return execResult;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("error", ex);
            }
            return null;
        }

        /// <summary>
        /// When pricecType is 3, priceType chooses the field: 0 sets Bid, 1 sets Ocpc.OcpcBid and 2
        /// sets Ocpc.DeepOcpcBid, while any other priceType changes nothing. Any other pricecType
        /// always sets Bid; for example, (priceType 1, pricecType 3) writes OcpcBid, and (priceType
        /// 1, pricecType 0) writes Bid. Ocpc must be non-null for cases 1 and 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyBid(GroupEdit mm, double value, int priceType, int pricecType)
        {
            if (pricecType == 3)
            {
                if (priceType == 0)
                {
                    mm.Bid = value;
                }
                if (priceType == 1)
                {
                    mm.Ocpc.OcpcBid = value;
                }
                if (priceType == 2)
                {
                    mm.Ocpc.DeepOcpcBid = value;
                }
            }
            else
            {
                mm.Bid = value;
            }
        }

        // 暂停/启用
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnPause_Click(object o, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.操作计划在线, 1003000L, "单元-暂停-启动", Assembly.GetExecutingAssembly().GetName().Version.ToString());
                if (!CheckAccountPermission(EPermissionOper.操作))
                {
                    return;
                }
                // The selection check here uses SelectedCount and JwMessageBox, unlike the other
                // handlers.
                if (JwDataGrid_Group.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请先选择要操作的单元");
                    return;
                }
                string title = "暂停/启用设置";
                GroupItem groupData = GetGroupData();
                bool isStop = true;
                // A pause value of "1" clears isStop; a null pause string throws here and is
                // caught below.
                if (groupData != null && groupData.pause.Equals("1"))
                {
                    isStop = false;
                }
                // type is true only when group data exists and pause is not "1"; for example,
                // pause "0" gives true, and no group data gives false.
                bool type = groupData != null && isStop;
                ModulePause modulePlanSet = new ModulePause();
                modulePlanSet.ClickSubmit += ModulePlanSet_ClickSubmit2;
                modulePlanSet.SetShow(type, JwDataGrid_Group.SelectedCount);
                // A true dialog result reloads the units from source.
                if (ShellWindow.PopupShowDialog(title, modulePlanSet, Window.GetWindow(this)))
                {
                    ReloadGroups();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("error", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IResult ModulePlanSet_ClickSubmit2(UserControlPopup.ButtonType type, object data)
        {
            try
            {
                ModulePause modulePlanSet = (ModulePause)data;
                bool value = modulePlanSet.Result.Data;
                // The popup's bool result is captured once and passed with 1 to PauseProgress for
                // every selected key.
                IResult execResult = ExecuteMulti<long>(GetSelectedGroupKeys, (x) => PauseProgress(x, value, 1), "暂停/启用单元");
                if (execResult.State == 0)
                {
                    return modulePlanSet.Result;
                }
                // A failed batch returns the ExecuteMulti result so the popup can show that
                // failure.
                return execResult;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("error", ex);
            }
            return null;
        }

        // 导出CSV
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnSmartExport_Click(object o, RoutedEventArgs e)
        {
            // This handler has no try/catch, so an exception from SmartExport escapes the click
            // event.
            TrackingManager.ClickAsync(ETrackCode.操作计划在线, 1017000L, "单元-导出", Assembly.GetExecutingAssembly().GetName().Version.ToString());
            ExportHelper.SmartExport("FeedGroup", JwDataGrid_Group);
        }

        // 导出CSV
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnExport_Click(object o, RoutedEventArgs e)
        {
            try
            {
                // GetExportValue is passed as the callback ExportHelper uses while exporting the
                // grid's rows.
                ExportHelper.Export(JwDataGrid_Group, "FeedGroup", GetExportValue);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("error", ex);
            }
        }
    }
}
