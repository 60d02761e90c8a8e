/*
 * Batch actions on the group grid: adding a plan or a group to every selected account, rewriting
 * one part of the audience targeting of many groups at once, and filtering the grid with a saved
 * advanced-search template. Each click handler shows an input dialog, checks the selection, builds
 * per-account work items and hands them to ProgressShow.Run together with a function that turns
 * one account's work into progress steps. Each step's StartRunFunction calls the group service for
 * its slice and writes every reported failure to that step's log. Plan additions that IsBig flags
 * are queued with the plan task manager instead of running in the progress window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Baidu.Feed.Client.Controls.Group;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using Prilarix.SDKV3.Ellanix;
using Model = QuaveNor.Feed.Baidu.Model;
using GroupService = QuaveNor.Baidu.Feed.Group;
using GroupEdit = QuaveNor.Model.GroupBfEdit;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class GroupControl : MainControlContent
    {
        /// <summary>
        /// Adds the plan entered in the dialog to each selected account. The selection is validated
        /// before the dialog opens, and a null dialog result leaves the handler without doing
        /// anything.
        /// </summary>
        private void btnSingleAddPlan_Click(object sender, RoutedEventArgs e)
        {
            var select = SelectedIndex<GroupEdit>.Can(AccountIds);
            if (!select.Validate()) return;

            // The dialog model is prefilled from this control through ToCopyFrom before it is
            // shown.
            var planIt = AddPlanControl.Show(new AddPlanModel().ToCopyFrom(this));
            if (planIt == null) return;

            // One work item per selected account; the dialog's result is converted once for each
            // account id, so every account gets its own set of additions.
            var itemAddPlans = select.Select(it => new SelectedIndex<GroupEdit>(it.accId, planIt.ToAddGroup(it.accId)))
                .ToArray();
            // IsBig receives only the number of accounts, not the number of groups inside them;
            // when it returns true the work is queued as a task named from the section's begin
            // date, end date and plan name.
            if (SDKV3.PlanTaskManager.IsBig(itemAddPlans.Length))
            {
                SDKV3.PlanTaskManager.AddTask(PlanTask.Get(
                    $"{planIt.Section.BeginTime.ToDay():yyyyMMdd}-{planIt.Section.EndTime.ToDay():yyyyMMdd}-{planIt.Section.Plan.Name}",
                    11,
                    itemAddPlans));
                // The queued branch still advances with GoNext(true) and returns early, so the
                // progress window below never opens for it.
                GoNext(true);
                return;
            }

            ProgressShow.Run($"计划 {planIt.Plan.Name} 批量添加", itemAddPlans, item =>
            {
                // The batch size is looked up per platform for plan additions; the account's keys
                // are then split by that limit and each resulting list becomes its own progress
                // step with its own service call.
                int quantityLimit =
                    OperManager.GetQuantityLimit(item.plat, EMaterialType.Plan, EOperationType.Add);
                var keySplit = ListSplitHelper<GroupEdit>.SplitByCount(item.keys, quantityLimit);

                List<IProgress> result = new List<IProgress>();
                foreach (var idList in keySplit)
                {
                    var sp = new Common.Progress();
                    // The body is only assigned here, not run; ProgressShow.Run decides when each
                    // step starts. idList is captured per loop iteration, so each step sends only
                    // its own slice.
                    sp.StartRunFunction = (p, parent) =>
                    {
                        var result = GroupService.Add(item.accId, idList.ToArray());
                        // The tracking click is sent after the service call whether or not the
                        // call succeeded.
                        TrackingManager.ClickAsync(ETrackCode.FX_DECORATOR, 1012001);
                        if (result.Status != EStatus.Success)
                        {
                            foreach (var fail in result.Fails)
                            {
                                // Each failure is mapped back to its input through GetItem on the
                                // slice that was sent, so the log shows the plan name next to the
                                // failure code and message.
                                sp.WriteLog(item.plat.ToDesc(), item.accId.ToString(), fail.GetItem(idList).PlanName, fail.Code.ToString(),
                                    fail.Message);
                            }

                        }

                        // The step reports Done even when some items failed; failures are visible
                        // only through the lines written to its log.
                        return ProgressState.Done;
                    };
                    result.Add(sp);
                }
                return result;
            });

            GoNext(true);
        }

        /// <summary>
        /// Adds the group from the dialog to each selected account after copying audience, bid mode
        /// and single cost from its plan. The handler is async void because it awaits the plan
        /// lookup inside a UI event.
        /// </summary>
        private async void btnSingleAddGroup_Click(object sender, RoutedEventArgs e)
        {

            var select = SelectedIndex<GroupEdit>.Can(AccountIds);
            if (!select.Validate()) return;

            var group = AddGroupControl.Show();
            if (group == null) return;

            var itemAddPlans = select
                .Select(it => new SelectedIndex<GroupEdit>(it.accId, group.ToAddGroup(it.accId)))
                .ToList();

            // Plans are read only for the first selected account and only those not deleted; the
            // handler awaits the call through SDKV3.RunSafe and continues here afterwards.
            var plan = await SDKV3.RunSafe(
                () => PlanService.Get(0, select.First().accId, EStatusInfo1.not_deleted, null));

            // When the lookup does not succeed, the groups are sent with the dialog's values
            // unchanged.
            if (plan.Status == EStatus.Success)
            {
                itemAddPlans.ForEach(it =>
                {
                    // Matching is by PlanId against the first account's plans only; an item whose
                    // plan is not in that list keeps its own Audience, BidMode and SingleCost.
                    // Example: with accounts A and B selected, B's item changes only if its PlanId
                    // also appears among A's plans.
                    var p = plan.Quantity.FirstOrDefault(pp => pp.PlanId == it.keys.PlanId);
                    if (p == null) return;
                    it.keys.Audience = p.Audience;
                    it.keys.BidMode = p.BidMode;
                    it.keys.SingleCost = p.SingleCost;
                });
            }



            // Unlike the plan addition there is no split by a quantity limit: each account yields
            // exactly one progress step that sends all its keys in a single Add call.
            ProgressShow.Run($"单元 {group.GroupName} 批量添加", itemAddPlans, item =>
            {
                List<IProgress> result = new List<IProgress>();
                var sp = new Common.Progress();
                sp.StartRunFunction = (p, parent) =>
                {
                    var result = GroupService.Add(item.accId, item.keys.ToArray());
                    TrackingManager.ClickAsync(ETrackCode.FX_DECORATOR, 1014001);

                    if (result.Status != EStatus.Success)
                    {
                        foreach (var fail in result.Fails)
                        {
                            // The platform is fixed to BaiduFeed here instead of being read from
                            // the item, and failures are logged with the group name.
                            sp.WriteLog(EPlatform.BaiduFeed.ToDesc(), item.accId.ToString(), fail.GetItem(item.keys).GroupName, fail.Code.ToString(),
                                fail.Message);
                        }

                    }
                    return ProgressState.Done;
                };
                result.Add(sp);
                return result;
            });

            GoNext(true);
        }

        /// <summary>
        /// Sets the age targeting of every selected group. The dialog opens before the selection is
        /// validated, so a cancelled dialog returns before the selection is examined.
        /// </summary>
        private void btnAgeBatchEdit_Click(object sender, RoutedEventArgs e)
        {
            var value = AgeControl.Show(new UserCtrls.mAgePara());
            if (value == null) return;
            // _value holds the chosen ages; it is joined with commas for the progress title and
            // written into each group's audience.
            var _value = value._value;

            var item = SelectedIndex<long>.Can(AccountIds);
            if (!item.Validate()) return;

            ProgressShow.Run($"年龄 {string.Join(",", _value)} 批量修改", item, item =>
            {
                // The batch size comes from the limit for group additions on the platform, and the
                // ids are split by it so each slice is sent as one Edit call.
                int quantityLimit =
                    OperManager.GetQuantityLimit(item.plat, EMaterialType.Group, EOperationType.Add);
                var keySplit = ListSplitHelper<long>.SplitByCount(item.keys, quantityLimit);

                List<IProgress> result = new List<IProgress>();
                foreach (var idList in keySplit)
                {
                    var sp = new Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        var result = GroupService.Edit(item.accId,
                            idList.Select(a =>
                            {
                                // The group's current audience is converted first so that only the
                                // age fields change and the rest of its targeting is sent back as
                                // it was. The conversion runs per id inside the step, so it
                                // reflects the group's state when the step runs, not when the
                                // button was pressed.
                                var _audiencetype = AudienceTypeHelper.ConvertAudienceType((int)EPlatform.BaiduFeed, item.accId, a).Audience;
                                _audiencetype.Age = _value;
                                _audiencetype.CustomAge = value.CustomAge;
                                // Only Audience and GroupId are set on the edit, so the request
                                // carries no other group fields.
                                return new GroupEdit()
                                {
                                    Audience = _audiencetype,
                                    GroupId = a,
                                };
                            }).ToArray());

                        if (result.Status != EStatus.Success)
                        {
                            foreach (var fail in result.Fails)
                            {
                                // For these edits the failed item is the group id itself, logged
                                // through ToString.
                                sp.WriteLog(EPlatform.BaiduFeed.ToDesc(), item.accId.ToString(), fail.GetItem(idList).ToString(), fail.Code.ToString(),
                                    fail.Message);
                            }

                        }

                        return ProgressState.Done;
                    };
                    result.Add(sp);
                }
                return result;
            });
        }

        /// <summary>
        /// Sets the gender targeting of each selected group with the same split, convert and
        /// overwrite steps as the age edit.
        /// </summary>
        private void btnSexBatchEdit_Click(object sender, RoutedEventArgs e)
        {
            var value = SexControl.Show();
            if (value == null) return;
            // _value is a single int here, so the progress title shows the number itself.
            int _value = value._value;

            var item = SelectedIndex<long>.Can(AccountIds);
            if (!item.Validate()) return;

            ProgressShow.Run($"性别 {_value} 批量修改", item, item =>
            {
                int quantityLimit =
                     OperManager.GetQuantityLimit(item.plat, EMaterialType.Group, EOperationType.Add);
                var keySplit = ListSplitHelper<long>.SplitByCount(item.keys, quantityLimit);

                List<IProgress> result = new List<IProgress>();
                foreach (var idList in keySplit)
                {
                    var sp = new Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        var result = GroupService.Edit(item.accId,
                            idList.Select(a =>
                            {
                                var _audiencetype = AudienceTypeHelper.ConvertAudienceType((int)EPlatform.BaiduFeed, item.accId, a).Audience;
                                // Only Sex is overwritten; every other field comes from the
                                // group's converted current audience.
                                _audiencetype.Sex = _value;
                                return new GroupEdit()
                                {
                                    Audience = _audiencetype,
                                    GroupId = a,
                                };
                            }).ToArray());

                        if (result.Status != EStatus.Success)
                        {
                            foreach (var fail in result.Fails)
                            {
                                sp.WriteLog(EPlatform.BaiduFeed.ToDesc(), item.accId.ToString(), fail.GetItem(idList).ToString(), fail.Code.ToString(),
                                    fail.Message);
                            }

                        }

                        return ProgressState.Done;
                    };
                    result.Add(sp);
                }
                return result;
            });
        }

        /// <summary>
        /// Sets the phone-price targeting of each selected group; the dialog result is used whole,
        /// both joined into the title and as the new MobilePhonePrice.
        /// </summary>
        private void btnPriceBatchEdit_Click(object sender, RoutedEventArgs e)
        {
            var value = PriceControl.Show();
            if (value == null) return;

            var item = SelectedIndex<long>.Can(AccountIds);
            if (!item.Validate()) return;

            ProgressShow.Run($"手机价格 {string.Join(",", value)} 批量修改", item, item =>
            {
                int quantityLimit =
                    OperManager.GetQuantityLimit(item.plat, EMaterialType.Group, EOperationType.Add);
                var keySplit = ListSplitHelper<long>.SplitByCount(item.keys, quantityLimit);

                List<IProgress> result = new List<IProgress>();
                foreach (var idList in keySplit)
                {
                    var sp = new Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        var result = GroupService.Edit(item.accId,
                            idList.Select(a =>
                            {
                                var _audiencetype = AudienceTypeHelper.ConvertAudienceType((int)EPlatform.BaiduFeed, item.accId, a).Audience;
                                _audiencetype.MobilePhonePrice = value; // 手机价格
                                return new GroupEdit()
                                {
                                    Audience = _audiencetype,
                                    GroupId = a,
                                };
                            }).ToArray());

                        if (result.Status != EStatus.Success)
                        {
                            foreach (var fail in result.Fails)
                            {
                                sp.WriteLog(EPlatform.BaiduFeed.ToDesc(), item.accId.ToString(), fail.GetItem(idList).ToString(), fail.Code.ToString(),
                                    fail.Message);
                            }

                        }

                        return ProgressState.Done;
                    };
                    result.Add(sp);
                }
                return result;
            });
        }

        /// <summary>
        /// Sets the Android brand targeting of each selected group; the dialog's result replaces
        /// AndroidBrands outright rather than being merged with the group's current brands.
        /// </summary>
        private void btnBrandBatchEdit_Click(object sender, RoutedEventArgs e)
        {
            var value = BrandControl.Show();
            if (value == null) return;

            var item = SelectedIndex<long>.Can(AccountIds);
            if (!item.Validate()) return;

            ProgressShow.Run($"手机品牌 {string.Join(",", value)} 批量修改", item, item =>
            {
                int quantityLimit =
                      OperManager.GetQuantityLimit(item.plat, EMaterialType.Group, EOperationType.Add);
                var keySplit = ListSplitHelper<long>.SplitByCount(item.keys, quantityLimit);

                List<IProgress> result = new List<IProgress>();
                foreach (var idList in keySplit)
                {
                    var sp = new Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        var result = GroupService.Edit(item.accId,
                            idList.Select(a =>
                            {
                                var _audiencetype = AudienceTypeHelper.ConvertAudienceType((int)EPlatform.BaiduFeed, item.accId, a).Audience;
                                _audiencetype.AndroidBrands = value;
                                return new GroupEdit()
                                {
                                    Audience = _audiencetype,
                                    GroupId = a,
                                };
                            }).ToArray());

                        if (result.Status != EStatus.Success)
                        {
                            foreach (var fail in result.Fails)
                            {
                                sp.WriteLog(EPlatform.BaiduFeed.ToDesc(), item.accId.ToString(), fail.GetItem(idList).ToString(), fail.Code.ToString(),
                                    fail.Message);
                            }

                        }

                        return ProgressState.Done;
                    };
                    result.Add(sp);
                }
                return result;
            });
        }

        /// <summary>
        /// Sets the article-type targeting of each selected group, replacing ArticleType with the
        /// dialog's selection while the other targeting fields keep their current values.
        /// </summary>
        private void btnArticleTypeBatchEdit_Click(object sender, RoutedEventArgs e)
        {
            var value = ArticleTypeControl.Show();
            if (value == null) return;

            var item = SelectedIndex<long>.Can(AccountIds);
            if (!item.Validate()) return;

            ProgressShow.Run($"文章类型 {string.Join(",", value)} 批量修改", item, item =>
            {
                int quantityLimit =
                     OperManager.GetQuantityLimit(item.plat, EMaterialType.Group, EOperationType.Add);
                var keySplit = ListSplitHelper<long>.SplitByCount(item.keys, quantityLimit);

                List<IProgress> result = new List<IProgress>();
                foreach (var idList in keySplit)
                {
                    var sp = new Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        var result = GroupService.Edit(item.accId,
                            idList.Select(a =>
                            {
                                var _audiencetype = AudienceTypeHelper.ConvertAudienceType((int)EPlatform.BaiduFeed, item.accId, a).Audience;
                                _audiencetype.ArticleType = value;
                                return new GroupEdit()
                                {
                                    Audience = _audiencetype,
                                    GroupId = a,
                                };
                            }).ToArray());

                        if (result.Status != EStatus.Success)
                        {
                            foreach (var fail in result.Fails)
                            {
                                sp.WriteLog(EPlatform.BaiduFeed.ToDesc(), item.accId.ToString(), fail.GetItem(idList).ToString(), fail.Code.ToString(),
                                    fail.Message);
                            }

                        }

                        return ProgressState.Done;
                    };
                    result.Add(sp);
                }
                return result;
            });
        }

        #region 高级搜索
        /// <summary>
        /// Loads the advanced-search templates built for this control into the combo box.
        /// </summary>
        private void BuildComboBoxSearch()
        {
            var templates = new MSearchTemplates(this);

            // Dispatcher.Invoke runs the assignment synchronously on the UI thread, so this method
            // can be called from a worker thread.
            Dispatcher.Invoke(() => JwComboBoxSearch_AdvSearch.ItemsSource = templates);
        }

        /// <summary>
        /// Filters the grid with the selected advanced-search template; with no template selected
        /// the grid is left as it is.
        /// </summary>
        private void OnSearchClick(object sender, RoutedEventArgs e)
        {
            var template = JwComboBoxSearch_AdvSearch.SelectedItem as MSearchTemplate;
            if (template == null) return;

            // The template's model is parsed into a predicate over GroupItem and applied to
            // whatever the grid currently shows, so a second search narrows the result of the
            // first instead of starting again from the full list.
            var query =
                GroupDataGrid.ItemsSource.AsQueryable()
                    .Where(
                        MAdvSearch.ParseLambda<GroupItem>(template.Model)
                    );

            // ToList evaluates the filter once; the grid then holds a new list rather than a live
            // query.
            GroupDataGrid.ItemsSource = query.ToList();
        }
        #endregion

        /// <summary>
        /// Copies the device and operating-system part of the dialog's audience onto each selected
        /// group.
        /// </summary>
        private void btnAudienceTypeBatchEdit_Click(object sender, RoutedEventArgs e)
        {
            var audienceType = AudienceTypeControl.Show();
            if (audienceType == null) return;

            var item = SelectedIndex<long>.Can(AccountIds);
            if (!item.Validate()) return;

            // The progress title embeds the dialog's audience serialized as JSON.
            ProgressShow.Run($"人群定向 {audienceType.ToJson()} 批量修改", item, item =>
            {
                int quantityLimit =
                    OperManager.GetQuantityLimit(item.plat, EMaterialType.Group, EOperationType.Add);
                var keySplit = ListSplitHelper<long>.SplitByCount(item.keys, quantityLimit);

                List<IProgress> result = new List<IProgress>();
                foreach (var idList in keySplit)
                {
                    var sp = new Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        var result = GroupService.Edit(item.accId,
                            idList.Select(a =>
                            {
                                var _audiencetype = AudienceTypeHelper.ConvertAudienceType((int)EPlatform.BaiduFeed, item.accId, a).Audience;
                                // Exactly six fields are taken from the dialog: the Android and
                                // iOS OS versions, their two hide flags, device type and device
                                // model type; every other targeting field keeps the group's
                                // current value.
                                _audiencetype.AndroidOsv = audienceType.AndroidOsv;
                                _audiencetype.IosOsv = audienceType.IosOsv;
                                _audiencetype.DeviceType = audienceType.DeviceType;
                                _audiencetype.DeviceModelType = audienceType.DeviceModelType;
                                _audiencetype.HideIosOsv = audienceType.HideIosOsv;
                                _audiencetype.HideAndroidOsv = audienceType.HideAndroidOsv;

                                return new GroupEdit()
                                {
                                    Audience = _audiencetype,
                                    GroupId = a,
                                };
                            }).ToArray());

                        if (result.Status != EStatus.Success)
                        {
                            foreach (var fail in result.Fails)
                            {
                                sp.WriteLog(EPlatform.BaiduFeed.ToDesc(), item.accId.ToString(), fail.GetItem(idList).ToString(), fail.Code.ToString(),
                                    fail.Message);
                            }

                        }

                        return ProgressState.Done;
                    };
                    result.Add(sp);
                }
                return result;
            });
        }
    }
}
