/*
 * Runs the quick-edit commands of the batch-operation panel on a list of MFastAdd rows. Fast takes
 * a command title and the selected rows, stores the rows in _dataItems and sends the command to
 * one editor. Each editor opens a modal popup and writes the result back onto the rows. The name,
 * bid and price popups apply the change in their ClickSubmit handler. The account, batch-name,
 * switch and delivery editors apply it only after PopupShowDialog returns true, then re-check each
 * row with Verify. Most editors log a click with code 3002000 when the popup opens, and the
 * account, batch-name, switch and delivery editors log 3002001 once the change is confirmed.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// FastAdd.xaml 的交互逻辑
    /// </summary>
    public partial class FastAdd : UserControlPopup, IResultFilter<MFastAddInfo>
    {
        #region 基础

        private void Fast(string title, List<MFastAdd> items)
        {
            // The row count is taken once and used to choose between the single-row and batch
            // forms of each editor.
            int count = items.Count;

            //验证
            if (items.Count == 0)
            {
                JwMessageBox.Show("请先勾选需要操作的计划！");
                return;
            }
            // The selection is stored before the switch, so it is kept even for titles that open
            // no editor.
            this._dataItems = items;

            //处理
            switch (title.ToLower())
            {
                case "改账户": this.EditAccount(items); break;
                case "改计划名称":
                    if (count == 1)
                    {
                        // With a single row the dialog is filled with that row's current plan
                        // name, and only that row is changed.
                        EditText("修改计划名称", items[0].PlanName, items[0], (v, s) => s.PlanName = v);
                    }
                    else
                    {
                        // With several rows each one gets its own new name, matched by its
                        // position in the list.
                        EditTextBatch("修改计划名称", items, (v, s) => s.PlanName = v);
                    }
                    break;
                case "改单元名称":
                    if (count == 1)
                    {
                        EditText("修改单元名称", items[0].GroupName, items[0], (v, s) => s.GroupName = v);
                    }
                    else
                    {
                        EditTextBatch("修改单元名称", items, (v, s) => s.GroupName = v);
                    }
                    break;
                case "改单元预算":
                    Nullable<double> budget = null;
                    // A current budget is shown only for a single row. A missing Group gives null,
                    // which EditPrice shows as the variable type with no value.
                    if (items.Count == 1) budget = items[0].Group?.Budget;
                    // The dialog uses -1 for no limit, and that is stored as a null budget. For
                    // example, entering 200 stores 200, while -1 clears the budget.
                    EditPrice("设置单元预算", budget, items, (s1, s2) => s2.Group.Budget = s1.Value == -1 ? null : s1.Value);
                    break;
                case "改计划预算":
                    Nullable<double> budget1 = null;
                    if (items.Count == 1) budget1 = items[0].Plan?.Budget;
                    EditPrice("设置计划预算", budget1, items, (s1, s2) => s2.Plan.Budget = s1.Value == -1 ? null : s1.Value);
                    break;
                case "改单元开关":
                    Nullable<bool> pause = null;
                    // Only a single row's current state is passed on, because EditSwitch fills the
                    // dialog only when one row is selected.
                    if (items.Count == 1) pause = items[0].Group.Pause;
                    EditSwitch("改单元开关", pause, items, (s1, s2) => s2.Group.Pause = s1);
                    break;
                case "改计划开关":
                    Nullable<bool> pause1 = null;
                    if (items.Count == 1) pause1 = items[0].Plan.Paused;
                    EditSwitch("改计划开关", pause1, items, (s1, s2) => s2.Plan.Paused = s1);
                    break;
                case "管理地域定向": EditTargetings(items); break;
                case "改定向出价方式":
                    Nullable<bool> isAuto = null;
                    // The bid mode is read from the first targeting as a bool, where 1 means
                    // automatic. The setter writes true back as 1 and anything else as 0.
                    if (items.Count == 1) isAuto = items[0].Plan.Targetings[0].AutoTargeting == 1;
                    OpenFeedIdea("改定向出价方式", isAuto, items, (b, s) => s.Plan.Targetings[0].AutoTargeting = b == true ? 1 : 0, false);
                    break;
                case "开启定向拓展":
                    // Unlike the neighbouring cases this value is a plain bool, so a missing
                    // EnableAnxt, or a batch, starts as false rather than null.
                    bool enableAnxt = false;
                    if (items.Count == 1) enableAnxt = items[0].Plan.EnableAnxt ?? false;
                    OpenFeedIdea("开启定向拓展", enableAnxt, items, (b, s) => s.Plan.EnableAnxt = b, false);
                    break;
                case "开启程序化创意":
                    Nullable<bool> enableChengxt = null;
                    if (items.Count == 1) enableChengxt = items[0].Plan.EnableChengxt;
                    OpenFeedIdea("开启程序化创意", enableChengxt, items, (b, s) => s.Plan.EnableChengxt = b, true);
                    break;
                case "成本撬动":EditAddCpc(items); break;
                case "修改投放配置":EditDelivery(items); break;
                case "新增创意(多图)":
                    break;
                case "新增创意(轮播)":
                    break;
                // These three titles share one handler, which is called without the selected rows.
                case "新增创意(跳创意平台)":
                case "结果入库":
                case "链接入库":
                    IdeaBatchAddUseCreate();
                    break;
                case "批量修改创意开关":
                    {
                        Nullable<bool> ideapause = null;
                        // The creative switch is stored as the text "true" or "false". Any other
                        // stored text reads as false, and the setter writes only those two
                        // strings.
                        if (items.Count == 1) ideapause = items[0].IdeaPause == "true";
                        EditSwitch("修改创意开关", ideapause, items, (s1, s2) => s2.IdeaPause = s1 == true ? "true" : "false");
                    }
                    break;
                case "批量删除创意":
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Edits the account of the single row behind a per-row button, which carries the row in
        /// its Tag. A sender of any other type is ignored, and errors are logged instead of thrown.
        /// </summary>
        private void BtnEditAccount_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButtonImage button = sender as JwButtonImage;
                if (button == null) return;
                MFastAdd item = button.Tag as MFastAdd;
                EditAccount(new List<MFastAdd>() { item });
            }
            catch (Exception ex)
            {
                Logger.Error("", ex);
            }
        }

        /// <summary>
        /// 修改账户
        /// </summary>
        /// <param name="items"></param>
        private void EditAccount(List<MFastAdd> items)
        {
            TrackingManager.ClickAsync(ETrackCode.快速运营_功能操作, 3002000, "改账户", "");
            // The dialog is given the row count so it can offer one account per row.
            ModuleSelectAccountBatch dialog = new ModuleSelectAccountBatch(items.Count) { Height = 250 };
            dialog.SetCount(items.Count);
            string msg = "批量修改评估账户";

            // For a single row the dialog starts on that row's current account and uses the
            // shorter title.
            if (items.Count == 1)
            {
                msg = "修改账户";
                dialog.SetAccount(items[0].AccountId);
            }

            if (ShellWindow.PopupShowDialog(msg, dialog, Window.GetWindow(this)))
            {
                List<KeyValueItem> accItems = dialog.Result.Data.AccItems;
                // The first chosen account is the default for every row.
                KeyValueItem acc = accItems[0];

                for (int i = 0; i < items.Count; i++)
                {
                    // When the dialog returns exactly one account per row, row i takes account i.
                    // Otherwise every row takes the first. For example, 3 rows with 3 accounts are
                    // paired one to one, but 3 rows with 2 accounts all get the first.
                    if (accItems.Count == items.Count)
                    {
                        acc = accItems[i];
                    }
                    // The account key is converted to a number for the lookups below, with 0 as
                    // the fallback.
                    long l_acc_id = MyConvert.ToLong(acc.Key, 0);
                    // A row already on the chosen account is left untouched, so its ids are not
                    // looked up again.
                    if (!acc.Key.Equals(items[i].AccountId))
                    {
                        items[i].AccountId = acc.Key;
                        items[i].AccName = acc.Value;

                        // Ids belong to an account, so the group id is looked up again by the
                        // row's group name within the new account.
                        items[i].Group.GroupId = BGroup.SelectIdValueByName(l_acc_id, items[i].GroupName);

                        if (items[i].Plan != null)
                        {
                            // The plan id is found by plan name under the new account and the
                            // group id just found.
                            items[i].Plan.PlanId = BPlan.SelectedIDValueByName(l_acc_id, items[i].Group.GroupId, items[i].PlanName);
                            if (items[i].Plan.Targetings != null && items[i].Plan.Targetings[0] != null)
                            {
                                // Only a row that uses a saved targeting package needs its package
                                // id moved to the new account, found by the package's name.
                                if (items[i].Plan.Targetings[0].TargetingPackageId != 0)
                                {
                                    long id = BLocalTargetingTemplate.GetIdByName(l_acc_id, items[i].Plan.Targetings[0].Name);
                                    // An id of 0 means the new account has no package with that
                                    // name. The targeting is then replaced by the default for the
                                    // row's objective, and the name shown marks the lookup as
                                    // failed.
                                    if (id == 0)
                                    {
                                        var oldAuto = items[i].Plan.Targetings[0].AutoTargeting;
                                        items[i].Plan.Targetings = new Targeting[] { BLocalTargetingTemplate.GetDefaultTargeting(items[i].VObjective) };
                                        items[i].VTargetingName = "获取ID失败 继承投放";
                                        // The replacement default loses the old bid mode, so the
                                        // replaced targeting's mode is put back.
                                        items[i].Plan.Targetings[0].AutoTargeting = oldAuto;
                                    }
                                    else
                                    {
                                        items[i].Plan.Targetings[0].TargetingPackageId = id;
                                    }
                                }
                            }
                        }

                        // The row's derived ids are refreshed after the account change and the row
                        // is re-checked.
                        RefreshIds(items[i]);
                        items[i].Verify();
                    }
                }
                TrackingManager.ClickAsync(ETrackCode.快速运营_功能操作, 3002001, "确认修改", "");
            }
        }

        /// <summary>
        /// Edits one text field of a single row. The setter runs inside the submit handler, which
        /// returns the dialog's result. No Verify call follows here, unlike the batch form.
        /// </summary>
        private void EditText(string title, string header, MFastAdd selected, Action<string, MFastAdd> fun)
        {
            try
            {
                // "批量" is removed from the title so single and batch edits log under the same
                // name.
                TrackingManager.ClickAsync(ETrackCode.快速运营_功能操作, 3002000, title.Replace("批量", ""), "");
                ModuleName dialog = new ModuleName();
                dialog.ClickSubmit += (s, e) => { var r = dialog.GetValue(); fun(r.Data, selected); return r; };
                dialog.SetValue(header);
                ShellWindow.PopupShowDialog(title, dialog, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error("", ex);
            }
        }

        private void EditTextBatch(string title, List<MFastAdd> selected, Action<string, MFastAdd> fun)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.快速运营_功能操作, 3002000, title.Replace("批量", ""), "");
                ModuleNameBatch dialog = new ModuleNameBatch(100, selected.Count) { Height = 250 };
                if (ShellWindow.PopupShowDialog(title, dialog, Window.GetWindow(this)))
                {
                    // Text i is written to row i, so the dialog must return at least one text per
                    // row.
                    List<string> texts = dialog.Result.Data;
                    for (int i = 0; i < selected.Count; i++)
                    {
                        if (fun != null) fun(texts[i], selected[i]);
                        selected[i].Verify();
                    }
                    TrackingManager.ClickAsync(ETrackCode.快速运营_功能操作, 3002001, "确认修改", "");
                }
            }
            catch (Exception ex)
            {
                Logger.Error("", ex);
            }
        }

        #endregion

        #region 换出价

        private void EditPrice(string title, Nullable<double> cur, List<MFastAdd> selected, Action<MEditPriceItem, MFastAdd> fun)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.快速运营_功能操作, 3002000, title.Replace("批量", ""), "");
                ModuleBid dialog = new ModuleBid() { Height = 80 };
                dialog.ItemsText = "修改后会受系统审核等原因的限制，请以实操为准;\r\n单位，元;-1代表不限出价";

                // The dialog starts in the variable mode. It switches to a fixed value only when a
                // current value exists and is not -1. For example, 80 opens as a fixed 80, while
                // null or -1 opens as variable.
                MEditPriceItem price = new MEditPriceItem() { Type = EEditPriceType.变 };
                if (cur.HasValue)
                {
                    if (cur != -1)
                    {
                        price.Type = EEditPriceType.定值;
                        price.Value = cur.Value;
                    }
                }
                // On submit the one entered price is applied to every selected row through the
                // caller's setter.
                dialog.ClickSubmit += (s, e) => { var r = dialog.GetValue(); selected.ForEach(item => fun(r.Data, item)); return r; };
                dialog.SetValue(price);
                ShellWindow.PopupShowDialog(title, dialog, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error("", ex);
            }
        }

        #endregion

        #region 开关

        private void EditSwitch(string title, Nullable<bool> show, List<MFastAdd> selected, Action<bool?, MFastAdd> fun)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.快速运营_功能操作, 3002000, title.Replace("批量", ""), "");
                ModulePause dialog = new ModulePause();
                // The current state is shown only for a single row, with a missing state shown as
                // true. A batch opens with the dialog's own default.
                if (selected.Count == 1) dialog.SetShow(show ?? true, selected.Count);
                if (ShellWindow.PopupShowDialog(title, dialog, Window.GetWindow(this)))
                {
                    // The one chosen state is applied to every selected row, and each row is then
                    // re-checked.
                    bool data = dialog.Result.Data;
                    for (int i = 0; i < selected.Count; i++)
                    {
                        if (fun != null) fun(data, selected[i]);
                        selected[i].Verify();
                    }
                    TrackingManager.ClickAsync(ETrackCode.快速运营_功能操作, 3002001, "确认修改", "");
                }
            }
            catch (Exception ex)
            {
                Logger.Error("修改计划开关错误", ex);
            }
        }

        #endregion

        #region 投放定向

        /// <summary>
        /// 投放配置
        /// </summary>
        /// <param name="items"></param>
        private void EditDelivery(List<MFastAdd> items)
        {
            try
            {
                // The user must first confirm an explanatory prompt, and answering No leaves all
                // rows unchanged.
                if (JwMessageBox.Show("如测试成功 点击确认后 修改表格项。\r\n如果能接口修改成功 可以做快速运营操作修改", "说明", JwMessageBoxButton.YesNo) == MessageBoxResult.No)
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.快速运营_功能操作, 3002000, "修改投放配置", "");
                ModuleDelivery win = new ModuleDelivery();
                if (ShellWindow.PopupShowDialog("修改投放配置", win, Window.GetWindow(this)))
                {
                    // A dialog closed with confirmation but without a successful result and data
                    // changes nothing and shows a message.
                    if (win.Result == null || win.Result.State != ResultState.成功 || win.Result.Data == null)
                    {
                        JwMessageBox.Show("未选中有效的修改配置");
                        return;
                    }
                    EditDeliveryModel feed = win.Result.Data;
                    // The optimisation target and the delivery settings from the dialog are passed
                    // to FeedBatch for all the selected rows.
                    this.FeedBatch(items, feed.optTarget, feed.delivery);
                    TrackingManager.ClickAsync(ETrackCode.快速运营_功能操作, 3002001, "确认修改", "");
                }
            }
            catch (Exception ex)
            {
                Logger.Error("", ex);
            }
        }

        #endregion
    }
}
