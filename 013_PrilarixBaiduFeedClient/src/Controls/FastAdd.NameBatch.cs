/*
 * Handles the column-header and row buttons of the FastAdd popup's grid, where each row is an
 * MFastAdd record carrying an account, a plan, a group and ideas. ColumnheaderClick maps a button
 * name to a handler. Single-row handlers take the row from the clicked button's Tag, and batch
 * handlers take the checked rows from GetChecked. Each handler opens a modal dialog through
 * ShellWindow.PopupShowDialog. On confirmation it rewrites names or the account, then looks ids up
 * again by name in a fixed order: account, then plan, then group, then ideas, because each lookup
 * is keyed by the id found before it. GetWordEditRegex builds the find-and-replace pattern used by
 * the batch rename dialogs.
 */
using Prilarix.ExControl;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using Microsoft.Win32;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor.Enum;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Data.V3.Baidufeed;
using System.Windows.Controls.Primitives;
using log4net;
using GroupEdit = QuaveNor.Model.GroupBfEdit;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// FastAdd.xaml 的交互逻辑
    /// </summary>
    public partial class FastAdd : UserControlPopup, IResultFilter<MFastAddInfo>
    {
        #region 事件

        /// <summary>
        /// 表头单击事件
        /// </summary>
        /// <param name="Columnname"></param>
        /// <returns></returns>
        public RoutedEventHandler ColumnheaderClick(string Columnname)
        {
            // Returns a handler instead of running one, so the caller can wire each column's
            // button by its name. Any name not listed gets a handler that does nothing, so a
            // misspelled column name fails without an error.
            switch (Columnname)
            {
                case "JwButtonImage_validate":
                    return JwButtonImage_Validate_Click;
                case "JwButtonImage_BatchAcount":
                    return JwButtonImage_BatchAcount_Click;
                case "JwButtonImage_BatchAcount_batch":
                    return JwButtonImage_BatchAcountBatch_Click;
                case "JwButtonImage_reload":
                    return (a, b) =>
                    {
                        try
                        {
                            // Repair is refused unless the setting at index 59 of the passport
                            // data settings converts to true. The batch repair below makes the
                            // same check.
                            if (!MyConvert.ToBoolean(App.Passport.Setting.DataSetting[59].Value))
                            {
                                JwMessageBox.Show("账户管理-账户设置中未开启‘百度账户链接’权限，请先在百度后台链接账户或联系超管，确认权限后，在左侧模块选择账户重新授权并保持链接。");
                                return;
                            }
                            // A sender that is not a JwButtonImage makes this line throw, and the
                            // catch below logs the exception. A Tag that is not an MFastAdd just
                            // ends the handler.
                            var tag = (a as JwButtonImage).Tag;
                            var item = tag as MFastAdd;
                            if (item == null)
                            {
                                return;
                            }
                            var updateControl = new ModuleSelectAccount();
                            updateControl.SetTitle("修复");
                            updateControl.SetDesc("使用当前账号修复该行计划信息或者重新选择账号修复；谨慎使用");
                            // Every path through this submit handler returns updateControl.Result,
                            // including the two lookup failures, which only show a message first.
                            updateControl.ClickSubmit += (a1, data1) =>
                            {
                                // Only the first selected account is used, even if the dialog
                                // holds more.
                                var model = updateControl.AccKeyValues[0];
                                //验证新账号是否有效
                                var plan = BPlan.SelectByName(MyConvert.ToLong(model.Key), item.planname);
                                if (plan == null || plan.AccountId <= 0)
                                {
                                    JwMessageBox.Show("无法修复。站外原因。百度账户未同步。");
                                    return updateControl.Result;
                                }
                                // The account, plan name and plan id are written before the group
                                // lookup. If that lookup then fails, these values stay changed and
                                // item.Group is left null.
                                item.AccountId = plan.AccountId;
                                item.planname = plan.PlanName;
                                item.Plan.PlanId = plan.PlanId;
                                item.Group = BGroup.SelectByName(plan.AccountId, plan.PlanId, item.groupname);
                                if (item.Group == null)
                                {
                                    JwMessageBox.Show("无法修复。站外原因。百度账户未同步。");
                                    return updateControl.Result;
                                }
                                item.groupname = item.Group.GroupName;
                                // Asking for page 1 with a page size of int.MaxValue fetches every
                                // idea of the group in one call. A null or empty result keeps the
                                // row's existing ideas instead of clearing them.
                                var ideas = BIdea.SelectList(plan.AccountId, plan.PlanId, item.Group.GroupId.GetValueOrDefault(), 0, 1, int.MaxValue, null).Data;
                                if (ideas != null && ideas.Count > 0)
                                {
                                    item.Idea = ideas;
                                }
                                // Unlike the other edits in this file, this overload of Verify is
                                // called without the plan subject and bid type.
                                item.Verify();
                                JwMessageBox.Show("保存完成");
                                return updateControl.Result;
                            };
                            // The dialog is prepared after the submit handler is attached and
                            // before it is shown: it starts with no value and a combo box the user
                            // cannot type into.
                            updateControl.SetValue(null);
                            updateControl.JwComboBox_Input.SetStyle = JwComboBoxStyleTag.Default;
                            updateControl.JwComboBox_Input.FindType = 3;
                            updateControl.JwComboBox_Input.IsTextBoxEditable = false;

                            ShellWindow.PopupShowDialog("选择账户", updateControl, Window.GetWindow(this));
                        }
                        catch (Exception ex)
                        {
                            FLog.Creat(this.GetType()).Error("重载计划", ex);
                        }
                    };
                case "JwButtonImage_reloadBatch":
                    return (a, b) =>
                    {
                        try
                        {
                            if (!MyConvert.ToBoolean(App.Passport.Setting.DataSetting[59].Value))
                            {
                                JwMessageBox.Show("账户管理-账户设置中未开启‘百度账户链接’权限，请先在百度后台链接账户或联系超管，确认权限后，在左侧模块选择账户重新授权并保持链接。");
                                return;
                            }
                            List<MFastAdd> items = null;
                            if (!GetChecked(out items))
                            {
                                return;
                            }
                            // The batch dialog is created with the number of checked rows so it
                            // can offer one account per row.
                            var updateControl = new ModuleSelectAccountBatch(items.Count);
                            updateControl.SetTitle("修复", items.Count.ToString() + "条记录", "修复账户信息后点击确定；");
                            updateControl.Height = 250;
                            
                            // Changes are applied only when the dialog returns true. Cancelling
                            // leaves every row as it was.
                            if (ShellWindow.PopupShowDialog("批量修复", updateControl, Window.GetWindow(this)))
                            {
                                var accList = updateControl.Result.Data.AccItems;
                                // Pairing rule: if the dialog returns exactly as many accounts as
                                // there are rows, row i gets account i. Otherwise every row gets
                                // the first account. For example, 3 rows and 3 accounts pair one
                                // to one, while 3 rows and 1 account give all three rows that one
                                // account.
                                var accItem = accList[0];
                                for (int i = 0; i < items.Count; i++)
                                {
                                    if (accList.Count == items.Count)
                                        accItem = accList[i];
                                    // A row whose current AccountId already equals the chosen key
                                    // is skipped. Its ids are not looked up again and it is not
                                    // verified.
                                    if (accItem.Key.Equals(items[i].AccountId))
                                        continue;
                                    items[i].AccountId = MyConvert.ToLong(accItem.Key, 0);
                                    items[i].accountname = accItem.Value;
                                    // The plan id must be found first, because the group lookup
                                    // below is scoped by it. The idea lookups are then scoped by
                                    // the group id.
                                    items[i].Plan.PlanId = Prilarix.Baidu.Feed.Bll.BPlan.SelectIdByName(MyConvert.ToLong(accItem.Key, 0), items[i].planname);
                                    if (items[i].Group != null)
                                    {

                                        items[i].Group.GroupId = Prilarix.Baidu.Feed.Bll.BGroup.SelectIdByName(MyConvert.ToLong(accItem.Key, 0), items[i].Plan.PlanId, items[i].groupname);
                                    }
                                    // This path casts Group.GroupId straight to long. It therefore
                                    // expects every row that has ideas to also have a Group with a
                                    // GroupId; BatchSelAccount uses GetValueOrDefault at this step
                                    // instead.
                                    if (items[i].Idea.Count > 0)
                                    {
                                        foreach (var idea in items[i].Idea)
                                        {
                                            idea.IdeaId = Prilarix.Baidu.Feed.Bll.BIdea.SelectIdByName(MyConvert.ToLong(accItem.Key, 0), (long)items[i].Group.GroupId, idea.IdeaName);
                                        }
                                    }
                                    // UpdateSeroInfo runs before Verify. Verify needs Plan.Subject
                                    // and Group.Bidtype to hold values, because .Value is read on
                                    // both.
                                    UpdateSeroInfo(items[i]);
                                    items[i].Verify(items[i].Plan.Subject.Value, items[i].Group.Bidtype.Value);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            FLog.Creat(this.GetType()).Error("重载计划", ex);
                        }
                    };
                case "JwButtonImage_PlanNameEdit":
                    return JwButtonImage_PlanNameBatch_Click;
                case "JwButtonImage_PlanNameEdit2":
                    return JwButtonImage_PlanNameEdit2_Click;
                case "JwButtonImage_GroupNameBatch":
                    return JwButtonImage_GroupNameBatch_Click;
                case "JwButtonImage_GroupNameEdit":
                    return JwButtonImage_GroupNameEdit_Click;
                case "JwButtonImage_GroupNameRP":
                    return  (a, b) =>    { ModifyBatchGroupName();};
                case "JwButtonImage_Allot":
                    return (a, b) =>
                    {
                        try
                        {
                            List<MFastAdd> items = null;
                            if (!GetChecked(out items))
                            {
                                return;
                            }

                            // A single checked row opens the plain allot box, which is given no
                            // rows. Two or more rows open the batch box, which receives the whole
                            // list.
                            if (items.Count == 1)
                            {
                                ModuleAllotBox con = new ModuleAllotBox();
                                con.ShowDialog(Window.GetWindow(this));
                            }
                            else
                            {
                                ModuleAllotBoxBatch con = new ModuleAllotBoxBatch();
                                con.SetParams(items);
                                con.Height = 230;
                                con.ShowDialog(Window.GetWindow(this));
                            }
                        }
                        catch (Exception ex)
                        {
                            FLog.Creat(this.GetType()).Error("添加关键词处理时异常", ex);
                        }
                    };
                case "JwButtonImage_OpClose":
                    return (a, b) =>
                    {
                        try
                        {
                            // Any exception from closing the floating layer is logged instead of
                            // escaping the click.
                            CloseFloatingLayer();
                        }
                        catch (Exception ex)
                        {
                            FLog.Creat(this.GetType()).Error("关闭浮动异常", ex);
                        }
                    };
                default:
                    return (a, b) => { };
            }

        }

        /// <summary>
        /// 批量选择账户
        /// </summary>
        private void JwButtonImage_BatchAcountBatch_Click(object sender, RoutedEventArgs e)
        {
            List<MFastAdd> items = null;
            if (!GetChecked(out items))
            {
                return;
            }
            // The single-row and batch account buttons differ only in where the rows come from.
            // This one passes every checked row to the shared batch routine.
            BatchSelAccount(items);
        }

        /// <summary>
        /// 单条选择账户
        /// </summary>
        private void JwButtonImage_BatchAcount_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var tag = (sender as JwButtonImage).Tag;
                var item = tag as MFastAdd;
                if (item == null)
                {
                    return;
                }
                var updateControl = new ModuleSelectAccount();
                // Single selection makes AccKeyValues[0] in the submit handler the one account the
                // user picked.
                updateControl.JwComboBox_AccList.SelectionMode = System.Windows.Controls.SelectionMode.Single;
                updateControl.JwComboBox_AccList.SetStyle = JwComboBoxStyleTag.Default;
                updateControl.SetTitle(string.Empty);
                updateControl.SetDesc(string.Empty);
                // Unlike the repair handler, this submit neither calls UpdateSeroInfo nor Verify.
                // It only moves the row to the new account and looks up its plan, group and idea
                // ids there by name.
                updateControl.ClickSubmit += (a1, data1) =>
                  {
                      var accList = updateControl.AccKeyValues;
                      var accItem = accList[0];
                      item.AccountId = MyConvert.ToLong(accItem.Key, 0);
                      item.accountname = accItem.Value;
                      item.Plan.PlanId = Prilarix.Baidu.Feed.Bll.BPlan.SelectIdByName(MyConvert.ToLong(accItem.Key, 0), item.planname);
                      if (item.Group != null)
                          item.Group.GroupId = Prilarix.Baidu.Feed.Bll.BGroup.SelectIdByName(MyConvert.ToLong(accItem.Key, 0), item.Plan.PlanId, item.groupname);
                      if (item.Idea.Count > 0)
                      {
                          foreach (var idea in item.Idea)
                          {
                              // The direct cast expects item.Group and its GroupId to be present
                              // whenever the row has ideas.
                              idea.IdeaId = Prilarix.Baidu.Feed.Bll.BIdea.SelectIdByName(MyConvert.ToLong(accItem.Key, 0), (long)item.Group.GroupId, idea.IdeaName);
                          }
                      }
                      return updateControl.Result;
                  };
                // The row's current account id, converted to text, is preselected in the list
                // before the dialog opens.
                updateControl.SetAccList(new List<string>() { MyConvert.ToString(item.AccountId) });
                ShellWindow.PopupShowDialog("选择账户", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                FLog.Creat(this.GetType()).Error("选择账户", ex);
            }
        }

        /// <summary>
        /// 批量选择账户
        /// </summary>
        /// <param name="items"></param>
        private void BatchSelAccount(List<MFastAdd> items)
        {
            try
            {
                // Same pairing and skip rules as the batch repair handler. At the idea and verify
                // steps, a missing Group is handled with null-conditionals instead of a cast.
                var updateControl = new ModuleSelectAccountBatch(items.Count);
                updateControl.Height = 250;
                if (ShellWindow.PopupShowDialog("批量选择账户", updateControl, Window.GetWindow(this)))
                {
                    var accList = updateControl.Result.Data.AccItems;
                    var accItem = accList[0];
                    for (int i = 0; i < items.Count; i++)
                    {
                        if (accList.Count == items.Count)
                            accItem = accList[i];
                        if (accItem.Key.Equals(items[i].AccountId))
                            continue;
                        items[i].AccountId = MyConvert.ToLong(accItem.Key, 0);
                        items[i].accountname = accItem.Value;
                        items[i].Plan.PlanId = Prilarix.Baidu.Feed.Bll.BPlan.SelectIdByName(MyConvert.ToLong(accItem.Key, 0), items[i].planname);
                        if (items[i].Group != null)
                        {
                            items[i].Group.GroupId = Prilarix.Baidu.Feed.Bll.BGroup.SelectIdByName(MyConvert.ToLong(accItem.Key, 0), items[i].Plan.PlanId, items[i].groupname);
                        }
                        if (items[i].Idea.Count > 0)
                        {
                            foreach (var idea in items[i].Idea)
                            {
                                // When the row has no Group, GetValueOrDefault turns the missing
                                // group id into 0 and the idea lookup runs with that value.
                                idea.IdeaId = Prilarix.Baidu.Feed.Bll.BIdea.SelectIdByName(MyConvert.ToLong(accItem.Key, 0), (items[i].Group?.GroupId).GetValueOrDefault(), idea.IdeaName);
                            }
                        }
                        UpdateSeroInfo(items[i]);
                        // Group?.Bidtype passes null to Verify when the row has no Group.
                        // Plan.Subject must still hold a value.
                        items[i].Verify(items[i].Plan.Subject.Value, items[i].Group?.Bidtype);
                    }
                }
            }
            catch (Exception ex)
            {
                FLog.Creat(this.GetType()).Error("批量选择账户", ex);
            }
        }

        /// <summary>
        /// 批量计划名
        /// </summary>
        private void JwButtonImage_PlanNameBatch_Click(object sender, RoutedEventArgs e)
        {
            List<MFastAdd> items = null;
            if (!GetChecked(out items))
            {
                return;
            }
            Modify_BatchPlanName(items);
        }

        /// <summary>
        /// 单条计划名
        /// </summary>
        private void JwButtonImage_PlanNameEdit2_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var tag = (sender as JwButtonImage).Tag;
                var item = tag as MFastAdd;
                if (item == null)
                {
                    return;
                }
                var updateControl = new ModuleName();
                // The URL checkbox does not apply to plan names, so it is hidden.
                updateControl.JwCheckBox_url.Visibility = Visibility.Collapsed;
                updateControl.ClickSubmit += (a1, data1) =>
                  {
                      var value = updateControl.Result.Data as string;
                      item.planname = value;
                      item.Plan.PlanName = value;
                      // The plan id is looked up again under the row's current account using the
                      // new name. Group and idea ids are not refreshed, and Verify is not called
                      // here.
                      item.Plan.PlanId = Prilarix.Baidu.Feed.Bll.BPlan.SelectIdByName(MyConvert.ToLong(item.AccountId, 0), item.planname);
                      return updateControl.Result;
                  };
                updateControl.SetValue(item.planname);
                ShellWindow.PopupShowDialog("单条计划名", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                FLog.Creat(this.GetType()).Error("单条计划名", ex);
            }
        }

        /// <summary>
        /// 批量修改计划名
        /// </summary>
        /// <param name="items"></param>
        private void Modify_BatchPlanName(List<MFastAdd> items)
        {
            try
            {
                var updateControl = new ModuleNameBatch(100, items.Count, false, 1);
                updateControl.Height = 250;
                // The count label, the target range box and one grid are hidden. What remains are
                // the name inputs and the label explaining that line i of the input pairs with row
                // i of the list.
                updateControl.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                updateControl.JwGroupBox_TargetRange1.Visibility = Visibility.Collapsed;
                updateControl.Grid_Bribevik.Visibility = Visibility.Collapsed;
                updateControl.JwLabel_BatchItem.Content = "批量修改" + items.Count.ToString() + "条计划名称行数与列表中各计划中名称对应；";
                if (ShellWindow.PopupShowDialog("批量改计划名", updateControl, Window.GetWindow(this)))
                {
                    var data = updateControl.Result.Data as ModuleNameBatchItem;
                    // The find-and-replace branch runs when FindString is non-empty or null. The
                    // per-line list branch runs only when FindString is exactly an empty string.
                    if (!string.IsNullOrEmpty(data.FindString) || data.FindString == null)
                    {
                        // The batch plan rename always matches case-insensitively on substrings,
                        // whatever the dialog offers.
                        Regex regex = GetWordEditRegex(data.FindString, EWordReplaceOpt.SearchCaseInsensitiveSubString);
                        for (int i = 0; i < items.Count; i++)
                        {
                            // The call builds a new regex from the pattern text and options. The
                            // replacement string follows .NET substitution rules, so "$" sequences
                            // in it are interpreted. For example, find "test" with replacement
                            // "prod" turns "Test-01" into "prod-01".
                            var newPlanName = Regex.Replace(items[i].planname, regex.ToString(), data.ReplaceString, regex.Options);
                            items[i].planname = newPlanName;
                            items[i].Plan.PlanName = newPlanName;
                            // The plan id is looked up again by the new name under each row's
                            // existing account.
                            items[i].Plan.PlanId = Prilarix.Baidu.Feed.Bll.BPlan.SelectIdByName(MyConvert.ToLong(items[i].AccountId, 0), items[i].planname);
                        }
                    }
                    else if (data?.Items != null && data.Items.Count > 0)
                    {
                        // New names pair with rows by index. If the list is shorter than the rows,
                        // indexing throws and the catch below logs it; rows renamed before that
                        // point keep their new names.
                        for (int i = 0; i < items.Count; i++)
                        {
                            items[i].planname = data.Items[i];
                            items[i].Plan.PlanName = data.Items[i];
                            items[i].Plan.PlanId = Prilarix.Baidu.Feed.Bll.BPlan.SelectIdByName(MyConvert.ToLong(items[i].AccountId, 0), items[i].planname);
                        }
                    }
                    else
                    {
                        // Neither branch applies, so no row is changed.
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                FLog.Creat(this.GetType()).Error("批量计划名", ex);
            }
        }

        /// <summary>
        /// 批量单元名
        /// </summary>
        private void JwButtonImage_GroupNameBatch_Click(object sender, RoutedEventArgs e)
        {
            List<MFastAdd> items = null;
            if (!GetChecked(out items))
            {
                return;
            }
            Modify_BatchGroupName(items);
        }

        /// <summary>
        /// 单条单元名
        /// </summary>
        private void JwButtonImage_GroupNameEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var tag = (sender as JwButtonImage).Tag;
                var item = tag as MFastAdd;
                if (item == null)
                {
                    return;
                }
                var updateControl = new ModuleName();
                updateControl.JwCheckBox_url.Visibility = Visibility.Collapsed;
                updateControl.ClickSubmit += (a1, data1) =>
                {
                    var value = updateControl.Result.Data as string;
                    item.groupname = value;
                    if (item.Group == null)
                        item.Group = new GroupEdit();
                    item.Group.GroupName = value;
                    item.Group.GroupId = Prilarix.Baidu.Feed.Bll.BGroup.SelectIdByName(MyConvert.ToLong(item.AccountId, 0), item.Plan.PlanId, item.groupname);
                    item.Verify(item.Plan.Subject.Value, item.Group.Bidtype.Value);
                    return updateControl.Result;
                };
                updateControl.SetValue(item.groupname);
                ShellWindow.PopupShowDialog("单条计划名", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                FLog.Creat(this.GetType()).Error("单条计划名", ex);
            }
        }

        /// <summary>
        /// 批量修改单元名
        /// </summary>
        /// <param name="items"></param>
        private void Modify_BatchGroupName(List<MFastAdd> items)
        {
            try
            {
                // Same dialog setup as the plan rename, except no explanatory label text is set.
                var updateControl = new ModuleNameBatch(100, items.Count, false, 1);
                updateControl.Height = 250;
                updateControl.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                updateControl.JwGroupBox_TargetRange1.Visibility = Visibility.Collapsed;
                updateControl.Grid_Bribevik.Visibility = Visibility.Collapsed;
                if (ShellWindow.PopupShowDialog("批量改单元名", updateControl, Window.GetWindow(this)))
                {
                    var data = updateControl.Result.Data as ModuleNameBatchItem;
                    // The branch rule is the same as for plan names: find-and-replace unless
                    // FindString is exactly empty.
                    if (!string.IsNullOrEmpty(data.FindString) || data.FindString == null)
                    {
                        Regex regex = GetWordEditRegex(data.FindString, EWordReplaceOpt.SearchCaseInsensitiveSubString);
                        for (int i = 0; i < items.Count; i++)
                        {
                            // This pre-check uses string.Contains, which is ordinal and
                            // case-sensitive, although the regex ignores case. For example, with
                            // find "abc", a group named "ABC" is skipped and not renamed.
                            if (!items[i].groupname.Contains(data.FindString))
                                continue;
                            var newGroupName = Regex.Replace(items[i].groupname, regex.ToString(), data.ReplaceString, regex.Options);
                            items[i].groupname = newGroupName;
                            // A row with no group gets a new GroupEdit, so the name and id
                            // assignments below have an object to write to.
                            if (items[i].Group == null)
                                items[i].Group = new GroupEdit();
                            items[i].Group.GroupName = newGroupName;
                            // The group id is looked up under the row's account and current plan
                            // id. The plan id must already be correct for this lookup to find the
                            // renamed group.
                            items[i].Group.GroupId = Prilarix.Baidu.Feed.Bll.BGroup.SelectIdByName(MyConvert.ToLong(items[i].AccountId, 0), items[i].Plan.PlanId, items[i].groupname);
                            // Verify reads Plan.Subject.Value and Group.Bidtype.Value, so a newly
                            // created GroupEdit needs a Bidtype value here.
                            items[i].Verify(items[i].Plan.Subject.Value, items[i].Group.Bidtype.Value);
                        }
                    }
                    else if (data?.Items != null && data.Items.Count > 0)
                    {
                        // Index pairing as in the plan rename: each new name goes to the row at
                        // the same position, and each row is re-verified after its group id is
                        // looked up.
                        for (int i = 0; i < items.Count; i++)
                        {
                            items[i].groupname = data.Items[i];
                            if (items[i].Group == null)
                                items[i].Group = new GroupEdit();
                            items[i].Group.GroupName = data.Items[i];
                            items[i].Group.GroupId = Prilarix.Baidu.Feed.Bll.BGroup.SelectIdByName(MyConvert.ToLong(items[i].AccountId, 0), items[i].Plan.PlanId, items[i].groupname);
                            items[i].Verify(items[i].Plan.Subject.Value, items[i].Group.Bidtype.Value);
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                FLog.Creat(this.GetType()).Error("批量单元名", ex);
            }
        }

        /// <summary>
        /// 生成查找替换用的正则
        /// </summary>
        /// <param name="aFindString"></param>
        /// <param name="Opt"></param>
        /// <returns></returns>
        public static Regex GetWordEditRegex(string aFindString, EWordReplaceOpt Opt)
        {
            StringBuilder builder = new StringBuilder();
            foreach (char ch in aFindString)
            {
                // Each character found in regexSpecialChars is prefixed with a backslash so it matches
                // literally; all other characters pass through unchanged. For example, with '.' in
                // that set, "a.b" becomes "a\.b" and no longer matches "axb".
                if (regexSpecialChars.Contains(ch))
                {
                    builder.Append(string.Format("\\{0}", ch));
                }
                else
                {
                    builder.Append(ch);
                }
            }
            // The escaped text is the base pattern. The whole-word options below only wrap it in
            // word boundaries.
            string pattern = builder.ToString();
            // Case-insensitive matching is the default, so any option value not handled in the
            // switch behaves as a case-insensitive substring search.
            RegexOptions options = RegexOptions.IgnoreCase;
            switch (Opt)
            {
                case EWordReplaceOpt.SearchCaseSensitiveSubString:
                    options = RegexOptions.None;
                    break;
                case EWordReplaceOpt.SearchCaseInsensitiveWholeWord:
                    // Word boundaries keep matches to whole words. For example, "cat" wrapped as
                    // "\bcat\b" matches "cat food" but not "catalog".
                    pattern = "\\b" + pattern + "\\b";
                    break;
                case EWordReplaceOpt.SearchCaseSensitiveWholeWord:
                    options = RegexOptions.None;
                    pattern = "\\b" + pattern + "\\b";
                    break;
                case EWordReplaceOpt.SearchCaseInsensitiveSubString:
                    options = RegexOptions.IgnoreCase;
                    break;
            }
            // Returns the compiled Regex; callers that pass regex.ToString() and regex.Options to
            // the static Replace rebuild an equivalent pattern.
            return new Regex(pattern, options);
        }

        /// <summary>
        /// 批量验证
        /// </summary>
        private void JwButtonImage_Validate_Click(object sender, RoutedEventArgs e)
        {
            List<MFastAdd> items = null;
            if (!GetChecked(out items))
            {
                return;
            }
            // Rows checked together must share one AccountId. For example, accounts 10, 10 and 12
            // give two distinct ids, so validation is refused. A single checked row skips this
            // check.
            if (items.Count > 1)
            {
                if (items.Select(x => x.AccountId).Distinct().Count() != 1)
                {
                    JwMessageBox.Show("所选记录必须属于同一账户");
                    return;
                }
            }
            Validate(items);
        }

        /// <summary>
        /// Validates the one row carried by the clicked button by wrapping it in a one-element list
        /// for Validate. Unlike the other handlers, it has no try/catch.
        /// </summary>
        private void JwButtonImage_ValidateSingle_Click(object sender, RoutedEventArgs e)
        {
            MFastAdd item = (sender as JwButtonImage).Tag as MFastAdd;
            if (item == null)
            {
                return;
            }
            Validate(new List<MFastAdd>() { item });
        }

        #endregion
    }
}
