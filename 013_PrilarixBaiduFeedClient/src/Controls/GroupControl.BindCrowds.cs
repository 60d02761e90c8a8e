/*
 * Batch-edits the targeting settings of the promotion groups selected in JwDataGrid_Group and also
 * builds the grid's data query. Each bind handler follows the same order: it logs a click, checks
 * the L2 permission, requires a selection, rejects the batch if any selected row has the wrong
 * type, then prefills a popup from one group's stored values. The audience-type handlers write
 * through UpdateGroup after the dialog returns true. The crowd and e-shop handlers instead attach
 * a ClickSubmit callback that runs the batch write while the popup is open. Every write goes
 * through ControlHelper.ExecuteBatch over GetSelectedIndexes, and every successful dialog ends in
 * RefreshGrid.
 */
namespace Prilarix.Baidu.Feed.Client.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Media;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Prilarix.Baidu.Feed.Bll;
    using Prilarix.Baidu.Feed.Client.Controls.Target.Models.Data;
    using Prilarix.Baidu.Feed.Model;
    using Prilarix.Common;
    using Prilarix.Control;
    using Prilarix.Data.V3;
    using Prilarix.ExControl;
    using Prilarix.Login.V3;
    using QuaveNor.Feed.Baidu;
    using QuaveNor.Feed.Baidu.Model;
    using QuaveNor.Ellanix;
    using AudienceType = QuaveNor.Baidu.Feed.Model.AudienceType;

    /// <summary>
    /// GroupControl.xaml 的交互逻辑
    /// </summary>
    public partial class GroupControl : MainControlContent
    {
        /// <summary>
        /// 点击事件-定向包-绑定权限点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwButton_BindAudienceType_Click(object sender, RoutedEventArgs e)
        {
            // Any exception, including one from the popup or the batch, is logged here and not
            // rethrown, so a failed click leaves the grid unchanged and shows no error dialog from
            // this method.
            try
            {
                // The tracking call is fire-and-forget and runs before the permission check, so
                // the click is recorded even when the user is then refused.
                _ = QuaveNor.Feed.Baidu.TrackingManager.ClickAsync(Prilarix.Data.V3.ETrackCode.panel, LogCode.c1011000, LogCodeExplain.Group, LogCodeExplain.Group_Media_BindAudienceType);

                // The permission check comes first so that a user without L2 rights never reaches
                // the selection checks or the popup.
                if (!ControlHelper.CheckPermission(EPermissionOper.L2))
                {
                    return;
                }

                List<String> ids = this.JwDataGrid_Group.GetSelectedKeys();
                // An empty or null key list stops the flow with a message before any row data is
                // read, so the code below can index collection[0].
                if (ids == null || ids.Count <= 0)
                {
                    _ = MessageHelper.Show(ErrorMessage.m701, ErrorCode.c1009018, false);
                    return;
                }

                String title = ErrorMessage.m730;//"给推广组批量绑定权限点";
                var collection = this.JwDataGrid_Group.GetSelectedDataList<GroupItem>();

                // All selected rows must be feed-type groups. The first one that is not aborts the
                // whole batch before the popup opens, so a mixed selection changes no group.
                foreach (var item in collection)
                {
                    if (item.ftypes != GroupTypeEnum.feed.ToString())
                    {
                        _ = MessageHelper.Show(ErrorMessage.m731, ErrorCode.c1009018, false);
                        return;
                    }
                }

                // Height 110 here sizes the popup for this variant, and the popup is seeded with
                // the first row's account.
                ModuleMedia module = new ModuleMedia
                {
                    Height = 110
                };
                module.MediaCall();
                // collection[0] is safe here because the empty-selection check above already
                // returned.
                module.SetAccid(collection[0].accountid);
                module.SetShow(collection.Count);

                // With several rows selected, the popup starts from a blank AudienceType. Only a
                // single selection is prefilled with that group's stored ori* values, because
                // there is no single "current" value to show for many groups.
                var videoType = new AudienceType();
                if (collection.Count == 1)
                {
                    videoType.DeeplinkOnly = collection[0].orideeplinkonly;
                    videoType.MediaPackage = collection[0].orimediapackage;
                    videoType.MediaCategoriesBindType = collection[0].orimediacategoriesbindtype;
                    videoType.MediaCategories = collection[0].orimediacategories;
                    videoType.MediaidsBindType = collection[0].orimediaidsbindtype;
                    videoType.CustomMediaPackage = collection[0].oricustommediapackage;

                    module.SetValue(videoType);
                }

                // Nothing is written unless the dialog returns true. The values to save are taken
                // from module.Result after it closes, not from the prefill object.
                if (ShellWindow.PopupShowDialog(title, module, Window.GetWindow(this)))
                {

                    videoType = module.Result.Data;

                    // ExecuteBatch gets two delegates and a label. The first supplies the
                    // selection as SelectedIndex<long> id/account pairs. The second turns one pair
                    // into that group's update progress list.
                    IResult result = ControlHelper.ExecuteBatch(() =>
                    {
                        List<global::QuaveNor.Ellanix.SelectedIndex<long>> list1 = GetSelectedIndexes();
                        return list1;
                    }, ((Func<SelectedIndex<long>, List<IProgress>>)delegate (global::QuaveNor.Ellanix.SelectedIndex<long> item)
                    {
                        // The column-name array and the value array are paired by position: the
                        // third name takes the third value, and so on. Reordering or adding an
                        // entry in one without the other writes values into the wrong columns.
                        return base.DataService.UpdateGroup(RightType.ThisLevlyOnly, SystemKey, Track.HasNotTrack, TrackCode.Group, item.id.ToString(), item.accId,
                            new string[]
                            {
                                Prilarix.Data.V3.BaiduFeed.Group.DeeplinkOnly,
                                Prilarix.Data.V3.BaiduFeed.Group.MediaPackage,
                                Prilarix.Data.V3.BaiduFeed.Group.MediaCategoriesbindType,
                                Prilarix.Data.V3.BaiduFeed.Group.MediaCategories,
                                Prilarix.Data.V3.BaiduFeed.Group.MediaIdsbindType,
                                Prilarix.Data.V3.BaiduFeed.Group.CustomMediaPackage
                            },
                            new object[] {
                                videoType.DeeplinkOnly,
                                videoType.MediaPackage,
                                videoType.MediaCategoriesBindType,
                                videoType.MediaCategories,
                                videoType.MediaidsBindType,
                                videoType.CustomMediaPackage
                            });
                    }), LogCode.c1009018);

                    // The submit event is logged only on success, but the grid is refreshed either
                    // way, so a partial batch still shows its current state.
                    if (result.State == ResultState.Ok)
                    {
                        _ = QuaveNor.Feed.Baidu.TrackingManager.ClickAsync(Prilarix.Data.V3.ETrackCode.panel, LogCode.c1011001, LogCodeExplain.Submit, LogCodeExplain.Group_Crowd_BindAudienceType);
                    }
                    // Refreshing reloads rows through GetGridData, so edited ori* fields show up
                    // on the next selection.
                    this.RefreshGrid();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ErrorMessage.m691, ex);
            }
        }

        /// <summary>
        /// Returns null when building or loading fails, after logging. Callers must treat null as
        /// "no data loaded" rather than as an empty page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IJwDataGridItem GetGridData(ExGridDataCondition condition, List<IJwDataGridItem> items)
        {
            try
            {
                // The command and the search indices are built separately, then handed with the
                // summary and display column maps to puOVY6hEuI, which fills JwDataGrid_Group.
                Command command = this.BuildQueryCommand();
                SearchIndex[] searchIndices = this.GetSearchIndices(condition);
                return this.puOVY6hEuI.LoadData(this.JwDataGrid_Group, command, searchIndices, Prilarix.Baidu.Feed.Bll.BGroup.SummaryColumn, Prilarix.Baidu.Feed.Bll.BGroup.DisplayColumn);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ErrorMessage.m689, ex);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Command BuildQueryCommand()
        {
            try
            {
                // Only the columns in BGroup.SummaryColumn are selected, so a field must be added
                // to that map before it can appear in the grid.
                Command group = Prilarix.Data.V3.BaiduFeed.Group.Select(Prilarix.Baidu.Feed.Bll.BGroup.SummaryColumn.Values.ToArray());
                // The left join on GroupId keeps groups that have no conversion-statistics row.
                // For example, a group with no GroupReportConvertStatis entry is still listed,
                // with its joined columns empty. An inner join would drop it.
                group.LeftJoin(Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis, new ColumnPair[]
                {
                    new ColumnPair(Prilarix.Data.V3.BaiduFeed.Group.GroupId, Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.GroupId)
                });
                return group;
            }
            catch (Exception ex)
            {
                // On failure this returns null. GetGridData passes that null command straight to
                // LoadData.
                LogHelper.Logger.Error(ErrorMessage.m690, ex);
                return null;
            }
        }

        /// <summary>
        /// 点击事件-定向包-绑定纳入定向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwButton_BindCrowdPackage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The click is tracked before the permission check, as in the other bind handlers.
                _ = QuaveNor.Feed.Baidu.TrackingManager.ClickAsync(Prilarix.Data.V3.ETrackCode.panel, LogCode.c1011000, LogCodeExplain.Group, LogCodeExplain.Group_CrowdPackage_BindAll);

                if (!ControlHelper.CheckPermission(EPermissionOper.L2))
                {
                    return;
                }

                List<String> ids = JwDataGrid_Group.GetSelectedKeys();
                if (ids == null || ids.Count <= 0)
                {
                    MessageHelper.Show(ErrorMessage.m701, ErrorCode.c1009018, false);
                    return;
                }

                String title = ErrorMessage.m693; //"推广组 - 批量绑定纳入定向";
                List<GroupItem> collection = JwDataGrid_Group.GetSelectedDataList<GroupItem>();

                // The subject text is mapped back to a code through BaiduFeedEnum.Biz. Any row
                // whose code is not SubjectType.EFeeds cancels the entire batch with a message
                // before anything is read or written.
                foreach (var item in collection)
                {
                    if (BaiduFeedEnumManager.GetCodeByDesc(BaiduFeedEnum.Biz, item.subject) != (int)SubjectType.EFeeds)
                    {
                        MessageHelper.Show(ErrorMessage.m694, ErrorCode.c1009018, false);
                        return;
                    }
                }

                // The first selected row is used to prefill the popup even when several rows are
                // selected, so a multi-selection starts from that one group's stored crowds.
                GroupItem first = (GroupItem)GetFirstSelectedItem();

                // accId stays 0 for a single selection, where first.accountid is used instead. For
                // several rows it takes the account of the first SelectedIndex, so the popup is
                // scoped to one account.
                Int64 accId = 0L;
                if (JwDataGrid_Group.SelectedCount > 1)
                {
                    accId = this.GetSelectedIndexes().First().accId;
                }

                var item1 = new TargetCrowdPackage();
                if (first != null)
                {
                    // Only the Eldscrowds and Tradecrowds columns are fetched for the first group.
                    // They are JSON text that is parsed below.
                    DataReaderItem data = Prilarix.Baidu.Feed.Bll.BGroup.GetGroups(
                        (int)SystemId.FTEYun, first.accountid, first.groupid,
                        new SqlColumn[] { Prilarix.Data.V3.BaiduFeed.MaterialAudience.Eldscrowds, Prilarix.Data.V3.BaiduFeed.MaterialAudience.Tradecrowds });

                    // A missing record ends the click silently: no popup is shown and nothing is
                    // logged.
                    if (data.Data == null)
                    {
                        return;
                    }

                    // Each column is a JSON array of Int64 ids. When Deserialize yields null, the
                    // matching list on item1 keeps its default from the TargetCrowdPackage
                    // constructor.
                    var array2 = MyJson.Deserialize<Int64[]>((string)data[Prilarix.Data.V3.BaiduFeed.MaterialAudience.Eldscrowds]);
                    if (array2 != null)
                    {
                        item1.ElIds = array2.ToList();
                    }
                    var array5 = MyJson.Deserialize<Int64[]>((string)data[Prilarix.Data.V3.BaiduFeed.MaterialAudience.Tradecrowds]);
                    if (array5 != null)
                    {
                        item1.TrIds = array5.ToList();
                    }
                }

                ModuleCrowdPackage module = new ModuleCrowdPackage
                {
                    Height = 400,
                    Width = 400
                };
                // The write happens in OnCrowdPackageSubmit while the popup is still open, not
                // after ShowDialog returns. That is why the dialog result below only decides
                // whether to refresh.
                module.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(this.OnCrowdPackageSubmit);
                // The constant -1 is passed to SetTypeBySub as is, and SetShow receives the
                // selection count so the popup can adapt to batch mode.
                module.SetTypeBySub(-1);
                module.SetShow(JwDataGrid_Group.SelectedCount);
                // This branch mirrors the accId choice above: a single row passes its own account,
                // several rows pass the first index's account.
                if (JwDataGrid_Group.SelectedCount == 1)
                {
                    module.SetAccountId(first.accountid);
                }
                else
                {
                    module.SetAccountId(accId);
                }
                // The prefill must be set after the account is known, so the popup sees both the
                // account scope and the stored ids.
                module.SetValue(item1);

                if (ShellWindow.PopupShowDialog(title, module, Window.GetWindow(this)))
                {
                    this.RefreshGrid();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ErrorMessage.m695, ex);
            }
        }

        /// <summary>
        /// Runs as the popup's submit handler. The IResult it returns goes back to the popup: the
        /// module's own Result on success, otherwise the failing batch result, or null if an
        /// exception was logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IResult OnCrowdPackageSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup popup)
        {
            try
            {
                ModuleCrowdPackage module = (ModuleCrowdPackage)popup;
                // The values come from the popup's Result at submit time, so every selected group
                // receives the same ElIds and TrIds lists.
                TargetCrowdPackage data = module.Result.Data;
                IResult result = ControlHelper.ExecuteBatch(() =>
                {
                    List<global::QuaveNor.Ellanix.SelectedIndex<long>> list1 = this.GetSelectedIndexes();
                    return list1;
                }, (Func<SelectedIndex<long>, List<IProgress>>)delegate (global::QuaveNor.Ellanix.SelectedIndex<long> item)
                {
                    // Both crowd columns are overwritten together for each group, paired by
                    // position with data.ElIds and data.TrIds. The SupportMode array is passed as
                    // a single extra argument wrapped in an object array.
                    return base.DataService.UpdateMaterialAudience((int)SystemId.FTEYun, item.id, item.accId,
                            new string[] { Prilarix.Data.V3.BaiduFeed.MaterialAudience.Eldscrowds, Prilarix.Data.V3.BaiduFeed.MaterialAudience.Tradecrowds }, new object[] {
                                 data.ElIds, data.TrIds },
                            new object[] {
                                    new SupportMode[]
                                    {
                                        SupportMode.Material,
                                        SupportMode.MobileGroup,
                                        SupportMode.Group,
                                        SupportMode.Plan,
                                        SupportMode.Member
                                    }
                            });
                }, ErrorMessage.m693);

                // Tracking fires only when the whole batch reports Ok, and then the module's
                // Result is returned in place of the batch result.
                if (result.State == ResultState.Ok)
                {
                    _ = QuaveNor.Feed.Baidu.TrackingManager.ClickAsync(Prilarix.Data.V3.ETrackCode.panel, LogCode.c1011001, LogCodeExplain.Submit, LogCodeExplain.Group_CrowdPackage_BindAll);
                    return module.Result;
                }

                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ErrorMessage.m686, ex);
                return null;
            }
        }
        /// <summary>
        /// 点击事件-定向包-绑定电商客户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwButton_BindEshopCustomer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The tracking, permission and selection steps run in the same order as in the
                // crowd-package handler.
                _ = QuaveNor.Feed.Baidu.TrackingManager.ClickAsync(Prilarix.Data.V3.ETrackCode.panel, LogCode.c1011000, LogCodeExplain.Group, LogCodeExplain.Group_CrowdPackage_BindEshopCustomer);

                if (!ControlHelper.CheckPermission(EPermissionOper.L2))
                {
                    return;
                }

                List<String> ids = this.JwDataGrid_Group.GetSelectedKeys();
                if (ids == null || ids.Count <= 0)
                {
                    _ = MessageHelper.Show(ErrorMessage.m701, ErrorCode.c1009018, false);
                    return;
                }

                String title = ErrorMessage.m702; //"绑定电商客户";
                List<GroupItem> collection = this.JwDataGrid_Group.GetSelectedDataList<GroupItem>();

                // Every selected group must map to SubjectType.EFeeds. One mismatch aborts before
                // any lookup is made.
                foreach (var item in collection)
                {
                    if (QuaveNor.Feed.Baidu.BaiduFeedEnumManager.GetCodeByDesc(QuaveNor.Feed.Baidu.BaiduFeedEnum.Biz, item.subject) != (int)SubjectType.EFeeds)
                    {
                        _ = MessageHelper.Show(ErrorMessage.m703, ErrorCode.c1009018, false);
                        return;
                    }
                }

                // This empty default is replaced on both branches below, so it only matters if a
                // branch is changed to skip its assignment.
                String[] value = new String[0];
                // Stored e-shop crowds are read only for a single selection. Unlike the
                // crowd-package flow, it does not prefill from the first row when several rows are
                // selected.
                if (collection.Count == 1)
                {
                    DataReaderItem data = Prilarix.Baidu.Feed.Bll.BGroup.GetGroups(
                        (int)SystemId.FTEYun, collection[0].accountid, collection[0].groupid,
                        new SqlColumn[] { Prilarix.Data.V3.BaiduFeed.MaterialAudience.Eshopcrowds });

                    // A missing record ends the click with no popup and no message.
                    if (data.Data == null)
                    {
                        return;
                    }

                    // The Eshopcrowds column holds a JSON string array, which becomes the popup's
                    // starting value.
                    value = MyJson.Deserialize<String[]>((string)data[Prilarix.Data.V3.BaiduFeed.MaterialAudience.Eshopcrowds]);
                }
                else
                {
                    // Batch mode seeds the popup with the single literal "-1" instead of any
                    // group's stored value.
                    value = new String[] { "-1" };
                }

                ModuleEshopcrowds module = new ModuleEshopcrowds
                {
                    Width = 350,
                    Height = 100
                };
                // The value is set before the submit handler is attached, and both happen before
                // the popup is shown.
                module.SetValue(value);
                module.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(this.OnEshopCrowdsSubmit);

                if (ShellWindow.PopupShowDialog(title, module, Window.GetWindow(this)))
                {
                    this.RefreshGrid();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ErrorMessage.m696, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IResult OnEshopCrowdsSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup popup)
        {
            try
            {
                ModuleEshopcrowds module = (ModuleEshopcrowds)popup;
                // One String[] from the popup is written unchanged to every selected group.
                String[] value = module.Result.Data;

                IResult result = ControlHelper.ExecuteBatch(() =>
                {
                    List<global::QuaveNor.Ellanix.SelectedIndex<long>> list1 = this.GetSelectedIndexes();
                    return list1;
                }, ((Func<global::QuaveNor.Ellanix.SelectedIndex<long>, List<IProgress>>)delegate (global::QuaveNor.Ellanix.SelectedIndex<long> item)
                {
                    // Only the Eshopcrowds column is updated, through UpdateEshopCrowds rather
                    // than UpdateMaterialAudience. It uses the same SupportMode list as the crowd
                    // handlers.
                    return base.DataService.UpdateEshopCrowds((int)SystemId.FTEYun, item.id, item.accId,
                            new string[]
                            {
                                Prilarix.Data.V3.BaiduFeed.MaterialAudience.Eshopcrowds
                            }, new object[] 
                            {
                                value
                            },
                            new object[] 
                            {
                                new SupportMode[]
                                {
                                    SupportMode.Material,
                                    SupportMode.MobileGroup,
                                    SupportMode.Group,
                                    SupportMode.Plan,
                                    SupportMode.Member
                                }
                            });

                }), ErrorMessage.m702);

                // On success the module's Result replaces the batch result as the handler's return
                // value.
                if (result.State == ResultState.Ok)
                {
                    _ = QuaveNor.Feed.Baidu.TrackingManager.ClickAsync(Prilarix.Data.V3.ETrackCode.panel, LogCode.c1011001, LogCodeExplain.Submit, LogCodeExplain.Group_CrowdPackage_BindEshopCustomer);
                    return module.Result;
                }

                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ErrorMessage.m698, ex);
                return null;
            }
        }

        /// <summary>
        /// 点击事件-定向包-绑定排除定向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwButton_BindExcludeCrowdPackage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // This handler checks only permission and selection. It has no subject-type filter
                // before prefilling.
                _ = QuaveNor.Feed.Baidu.TrackingManager.ClickAsync(Prilarix.Data.V3.ETrackCode.panel, LogCode.c1011000, LogCodeExplain.Group, LogCodeExplain.Group_CrowdPackage_BindExcludeAll);

                if (!ControlHelper.CheckPermission(EPermissionOper.L2))
                {
                    return;
                }

                List<String> ids = this.JwDataGrid_Group.GetSelectedKeys();
                if (ids == null || ids.Count <= 0)
                {
                    _ = MessageHelper.Show(ErrorMessage.m701, ErrorCode.c1009018, false);
                    return;
                }

                String title = ErrorMessage.m692;//"推广组 - 批量绑定排除定向";

                // As in the crowd-package flow, the first selected row supplies the prefill even
                // for a multi-selection.
                GroupItem first = (GroupItem)GetFirstSelectedItem();

                // For several rows the account comes from the first SelectedIndex. For one row,
                // first.accountid is used further down.
                Int64 accId = 0L;
                if (JwDataGrid_Group.SelectedCount > 1)
                {
                    accId = this.GetSelectedIndexes().First().accId;
                }

                var item = new TargetCrowdPackage();
                // _crowds stays empty when there is no first row or its Crowd column parses to
                // null, so the popup then gets an empty list.
                List<KeyValueItem> _crowds = new List<KeyValueItem>();

                if (first != null)
                {
                    // Both ExcludeCrowd and Crowd are read, but the submit handler writes back
                    // only ExcludeCrowd. Crowd is used here just to build the popup's list.
                    DataReaderItem data = Prilarix.Baidu.Feed.Bll.BGroup.GetGroups(
                        (int)SystemId.FTEYun, first.accountid, first.groupid,
                        new SqlColumn[] { Prilarix.Data.V3.BaiduFeed.MaterialAudience.ExcludeCrowd, Prilarix.Data.V3.BaiduFeed.MaterialAudience.Crowd });

                    if (data.Data == null)
                    {
                        return;
                    }

                    // ExcludeCrowd is copied as a raw string, not parsed, and the popup receives
                    // it through ExceptIDs.
                    item.ExceptIDs = (string)data[Prilarix.Data.V3.BaiduFeed.MaterialAudience.ExcludeCrowd];

                    // The Crowd column is a JSON string array. Each entry becomes a KeyValueItem
                    // that carries only its Key.
                    var crowdStrArray = MyJson.Deserialize<String[]>((string)data[Prilarix.Data.V3.BaiduFeed.MaterialAudience.Crowd]);

                    if (crowdStrArray != null)
                    {
                        foreach (var itemStr in crowdStrArray)
                        {
                            _crowds.Add(new KeyValueItem { Key = itemStr });
                        }
                    }
                }

                ModuleExcludeCrowdPackage module = new ModuleExcludeCrowdPackage
                {
                    Height = 400,
                    Width = 400
                };

                if (JwDataGrid_Group.SelectedCount == 1)
                {
                    module.SetAccountId(first.accountid);
                }
                else
                {
                    module.SetAccountId(accId);
                }
                // GetExclude receives the crowd list before SetValue, so the popup has the list
                // when it gets the current exclusions.
                module.GetExclude(_crowds);
                module.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(this.OnExcludeCrowdPackageSubmit);

                module.SetValue(item);

                if (ShellWindow.PopupShowDialog(title, module, Window.GetWindow(this)))
                {
                    this.RefreshGrid();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ErrorMessage.m699, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IResult OnExcludeCrowdPackageSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup popup)
        {
            try
            {
                ModuleExcludeCrowdPackage module = (ModuleExcludeCrowdPackage)popup;
                TargetCrowdPackage data = module.Result.Data;
                // The selection is read again at submit time through GetSelectedIndexes, so the
                // rows written are those selected when Submit is pressed.
                IResult result = ControlHelper.ExecuteBatch(() =>
                {
                    List<global::QuaveNor.Ellanix.SelectedIndex<long>> list1 = this.GetSelectedIndexes();
                    return list1;
                }, ((Func<global::QuaveNor.Ellanix.SelectedIndex<long>, List<IProgress>>)delegate (global::QuaveNor.Ellanix.SelectedIndex<long> item)
                {
                    // A single column, ExcludeCrowd, is written per group, with the popup's
                    // ExceptIDs string as the value.
                    return base.DataService.UpdateMaterialAudience((int)SystemId.FTEYun, item.id, item.accId,
                        new string[] { Prilarix.Data.V3.BaiduFeed.MaterialAudience.ExcludeCrowd }, new object[] { data.ExceptIDs },
                        new object[] {
                                    new SupportMode[]
                                    {
                                        SupportMode.Material,
                                        SupportMode.MobileGroup,
                                        SupportMode.Group,
                                        SupportMode.Plan,
                                        SupportMode.Member
                                    }
                        });
                }), ErrorMessage.m692);

                // A non-Ok batch result is returned to the popup unchanged, and no submit tracking
                // is sent.
                if (result.State == ResultState.Ok)
                {
                    _ = QuaveNor.Feed.Baidu.TrackingManager.ClickAsync(Prilarix.Data.V3.ETrackCode.panel, LogCode.c1011001, LogCodeExplain.Submit, LogCodeExplain.Group_CrowdPackage_BindExcludeAll);
                    return module.Result;
                }

                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ErrorMessage.m697, ex);
                return null;
            }
        }

        /// <summary>
        /// 按钮事件 - 批量绑定权限点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwButton_BindAudienceTypeBySite_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // This variant logs under Group_Crowd_BindAudienceType, the code the first
                // audience handler uses for its submit event.
                _ = QuaveNor.Feed.Baidu.TrackingManager.ClickAsync(Prilarix.Data.V3.ETrackCode.panel, LogCode.c1011000, LogCodeExplain.Group, LogCodeExplain.Group_Crowd_BindAudienceType);

                if (!ControlHelper.CheckPermission(EPermissionOper.L2))
                {
                    return;
                }

                List<String> ids = this.JwDataGrid_Group.GetSelectedKeys();
                if (ids == null || ids.Count <= 0)
                {
                    _ = MessageHelper.Show(ErrorMessage.m701, ErrorCode.c1009018, false);
                    return;
                }

                // The popup title is LogCode.c1009018, which is also the label passed to
                // ExecuteBatch below.
                String title = LogCode.c1009018;
                var collection = this.JwDataGrid_Group.GetSelectedDataList<GroupItem>();

                // The same feed-type rule as the first audience handler applies: one non-feed row
                // stops the batch.
                foreach (var item in collection)
                {
                    if (item.ftypes != GroupTypeEnum.feed.ToString())
                    {
                        _ = MessageHelper.Show(ErrorMessage.m731, ErrorCode.c1009018, false);
                        return;
                    }
                }

                // This popup is 410 high and is configured only through SetShow and SetValue. It
                // does not call MediaCall or SetAccid as the 110-high variant does.
                ModuleMedia module = new ModuleMedia
                {
                    Height = 410
                };
                module.SetShow(collection.Count);

                AudienceType videoType = new AudienceType();
                // Only a single selection is prefilled from the row's ori* fields. Several rows
                // start from a blank AudienceType.
                if (collection.Count == 1)
                {
                    videoType.DeeplinkOnly = collection[0].orideeplinkonly;
                    videoType.MediaPackage = collection[0].orimediapackage;
                    videoType.MediaCategoriesBindType = collection[0].orimediacategoriesbindtype;
                    videoType.MediaCategories = collection[0].orimediacategories;
                    videoType.MediaidsBindType = collection[0].orimediaidsbindtype;
                    videoType.CustomMediaPackage = collection[0].oricustommediapackage;

                    module.SetValue(videoType);
                }

                if (ShellWindow.PopupShowDialog(title, module, Window.GetWindow(this)))
                {

                    // The saved values are whatever the popup returns, replacing the prefill
                    // object.
                    videoType = module.Result.Data;

                    IResult result = ControlHelper.ExecuteBatch(() =>
                    {
                        List<global::QuaveNor.Ellanix.SelectedIndex<long>> list1 = GetSelectedIndexes();
                        return list1;
                    }, ((Func<SelectedIndex<long>, List<IProgress>>)delegate (global::QuaveNor.Ellanix.SelectedIndex<long> item)
                    {
                        // This writes the same six Group columns as the other audience handler,
                        // paired by position with the AudienceType fields.
                        return base.DataService.UpdateGroup(RightType.ThisLevlyOnly, SystemKey, Track.HasNotTrack, TrackCode.Group, item.id.ToString(), item.accId,
                            new string[]
                            {
                                Prilarix.Data.V3.BaiduFeed.Group.DeeplinkOnly,
                                Prilarix.Data.V3.BaiduFeed.Group.MediaPackage,
                                Prilarix.Data.V3.BaiduFeed.Group.MediaCategoriesbindType,
                                Prilarix.Data.V3.BaiduFeed.Group.MediaCategories,
                                Prilarix.Data.V3.BaiduFeed.Group.MediaIdsbindType,
                                Prilarix.Data.V3.BaiduFeed.Group.CustomMediaPackage
                            },
                            new object[] {
                                videoType.DeeplinkOnly,
                                videoType.MediaPackage,
                                videoType.MediaCategoriesBindType,
                                videoType.MediaCategories,
                                videoType.MediaidsBindType,
                                videoType.CustomMediaPackage
                            });
                    }), LogCode.c1009018);

                    if (result.State == ResultState.Ok)
                    {
                        _ = QuaveNor.Feed.Baidu.TrackingManager.ClickAsync(Prilarix.Data.V3.ETrackCode.panel, LogCode.c1011001, LogCodeExplain.Submit, LogCodeExplain.Group_Crowd_BindAudienceType);
                    }
                    // The grid refreshes after any confirmed dialog, whether or not the batch
                    // succeeded.
                    this.RefreshGrid();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ErrorMessage.m691, ex);
            }
        }

        /// <summary>
        /// 判断是不是全选中了
        /// </summary>
        /// <param name="checkArray"></param>
        /// <param name="dataArray"></param>
        /// <returns></returns>

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Boolean IsAllSelected(String[] checkArray, String[] dataArray)
        {
            // The inner join keeps one entry for each matching pair of equal strings. For example,
            // checkArray ["a","b"] and dataArray ["b","a"] give 2 matches with equal lengths, so
            // the result is true. Duplicates count per pair: ["a","a"] against ["a","b"] also
            // gives 2 and returns true. Either array being null makes Join throw.
            var join = ((IEnumerable<String>)checkArray).Join(dataArray, p => p, q => q, (p, q) => p);
            //true:二个数组相等
            //一、 数组大小相等
            //二、 数组中每一个元素相等
            return checkArray.Length == dataArray.Length && join.Count() == checkArray.Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal long GetAccountId(GroupItem item)
        {
            // Reads the account straight from the row, with no lookup.
            return item.accountid;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_Group_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Casting with as means a double-click on no row, or on a row of another type, gives
            // null and is ignored.
            var selectedData = ((JwDataGrid)JwDataGrid_Group).GetSelectedData() as GroupItem;
            if (selectedData == null)
            {
                return;
            }


            // The event payload carries the group id in Tag and the display name in Key.
            var args = new KeyValueItem
            {
                Tag = selectedData.groupid,
                Key = selectedData.groupname
            };
            // The null-conditional call means a double-click does nothing when no handler is
            // subscribed to GroupNameClicked.
            GroupNameClicked?.Invoke(args);
        }
    }
}
