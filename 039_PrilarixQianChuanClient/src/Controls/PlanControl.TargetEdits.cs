/*
 * Pushes audience-targeting changes for the selected plans to the Qianchuan feed API and writes
 * any per-plan errors to a progress log. Each handler reads the new value from its sender control
 * or dialog, then passes Do a factory that splits the selected plan ids into one-id chunks. Each
 * chunk gets its own Progress whose StartRunFunction loads the plan, overwrites one Audience
 * field, clears PlanName and calls Plan.Edit. The shared _IsBatchEditing flag and _BatchEditPlan
 * object let the first task that runs send the prepared batch plan instead of a fetched one, after
 * which the flag is cleared. EditPlansAndRefreshIdeas is a separate helper that edits a prepared
 * set of plans and then calls the idea and keyword endpoints for the plans that came back without
 * errors.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Qianchuan;
using Prilarix.QianChuan.Client.Controls.Target;
using Prilarix.QianChuan.Client.Controls.Target.Models.Data;
using QuaveNor;
using QuaveNor.Feed.Qianchuan;
using EGender = QuaveNor.Feed.Qianchuan.EGender;
using EPlatformType = QuaveNor.Feed.Qianchuan.EPlatformType;
using QuaveNor.Ellanix.V4;
using L19W7yWKaFCBLiGyqI;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Runtime.CompilerServices;

namespace Prilarix.QianChuan.Client.Controls
{
    public partial class PlanControl : MainControlContent
    {
        /// <summary>
        /// Sends every PlanEdit in item.keys for item.accId in one Plan.Edit call and, on success,
        /// follows up per plan. planIds is the caller's list and is only appended to, so any ids
        /// already in it on entry are also passed to the final idea calls. Always returns
        /// ProgressState.Success, even when the edit call fails; failures show only in the log.
        /// </summary>
        private ProgressState EditPlansAndRefreshIdeas(SelectedIndex<PlanEdit> item, Prilarix.Common.Progress sp, List<long> planIds)
        {
            var d = QuaveNor.Feed.Qianchuan.Plan.Edit(item.accId, item.keys.ToArray());

            // errorlist
            if (d.Status == EStatus.Success)
            {
                // Blocks the calling thread for 1500 ms before any follow-up request is made.
                Thread.Sleep(1500);
                foreach (var d_o_d in d.Datas)
                {
                    // A plan with a non-empty ErrorList is logged by its first error only and is
                    // kept out of planIds, so none of the follow-up calls touch it.
                    if (d_o_d.ErrorList != null && d_o_d.ErrorList.Count > 0)
                    {
                        sp.WriteLog(Common.Extensions.EnumExtensions.ToDesc(Common.EPlatform.千川), item.accId.ToString(), string.Format(Alug1yBJKNGtKrmXmb.QGMVo7htPy(51952), d_o_d.ErrorList.First().ObjectId), d_o_d.ErrorList.First().ErrorCode.ToString(), d_o_d.ErrorList.First().ErrorMessage);
                    }
                    else
                    {
                        // PlanId is nullable; .Value throws InvalidOperationException if a result
                        // without errors carries no id.
                        planIds.Add(d_o_d.PlanId.Value);
                        QuaveNor.Feed.Qianchuan.Plan.PlanIdeaInfoList(item.accId, d_o_d.PlanId.Value);
                        // Only search-scene plans get the keyword calls: Keywords.DeletePlan with
                        // a write auth for the account, then Keywords.KeywordList filtered to the
                        // same plan id.
                        if (d_o_d.MarketingScene == EMarketingScene.Search)
                        {
                            QuaveNor.Feed.Qianchuan.Keywords.DeletePlan(QuaveNor.Auth.GetAuth(Common.EPlatform.千川, item.accId, QuaveNor.DataOperation.Write, 0), new long[] { d_o_d.PlanId.Value });
                            QuaveNor.Feed.Qianchuan.Keywords.KeywordList(item.accId, new QuaveNor.Feed.Qianchuan.KeywordList { PlanId = d_o_d.PlanId });
                        }
                    }
                }

                // Skipped when no id was collected and none was passed in, so the idea calls never
                // receive an empty id array.
                if (planIds.Count > 0)
                {
                    // Both idea calls take the whole planIds array once, after the loop, rather
                    // than once per plan; Idea.List runs with DataOperation.Update.
                    QuaveNor.Feed.Qianchuan.Idea.DeletePlanIdea(QuaveNor.Auth.GetAuth(Common.EPlatform.千川, item.accId, QuaveNor.DataOperation.Write, 0), planIds.ToArray());
                    QuaveNor.Feed.Qianchuan.Idea.List(item.accId, new QuaveNor.Feed.Qianchuan.IdeaList { PlanIds = planIds.ToArray() }, QuaveNor.DataOperation.Update);
                }
            }

            // Fails
            if (d.Status != EStatus.Success)
            {
                // When the whole call fails, each Fail is mapped back to its PlanEdit in item.keys
                // by GetItem, so the log line carries that plan's id.
                foreach (var d_f in d.Fails)
                {
                    sp.WriteLog(Common.Extensions.EnumExtensions.ToDesc(Common.EPlatform.千川), item.accId.ToString(), d_f.GetItem<PlanEdit>(item.keys).PlanId.ToString(), d_f.Code.ToString(), d_f.Message);
                }
            }
            return ProgressState.Success;
        }

        /// <summary>
        /// Handler for bulk retargeting-tag edits: collects include and exclude tag ids from a
        /// modal RetargetingTagsView, then replaces both lists on every selected plan.
        /// </summary>
        private void TargetEditTag(object sender, RoutedEventArgs e)
        {
            // Both lists are reassigned only inside the SelectionData callback; because the later
            // lambdas capture the variables themselves, they read whatever the dialog last
            // assigned, not the empty lists created here.
            var _Inc = new List<long>();
            var _Exc = new List<long>();

            var wd = new WindowView<RetargetingTagsView>(new RetargetingTagsView().Config(w =>
            {
                w.SelectionData += v =>
                {
                    // The selection is keyed by district; each entry is cast to IndexName and its
                    // Key is taken as the tag id, so an entry of any other type throws
                    // InvalidCastException.
                    var sa1 = v[RetargetingTagsDistrict.RetargetingTags];
                    var sa2 = v[RetargetingTagsDistrict.RetargetingTagsExclude];
                    _Inc = sa1.Select(ss => ((IndexName)ss).Key).ToList();
                    _Exc = sa2.Select(ss => ((IndexName)ss).Key).ToList();
                };
            }))
            {
                Header = "批量编辑 - 定向包"
            };
            // These initial strings are built from _Inc and _Exc before the dialog opens, when the
            // callback has not yet run.
            wd.InitialTargetString("RetargetingTags", string.Join(",", _Inc));
            wd.InitialTargetString("RetargetingTagsExclude", string.Join(",", _Exc));
            wd.ShowDialog();

            // Cancelling or closing the dialog (DialogResult false or null) leaves all plans
            // untouched.
            if (wd.DialogResult != true) return;

            // Do receives a factory that turns the selection into one Progress per chunk; the edit
            // itself runs later, when each Progress's StartRunFunction is invoked.
            Do((SelectedIndex<long> item) =>
            {
                var source = new List<IProgress>();
                // Chunk size 1 means, for example, keys [11, 12, 13] yield three Progress objects,
                // each editing a single plan.
                foreach (var _a in ListSplitHelper<long>.SplitByCount(item.keys, 1))
                {
                    var sp = new Progress();
                    var planEditor = new List<PlanEdit>();

                    sp.StartRunFunction = (p, parent) =>
                    {
                        foreach (var com1 in _a)
                        {
                            // _IsBatchEditing is a field shared by all tasks in the run: the first
                            // task that sees it true sends _BatchEditPlan with the new tags
                            // instead of loading its own plan, then clears it, so every later plan
                            // is loaded by id.
                            if (!_IsBatchEditing)
                            {
                                // If the plan can't be loaded, a message box is shown and this
                                // task returns Fail without calling Plan.Edit; other chunks have
                                // their own Progress and still run.
                                if (!GetPlanById(item.accId, com1, out var its))
                                {
                                    JwMessageBox.Show(Alug1yBJKNGtKrmXmb.QGMVo7htPy(23518));
                                    return ProgressState.Fail;
                                }

                                // Both tag lists are replaced wholesale with fresh arrays, so tags
                                // not picked in the dialog are dropped from the plan.
                                its.Audience.RetargetingTagsInclude = _Inc.ToArray();
                                its.Audience.RetargetingTagsExclude = _Exc.ToArray();
                                its.PlanName = null;

                                planEditor.Add(its);
                            }
                            else
                            {
                                // The same edits go onto the _BatchEditPlan field itself, so the
                                // object still holds the new tags after this task ends.
                                _BatchEditPlan.Audience.RetargetingTagsInclude = _Inc.ToArray();
                                _BatchEditPlan.Audience.RetargetingTagsExclude = _Exc.ToArray();
                                _BatchEditPlan.PlanName = null;

                                planEditor.Add(_BatchEditPlan);
                                _IsBatchEditing = false;
                            }
                        }

                        // 一次修改一个计划
                        var d = QuaveNor.Feed.Qianchuan.Plan.Edit(item.accId, planEditor.ToArray());

                        // errorlist
                        if (d.Status == EStatus.Success)
                        {
                            foreach (var d_o_d in d.Datas)
                            {
                                // Only the first entry of a non-empty ErrorList is logged, with
                                // the object id placed between the two fixed text pieces.
                                if (d_o_d.ErrorList != null && d_o_d.ErrorList.Count > 0)
                                    sp.WriteLog(
                                        Common.Extensions.EnumExtensions.ToDesc(Common.EPlatform.千川),
                                        item.accId.ToString(),
                                        Alug1yBJKNGtKrmXmb.QGMVo7htPy(2950) + d_o_d.ErrorList.First().ObjectId + Alug1yBJKNGtKrmXmb.QGMVo7htPy(2958),
                                        d_o_d.ErrorList.First().ErrorCode.ToString(),
                                        d_o_d.ErrorList.First().ErrorMessage
                                    );
                            }
                        }

                        // Fails
                        if (d.Status != EStatus.Success)
                        {
                            // GetItem maps a Fail back to its key in this chunk (_a), which identifies
                            // the plan id in the log.
                            foreach (var d_f in d.Fails)
                            {
                                sp.WriteLog(
                                    Common.Extensions.EnumExtensions.ToDesc(Common.EPlatform.千川),
                                    item.accId.ToString(),
                                    Alug1yBJKNGtKrmXmb.QGMVo7htPy(2950) + d_f.GetItem<long>(_a) + Alug1yBJKNGtKrmXmb.QGMVo7htPy(2958),
                                    d_f.Code.ToString(),
                                    d_f.Message
                                );
                            }
                        }
                        // Returns Success whether or not Plan.Edit succeeded; the outcome is
                        // visible only through the log written above.
                        return ProgressState.Success;
                    };
                    source.Add(sp);
                }
                return source;
            });
        }

        /// <summary>
        /// Handler for region edits: reads the TargetRegionData chosen in the sender ComboBox and
        /// writes district, city and location type onto each selected plan.
        /// </summary>
        private void TargetEditRegionType(object sender, RoutedEventArgs e)
        {
            // The sender must be a ComboBox whose SelectedValue is a TargetRegionData; otherwise
            // cb is null or the cast throws before any task is created.
            var cb = sender as ComboBox;
            // value is read once at click time and shared by every task in this run.
            var value = (TargetRegionData)cb.SelectedValue;

            Do((SelectedIndex<long> item) =>
            {
                var source = new List<IProgress>();
                foreach (var _a in ListSplitHelper<long>.SplitByCount(item.keys, 1))
                {
                    var planEditor = new List<PlanEdit>();
                    var sp = new Progress();

                    sp.StartRunFunction = (p, parent) =>
                    {
                        foreach (var com1 in _a)
                        {
                            if (!_IsBatchEditing)
                            {
                                // A plan that can't be loaded stops only this chunk's task, after
                                // a message box; no edit is sent for it.
                                if (!GetPlanById(item.accId, com1, out var its))
                                {
                                    JwMessageBox.Show(Alug1yBJKNGtKrmXmb.QGMVo7htPy(23518));
                                    return ProgressState.Fail;
                                }

                                // RegionType is nullable; .Value throws InvalidOperationException
                                // inside StartRunFunction if no region type is set, before
                                // Plan.Edit is reached.
                                its.Audience.District = value.RegionType.Value;
                                its.Audience.City = value.Region;
                                its.Audience.LocationType = value.LocationType;
                                its.PlanName = null;

                                planEditor.Add(its);
                            }
                            else
                            {
                                // The batch branch writes the same three region fields onto
                                // _BatchEditPlan and then clears the flag, so only one task in the
                                // run takes this branch.
                                _BatchEditPlan.Audience.District = value.RegionType.Value;
                                _BatchEditPlan.Audience.City = value.Region;
                                _BatchEditPlan.Audience.LocationType = value.LocationType;
                                _BatchEditPlan.PlanName = null;

                                planEditor.Add(_BatchEditPlan);
                                _IsBatchEditing = false;
                            }
                        }

                        // 一次修改一个计划
                        var d = QuaveNor.Feed.Qianchuan.Plan.Edit(item.accId, planEditor.ToArray());

                        // errorlist
                        if (d.Status == EStatus.Success)
                        {
                            foreach (var d_o_d in d.Datas)
                            {
                                // Per-plan errors arrive inside a successful response; only the
                                // first error of each result is written to the log.
                                if (d_o_d.ErrorList != null && d_o_d.ErrorList.Count > 0)
                                    sp.WriteLog(Common.Extensions.EnumExtensions.ToDesc(Common.EPlatform.千川), item.accId.ToString(), Alug1yBJKNGtKrmXmb.QGMVo7htPy(2950) + d_o_d.ErrorList.First().ObjectId + Alug1yBJKNGtKrmXmb.QGMVo7htPy(2958), d_o_d.ErrorList.First().ErrorCode.ToString(), d_o_d.ErrorList.First().ErrorMessage);
                            }
                        }

                        // Fails
                        if (d.Status != EStatus.Success)
                        {
                            foreach (var d_f in d.Fails)
                            {
                                // On a failed call, GetItem maps each Fail to its id in this
                                // one-id chunk for the log line.
                                sp.WriteLog(Common.Extensions.EnumExtensions.ToDesc(Common.EPlatform.千川), item.accId.ToString(), Alug1yBJKNGtKrmXmb.QGMVo7htPy(2950) + d_f.GetItem<long>(_a) + Alug1yBJKNGtKrmXmb.QGMVo7htPy(2958), d_f.Code.ToString(), d_f.Message);
                            }
                        }
                        return ProgressState.Success;
                    };
                    source.Add(sp);
                }
                return source;
            });
        }

        /// <summary>
        /// Handler for gender edits: the value chosen in the sender ComboBox's SelectedValue is
        /// written to Audience.Gender on each selected plan.
        /// </summary>
        private void TargetEditGender(object sender, RoutedEventArgs e)
        {
            var cb = sender as ComboBox;
            // SelectedValue must hold an EGender of the QuaveNor.Feed.Qianchuan type aliased
            // above; anything else makes the cast throw before Do is called.
            var value = (EGender)cb.SelectedValue;

            Do((SelectedIndex<long> item) =>
            {
                var source = new List<IProgress>();
                foreach (var _a in ListSplitHelper<long>.SplitByCount(item.keys, 1))
                {
                    var planEditor = new List<PlanEdit>();
                    var sp = new Progress();

                    sp.StartRunFunction = (p, parent) =>
                    {
                        foreach (var com1 in _a)
                        {
                            // Same shared-flag rule as the other handlers: only the first task
                            // that finds _IsBatchEditing true uses _BatchEditPlan.
                            if (!_IsBatchEditing)
                            {
                                if (!GetPlanById(item.accId, com1, out var its))
                                {
                                    JwMessageBox.Show(Alug1yBJKNGtKrmXmb.QGMVo7htPy(23518));
                                    return ProgressState.Fail;
                                }

                                // Only Gender changes on the loaded plan; every other Audience
                                // field is sent back as loaded, and PlanName is cleared.
                                its.Audience.Gender = value;
                                its.PlanName = null;

                                planEditor.Add(its);
                            }
                            else
                            {
                                // The batch plan receives the same gender, then the flag is
                                // cleared so later tasks load their plans by id.
                                _BatchEditPlan.Audience.Gender = value;
                                _BatchEditPlan.PlanName = null;
                                planEditor.Add(_BatchEditPlan);
                                _IsBatchEditing = false;
                            }
                        }

                        // 一次修改一个计划
                        var d = QuaveNor.Feed.Qianchuan.Plan.Edit(item.accId, planEditor.ToArray());

                        // errorlist
                        if (d.Status == EStatus.Success)
                        {
                            foreach (var d_o_d in d.Datas)
                            {
                                // The first error of each failing result is logged with the
                                // account id and error code.
                                if (d_o_d.ErrorList != null && d_o_d.ErrorList.Count > 0)
                                    sp.WriteLog(Common.Extensions.EnumExtensions.ToDesc(Common.EPlatform.千川), item.accId.ToString(), Alug1yBJKNGtKrmXmb.QGMVo7htPy(2950) + d_o_d.ErrorList.First().ObjectId + Alug1yBJKNGtKrmXmb.QGMVo7htPy(2958), d_o_d.ErrorList.First().ErrorCode.ToString(), d_o_d.ErrorList.First().ErrorMessage);
                            }
                        }

                        // Fails
                        if (d.Status != EStatus.Success)
                        {
                            foreach (var d_f in d.Fails)
                            {
                                // Each whole-call failure is logged against the plan id GetItem
                                // resolves from this chunk.
                                sp.WriteLog(Common.Extensions.EnumExtensions.ToDesc(Common.EPlatform.千川), item.accId.ToString(), Alug1yBJKNGtKrmXmb.QGMVo7htPy(2950) + d_f.GetItem<long>(_a) + Alug1yBJKNGtKrmXmb.QGMVo7htPy(2958), d_f.Code.ToString(), d_f.Message);
                            }
                        }
                        return ProgressState.Success;
                    };
                    source.Add(sp);
                }
                return source;
            });
        }

        /// <summary>
        /// Handler for Douyin data-package edits: the list of EMarketingGoal values in the sender
        /// ComboBox's Tag becomes Audience.DouyinDataPackage on each selected plan.
        /// </summary>
        private void TargetEditMarketingGoal(object sender, RoutedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            // Unlike the region and gender handlers, the new value comes from Tag, not
            // SelectedValue, so the control must already hold the chosen list in Tag when the
            // event fires; a null or wrongly typed Tag throws here or in ToArray.
            var value = (List<EMarketingGoal>)cb.Tag;

            Do((SelectedIndex<long> item) =>
            {
                var source = new List<IProgress>();
                foreach (var _a in ListSplitHelper<long>.SplitByCount(item.keys, 1))
                {
                    var planEditor = new List<PlanEdit>();
                    var sp = new Progress();

                    sp.StartRunFunction = (p, parent) =>
                    {
                        foreach (var com1 in _a)
                        {
                            if (!_IsBatchEditing)
                            {
                                if (!GetPlanById(item.accId, com1, out var its))
                                {
                                    JwMessageBox.Show(Alug1yBJKNGtKrmXmb.QGMVo7htPy(23518));
                                    return ProgressState.Fail;
                                }

                                // ToArray copies the list for each plan, so later changes to the
                                // Tag list don't alter arrays already assigned.
                                its.Audience.DouyinDataPackage = value.ToArray();
                                its.PlanName = null;

                                planEditor.Add(its);
                            }
                            else
                            {
                                // The batch plan gets its own copy of the list, and the flag is
                                // cleared afterwards.
                                _BatchEditPlan.Audience.DouyinDataPackage = value.ToArray();
                                _BatchEditPlan.PlanName = null;
                                planEditor.Add(_BatchEditPlan);
                                _IsBatchEditing = false;
                            }
                        }

                        // 一次修改一个计划
                        var d = QuaveNor.Feed.Qianchuan.Plan.Edit(item.accId, planEditor.ToArray());

                        // errorlist
                        if (d.Status == EStatus.Success)
                        {
                            foreach (var d_o_d in d.Datas)
                            {
                                // Only the first error of a result with a non-empty ErrorList
                                // reaches the log.
                                if (d_o_d.ErrorList != null && d_o_d.ErrorList.Count > 0)
                                    sp.WriteLog(Common.Extensions.EnumExtensions.ToDesc(Common.EPlatform.千川), item.accId.ToString(), Alug1yBJKNGtKrmXmb.QGMVo7htPy(2950) + d_o_d.ErrorList.First().ObjectId + Alug1yBJKNGtKrmXmb.QGMVo7htPy(2958), d_o_d.ErrorList.First().ErrorCode.ToString(), d_o_d.ErrorList.First().ErrorMessage);
                            }
                        }

                        // Fails
                        if (d.Status != EStatus.Success)
                        {
                            foreach (var d_f in d.Fails)
                            {
                                // Each whole-call failure is logged against the id GetItem
                                // resolves from this chunk.
                                sp.WriteLog(Common.Extensions.EnumExtensions.ToDesc(Common.EPlatform.千川), item.accId.ToString(), Alug1yBJKNGtKrmXmb.QGMVo7htPy(2950) + d_f.GetItem<long>(_a) + Alug1yBJKNGtKrmXmb.QGMVo7htPy(2958), d_f.Code.ToString(), d_f.Message);
                            }
                        }
                        return ProgressState.Success;
                    };
                    source.Add(sp);
                }
                return source;
            });
        }

        /// <summary>
        /// Handler for age edits: the list of EAge values in the sender ComboBox's Tag replaces
        /// Audience.Age on each selected plan.
        /// </summary>
        private void TargetEditAge(object sender, RoutedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            // As with the data-package handler, the value comes from Tag and is read once, at
            // click time, for all tasks.
            var value = (List<EAge>)cb.Tag;

            Do((SelectedIndex<long> item) =>
            {
                var source = new List<IProgress>();
                foreach (var _a in ListSplitHelper<long>.SplitByCount(item.keys, 1))
                {
                    var planEditor = new List<PlanEdit>();
                    var sp = new Progress();

                    sp.StartRunFunction = (p, parent) =>
                    {
                        foreach (var com1 in _a)
                        {
                            if (!_IsBatchEditing)
                            {
                                // A plan that can't be loaded ends this chunk's task with Fail
                                // after a message box; Plan.Edit is not called for it.
                                if (!GetPlanById(item.accId, com1, out var its))
                                {
                                    JwMessageBox.Show(Alug1yBJKNGtKrmXmb.QGMVo7htPy(23518));
                                    return ProgressState.Fail;
                                }

                                // The age list is replaced wholesale: ages missing from Tag are
                                // removed from the plan.
                                its.Audience.Age = value.ToArray();
                                its.PlanName = null;

                                planEditor.Add(its);
                            }
                            else
                            {
                                // The batch plan gets the same ages; clearing the flag afterwards
                                // keeps every later task on the load-by-id path.
                                _BatchEditPlan.Audience.Age = value.ToArray();
                                _BatchEditPlan.PlanName = null;
                                planEditor.Add(_BatchEditPlan);
                                _IsBatchEditing = false;
                            }
                        }

                        // 一次修改一个计划
                        var d = QuaveNor.Feed.Qianchuan.Plan.Edit(item.accId, planEditor.ToArray());

                        // errorlist
                        if (d.Status == EStatus.Success)
                        {
                            foreach (var d_o_d in d.Datas)
                            {
                                // The first error of each failing result is logged with the
                                // account id and error code.
                                if (d_o_d.ErrorList != null && d_o_d.ErrorList.Count > 0)
                                    sp.WriteLog(Common.Extensions.EnumExtensions.ToDesc(Common.EPlatform.千川), item.accId.ToString(), Alug1yBJKNGtKrmXmb.QGMVo7htPy(2950) + d_o_d.ErrorList.First().ObjectId + Alug1yBJKNGtKrmXmb.QGMVo7htPy(2958), d_o_d.ErrorList.First().ErrorCode.ToString(), d_o_d.ErrorList.First().ErrorMessage);
                            }
                        }

                        // Fails
                        if (d.Status != EStatus.Success)
                        {
                            foreach (var d_f in d.Fails)
                            {
                                // On a failed call, each Fail is logged against the plan id from
                                // this one-id chunk.
                                sp.WriteLog(Common.Extensions.EnumExtensions.ToDesc(Common.EPlatform.千川), item.accId.ToString(), Alug1yBJKNGtKrmXmb.QGMVo7htPy(2950) + d_f.GetItem<long>(_a) + Alug1yBJKNGtKrmXmb.QGMVo7htPy(2958), d_f.Code.ToString(), d_f.Message);
                            }
                        }
                        return ProgressState.Success;
                    };
                    source.Add(sp);
                }
                return source;
            });
        }

        /// <summary>
        /// Handler for platform edits: the list of EPlatformType values in the sender ComboBox's
        /// Tag replaces Audience.Platform on each selected plan.
        /// </summary>
        private void TargetEditPlatform(object sender, RoutedEventArgs e)
        {
            var cb = sender as ComboBox;
            // EPlatformType is the QuaveNor.Feed.Qianchuan type aliased above, and the Tag must
            // hold a list of exactly that type or the cast throws.
            var value = (List<EPlatformType>)cb.Tag;

            Do((SelectedIndex<long> item) =>
            {
                var source = new List<IProgress>();
                foreach (var _a in ListSplitHelper<long>.SplitByCount(item.keys, 1))
                {
                    var planEditor = new List<PlanEdit>();
                    var sp = new Progress();

                    sp.StartRunFunction = (p, parent) =>
                    {
                        foreach (var com1 in _a)
                        {
                            if (!_IsBatchEditing)
                            {
                                if (!GetPlanById(item.accId, com1, out var its))
                                {
                                    JwMessageBox.Show(Alug1yBJKNGtKrmXmb.QGMVo7htPy(23518));
                                    return ProgressState.Fail;
                                }

                                // A fresh array is built for each plan, so the plans never share
                                // one array instance.
                                its.Audience.Platform = value.ToArray();
                                its.PlanName = null;
                                planEditor.Add(its);
                            }
                            else
                            {
                                // The batch plan receives the same platforms, and the flag is
                                // cleared afterwards.
                                _BatchEditPlan.Audience.Platform = value.ToArray();
                                _BatchEditPlan.PlanName = null;
                                planEditor.Add(_BatchEditPlan);
                                _IsBatchEditing = false;
                            }
                        }

                        // 一次修改一个计划
                        var d = QuaveNor.Feed.Qianchuan.Plan.Edit(item.accId, planEditor.ToArray());

                        // errorlist
                        if (d.Status == EStatus.Success)
                        {
                            foreach (var d_o_d in d.Datas)
                            {
                                // Only the first entry of a non-empty ErrorList is logged for each
                                // result.
                                if (d_o_d.ErrorList != null && d_o_d.ErrorList.Count > 0)
                                    sp.WriteLog(Common.Extensions.EnumExtensions.ToDesc(Common.EPlatform.千川), item.accId.ToString(), Alug1yBJKNGtKrmXmb.QGMVo7htPy(2950) + d_o_d.ErrorList.First().ObjectId + Alug1yBJKNGtKrmXmb.QGMVo7htPy(2958), d_o_d.ErrorList.First().ErrorCode.ToString(), d_o_d.ErrorList.First().ErrorMessage);
                            }
                        }

                        // Fails
                        if (d.Status != EStatus.Success)
                        {
                            foreach (var d_f in d.Fails)
                            {
                                // On a failed call, each Fail is logged against the id GetItem
                                // resolves from this chunk.
                                sp.WriteLog(Common.Extensions.EnumExtensions.ToDesc(Common.EPlatform.千川), item.accId.ToString(), Alug1yBJKNGtKrmXmb.QGMVo7htPy(2950) + d_f.GetItem<long>(_a) + Alug1yBJKNGtKrmXmb.QGMVo7htPy(2958), d_f.Code.ToString(), d_f.Message);
                            }
                        }
                        // As in every handler here, the task reports Success even when the edit
                        // failed; only a plan that couldn't be loaded yields Fail.
                        return ProgressState.Success;
                    };
                    source.Add(sp);
                }
                return source;
            });
        }
    }
}
