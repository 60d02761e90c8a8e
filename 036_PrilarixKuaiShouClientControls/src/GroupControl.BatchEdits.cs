/*
 * Batch-edit handlers for the group grid. Each toolbar handler checks edit permission, a non-empty
 * selection and the shared access token, in that order, before it opens a popup module. The
 * popup's ClickSubmit event is wired to a matching Button*_Click method. That method reads the
 * popup's Result.Data and hands UIHelper.RunWithProgress two things: a function that yields the
 * selected indexes, and a lambda that applies the batch change to each index. On Succeed the
 * popup's own Result is returned, and otherwise the progress result is returned. ShowEditBid
 * checks bid settings across the selection against the local database, and OpenCreativeList
 * forwards a double-click on a group name to clickGroupNameHandlers.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.KuaiShou;
using Prilarix.ExControl;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.KuaiShou.Helper;
// UIHelper: the client's ClientHelper runs; EActionState: the popups' result state (036 ResultState).
using UIHelper = Prilarix.KuaiShou.Client.Common.ClientHelper;
using EActionState = Prilarix.KuaiShou.Client.Controls.ResultState;
using TableOption = Prilarix.Data.V3.KuaiShou;
using EDeepConversionType = QuaveNor.Kuaishou.Model.DeepConversionType;

namespace Prilarix.KuaiShou.Client.Controls
{
    public partial class GroupControl : MainControlContent
    {
        /// <summary>
        /// Submit handler for the create-group popup. It uses RunWithProgress&lt;GroupEdit&gt;, so
        /// its indexes come from GetCreateGroupIndexes over the popup's data rather than from the
        /// grid selection.
        /// </summary>
        IResult CreateGroup(UserControlPopup.ButtonType a, UserControlPopup b)
        {
            var controlPopup = b as GroupCreateControl;
            // The "as" cast makes a popup of another type end the call with null before any
            // progress work starts, unlike the other submit handlers, which cast directly and
            // would throw.
            if (controlPopup == null) return null;

            // The data is read before the lambda is built, so the lambda works on this captured
            // list even if the popup changes afterwards.
            var itemAddGroups = controlPopup.Result.Data;
            IResult r = UIHelper.RunWithProgress<GroupEdit>(() => GetCreateGroupIndexes(itemAddGroups),
                index => CreateGroups(index), "正在批量修改...", false);

            // On Succeed the caller gets the popup's own Result, which carries what was submitted.
            // Any other state returns the progress result, so the caller can see the failure.
            if (r.State == EActionState.Succeed)
            {
                return controlPopup.Result;
            }
            else
            {
                return r;
            }
        }

        /// <summary>
        /// Opens the schedule popup for the selected groups. The edit itself runs from
        /// ButtonSchedule_Click when the popup is submitted, not in this method.
        /// </summary>
        private void setSchedule(object sender, RoutedEventArgs e)
        {
            try
            {
                ////权限检查
                if (!UIHelper.CheckUserPermission(EPermissionOper.Edit))
                    return;

                //保证有选择
                if (JwDataGrid_Group.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请先选择需要批量修改的计划!");
                    return;
                }

                ////设置处理
                if (!this.IsShareAccessToken()) return;

                string title = "修改投放时段";

                ModuleSchedule formContent = new ModuleSchedule();
                // The submit handler must be attached before PopupShowDialog. If it is attached
                // later, submitting the dialog would run no batch edit.
                formContent.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(ButtonSchedule_Click);
                // The popup is given the selection count so it can show how many groups will
                // change; the count is read again here rather than reused from the earlier check.
                formContent.SetShow(JwDataGrid_Group.SelectedCount);
                // Tracking is sent only when the dialog reports true, so a cancelled dialog is not
                // recorded.
                if (ShellWindow.PopupShowDialog(title, formContent, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.ClickFunctionKs, 1004000,
                        "系列功能-批量修改投放时段", string.Empty);
                }
            }
            catch (Exception exception)
            {
                // Any exception from the checks, the popup or tracking is logged with a message
                // and swallowed, so the click handler never throws into the UI.
                LogHelper.Log.Error("保存修改投放时段异常", exception);
            }
        }

        /// <summary>
        /// Submit handler for the schedule popup. The direct cast throws InvalidCastException if
        /// the sender object is not a ModuleSchedule.
        /// </summary>
        IResult ButtonSchedule_Click(UserControlPopup.ButtonType a, object b)
        {
            ModuleSchedule formContent = (ModuleSchedule)b;
            var scheduleStr = formContent.Result.Data;

            // GetSelectedIndexes is passed as a method group, so RunWithProgress decides when the
            // selection is read. scheduleStr is captured, so every index batch receives the same
            // schedule value.
            IResult r = UIHelper.RunWithProgress<long>(GetSelectedIndexes,
                index => BatchModifyGroupScheduleAsync(index, scheduleStr), "正在批量修改...", false);

            // The same success mapping as CreateGroup: popup Result on Succeed, otherwise the
            // progress result.
            if (r.State == EActionState.Succeed)
            {
                return formContent.Result;
            }
            else
            {
                return r;
            }
        }

        /// <summary>
        /// Same check-then-popup sequence as setSchedule, but the popup is ModuleEndTime and the
        /// batch call is BatchModifyGroupEndTimeAsync.
        /// </summary>
        private void setEndTime(object sender, RoutedEventArgs e)
        {
            try
            {
                ////权限检查
                if (!UIHelper.CheckUserPermission(EPermissionOper.Edit))
                    return;

                //保证有选择
                if (JwDataGrid_Group.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请先选择需要批量修改的计划!");
                    return;
                }

                ////设置处理
                if (!this.IsShareAccessToken()) return;

                string title = "修改结束时间";

                ModuleEndTime formContent = new ModuleEndTime();
                formContent.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(ButtonEndTime_Click);
                formContent.SetShow(JwDataGrid_Group.SelectedCount);
                if (ShellWindow.PopupShowDialog(title, formContent, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.ClickFunctionKs, 1005000,
                        "系列功能-批量修改结束时间", string.Empty);
                }
            }
            catch (Exception exception)
            {
                LogHelper.Log.Error("保存修改结束时间异常", exception);
            }
        }

        IResult ButtonEndTime_Click(UserControlPopup.ButtonType a, object b)
        {
            ModuleEndTime formContent = (ModuleEndTime)b;
            var mEndTime = formContent.Result.Data;

            // mEndTime is captured once, so every selected group gets the same end time from one
            // submit.
            IResult r = UIHelper.RunWithProgress<long>(GetSelectedIndexes,
                index => BatchModifyGroupEndTimeAsync(index, mEndTime), "正在批量修改...", false);

            if (r.State == EActionState.Succeed)
            {
                return formContent.Result;
            }
            else
            {
                return r;
            }
        }

        /// <summary>
        /// Submit handler for a ModuleBidNew popup. The price item is read from the popup and
        /// applied to every selected index through BatchModifyGroupSetAdsBidsAsync.
        /// </summary>
        IResult ButtonStartBid_Click(UserControlPopup.ButtonType a, object b)
        {
            ModuleBidNew formContent = (ModuleBidNew)b;
            var priceItem = formContent.Result.Data;

            IResult r = UIHelper.RunWithProgress<long>(GetSelectedIndexes,
                index => BatchModifyGroupSetAdsBidsAsync(index, priceItem), "正在批量修改...", false);

            if (r.State == EActionState.Succeed)
            {
                return formContent.Result;
            }
            else
            {
                return r;
            }
        }

        /// <summary>
        /// Checks the bid settings of all selected groups, one account at a time. With isUse it
        /// returns false as soon as any group has DeepConversionType NONE. Without it, every group
        /// must share one BidType, which is reported through outBidType. An empty index list
        /// returns true and leaves outBidType as OCPC.
        /// </summary>
        private bool ShowEditBid(bool isUse, List<SelectedIndex<long>> indexs, out EBidType outBidType)
        {
            // outBidType must be assigned on every path, so it starts at OCPC. It remains OCPC in
            // the isUse branch, which never reads BidType.
            outBidType = EBidType.OCPC;
            List<Value> groups = new List<Value>();
            // -1 marks that no row has been read yet; the first row replaces it with a real
            // BidType.
            int bidType = -1;
            foreach (var item in indexs)
            {
                // The list is cleared for each SelectedIndex, so each query covers only that
                // entry's keys and not keys from earlier accounts.
                groups.Clear();
                foreach (var key in item.keys)
                {
                    groups.Add(key);
                }
                Command cmd = TableOption.Group.Select(TableOption.Group.BidType, TableOption.Group.DeepConversionType);
                // GroupId is matched against the collected ids, so one query reads both columns
                // for all of this entry's groups.
                cmd.WhereBuilder = TableOption.Group.GroupId == groups.ToArray();

                // The database index is derived from item.accId, so each account's groups are read
                // from that account's store.
                foreach (DataReaderItem row in cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(item.accId)).Read())
                {
                    if (isUse)////仅仅使用当前选中组的设置
                    {
                        // In this branch BidType is ignored; one group with no deep conversion
                        // type is enough to end the whole check with false.
                        if ((int)row[TableOption.Group.DeepConversionType] == (int)EDeepConversionType.NONE)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Example: BidType values 2, 2, 3 set bidType and outBidType to 2 on the
                        // first row, pass the second and return false on the third. outBidType
                        // keeps the value 2 even though false is returned.
                        int tmp = (int)row[TableOption.Group.BidType];
                        if (bidType == -1)
                        {
                            bidType = tmp;
                            outBidType = (EBidType)tmp;
                        }
                        else
                        {
                            // The comparison spans all accounts, because bidType is not reset
                            // between SelectedIndex entries.
                            if (bidType != tmp)
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Despite its name, this handler opens the network popup (ModuleNetwork) and leads to
        /// BatchModifyGroupNetworksAsync.
        /// </summary>
        private void ForEverySpend(object sender, RoutedEventArgs e)
        {
            try
            {
                ////权限检查
                if (!UIHelper.CheckUserPermission(EPermissionOper.Edit))
                    return;

                //保证有选择
                if (JwDataGrid_Group.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请先选择需要批量修改的计划!");
                    return;
                }

                ////设置处理
                if (!this.IsShareAccessToken()) return;

                string title = "修改网络";

                ModuleNetwork formContent = new ModuleNetwork();
                formContent.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(ButtonForEverySpend_Click);
                formContent.SetShow(JwDataGrid_Group.SelectedCount);
                if (ShellWindow.PopupShowDialog(title, formContent, Window.GetWindow(this)))
                {
                    // The same tracking code and category are shared by several batch-edit popups;
                    // only the last argument tells them apart.
                    TrackingManager.ClickAsync(ETrackCode.ClickFunctionKs, 1011000, "系列功能-批量修改", "修改网络");
                }
            }
            catch (Exception exception)
            {
                LogHelper.Log.Error("保存修改网络异常", exception);
            }
        }

        /// <summary>
        /// Submit handler for the network popup. The captured network value is applied to each
        /// selected index.
        /// </summary>
        IResult ButtonForEverySpend_Click(UserControlPopup.ButtonType a, object b)
        {
            ModuleNetwork formContent = (ModuleNetwork)b;
            var network = formContent.Result.Data;

            IResult r = UIHelper.RunWithProgress<long>(GetSelectedIndexes,
                index => BatchModifyGroupNetworksAsync(index, network), "正在批量修改...", false);

            if (r.State == EActionState.Succeed)
            {
                return formContent.Result;
            }
            else
            {
                return r;
            }
        }

        /// <summary>
        /// Opens the device-price popup with a fixed 400 by 70 size; the checks follow the same
        /// order as the other handlers.
        /// </summary>
        private void setPrice(object sender, RoutedEventArgs e)
        {
            try
            {
                ////权限检查
                if (!UIHelper.CheckUserPermission(EPermissionOper.Edit))
                    return;

                //保证有选择
                if (JwDataGrid_Group.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请先选择需要批量修改的计划!");
                    return;
                }

                ////设置处理
                if (!this.IsShareAccessToken()) return;

                string title = "修改机型价格";

                ModuleDevicePrice formContent = new ModuleDevicePrice { Width = 400, Height = 70 };
                formContent.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(ButtonPrice_Click);
                formContent.SetShow(JwDataGrid_Group.SelectedCount);
                if (ShellWindow.PopupShowDialog(title, formContent, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.ClickFunctionKs, 1011000, "系列功能-批量修改", "指定机型价格");
                }
            }
            catch (Exception exception)
            {
                LogHelper.Log.Error("保存修改机型异常", exception);
            }
        }

        /// <summary>
        /// Submit handler for the device-price popup. The devicePrice value is passed unchanged to
        /// BatchModifyGroupDevicePriceAsync for each index.
        /// </summary>
        IResult ButtonPrice_Click(UserControlPopup.ButtonType a, object b)
        {
            ModuleDevicePrice formContent = (ModuleDevicePrice)b;
            var devicePrice = formContent.Result.Data;

            IResult r = UIHelper.RunWithProgress<long>(GetSelectedIndexes,
                index => BatchModifyGroupDevicePriceAsync(index, devicePrice), "正在批量修改...", false);

            if (r.State == EActionState.Succeed)
            {
                return formContent.Result;
            }
            else
            {
                return r;
            }
        }

        /// <summary>
        /// Opens the device-brand popup at 400 by 70. The rest of the flow matches setPrice,
        /// including the same error log message.
        /// </summary>
        private void setBrand(object sender, RoutedEventArgs e)
        {
            try
            {
                ////权限检查
                if (!UIHelper.CheckUserPermission(EPermissionOper.Edit))
                    return;

                //保证有选择
                if (JwDataGrid_Group.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请先选择需要批量修改的计划!");
                    return;
                }

                ////设置处理
                if (!this.IsShareAccessToken()) return;

                string title = "修改机型品牌";

                ModuleDeviceBrand formContent = new ModuleDeviceBrand { Width = 400, Height = 70 };
                formContent.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(ButtonBrand_Click);
                formContent.SetShow(JwDataGrid_Group.SelectedCount);
                if (ShellWindow.PopupShowDialog(title, formContent, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.ClickFunctionKs, 1011000, "系列功能-批量修改", "指定机型品牌");
                }
            }
            catch (Exception exception)
            {
                LogHelper.Log.Error("保存修改机型异常", exception);
            }
        }

        /// <summary>
        /// Submit handler for the device-brand popup. The captured brand value goes to every
        /// selected index.
        /// </summary>
        IResult ButtonBrand_Click(UserControlPopup.ButtonType a, object b)
        {
            ModuleDeviceBrand formContent = (ModuleDeviceBrand)b;
            var deviceBrand = formContent.Result.Data;

            IResult r = UIHelper.RunWithProgress<long>(GetSelectedIndexes,
                index => BatchModifyGroupDeviceBrandAsync(index, deviceBrand), "正在批量修改...", false);

            if (r.State == EActionState.Succeed)
            {
                return formContent.Result;
            }
            else
            {
                return r;
            }
        }

        /// <summary>
        /// Opens the platform popup at 400 by 70 and wires its submit to ButtonPlatform_Click.
        /// </summary>
        private void setPlatform(object sender, RoutedEventArgs e)
        {
            try
            {
                ////权限检查
                if (!UIHelper.CheckUserPermission(EPermissionOper.Edit))
                    return;

                //保证有选择
                if (JwDataGrid_Group.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请先选择需要批量修改的计划!");
                    return;
                }

                ////设置处理
                if (!this.IsShareAccessToken()) return;

                string title = "修改手机平台";

                ModulePlatform formContent = new ModulePlatform { Width = 400, Height = 70 };
                formContent.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(ButtonPlatform_Click);
                formContent.SetShow(JwDataGrid_Group.SelectedCount);
                if (ShellWindow.PopupShowDialog(title, formContent, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.ClickFunctionKs, 1011000, "系列功能-批量修改", "指定手机平台");
                }
            }
            catch (Exception exception)
            {
                LogHelper.Log.Error("保存修改手机平台异常", exception);
            }
        }

        /// <summary>
        /// Submit handler for the platform popup. One platform value applies to the whole
        /// selection.
        /// </summary>
        IResult ButtonPlatform_Click(UserControlPopup.ButtonType a, object b)
        {
            ModulePlatform formContent = (ModulePlatform)b;
            var mPlatform = formContent.Result.Data;

            IResult r = UIHelper.RunWithProgress<long>(GetSelectedIndexes,
                index => BatchModifyGroupPlatformAsync(index, mPlatform), "正在批量修改...", false);

            if (r.State == EActionState.Succeed)
            {
                return formContent.Result;
            }
            else
            {
                return r;
            }
        }

        /// <summary>
        /// Opens the gender popup at its default size, unlike the fixed-size device, platform and
        /// age popups.
        /// </summary>
        private void setGender(object sender, RoutedEventArgs e)
        {
            try
            {
                ////权限检查
                if (!UIHelper.CheckUserPermission(EPermissionOper.Edit))
                    return;

                //保证有选择
                if (JwDataGrid_Group.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请先选择需要批量修改的计划!");
                    return;
                }

                ////设置处理
                if (!this.IsShareAccessToken()) return;

                string title = "修改性别";

                ModuleGender formContent = new ModuleGender();
                formContent.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(ButtonGender_Click);
                formContent.SetShow(JwDataGrid_Group.SelectedCount);
                if (ShellWindow.PopupShowDialog(title, formContent, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.ClickFunctionKs, 1011000, "系列功能-批量修改", "指定性别");
                }
            }
            catch (Exception exception)
            {
                LogHelper.Log.Error("保存修改性别异常", exception);
            }
        }

        /// <summary>
        /// Submit handler for the gender popup. The same gender value goes to
        /// BatchModifyGroupGenderAsync for each index.
        /// </summary>
        IResult ButtonGender_Click(UserControlPopup.ButtonType a, object b)
        {
            ModuleGender formContent = (ModuleGender)b;
            var gender = formContent.Result.Data;

            IResult r = UIHelper.RunWithProgress<long>(GetSelectedIndexes,
                index => BatchModifyGroupGenderAsync(index, gender), "正在批量修改...", false);

            if (r.State == EActionState.Succeed)
            {
                return formContent.Result;
            }
            else
            {
                return r;
            }
        }

        /// <summary>
        /// Opens the age-range popup at 400 by 70 and wires its submit to ButtonAge_Click.
        /// </summary>
        private void setAge(object sender, RoutedEventArgs e)
        {
            try
            {
                ////权限检查
                if (!UIHelper.CheckUserPermission(EPermissionOper.Edit))
                    return;

                //保证有选择
                if (JwDataGrid_Group.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请先选择需要批量修改的计划!");
                    return;
                }

                ////设置处理
                if (!this.IsShareAccessToken()) return;

                string title = "修改年龄段";

                ModuleAge formContent = new ModuleAge { Width = 400, Height = 70 };
                formContent.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(ButtonAge_Click);
                formContent.SetShow(JwDataGrid_Group.SelectedCount);
                if (ShellWindow.PopupShowDialog(title, formContent, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.ClickFunctionKs, 1011000, "系列功能-批量修改", "指定年龄段");
                }
            }
            catch (Exception exception)
            {
                LogHelper.Log.Error("保存修改年龄异常", exception);
            }
        }

        /// <summary>
        /// Submit handler for the age popup. mAge is captured once and applied to all selected
        /// groups.
        /// </summary>
        IResult ButtonAge_Click(UserControlPopup.ButtonType a, object b)
        {
            ModuleAge formContent = (ModuleAge)b;
            var mAge = formContent.Result.Data;

            IResult r = UIHelper.RunWithProgress<long>(GetSelectedIndexes,
                index => BatchModifyGroupAgeAsync(index, mAge), "正在批量修改...", false);

            if (r.State == EActionState.Succeed)
            {
                return formContent.Result;
            }
            else
            {
                return r;
            }
        }

        /// <summary>
        /// Opens the region popup at 250 by 400. It is the only handler here that reloads the grid
        /// after a successful dialog.
        /// </summary>
        private void setRegions(object sender, RoutedEventArgs e)
        {
            try
            {
                ////权限检查
                if (!UIHelper.CheckUserPermission(EPermissionOper.Edit))
                    return;

                //保证有选择
                if (JwDataGrid_Group.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请先选择需要批量修改的计划!");
                    return;
                }

                ////设置处理
                if (!this.IsShareAccessToken()) return;

                string title = "修改地域";

                ModuleRegions formContent = new ModuleRegions { Height = 250, Width = 400 };
                formContent.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(ButtonRegions_Click);
                formContent.SetShow(JwDataGrid_Group.SelectedCount);
                if (ShellWindow.PopupShowDialog(title, formContent, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.ClickFunctionKs, 1011000, "系列功能-批量修改", "指定地域");
                    // RefreshGroupData runs only after the dialog returns true, so the grid is not
                    // reloaded when the popup is cancelled.
                    RefreshGroupData();
                }
            }
            catch (Exception exception)
            {
                LogHelper.Log.Error("保存修改地域异常", exception);
            }
        }

        /// <summary>
        /// Submit handler for the region popup. It uses the same success mapping as the others,
        /// written without braces.
        /// </summary>
        IResult ButtonRegions_Click(UserControlPopup.ButtonType a, object b)
        {
            ModuleRegions formContent = (ModuleRegions)b;
            var region = formContent.Result.Data;

            IResult r = UIHelper.RunWithProgress<long>(GetSelectedIndexes,
                index => BatchModifyGroupRegionAsync(index, region), "正在批量修改...", false);

            if (r.State == EActionState.Succeed)
                return formContent.Result;
            else
                return r;
        }

        private void AttributeDescription_MouseEnter(object sender, RoutedEventArgs e)
        {

        }

        private void AttributeDescription_MouseLeave(object sender)
        {

        }

        /// <summary>
        /// Reacts only to a double-click on a TextBlock. It sends the current selected item's
        /// account id and the clicked text and tag to the registered group-name handler.
        /// </summary>
        private void OpenCreativeList(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // ClickCount below 2 means a single click, which is ignored so that only a
            // double-click opens the list.
            if (e.ClickCount < 2)
                return;
            System.Windows.Controls.TextBlock textBlock = sender as System.Windows.Controls.TextBlock;
            if (textBlock == null)
                return;
             
            GroupItem item = GetSelectItem1();
            // Invoking a delegate with no subscribers would throw NullReferenceException, so the
            // method stops here when none is registered.
            if (clickGroupNameHandlers == null)
                return;

            // The TextBlock's Tag and Text are copied into a KeyValueItem as Tag and Key, next to
            // the account id of the item returned by GetSelectItem1.
            clickGroupNameHandlers(item.accountid, new KeyValueItem { Tag = textBlock.Tag, Key = textBlock.Text });
        }
    }
}
