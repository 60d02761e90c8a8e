/*
 * Handles the group grid's right-click edits for app targeting, keywords and crowd packages, and
 * sends tracking events for column filter, column sort and region filter actions. Each edit
 * handler logs the click, checks the GroupEdit permission, requires a selection, prefills a popup
 * module from the current selected item and wires the module's ClickSubmit to a batch runner. The
 * runner gets GetBeforOptJwChecketItem as a deferred source and builds one Progress per
 * SelectedIndex, which is an account id with its list of ids. Each Progress only stores a delegate
 * that calls BGroup, so nothing is sent until StartRunFunction is invoked. A true result from the
 * modal dialog reloads the grid through ReflushData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Controls.Target.Models.Data;
using Prilarix.Common;
using Prilarix.ExControl;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Ellanix;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Control;
using Prilarix.Baidu.Feed.Model;
using GroupEdit = QuaveNor.Model.GroupBfEdit;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class GroupControl : MainControlContent
    {

        #region 初始化菜单修改---编辑ＵＲＬ
        /// <summary>
        /// Prefills TargetAppData from the selected group's audience app settings, then opens
        /// ModuleApp to apply the edited values to every checked group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MenuEditUrl_Click(object sender, System.Windows.RoutedEventArgs args)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Menu, 1011000, "推广版右键菜单", "编辑URL");
                // When permission is missing the handler returns with no message of its own.
                if (!CommonUtil.IsPermission(EPermissionOper.GroupEdit))
                {
                    return;
                }
                // A null or empty key list counts as no selection and only shows a toast.
                if (this.JwDataGrid_Group.GetSelectedKeys() == null || this.JwDataGrid_Group.GetSelectedKeys().Count <= 0)
                {
                    CommonUtil.ShowToastError("推广单元右键-编辑URL", My.Resources.Msg.NoOptionItem, false);
                    return;
                }
                // This second tracking code is sent only once both checks have passed.
                TrackingManager.ClickAsync(ETrackCode.Menu, 1011001, "编辑UR菜单点击", "编辑URL");
                var value = new TargetAppData();
                var title = "编辑URL";
                var selItem = GetSelectedItem();
                // accId stays 0 when nothing is checked. Otherwise it comes from the first checked
                // item, so the module is scoped to that account even when several accounts are
                // checked.
                long accId = 0;
                if (this.JwDataGrid_Group.SelectedCount >= 1)
                {
                    accId = this.GetBeforOptJwChecketItem()[0].accId;
                }
                // With no selected item, value stays empty and the popup opens blank.
                if (selItem != default)
                {
                    // If the group info can't be loaded, a message box is shown and the popup
                    // never opens.
                    if (!BGroup.GetGroupInfo(Platform.Baidu, selItem.accountid, selItem.groupid, out GroupEdit InfoResult))
                    {
                        JwMessageBox.Show("获取推广计划的目标人群信息失败");
                        return;
                    }
                    new SelectedIndex<GroupEdit>(Platform.Baidu, selItem.accountid, new List<GroupEdit> { InfoResult });
                    // Type and Behavior are copied only when App exists. IDList becomes null when
                    // App or its List is null; otherwise each entry is mapped to a key/value pair.
                    if (InfoResult.Audience.App != null)
                    {
                        value.Type = InfoResult.Audience.App.Type;
                        value.Behavior = InfoResult.Audience.App.Behavior;
                    }
                    value.IDList = InfoResult.Audience.App?.List?.Select(x => new KeyValueItem(x.Key, x.Value)).ToArray();
                }
                var updateControl = new ModuleApp() { Height = 400, Width = 400 };
                updateControl.SetAccid(accId);
                // The handler reads myControl.Item when Submit is pressed, so the dialog's final
                // values are used. Only the keys of IDList are passed on as the id list.
                updateControl.ClickSubmit += (t, myPop) =>
                {
                    var myControl = (ModuleApp)myPop;
                    var item = myControl.Item;
                    // The result of DoRun is returned to the popup, which decides from it whether
                    // the dialog closes.
                    return QuaveNor.Ellanix.Calculate.DoRun(title, () => GetBeforOptJwChecketItem(), index => UpdateGroupApp(index, item.IDList.Select(p => p.Key).ToList(), item));

                };
                // Configures the module with the selection count, the account id and then the
                // prefilled values, in that order, before it is shown.
                updateControl.SetShow(JwDataGrid_Group.SelectedCount);
                updateControl.SetAccountId(accId);
                updateControl.SetValue(value);
                if (ShellWindow.PopupShowDialog(title, updateControl, System.Windows.Window.GetWindow(this)))
                {
                    ReflushData();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not shown to the user.
                log.Error("编辑URL时出错", ex);
            }
        }
        /// <summary>
        /// The stored delegate ignores its three parameters. It updates all of item.Values under
        /// item.AccountId with value's Type and Behavior and with the given idList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Prilarix.Common.Progress UpdateGroupApp(SelectedIndex<long> item, List<long> idList, TargetAppData value)
        {
            var sp = new Prilarix.Common.Progress { StartRunFunction = (p1, p2, p3) => BGroup.UpdateApp(item.AccountId, item.Values, value.Type, value.Behavior, idList) };

            return sp;
        }

        #endregion

        #region 初始化菜单修改---编辑关键词
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MenuEditKeyword_Click(object sender, System.Windows.RoutedEventArgs args)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Menu, 1011000, "推广版右键菜单", "编辑关键词");
                if (!CommonUtil.IsPermission(EPermissionOper.GroupEdit))
                {
                    return;
                }
                if (this.JwDataGrid_Group.GetSelectedKeys() == null || this.JwDataGrid_Group.GetSelectedKeys().Count <= 0)
                {
                    CommonUtil.ShowToastError("推广单元右键-编辑URL", My.Resources.Msg.NoOptionItem, false);
                    return;
                }
                var title = "编辑关键词";
                long accId = 0;
                var selItem = GetSelectedItem();
                // Unlike the URL edit, a single selection takes its account from the selected
                // item, and only selections larger than one use the first checked item.
                if (this.JwDataGrid_Group.SelectedCount > 1)
                {
                    accId = this.GetBeforOptJwChecketItem()[0].accId;
                }
                else
                {
                    accId = selItem.accountid;
                }

                // oldKws stays null when there is no selected item, and that null is passed to
                // SetValue.
                string[] oldKws = null;
                if (selItem != default)
                {
                    oldKws = selItem.orikeywords;
                }

                var updateControl = new ModuleKeyword(accId) { Height = 400, Width = 400 };
                updateControl.ClickSubmit += (t, myPop) =>
                {
                    var item = (ModuleKeyword)myPop;
                    TrackingManager.ClickAsync(ETrackCode.Menu, (TrackEvent.FZLXVersion * 1000 + 1), "推广版右键菜单编辑URL", "保存");
                    // optIndex is always passed as 0. The keywords are read from the module at
                    // submit time and applied to every id in each account batch.
                    return QuaveNor.Ellanix.Calculate.DoRun(title, () => GetBeforOptJwChecketItem(), (index) => { return UpdateGroupKw(0, index.AccountId, index.Values, item.keywords); });
                };
                updateControl.SetShow(JwDataGrid_Group.SelectedCount);
                updateControl.SetValue(oldKws);
                if (ShellWindow.PopupShowDialog(title, updateControl, System.Windows.Window.GetWindow(this)))
                {
                    // The success tracking event fires only after the dialog reports true.
                    TrackingManager.ClickAsync(ETrackCode.Menu, 1011001, "编辑UR菜单点击", "编辑关键词");
                    ReflushData();
                }
            }
            catch (Exception ex)
            {
                log.Error("编辑关键词时出错", ex);
            }
        }
        /// <summary>
        /// Builds a deferred Progress. optIndex is not used; the delegate sends the whole keyword
        /// array for accId to every id in idList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Prilarix.Common.Progress UpdateGroupKw(int optIndex, long accId, List<long> idList, string[] value)
        {
            var sp = new Prilarix.Common.Progress { StartRunFunction = (p1, p2, p3) => BGroup.UpdateKeyword(accId, value, idList) };

            return sp;
        }

        #endregion

        #region 初始化列菜单修改---选择人群包
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MenuCrowdPackage_Click(object sender, System.Windows.RoutedEventArgs args)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Menu, 1011000, "推广版右键菜单", "人群包附加方式");
                if (!CommonUtil.IsPermission(EPermissionOper.GroupEdit))
                {
                    return;
                }
                if (this.JwDataGrid_Group.GetSelectedKeys() == null || this.JwDataGrid_Group.GetSelectedKeys().Count <= 0)
                {
                    CommonUtil.ShowToastError("推广单元右键-编辑URL", My.Resources.Msg.NoOptionItem, false);
                    return;
                }
                var title = "人群包附加方式";
                var selItem = GetSelectedItem();
                long accId = 0;
                // With exactly one selection, accId stays 0 here and the account is taken from
                // selItem further down.
                if (this.JwDataGrid_Group.SelectedCount > 1)
                {
                    accId = this.GetBeforOptJwChecketItem()[0].accId;
                }
                var targetData = new TargetCrowdPackage();
                var Expluded = new List<KeyValueItem>();
                if (selItem != default)
                {
                    // Requests the crowd, excluded-crowd and plan-subject fields for one group. A
                    // null Data aborts silently without a message.
                    var res = BGroup.GetGroups(Platform.Baidu, selItem.accountid, selItem.groupid, MaterialAudience.Crowd, MaterialAudience.ExcludeCrowd, Plan.Subject);
                    if (res.Data == null)
                    {
                        return;
                    }
                    // The crowd field is a JSON string array whose entries are parsed to long. A
                    // non-numeric entry throws and ends in the outer catch.
                    targetData.CrIds = MyJson.Deserialize<string[]>((string)res[MaterialAudience.Crowd])?.Select(n => long.Parse(n))?.ToList();
                    // Excluded crowds become KeyValueItem entries holding only a Key.
                    var ss = MyJson.Deserialize<string[]>((string)res[MaterialAudience.ExcludeCrowd]);
                    if (ss != null)
                    {
                        foreach (var item in ss)
                        {
                            Expluded.Add(new KeyValueItem { Key = item });
                        }
                    }
                }

                var updateControl = new ModuleCrowdPackage { Height = 400, Width = 400 };
                // A named handler is used here instead of a lambda, so the submit logic reads the
                // result from the module itself.
                updateControl.ClickSubmit += CrowdPackUpdate;
                updateControl.GetCwords(Expluded);
                updateControl.SetTypeBySub(0);
                updateControl.SetShow(JwDataGrid_Group.SelectedCount);
                if (this.JwDataGrid_Group.SelectedCount == 1)
                    updateControl.SetAccountId(selItem.accountid);
                else
                    updateControl.SetAccountId(accId);
                updateControl.SetValue(targetData);
                if (ShellWindow.PopupShowDialog(title, updateControl, System.Windows.Window.GetWindow(this)))
                {
                    ReflushData();
                }
            }
            catch (Exception ex)
            {
                log.Error("修改人群包时出错", ex);
            }
        }
        /// <summary>
        /// Pressing the Default button selects BaiduCrowdExclude; any other button selects
        /// BaiduCrowd. The payload carries the crowd ids and the cword keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IResult CrowdPackUpdate(UserControlPopup.ButtonType t, UserControlPopup my)
        {
            try
            {
                var myControl = (ModuleCrowdPackage)my;
                var value = myControl.Result.Data;
                // Each account batch passes index.AccountId together with the full
                // GetSelectedItems() list.
                var result = CommonUtil.ShowMessageGeneral(this.GetBeforOptJwChecketItem, index => TargetBoot.CreateIProgressBGroup(index.AccountId, GetSelectedItems(), (t == UserControlPopup.ButtonType.Default) ? UpdateType.BaiduCrowdExclude : UpdateType.BaiduCrowd, data: new { ids = value.CrIds, cwords = value.Cwords.Select(p => p.Key).ToList() }), "修改人群包");
                if (result.State == EResultState.OK)
                {
                    TrackingManager.ClickAsync(ETrackCode.Menu, 1011001, "编辑UR菜单点击", "成功");
                    // On success the module's own Result is returned instead of the batch result;
                    // on failure the batch result is returned, and on an exception null is
                    // returned.
                    return myControl.Result;
                }
                return result;
            }
            catch (Exception ex)
            {
                log.Error("修改人群包时出错", ex);
                return null;
            }
        }
        #endregion

        #region 初始化列菜单---筛选
        /// <summary>
        /// Tracks only when obj is an ExGridDataColumn and puts its column name in the event label.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnColumnFilter(object obj)
        {
            try
            {
                var item = obj as ExGridDataColumn;
                if (item != null)
                {
                    TrackingManager.ClickAsync(ETrackCode.Force, 2002001, "推广版列表-筛选:" + item.ColumnName, "成功");
                }
            }
            catch (Exception ex)
            {
                log.Error("推广版按照列筛选时出错", ex);
            }
        }
        #endregion

        #region 初始化列菜单---排序
        /// <summary>
        /// Always sends a tracking event. The sort name is empty when obj isn't a
        /// JwDataGridColumnSort.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnColumnSort(object obj)
        {
            try
            {
                var str = string.Empty;
                var item = obj as JwDataGridColumnSort;
                if (item != null)
                {
                    str = item.ColumnSortName;
                }
                TrackingManager.ClickAsync(ETrackCode.Force, 2003001, "推广版列表-排序:" + str, "成功");
            }
            catch (Exception ex)
            {
                log.Error("推广版按照列排序时出错", ex);
            }
        }
        #endregion

        #region 初始化筛选菜单---点击指定名称
        /// <summary>
        /// Ignores obj and only records the region filter click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRegionFilter(object obj)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Force, 2001001, "推广版筛选地域条件搜索", "成功");
            }
            catch (Exception ex)
            {
                log.Error("推广版按照地域筛选时出错", ex);
            }
        }
        #endregion
    }
}
