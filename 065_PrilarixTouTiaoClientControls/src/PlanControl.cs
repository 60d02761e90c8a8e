/*
 * Runs batch edits on the plans selected in JwDataGrid_Unit: age, region, delivery range, negative
 * words and renaming, plus double-click handling on plan names and filtering by name. Each button
 * handler checks the Transform permission and that rows are selected. Where it can, it pre-fills a
 * popup module from the stored targeting of one plan, then shows the module modally through
 * ShellWindow.PopupShowDialog. The module's ClickSubmit callback, subscribed before the dialog
 * opens, runs the batch operation on the module's Result.Data and returns an IResult to the popup.
 * After a confirmed dialog, the handlers that check the result send a tracking click and queue a
 * refresh of the plan information on the dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.Target;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;
using Prilarix.TouTiao.Helper;
using Newtonsoft.Json.Linq;

namespace Prilarix.TouTiao.Client.Controls
{
    using Prilarix.TouTiao.Client.Controls.Interface;
    public partial class PlanControl
    {
        #region BtnSetAge_Click 批量设置年龄

        /// <summary>
        ///     批量设置年龄
        /// </summary>
        private void BtnSetAge_Click(object s, RoutedEventArgs e)
        {
            // Any exception from the database read, the JSON parsing or the dialog is only logged,
            // so the user sees no error message.
            try
            {
                // Without the Transform permission the handler returns silently, with no prompt.
                if (!Permissions.IsOper(EPermissionOper.Transform))
                {
                    return;
                }
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请先在下表选择要设置的计划,然后点击此功能。");
                    return;
                }

                var title = "设置计划年龄";

                // Only the single item from GetSelectedItem pre-fills the dialog, while the submit
                // applies the chosen ages to the whole selection.
                var plan = GetSelectedItem();
                var ages = new List<EAge>();
                if (plan != null)
                {
                    // Only the Age column is requested for this plan's account and plan id.
                    var reader = BPlan.SelectByPlanId(plan.accountid, plan.planid,
                        new SqlColumn[] { MaterialTargeting.Age });
                    // When the read returns no rows, the handler returns and the dialog is never
                    // shown.
                    if (reader != null && reader.Read().Count() <= 0)
                    {
                        return;
                    }

                    // The Age column holds a JSON string of EAge values, and only the first row is
                    // deserialized into the list passed to SetValue.
                    ages = MyJson.Deserialize<List<EAge>>((string)reader.Read().First()[MaterialTargeting.Age]);
                }

                var module = new ModuleAge { Width = 400, Height = 65 };
                // The submit handler must be attached before PopupShowDialog, because the batch
                // work runs inside that callback while the dialog is open.
                module.ClickSubmit += Module_ClickSubmit_BtnSetAge;
                module.SetShow(JwDataGrid_Unit.SelectedCount);
                module.SetValue(ages);
                // Tracking and refresh happen only when the dialog reports true, so a cancelled
                // dialog leaves the grid information as it was.
                var dialogResult = ShellWindow.PopupShowDialog(title, module, Window.GetWindow(this));
                if (dialogResult)
                {
                    //追踪数据
                    TrackingManager.ClickAsync(ETrackCode.ModuleTitle, 1011000L, "批量操作",
                        "设置计划-批量(年龄)点击。");
                    RefreshPlanInfomation();
                }
            }
            catch (Exception ex)
            {
                JwLogger.Accept.Error("批量设置年龄异常：", ex);
            }
        }

        /// <summary>
        /// Finish receives GetSelectedIndex and a lambda that calls SetAgeFunc with the chosen ages
        /// for each key. On success the module's own Result goes back to the popup, and otherwise
        /// Finish's result is returned so the failure reaches the popup.
        /// </summary>
        private IResult Module_ClickSubmit_BtnSetAge(UserControlPopup.ButtonType a, object s)
        {
            var m = (ModuleAge)s;
            var value = m.Result.Data;
            //执行设置
            var result = this.Finish(this.GetSelectedIndex, k => SetAgeFunc(k, value), "设置计划年龄");
            return result.State == Models.ResultState.Success ? m.Result : result;
        }
        #endregion

        #region BtnSetRegion_Click 批量设置地区

        /// <summary>
        ///     批量设置地区
        /// </summary>
        private void BtnSetRegion_Click(object s, RoutedEventArgs e)
        {
            try
            {
                if (!Permissions.IsOper(EPermissionOper.Transform))
                {
                    return;
                }
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请先在下表选择要设置的计划,然后点击此功能。");
                    return;
                }

                var title = "设置计划定向地域";

                var plan = GetSelectedItem();
                //显示当前数据
                var data = new TargetRegionData();
                // Region starts as an empty array, so when no plan is selected the module still
                // gets an empty, non-null region list.
                data.Region = new int[] { };
                if (plan != null)
                {
                    var reader = BPlan.SelectByPlanId(plan.accountid, plan.planid, new SqlColumn[]
                    {
                        MaterialTargeting.City,
                        MaterialTargeting.District,
                        MaterialTargeting.RegionVersion,
                        MaterialTargeting.LocationType
                    });
                    if (reader != null && reader.Read().Count() <= 0)
                    {
                        return;
                    }
                    // Each row overwrites the fields of the same data object, so with several rows
                    // the last one wins.
                    foreach (var x in reader.Read())
                    {
                        // City is treated as a JSON list of ints unless its text equals the name
                        // of EDistrict.All, in which case Region becomes null. For example,
                        // "[1,2]" becomes the array {1, 2}.
                        data.Region = x[MaterialTargeting.City].ToString() != null &&
                                      x[MaterialTargeting.City].ToString() !=
                                      EDistrict.All.ToString()
                            ? MyJson.Deserialize<List<int>>((string)x[MaterialTargeting.City])?.ToArray()
                            : null;
                        // District goes through a nullable int conversion and is then cast to
                        // EDistrict.
                        data.RegionType =
                            (EDistrict)MyConvert.ToNullableInt(x[MaterialTargeting.District]);
                        data.RegionVersion = (string)x[MaterialTargeting.RegionVersion];
                        // LocationType is read as a string and parsed to an int, and text that
                        // does not parse falls back to 0 through the MyConvert.ToInt default.
                        data.LocationType = (ELocationType)(x[MaterialTargeting.LocationType].ToString() ==
                                            null
                            ? (int)ELocationType.Default
                            : MyConvert.ToInt((string)x[MaterialTargeting.LocationType], 0));
                    }
                }
                // The region module is bound to the account of the first selected key, even when
                // the selection spans several accounts.
                var plans = GetSelectedKeys();
                var module = new ModuleRegions { Width = 550, Height = 300, AccId = plans[0].accId};
                module.ClickSubmit += Module_ClickSubmit_BtnRegion;
                module.SetShow(JwDataGrid_Unit.SelectedCount);
                module.SetValue(data);

                var dialogResult = ShellWindow.PopupShowDialog(title, module, Window.GetWindow(this));
                if (dialogResult)
                {
                    //追踪数据
                    TrackingManager.ClickAsync(ETrackCode.ModuleTitle, 1011000L, "批量操作",
                        "设置计划-批量(地域)点击。");
                    RefreshPlanInfomation();
                }
            }
            catch (Exception ex)
            {
                JwLogger.Accept.Error("批量设置地区异常：", ex);
            }
        }

        /// <summary>
        /// The module's Result is returned unchanged, and this callback does not inspect any
        /// outcome of BatchSetRegion.
        /// </summary>
        private IResult Module_ClickSubmit_BtnRegion(UserControlPopup.ButtonType a, object s)
        {
            var m = (ModuleRegions)s;
            var value = m.Result.Data;
            BatchSetRegion(value);
            return m.Result;
        }


        #endregion

        #region BtnSetDeliveryRange_Click 批量设置推广范围

        /// <summary>
        ///     批量设置推广范围
        /// </summary>
        private void BtnSetDeliveryRange_Click(object s, RoutedEventArgs e)
        {
            try
            {

                if (!Permissions.IsOper(EPermissionOper.Transform))
                {
                    return;
                }
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请先在下表选择要设置的计划,然后点击此功能。");
                    return;
                }

                var title = "设置推广范围";

                // This handler reads GetCurrentItem, while the age and region handlers read
                // GetSelectedItem.
                var plan = GetCurrentItem();
                var targetPackage = new TargetPackageControl {  Width = 600 };
                if (plan != null)
                {

                    // An apptype of 0 selects the Personal package type and 1 selects Customized,
                    // while null or any other value leaves the package type at its default.
                    if (MyConvert.ToNullableInt(plan.apptype) == 0)
                        targetPackage.TargetPackage.SetAudiencePackageType(EAudiencePackageType.Personal);
                    else if (MyConvert.ToNullableInt(plan.apptype) == 1)
                        targetPackage.TargetPackage.SetAudiencePackageType(EAudiencePackageType.Customized);

                    // The package control is given the plan's account and its current
                    // vdeliveryrange value as the starting state.
                    targetPackage.TargetPackage.SetAccount(plan.accountid, plan.vdeliveryrange);

                }

                targetPackage.ClickSubmit += Module_ClickSubmit_BtnDeliveryRange;
                targetPackage.SetShow(JwDataGrid_Unit.SelectedCount);

                var dialogResult = ShellWindow.PopupShowDialog(title, targetPackage, Window.GetWindow(this));
                if (dialogResult)
                {
                    //追踪数据
                    TrackingManager.ClickAsync(ETrackCode.ModuleTitle, 1011000L, "批量操作",
                        "设置计划-批量(人群定向)点击。");
                    RefreshPlanInfomation();
                }
            }
            catch (Exception ex)
            {

                JwLogger.Accept.Error("批量设置推广范围异常：", ex);
            }
        }

        /// <summary>
        /// Audience settings are applied through BatchSetAudience, and the control's Result is
        /// returned whatever that call did.
        /// </summary>
        private IResult Module_ClickSubmit_BtnDeliveryRange(UserControlPopup.ButtonType a, object s)
        {
            var m = (TargetPackageControl)s;
            var value = m.Result.Data;

            //执行设置
            BatchSetAudience(value);
            return m.Result;
        }

        #endregion

        #region BtnSetPrivativeWord_Click 批量设置否定词

        /// <summary>
        ///     批量设置否定词
        /// </summary>
        private void BtnSetPrivativeWord_Click(object s, RoutedEventArgs e)
        {
            try
            {
                if (!Permissions.IsOper(EPermissionOper.Transform))
                {
                    return;
                }
                // The selected keys are fetched before the selection check and then passed to
                // SetAccount together with true.
                var plans = GetSelectedKeys();
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请先在下表选择要设置的计划,然后点击此功能。");
                    return;
                }

                var title = "设置否定词";
                var plan = GetSelectedItem();
                var module = new ModulePrivativeWord();
                module.ClickSubmit += Module_ClickSubmit_BtnPri;
                module.SetAccount(plans, true);
                // The dialog result is ignored here, so RefreshData runs whether the user confirms
                // or cancels.
                ShellWindow.PopupShowDialog(title, module, Window.GetWindow(this));
                RefreshData();
            }
            catch (Exception ex)
            {
                JwLogger.Accept.Error("批量设置否定词异常", ex);
            }
        }

        private IResult Module_ClickSubmit_BtnPri(UserControlPopup.ButtonType a, object s)
        {
            var m = (ModulePrivativeWord)s;
            var value = m.Result.Data;
            //执行设置
            BatchSetPlanPrivateWord(value);
            return m.Result;
        }

        #endregion

        #region BtnRename_Click 批量重命名

        /// <summary>
        ///     批量重命名
        /// </summary>
        private void BtnRename_Click(object s, RoutedEventArgs e)
        {
            // Selected keys are cast to PlanItem, and a null or empty list stops the handler with
            // a message.
            var plans = JwDataGrid_Unit.GetSelectedKeys()?.Select(c => (PlanItem)c)?.ToList();//计划列表
            try
            {
                if (!Permissions.IsOper(EPermissionOper.Transform))
                {
                    return;
                }
                if (plans == null || plans.Count == 0)
                {
                    JwMessageBox.Show("请先在下表选择要修改的计划,然后点击此功能。");
                    return;
                }

                var title = "修改计划名称";
                var plan = GetSelectedItem();
                var module = new ModuleNameBatch(100, plans.Count, true);
                module.SetPlan(plans);
                module.ClickSubmit += Module_ClickSubmit_Rename;
                module.JwLabelCount_NameBatch.Visibility = Visibility.Visible;
                module.JwTextBox_Name.Watermark = "输入要修改计划名称";
                // The label shows the selection count and the rules for auto-numbering markers in
                // the new name.
                module.JwLabel_BatchItem.Content =
                    "共" + plans.Count + "条选中数据，添加自动序号批量修改功能，请输入自动序号，如￥1￥การตั้งค่าชลบุรี1online场一$2$，生成格式如下：การตั้งค่าชลบุรี1online场一，输入完成";
                var result = ShellWindow.PopupShowDialog(title, module, Window.GetWindow(this));
                if (result)
                {
                    TrackingManager.ClickAsync(ETrackCode.ModuleTitle, 1011000L,
                        "批量操作", "修改计划名称-批量点击。");
                }

                // The ad count reload is queued on the thread pool, and the plan information
                // refresh runs whether the dialog was confirmed or not.
                ThreadPoolHelper.Work(LoadPlanAdCount, "");
                RefreshPlanInfomation();

            }
            catch (Exception ex)
            {
                JwLogger.Accept.Error("计划批量修改名称异常", ex);
            }
        }

        private IResult Module_ClickSubmit_Rename(UserControlPopup.ButtonType a, UserControlPopup s)
        {
            var m = (ModuleNameBatch)s;

            var value = m.Result.Data;
            var selectedIndex = JwDataGrid_Unit.GetSelectedKeys();
            // Each selected plan becomes a KeyValueItem whose Key is the plan id, Value is the
            // current name and Tag is the PlanItem itself.
            var plans = selectedIndex?.Select(c => (PlanItem)c)?.Select(c => new KeyValueItem(c.planid, c.planname, c)).ToArray();
            try
            {

                // Each date or time character in FindString gets a ￥ prefix before matching, so
                // "A年B" becomes "A￥年B" before it reaches WordEditHelper.
                foreach (var x in new[] { "年", "月", "日", "时", "分", "秒" })
                {
                    if (value.FindString.Contains(x))
                    {
                        value.FindString = value.FindString.Replace(x, "￥" + x);
                    }
                }

                //计算新名称
                for (var i = 0; i < plans.Length; i++)
                {
                    // Plans whose Key does not parse to a positive long keep their old name.
                    if (MyConvert.ToLong(plans[i].Key, 0) > 0)
                    {
                        // Type 2 means find-and-replace, using the regex from WordEditHelper with
                        // IsCaps applied. Any other type takes value.Items[i] by position, so
                        // Items must follow the selection order.
                        plans[i].Value = value.Type == 2 ? WordEditHelper.GetWordEditRegex(value.FindString, value.IsCaps).Replace(plans[i].Value, value.ReplaceString) : value.Items[i];
                    }
                }
            }
            catch (Exception)
            {
                // If building or applying the regex throws, the names are computed again with a
                // literal string Replace of the already ￥-prefixed FindString.
                for (var i = 0; i < plans.Length; i++)
                {
                    if (MyConvert.ToLong(plans[i].Key, 0) > 0)
                    {
                        plans[i].Value = value.Type == 2 ? plans[i].Value.Replace(value.FindString, value.ReplaceString) : value.Items[i];
                    }
                }
            }


            // Items are grouped by the PlanItem's accountid so BatchRename gets one list per
            // account. For example, plans from accounts 5, 5 and 7 give key 5 with two items and
            // key 7 with one.
            var tdic = new Dictionary<long, List<KeyValueItem>>();//修改计划名称时的字典
            foreach (var x in plans)
            {
                var s1 = x.Tag as PlanItem;
                if (!tdic.TryGetValue(s1.accountid, out var s2))
                {
                    tdic[s1.accountid] = new List<KeyValueItem> { x };
                }
                else
                {
                    s2.Add(x);
                }
            }

            //重新拼接选中索引
            BatchRename(tdic, value);
            return m.Result;
        }
        #endregion

        /// <summary>
        /// DisplayPlanInfomation is queued through InvokeHelper.BeginInvoke at Normal dispatcher
        /// priority rather than called directly.
        /// </summary>
        private void RefreshPlanInfomation()
        {
            InvokeHelper.BeginInvoke(DisplayPlanInfomation, null, true,
                System.Windows.Threading.DispatcherPriority.Normal);
        }

        #region JwDatagridText_MouseDownEvent 
        private void JwDatagridText_MouseDownEvent(object sender, MouseButtonEventArgs e)
        {

            // Single clicks are ignored, and only a ClickCount of 2 or more goes on.
            if (e.ClickCount < 2)
            {
                return;
            }

            var change = false;

            // The sender must be a TextBlock whose Tag carries the plan id, and any other sender
            // stops the handler.
            var txt = sender as TextBlock;
            if (txt is null)
            {
                return;
            }
            var plan = GetSelectedItem();

            // Plan ideas are looked up by the plan id in the Tag and the account of the selected
            // plan. The change flag is set if any row has a non-empty CreativeMaterialMode.
            var read = BPlan.GetPlanIdeaInCreativeMaterialModeByPlanId(MyConvert.ToLong(txt.Tag, 0), plan.accountid);
            if (read.Count > 0)
            {
                foreach (DataReaderItem x in read.Read())
                {
                    if (!string.IsNullOrEmpty(x[PlanIdea.CreativeMaterialMode].ToString()))
                    {
                        change = true;
                    }
                }
            }

            // Subscribers receive the Tag and text of the clicked name along with the change flag,
            // and nothing happens when no handler is attached.
            clickPlanNameHandlers?.Invoke(new KeyValueItem { Tag = txt.Tag, Key = txt.Text }, change);
        }

        internal void BtnToPrivativeWord_Click(KeyValueItem args)
        {
            if (args is null)
            {
                return;
            }

            // The Tag is parsed as an account id, and a null argument or a value that is not
            // positive ends the method without filtering.
            var accId = MyConvert.ToLong(args.Tag, 0);

            if (accId <= 0)
            {
                return;
            }
            // A custom filter is set on the 名称 column with args.Key as its value, and
            // GroupList.GroupId == accId is passed as the third argument.
            JwDataGrid_Unit.SetFilterCustomWhere("名称", args.Key, GroupList.GroupId == accId);
        }
        #endregion
    }
}
