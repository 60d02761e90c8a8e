/*
 * Batch editors for the group (plan) grid, one per targeting setting: region, exclusion of
 * converted audiences, smart expansion, education, life stage, network and version. Each setting
 * has a button handler and a submit handler. The button handler records a click, checks the batch
 * permission, requires at least one selected row, fills a popup module from the clicked row, and
 * refreshes the grid when the dialog returns true. The submit handler reads the module's
 * Result.Data and passes it to AuthUtils.BallClick. That call builds an EditAttr: one delegate
 * writes the value onto each GroupEdit, one keys rows by groupid, and one saves through
 * ServiceClient.UpdateGroup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Login.V3;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.V3;
using QuaveNor.Ellanix;
using Prilarix.SDKV3.Feed.Baidu;
using Prilarix.SDKV3.Ellanix;
using System.Drawing;
using Prilarix.Data.V3.Ellanix;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class GroupControl
    {
        #region 区域
        /// <summary>
        /// Opens the region popup for the selected groups, pre-filled from the clicked row's stored
        /// region. The popup submits through Ctl_ClickSubmit, and the grid is refreshed only if the
        /// dialog returns true.
        /// </summary>
        private void JwDataGrid_Group_BtnRegion(object sender, RoutedEventArgs e)
        {
            try
            {
                // The click is tracked with code 1011000 before any check runs, so it is recorded
                // even when the permission or selection check stops the handler. The matching
                // 1011001 record is sent only by the submit handler after success.
                TrackingManager.ClickAsync(ETrackCode.OperationRecord, 1011000, "分组管理", "区域");

                // Without the batch-operation permission the handler returns before any popup is
                // built.
                if (!AuthUtils.CheckAuth(EPermissionOper.批量操作))
                    return;

                // A null or empty key list shows the select-a-plan message and stops here, so the
                // submit handler can rely on SelectedKeys holding at least one key when it builds
                // its SelectedIndex.
                if (this.JwDataGrid_Group.GetSelectedKeys() == null || this.JwDataGrid_Group.GetSelectedKeys().Count <= 0)
                {
                    CMessageBox.MessageBoxShow("请选择投放计划！");
                    return;
                }

                List<int> ids = new List<int>();
                string title = "区域设置";

                // ClickingItem supplies only the initial value shown in the popup. When it is null
                // the popup starts with an empty selection, yet the edit still applies to every
                // selected key.
                GroupItem item = this.ClickingItem;
                int[] regionValue = new int[] { };

                if (item != null)
                {
                    regionValue = item.oriregion;
                }
                // The stored region values are converted to Baidu code form with the flag set to
                // true. The result may contain -1 entries, which the loop below filters out before
                // the popup receives them.
                int[] regionValues = RegionManager.ToCodeArray(EPlatform.百度, regionValue, true);
                ModuleRegionSet ctl = new ModuleRegionSet()
                {
                    Height = 250,
                    Width = 400,
                };
                // The submit handler must be attached before PopupShowDialog, because the dialog
                // blocks and the submit happens inside it.
                ctl.ClickSubmit += Ctl_ClickSubmit;
                // SetShow receives the number of selected rows, so the module can reflect how many
                // groups the batch will touch.
                ctl.SetShow(this.JwDataGrid_Group.SelectedCount);
                // Only codes other than -1 reach the popup. For example, a converted array {-1, 7,
                // 9} becomes the list {7, 9}.
                foreach (int id in regionValues)
                {
                    if (id != -1)
                    {
                        ids.Add(id);
                    }
                }
                ctl.SetValue(ids);
                if (ShellWindow.PopupShowDialog(title, ctl, Window.GetWindow(this)))
                {
                    DoRefresh();
                }
            }
            catch (Exception ex)
            {
                // Any exception while preparing or showing the popup is logged and swallowed, so
                // the grid is not refreshed in that case.
                LogHelper.Log.Error("JwDataGrid_Group_BtnRegion_Click 区域", ex);
            }
        }

        /// <summary>
        /// Submit handler for the region popup. It splits the comma-separated codes in Result.Data
        /// and runs them as a batch edit over the grid's selected keys. On success it returns the
        /// popup's own Result, otherwise the batch result, and it returns null if anything throws.
        /// </summary>
        private IResult Ctl_ClickSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup ctl)
        {
            try
            {
                ModuleRegionSet region = (ModuleRegionSet)ctl;

                string s = region.Result.Data;

                // Split on an empty Data string yields one empty element, not an empty array. That
                // element later goes through MyConvert.ToInt with -1 as the fallback argument.
                string[] _value = s.Split(',');

                // BallClick gets two lambdas. The first wraps the page control and the grid's
                // current SelectedKeys into a single SelectedIndex<long>. The second receives a
                // SelectedIndex and starts the edit progress for it. The label string passed last
                // is the operation's caption.
                IResult ret = AuthUtils.BallClick<long>(() =>
                {
                    return new List<SelectedIndex<long>>() { new SelectedIndex<long>(this.PageControl, OwnerType.None, JwDataGrid_Group.SelectedKeys) };
                }, selectedIndex =>
                {
                    // The EditAttr carries the split code array together with three delegates: a
                    // per-group apply step, a key selector for GroupItem, and a save step.
                    // _RequestTags is passed through unchanged to the request client.
                    return Prilarix.SDKV3.Feed.Baidu.RequestClient.Instance.ActiveGroupEditProgressV3(_RequestTags, selectedIndex, new EditAttr<string[], int[], List<int>>(_value,
                        (IAccessAuthenticate account, GroupEdit groupItem, string[] __value) =>
                        {
                            int add_trade = 0;
                            int add_city_id = 0;
                            int add_region = 0;
                            List<int> add_citys = new List<int>();
                            foreach (string v in __value)
                            {
                                Prilarix.SDKV3.Feed.Baidu.Utilities.RegionHelper.GetCodeType((EPlatform)account.platform, Prilarix.Common.MyConvert.ToInt(v, -1), out add_trade, out add_city_id, out add_region);

                                if (add_citys.Contains(add_city_id) == false)
                                {
                                    add_citys.Add(add_city_id);
                                }
                            }
                            return true;
                        },
                        (GroupItem item) =>
                        {
                            // Groups are matched by groupid, the same key type used by the grid's
                            // selection.
                            return item.groupid;
                        },
                        (IAccessAuthenticate account, int groupid, GroupEdit groupItem, string[] __value, EditActionBase<string[], int[], List<int>> action) =>
                        {
                            // UpdateGroup's four out counters must be declared to satisfy its
                            // signature. Only its return value leaves this delegate.
                            int effectiveCount;
                            int invalidCount;
                            int failCount;
                            int exceptCount;
                            int add_trade = 0;
                            int add_city_id = 0;
                            int add_region = 0;
                            List<int> add_citys = new List<int>();

                            // The chosen codes replace groupItem.Region, as .Overrides
                            // UpdateEditTarget does. For example, existing {10,30} with selection
                            // "10,20" becomes {10,20}.
                            groupItem.Region.Clear();
                            foreach (string r in __value)
                            {
                                // GetCodeType splits each code into trade, city and region parts
                                // according to the account's platform. Text that does not parse is
                                // passed as -1.
                                Prilarix.SDKV3.Feed.Baidu.Utilities.RegionHelper.GetCodeType((EPlatform)account.platform, Prilarix.Common.MyConvert.ToInt(r, -1), out add_trade, out add_city_id, out add_region);

                                if (add_citys.Contains(add_city_id) == false)
                                {
                                    add_citys.Add(add_city_id);
                                }
                                // Only a non-zero region part is stored, and Contains keeps it
                                // unique. For example, two codes that both yield region 5 add 5
                                // once, and a code whose region part is 0 adds nothing.
                                if (add_region != 0)
                                {
                                    if (groupItem.Region.Contains(add_region) == false)
                                    {
                                        groupItem.Region.Add(add_region);
                                    }
                                }
                            }

                            // The edited groupItem is saved with the default task tag and the
                            // boolean argument set to true. Its result becomes this delegate's
                            // result.
                            return QuaveNor.Feed.Baidu.Client.ServiceClient.Instance.UpdateGroup(QuaveNor.Feed.Baidu.Model.ETaskTag.默认, account, groupItem, true, out effectiveCount, out invalidCount, out failCount, out exceptCount);
                        }));
                }, "区域设置");

                // Success is judged only by the aggregated batch state. In that case the success
                // click is tracked and the popup's Result is handed back, otherwise the batch
                // result carrying the failure is returned.
                if (ret.State == EResultState.Succeed)
                {
                    TrackingManager.ClickAsync(ETrackCode.OperationRecord, 1011001, "分组管理", "区域");
                    return region.Result;
                }
                else
                    return ret;
            }
            catch (Exception ex)
            {

                LogHelper.Log.Error("GroupControl_Ctl_ClickSubmit 区域", ex);
            }
            // Reached only after an exception has been logged. The caller then receives null
            // rather than an IResult.
            return null;
        }
        #endregion
        #region 排除已转化
        /// <summary>
        /// Opens the popup for excluding converted audiences, pre-filled from the clicked row. It
        /// submits through Ctl_ClickSubmit2.
        /// </summary>
        private void JwDataGrid_Group_BtnExcludeTrans(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.OperationRecord, 1011000, "分组管理", "排除已转化");

                if (!AuthUtils.CheckAuth(EPermissionOper.批量操作))
                    return;

                if (this.JwDataGrid_Group.GetSelectedKeys() == null || this.JwDataGrid_Group.GetSelectedKeys().Count <= 0)
                {
                    CMessageBox.MessageBoxShow("请选择投放计划！");
                    return;
                }

                string title = "排除已转化人群";

                GroupItem item = this.ClickingItem;
                // The pre-fill list holds the exclusion mode first and, for some modes, a filter
                // time second.
                List<int> value = new List<int>();
                if (item != null)
                {
                    // A stored -1 is shown as 0. For example, oriexcludetrans -1 yields [0] and no
                    // second entry, because -1 is neither 1 nor 4.
                    if (item.oriexcludetrans != -1)
                    {

                        value.Add(item.oriexcludetrans);
                    }
                    else
                    {
                        value.Add(0);
                    }

                    // Only modes 1 and 4 carry a filter time, with -1 again shown as 0. For
                    // example, mode 4 with filter time -1 yields [4, 0], and mode 1 with filter
                    // time 3 yields [1, 3].
                    if (item.oriexcludetrans == 1 || item.oriexcludetrans == 4)
                    {
                        if (item.oriexcludetransfiltertime != -1)
                        {
                            value.Add(item.oriexcludetransfiltertime);
                        }
                        else
                        {
                            value.Add(0);
                        }

                    }

                }
                ModuleExcludeTrans ctl = new ModuleExcludeTrans()
                {
                    Height = 100,
                };
                // Here the value is set before the submit handler is attached, and no SetShow call
                // is made. Both steps still happen before the dialog opens.
                ctl.SetValue(value);
                ctl.ClickSubmit += Ctl_ClickSubmit2;

                if (ShellWindow.PopupShowDialog(title, ctl, Window.GetWindow(this)))
                {
                    DoRefresh();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("JwDataGrid_Group_BtnRegion_Click 区域", ex);
            }
        }

        /// <summary>
        /// Submit handler for the exclusion popup. The Data string is not parsed; it is stored as
        /// is on every edited group's audience.
        /// </summary>
        private IResult Ctl_ClickSubmit2(UserControlPopup.ButtonType buttonType, UserControlPopup ctl)
        {
            try
            {
                ModuleExcludeTrans excludetrans = (ModuleExcludeTrans)ctl;

                string value = excludetrans.Result.Data;

                IResult ret = AuthUtils.BallClick<long>(() =>
                {
                    return new List<SelectedIndex<long>>() { new SelectedIndex<long>(this.PageControl, OwnerType.None, JwDataGrid_Group.SelectedKeys) };
                }, selectedIndex =>
                {
                    return Prilarix.SDKV3.Feed.Baidu.RequestClient.Instance.ActiveGroupEditProgressV3(_RequestTags, selectedIndex, new EditAttr<string, int?, string>(value,
                            (IAccessAuthenticate account, GroupEdit groupItem, string _value) =>
                            {

                                // The RdBlackData conversion is run against the group before
                                // MixedTransCrowd is overwritten, so it sees the group's prior
                                // state.
                                groupItem.Audience.RdBlackData.ConvertRdLibraryFromString(groupItem);

                                // The whole popup string becomes MixedTransCrowd. Returning true
                                // lets the edit go on to the save delegate.
                                groupItem.Audience.MixedTransCrowd = _value;
                                return true;
                            },
                            (GroupItem item) =>
                            {
                                return item.groupid;
                            },
                            (IAccessAuthenticate account, int groupid, GroupEdit groupItem, string _value, EditActionBase<string, int?, string> action) =>
                            {
                                int effectiveCount;
                                int invalidCount;
                                int failCount;
                                int exceptCount;

                                return QuaveNor.Feed.Baidu.Client.ServiceClient.Instance.UpdateGroup(QuaveNor.Feed.Baidu.Model.ETaskTag.默认, account, groupItem, true, out effectiveCount, out invalidCount, out failCount, out exceptCount);
                            }));
                }, "排除已转化人群");

                if (ret.State == EResultState.Succeed)
                {
                    TrackingManager.ClickAsync(ETrackCode.OperationRecord, 1011001, "分组管理", "排除已转化");
                    return excludetrans.Result;
                }
                else
                    return ret;
            }
            catch (Exception ex)
            {

                LogHelper.Log.Error("GroupControl_Ctl_ClickSubmit2 排除已转化人群", ex);
            }
            return null;
        }
        #endregion
        #region 智能扩量
        /// <summary>
        /// Opens the smart-expansion popup. Unlike the other handlers, it pre-fills from the cached
        /// GroupEdit of the clicked row rather than from the grid item's fields.
        /// </summary>
        private void JwDataGrid_Group_BtnAutoExpansionSet(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.OperationRecord, 1011000, "分组管理", "智能扩量");

                if (!AuthUtils.CheckAuth(EPermissionOper.批量操作))
                    return;

                if (this.JwDataGrid_Group.GetSelectedKeys() == null || this.JwDataGrid_Group.GetSelectedKeys().Count <= 0)
                {
                    CMessageBox.MessageBoxShow("请选择投放计划！");
                    return;
                }

                string title = "智能扩量";

                GroupItem item = this.ClickingItem;
                string value = "";
                if(item != null)
                {
                    GroupEdit groupEdit;
                    // TryGetGroupEdit looks up the cached edit model by account and group. If it
                    // is absent, the user is asked to refresh and no popup opens.
                    bool hasItem = TryGetGroupEdit(item.accountid, item.groupid, out groupEdit);
                    if (hasItem == false)
                    {
                        JwMessageBox.Show("请刷新后重试！");
                        return;
                    }

                    var selectIndex = new SelectedIndex<GroupEdit>((int)EPlatform.百度, item.accountid, new List<GroupEdit> { groupEdit });

                    // The popup receives AutoExpansion as text, for example the integer 1 becomes
                    // "1". With no clicked row the value stays as the empty string.
                    value = groupEdit.Audience.AutoExpansion.ToString();
                }

                ModuleAutoExpansionSet ctl = new ModuleAutoExpansionSet();
                ctl.ClickSubmit += Ctl_ClickSubmit3;
                ctl.SetShow(this.JwDataGrid_Group.SelectedCount);
                ctl.SetValue(value);
                if (ShellWindow.PopupShowDialog(title, ctl, Window.GetWindow(this)))
                {
                    DoRefresh();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("JwDataGrid_Group_BtnAutoExpansionSet_Click  智能扩量", ex);
            }
        }

        /// <summary>
        /// Submit handler for smart expansion. It parses Data once into an integer, with 0 as the
        /// fallback argument to MyConvert.ToInt, and applies that integer to each group edited by
        /// the batch.
        /// </summary>
        private IResult Ctl_ClickSubmit3(UserControlPopup.ButtonType buttonType, UserControlPopup ctl)
        {
            try
            {
                ModuleAutoExpansionSet expansion = (ModuleAutoExpansionSet)ctl;

                string value = expansion.Result.Data;

                int _value = Prilarix.Common.MyConvert.ToInt(value, 0);


                IResult ret = AuthUtils.BallClick<long>(() =>
                {
                    return new List<SelectedIndex<long>>() { new SelectedIndex<long>(this.PageControl, OwnerType.None, JwDataGrid_Group.SelectedKeys) };
                }, selectedIndex =>
                {
                    return Prilarix.SDKV3.Feed.Baidu.RequestClient.Instance.ActiveGroupEditProgressV3(_RequestTags, selectedIndex, new EditAttr<int, int?, int>(_value,
                            (IAccessAuthenticate account, GroupEdit groupItem, int __value) =>
                            {

                                // AutoExpansion is overwritten with the parsed integer. No other
                                // audience field is touched.
                                groupItem.Audience.AutoExpansion = __value;
                                return true;
                            },
                            (GroupItem item) =>
                            {
                                return item.groupid;
                            },
                            (IAccessAuthenticate account, int groupid, GroupEdit groupItem, int __value, EditActionBase<int, int?, int> action) =>
                            {
                                int effectiveCount;
                                int invalidCount;
                                int failCount;
                                int exceptCount;

                                return QuaveNor.Feed.Baidu.Client.ServiceClient.Instance.UpdateGroup(QuaveNor.Feed.Baidu.Model.ETaskTag.默认, account, groupItem, true, out effectiveCount, out invalidCount, out failCount, out exceptCount);
                            }));
                }, "智能扩量");

                if (ret.State == EResultState.Succeed)
                {
                    TrackingManager.ClickAsync(ETrackCode.OperationRecord, 1011001, "分组管理", "智能扩量");
                    return expansion.Result;
                }
                else
                    return ret;
            }
            catch (Exception ex)
            {

                LogHelper.Log.Error("GroupControl_Ctl_ClickSubmit3 智能扩量", ex);
            }
            return null;
        }
        #endregion
        #region 学历
        /// <summary>
        /// Opens the education popup, pre-filled with the clicked row's orieducation string. A null
        /// string is kept as the empty string.
        /// </summary>
        private void JwDataGrid_Group_BtnEducation(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.OperationRecord, 1011000, "分组管理", "选择学历");

                if (!AuthUtils.CheckAuth(EPermissionOper.批量操作))
                    return;

                if (this.JwDataGrid_Group.GetSelectedKeys() == null || this.JwDataGrid_Group.GetSelectedKeys().Count <= 0)
                {
                    CMessageBox.MessageBoxShow("请选择投放计划！");
                    return;
                }

                string title = "学历设置";

                GroupItem item = this.ClickingItem;
                string value = "";
                if (item != null)
                {
                    if (item.orieducation != null)
                    {
                        value = item.orieducation;
                    }

                }

                // The module is given a fixed height of 80, and its submit goes to
                // Ctl_ClickSubmit4.
                ModuleEducationSet ctl = new ModuleEducationSet()
                {
                    Height = 80,
                };
                ctl.ClickSubmit += Ctl_ClickSubmit4;
                ctl.SetShow(this.JwDataGrid_Group.SelectedCount);
                ctl.SetValue(value);
                if (ShellWindow.PopupShowDialog(title, ctl, Window.GetWindow(this)))
                {
                    DoRefresh();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("JwDataGrid_Group_BtnEducation_Click 选择学历", ex);
            }
        }

        /// <summary>
        /// Submit handler for education. It splits the Data string on commas and hands the pieces
        /// to the batch edit, which turns them into the group's Education integer array.
        /// </summary>
        private IResult Ctl_ClickSubmit4(UserControlPopup.ButtonType buttonType, UserControlPopup ctl)
        {
            try
            {
                ModuleEducationSet education = (ModuleEducationSet)ctl;

                string s = education.Result.Data;

                string[] _value = s.Split(',');

                IResult ret = AuthUtils.BallClick<long>(() =>
                {
                    return new List<SelectedIndex<long>>() { new SelectedIndex<long>(this.PageControl, OwnerType.None, JwDataGrid_Group.SelectedKeys) };
                }, selectedIndex =>
                {
                    // The whole split array is passed along, joined and split again with empty
                    // entries removed. For example, "1,2" yields [1,2].
                    return Prilarix.SDKV3.Feed.Baidu.RequestClient.Instance.ActiveGroupEditProgressV3(_RequestTags, selectedIndex, new EditAttr<string[], int?, string>(_value,
                            (IAccessAuthenticate account, GroupEdit groupItem, string[] __value) =>
                            {

                                // An empty Data string gives [""] here. After the join and the
                                // split with RemoveEmptyEntries, that reaches ToInt as a
                                // zero-length array.
                                groupItem.Audience.Education = Prilarix.Common.MyConvert.ToInt(string.Join(",", __value).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries), new List<int>()).ToArray();
                                return true;
                            },
                            (GroupItem item) =>
                            {
                                return item.groupid;
                            },
                            (IAccessAuthenticate account, int groupid, GroupEdit groupItem, string[] __value, EditActionBase<string[], int?, string> action) =>
                            {
                                int effectiveCount;
                                int invalidCount;
                                int failCount;
                                int exceptCount;

                                return QuaveNor.Feed.Baidu.Client.ServiceClient.Instance.UpdateGroup(QuaveNor.Feed.Baidu.Model.ETaskTag.默认, account, groupItem, true, out effectiveCount, out invalidCount, out failCount, out exceptCount);
                            }));
                }, "学历设置");

                if (ret.State == EResultState.Succeed)
                {
                    TrackingManager.ClickAsync(ETrackCode.OperationRecord, 1011001, "分组管理", "选择学历");
                    return education.Result;
                }
                else
                    return ret;
            }
            catch (Exception ex)
            {

                LogHelper.Log.Error("GroupControl_Ctl_ClickSubmit4 学历设置", ex);
            }
            return null;
        }
        #endregion
        #region 生活阶段
        /// <summary>
        /// Opens the life-stage popup, pre-filled with the cached GroupEdit's LifeStage serialized
        /// to JSON. A missing cache entry stops the handler before the popup opens.
        /// </summary>
        private void JwDataGrid_Group_BtnLifeStage(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.OperationRecord, 1011000, "分组管理", "选择生活阶段");

                if (!AuthUtils.CheckAuth(EPermissionOper.批量操作))
                    return;

                if (this.JwDataGrid_Group.GetSelectedKeys() == null || this.JwDataGrid_Group.GetSelectedKeys().Count <= 0)
                {
                    CMessageBox.MessageBoxShow("请选择投放计划！");
                    return;
                }

                string title = "生活阶段";

                GroupItem item = this.ClickingItem;
                string value = "";
                if (item != null)
                {
                    GroupEdit groupEdit;
                    bool hasItem = TryGetGroupEdit(item.accountid, item.groupid, out groupEdit);
                    if (hasItem == false)
                    {
                        JwMessageBox.Show("请刷新后重试！");
                        return;
                    }

                    var selectIndex = new SelectedIndex<GroupEdit>((int)EPlatform.百度, item.accountid, new List<GroupEdit> { groupEdit });

                    // The popup receives the LifeStage as JSON text, while the submit handler
                    // reads a comma-separated string back. Any change to one format must keep the
                    // module consistent with both.
                    value = Prilarix.Common.MyJson.SerializeObject(groupEdit.Audience.LifeStage);

                }

                ModuleLifeStage ctl = new ModuleLifeStage()
                {
                    Height = 100,
                };
                ctl.ClickSubmit += Ctl_ClickSubmit5;
                ctl.SetShow(this.JwDataGrid_Group.SelectedCount);
                ctl.SetValue(value);
                if (ShellWindow.PopupShowDialog(title, ctl, Window.GetWindow(this)))
                {
                    DoRefresh();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("JwDataGrid_Group_BtnLifeStage_Click 选择生活阶段", ex);
            }
        }

        /// <summary>
        /// Submit handler for life stage. It splits Data on commas and has
        /// LifeStage.ConvertFromStringArray rebuild the LifeStage object for each edited group.
        /// </summary>
        private IResult Ctl_ClickSubmit5(UserControlPopup.ButtonType buttonType, UserControlPopup ctl)
        {
            try
            {
                ModuleLifeStage lifestage = (ModuleLifeStage)ctl;

                string s = lifestage.Result.Data;

                string[] _value = s.Split(',');

                IResult ret = AuthUtils.BallClick<long>(() =>
                {
                    return new List<SelectedIndex<long>>() { new SelectedIndex<long>(this.PageControl, OwnerType.None, JwDataGrid_Group.SelectedKeys) };
                }, selectedIndex =>
                {
                    return Prilarix.SDKV3.Feed.Baidu.RequestClient.Instance.ActiveGroupEditProgressV3(_RequestTags, selectedIndex, new EditAttr<string[], int?, string>(_value,
                            (IAccessAuthenticate account, GroupEdit groupItem, string[] __value) =>
                            {

                                // The converted LifeStage replaces the group's whole LifeStage
                                // value.
                                groupItem.Audience.LifeStage = LifeStage.ConvertFromStringArray(__value);
                                return true;
                            },
                            (GroupItem item) =>
                            {
                                return item.groupid;
                            },
                            (IAccessAuthenticate account, int groupid, GroupEdit groupItem, string[] __value, EditActionBase<string[], int?, string> action) =>
                            {
                                int effectiveCount;
                                int invalidCount;
                                int failCount;
                                int exceptCount;

                                return QuaveNor.Feed.Baidu.Client.ServiceClient.Instance.UpdateGroup(QuaveNor.Feed.Baidu.Model.ETaskTag.默认, account, groupItem, true, out effectiveCount, out invalidCount, out failCount, out exceptCount);
                            }));
                }, "生活阶段");

                if (ret.State == EResultState.Succeed)
                {
                    TrackingManager.ClickAsync(ETrackCode.OperationRecord, 1011001, "分组管理", "选择生活阶段");
                    return lifestage.Result;
                }
                else
                    return ret;
            }
            catch (Exception ex)
            {

                LogHelper.Log.Error("GroupControl_Ctl_ClickSubmit5 生活阶段", ex);
            }
            return null;
        }
        #endregion
        #region 网络
        /// <summary>
        /// Opens the network popup, pre-filled with the clicked row's net string. Without a clicked
        /// row it passes the empty string.
        /// </summary>
        private void JwDataGrid_Group_BtnNet(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.OperationRecord, 1011000, "分组管理", "运营网络");

                if (!AuthUtils.CheckAuth(EPermissionOper.批量操作))
                    return;

                if (this.JwDataGrid_Group.GetSelectedKeys() == null || this.JwDataGrid_Group.GetSelectedKeys().Count <= 0)
                {
                    CMessageBox.MessageBoxShow("请选择投放计划！");
                    return;
                }

                string title = "运营网络";

                GroupItem item = this.ClickingItem;
                string value = "";
                if (item != null)
                {
                    value = item.net;

                }

                ModuleNetSet ctl = new ModuleNetSet();
                ctl.ClickSubmit += Ctl_ClickSubmit6;
                ctl.SetShow(this.JwDataGrid_Group.SelectedCount);
                ctl.SetValue(value);
                if (ShellWindow.PopupShowDialog(title, ctl, Window.GetWindow(this)))
                {
                    DoRefresh();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("JwDataGrid_Group_BtnNet_Click 运营网络", ex);
            }
        }

        /// <summary>
        /// Submit handler for network. It parses Data once into an integer, with 0 as the fallback
        /// argument, and stores it as Audience.Net on the edited groups.
        /// </summary>
        private IResult Ctl_ClickSubmit6(UserControlPopup.ButtonType buttonType, UserControlPopup ctl)
        {
            try
            {
                ModuleNetSet net = (ModuleNetSet)ctl;

                string value = net.Result.Data;

                int _value = Prilarix.Common.MyConvert.ToInt(value, 0);

                IResult ret = AuthUtils.BallClick<long>(() =>
                {
                    return new List<SelectedIndex<long>>() { new SelectedIndex<long>(this.PageControl, OwnerType.None, JwDataGrid_Group.SelectedKeys) };
                }, selectedIndex =>
                {
                    return Prilarix.SDKV3.Feed.Baidu.RequestClient.Instance.ActiveGroupEditProgressV3(_RequestTags, selectedIndex, new EditAttr<int, int?, int>(_value,
                            (IAccessAuthenticate account, GroupEdit groupItem, int __value) =>
                            {

                                // Net is overwritten with the single parsed integer. No other
                                // audience field is touched.
                                groupItem.Audience.Net = __value;
                                return true;
                            },
                            (GroupItem item) =>
                            {
                                return item.groupid;
                            },
                            (IAccessAuthenticate account, int groupid, GroupEdit groupItem, int __value, EditActionBase<int, int?, int> action) =>
                            {
                                int effectiveCount;
                                int invalidCount;
                                int failCount;
                                int exceptCount;

                                return QuaveNor.Feed.Baidu.Client.ServiceClient.Instance.UpdateGroup(QuaveNor.Feed.Baidu.Model.ETaskTag.默认, account, groupItem, true, out effectiveCount, out invalidCount, out failCount, out exceptCount);
                            }));
                }, "运营网络");

                if (ret.State == EResultState.Succeed)
                {
                    TrackingManager.ClickAsync(ETrackCode.OperationRecord, 1011001, "分组管理", "运营网络");
                    return net.Result;
                }
                else
                    return ret;
            }
            catch (Exception ex)
            {

                LogHelper.Log.Error("GroupControl_Ctl_ClickSubmit6 网络", ex);
            }
            return null;
        }
        #endregion
        #region 版本
        /// <summary>
        /// Opens the version popup. For a clicked row it fetches Device, Android version and iOS
        /// version data through three separate Post_MaterialAudience calls keyed by account and
        /// group.
        /// </summary>
        private void JwDataGrid_Group_BtnVersion(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.OperationRecord, 1011000, "分组管理", "选择版本");

                if (!AuthUtils.CheckAuth(EPermissionOper.批量操作))
                    return;

                if (this.JwDataGrid_Group.GetSelectedKeys() == null || this.JwDataGrid_Group.GetSelectedKeys().Count <= 0)
                {
                    CMessageBox.MessageBoxShow("请选择投放计划！");
                    return;
                }

                string title = "日志版本";

                GroupItem item = this.ClickingItem;

                // With no clicked row, version stays null and SetValue receives null, so the
                // module has to handle a missing model.
                VersionEditModel version = null;
            

                if (item != null)
                {
                    version = new VersionEditModel();
                    version.Device = XiaoluClient.Post_MaterialAudience(item.accountid, item.groupid, MaterialAudience.Device);
                    version.AndroidVersion = XiaoluClient.Post_MaterialAudience(item.accountid, item.groupid, MaterialAudience.AndroidVersion);
                    version.IOSVersion = XiaoluClient.Post_MaterialAudience(item.accountid, item.groupid, MaterialAudience.IosVersion);
                }

                ModuleVersion ctl = new ModuleVersion();
                ctl.Height = 150;

                // The row's subject is parsed to an integer with 0 as the fallback argument, and 0
                // is also used when there is no clicked row.
                ctl.SetSubject(item != null ? Prilarix.Common.MyConvert.ToInt(item.subject, 0) : 0);

                ctl.ClickSubmit += Ctl_ClickSubmit7;
                ctl.SetShow(this.JwDataGrid_Group.SelectedCount);
                ctl.SetValue(version);
                if (ShellWindow.PopupShowDialog(title, ctl, Window.GetWindow(this)))
                {
                    DoRefresh();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("JwDataGrid_Group_BtnVersion_Click 选择版本", ex);
            }
        }

        /// <summary>
        /// Submit handler for versions. It splits the three comma-separated strings of the returned
        /// VersionEditModel before the batch starts. A null string throws here and is caught below,
        /// so the handler returns null.
        /// </summary>
        private IResult Ctl_ClickSubmit7(UserControlPopup.ButtonType buttonType, UserControlPopup ctl)
        {
            try
            {
                ModuleVersion version = (ModuleVersion)ctl;

                VersionEditModel _version = version.Result.Data;

                string[] _Android = _version.AndroidVersion.Split(',');

                string[] _Ios = _version.IOSVersion.Split(',');

                string[] _Device =  _version.Device.Split(',');

                IResult ret = AuthUtils.BallClick<long>(() =>
                {
                    return new List<SelectedIndex<long>>() { new SelectedIndex<long>(this.PageControl, OwnerType.None, JwDataGrid_Group.SelectedKeys) };
                }, selectedIndex =>
                {
                    // The three arrays split above are captured by the apply delegate, so every
                    // edited group is converted from the same arrays.
                    return Prilarix.SDKV3.Feed.Baidu.RequestClient.Instance.ActiveGroupEditProgressV3(_RequestTags, selectedIndex, new EditAttr<VersionEditModel, VersionEditModel, VersionEditModel>(_version,
                            (IAccessAuthenticate account, GroupEdit groupItem, VersionEditModel __version) =>
                            {

                                // Each array is converted with MyConvert.ToInt using an empty list
                                // as the fallback argument. ToArray then replaces the group's
                                // AndroidVersion, IosVersion and Device in turn.
                                groupItem.Audience.AndroidVersion = Prilarix.Common.MyConvert.ToInt(_Android, new List<int>()).ToArray();
                                groupItem.Audience.IosVersion = Prilarix.Common.MyConvert.ToInt(_Ios, new List<int>()).ToArray();
                                groupItem.Audience.Device = Prilarix.Common.MyConvert.ToInt(_Device, new List<int>()).ToArray();
                                return true;
                            },
                            (GroupItem item) =>
                            {
                                return item.groupid;
                            },
                            (IAccessAuthenticate account, int groupid, GroupEdit groupItem, VersionEditModel __version, EditActionBase<VersionEditModel, VersionEditModel, VersionEditModel> action) =>
                            {
                                int effectiveCount;
                                int invalidCount;
                                int failCount;
                                int exceptCount;

                                return QuaveNor.Feed.Baidu.Client.ServiceClient.Instance.UpdateGroup(QuaveNor.Feed.Baidu.Model.ETaskTag.默认, account, groupItem, true, out effectiveCount, out invalidCount, out failCount, out exceptCount);
                            }));
                }, "批量日志版本设置");

                // The success path returns the popup's Result. A failed batch returns the batch
                // result instead.
                if (ret.State == EResultState.Succeed)
                {
                    TrackingManager.ClickAsync(ETrackCode.OperationRecord, 1011001, "分组管理", "选择版本");
                    return version.Result;
                }
                else
                    return ret;
            }
            catch (Exception ex)
            {

                LogHelper.Log.Error("GroupControl_Ctl_ClickSubmit7 版本", ex);
            }
            return null;
        }
        #endregion
    }
}
