/*
 * Publishes a copied tree of ad groups, plans and creatives into a target account, and supplies
 * the small predicate and UI-update objects that the rest of ModuleNewCopy hands to Find, FindAll
 * and similar calls. GroupPublisher.PublishGroup takes one source group and either reuses or
 * creates its target group. It then does the same for each plan that carries the old group id, and
 * then sends that plan's creatives, writing a status and tooltip onto each matching tree row. Its
 * counters and result list are shared across calls, and ids resolve in order: the group id before
 * its plans, and the plan id before its creatives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using GroupEdit = global::QuaveNor.Model.GroupTtEdit;
using IdeaEdit = global::QuaveNor.Model.IdeaTtEdit;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;
using GroupList = global::QuaveNor.Model.GroupList;
using PlanList = global::QuaveNor.Model.PlanTtList;
using IdeaList = global::QuaveNor.Model.IdeaTtList;

using CustomCreativeList = global::QuaveNor.Toutiao.Api.CreativeService.CustomCreativeList;
namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 复制目标
    /// </summary>
    public partial class ModuleNewCopy : UserControlPopup, IResultFilter<HashSet<NewCopyDataItem>>
    {
        private sealed partial class bi
        {
            /// <summary>
            /// Binds DataGrid_Default on aes to tSource and only then enables the submit button, so
            /// submit becomes available once the grid has its rows.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ApplyItemsSource()
            {
                this.aes.DataGrid_Default.ItemsSource = this.tSource;
                this.aes.EnableSubmit();
            }
        }

        #region 方法

        /// <summary>
        /// Matches rows whose ParentKey equals key; string equality is ordinal, so a null key
        /// matches only rows whose ParentKey is null.
        /// </summary>
        private sealed class ParentKeyFilter
        {
            public string key;

            public Func<NewCopyDataItem, bool> predicate;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool Matches(NewCopyDataItem a)
            {
                return a.ParentKey == this.key;
            }
        }

        /// <summary>
        /// Matches the direct children of dataItem, that is, rows whose ParentKey is dataItem's
        /// Key.
        /// </summary>
        private sealed class ChildItemFilter
        {
            public NewCopyDataItem dataItem;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsChild(NewCopyDataItem a)
            {
                return a.ParentKey == this.dataItem.Key;
            }
        }

        /// <summary>
        /// IsParent finds the row whose Key is dataItem's ParentKey. Once parent holds that row,
        /// IsChildOfParent matches all of parent's children, dataItem included.
        /// </summary>
        private sealed class ParentItemFilter
        {
            public NewCopyDataItem dataItem;

            public NewCopyDataItem parent;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsParent(NewCopyDataItem a)
            {
                return this.dataItem.ParentKey == a.Key;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsChildOfParent(NewCopyDataItem a)
            {
                return a.ParentKey == this.parent.Key;
            }
        }

        /// <summary>
        /// Carries the state of one publishing run. publishCount drives the progress display
        /// against allCount, publishSuccessCount and results collect outcomes, and plans and
        /// ideaEdits are the source edits searched by old group and plan id. Reuse one instance for
        /// all groups of a run so the counters keep adding up.
        /// </summary>
        private sealed class GroupPublisher
        {
            /// <summary>
            /// Incremented before the work runs: once per group, once per plan, and once per plan
            /// whose creatives are sent. For example, a group with two plans that both publish and
            /// both have creatives raises it by five.
            /// </summary>
            public int publishCount;

            /// <summary>
            /// Total passed to SetLoadingContent together with publishCount; this class never
            /// changes it.
            /// </summary>
            public double allCount;

            /// <summary>
            /// Counts a group or plan once, whether it was already published, reused by name or
            /// newly created. It also adds one for each plan whose creative batch was created.
            /// Failures add nothing.
            /// </summary>
            public int publishSuccessCount;

            /// <summary>
            /// Receives one failed Result for each failed group, plan or creative batch, carrying
            /// the platform or exception message; successes add nothing here.
            /// </summary>
            public List<Result<ModuleAccountCopyItem>> results;

            /// <summary>
            /// Source plan edits. A plan belongs to a group when its GroupId matches, and
            /// PublishGroup puts GroupId back to the old group id after each plan Add.
            /// </summary>
            public List<PlanEdit> plans;

            /// <summary>
            /// Source creative edits. Only the first edit whose PlanId equals a plan's old id is
            /// used for that plan, because List.Find returns the first match or null.
            /// </summary>
            public List<IdeaEdit> ideaEdits;

            public ModuleNewCopy owner;

            /// <summary>
            /// Publishes one group and everything under it. An exception from the group Add is
            /// handled locally. One thrown while adding plans or creatives reaches the outer catch,
            /// which logs it and stops the rest of this group's plans without recording a result.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void PublishGroup(GroupEdit group)
            {
                try
                {
                    // groupMatch captures the old group id, so the row lookup and the plan filter
                    // both match on the source id.
                    var groupMatch = new GroupMatcher();
                    long gId = 0;
                    this.publishCount++;
                    this.owner.SetLoadingContent(this.allCount, this.publishCount);
                    groupMatch.oldGroupId = group.GroupId;
                    // Finds the Group row whose target MaterialId equals the source group id; its
                    // PublishStatus and MatchStatus choose among the three paths below.
                    var dataItem = QuaveNor.Extensions.Find<NewCopyDataItem>(this.owner.treeRows, new Func<NewCopyDataItem, bool>(groupMatch.IsGroupItem));
                    // A row already marked published is not added again: the target group id is
                    // resolved from the row's target name and counted as a success.
                    if (dataItem.PublishStatus == ENewCopyPublishStatus.Success)
                    {
                        gId = this.owner.GetGroupIdByName(dataItem.TargetValue.Value.ToString());
                        this.publishSuccessCount++;
                    }

                    if (dataItem.PublishStatus != ENewCopyPublishStatus.Success)
                    {
                        // A Warn match is treated as reusable: the id comes from the name lookup,
                        // the row is marked published, and nothing is created.
                        if (dataItem.MatchStatus == ENewCopyMatchStatus.Warn)
                        {
                            gId = this.owner.GetGroupIdByName(dataItem.TargetValue.Value.ToString());
                            dataItem.PublishStatus = ENewCopyPublishStatus.Success;
                            dataItem.PublishStatusToolTip = "复用原华广告组";
                            this.publishSuccessCount++;
                        }
                        else
                        {
                            string msg = string.Empty;
                            try
                            {
                                // Sends the single source group edit to the target account. On a
                                // non-normal status, the first Fails message (when present)
                                // replaces the generic text, the row is marked failed, and the
                                // method returns, so none of this group's plans are attempted.
                                var res = QuaveNor.Toutiao.Group.Add(this.owner.targetAccount, new GroupEdit[] {group});
                                if (res.Status != EStatus.Normal)
                                {
                                    msg = "平台响应错误,详细请查看日志";
                                    if (res.Fails.Length != 0)
                                    {
                                        msg = res.Fails[0].Message;
                                    }

                                    this.results.Add(new Result<ModuleAccountCopyItem>().Fail(msg));
                                    dataItem.PublishStatus = ENewCopyPublishStatus.Fail;
                                    dataItem.PublishStatusToolTip = msg;
                                    return;
                                }
                                else
                                {
                                    // Collects the new group ids, waits one second and reads the
                                    // groups back by those ids. It then passes the old and new
                                    // group ids with both accounts to OldCopyDataManager before
                                    // marking the row published.
                                    var list = new List<long>();
                                    foreach (var groupInfo in res.Datas)
                                    {
                                        list.Add(groupInfo.GroupId.Value);
                                    }

                                    Thread.Sleep(1000);
                                    QuaveNor.Toutiao.Group.List(this.owner.targetAccount,
                                        new GroupList {Ids = list.ToArray()});
                                    OldCopyDataManager.GroupChangeId(this.owner.sourceAccount, groupMatch.oldGroupId, this.owner.targetAccount, list.First(), true);
                                    dataItem.PublishStatus = ENewCopyPublishStatus.Success;
                                    dataItem.PublishStatusToolTip = "新发布推广组";
                                    this.publishSuccessCount++;
                                    // gId takes the first returned group's id, or 0 if it has
                                    // none; every plan below is attached to it.
                                    gId = res.Datas[0].GroupId.GetValueOrDefault();
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any exception from the Add, the read-back or the id recording is
                                // logged and handled like a platform failure, ending this group
                                // before its plans.
                                NLogHelper.Default.Error("创建组报错", ex);
                                msg = ex.Message;
                                this.results.Add(new Result<ModuleAccountCopyItem>().Fail(msg));
                                dataItem.PublishStatus = ENewCopyPublishStatus.Fail;
                                dataItem.PublishStatusToolTip = msg;
                                return;
                            }
                        }
                    }

                    // Plans are picked by a GroupId equal to the old group id, which is why each
                    // plan's GroupId is restored after its Add.
                    foreach (var plan in this.plans.FindAll(new Predicate<PlanEdit>(groupMatch.IsPlanOfGroup)))
                    {
                        var planMatch = new PlanMatcher();
                        this.publishCount++;
                        this.owner.SetLoadingContent(this.allCount, this.publishCount);
                        long pId = 0;
                        planMatch.oldPlanId = plan.PlanId;
                        // Finds this plan's row by old plan id. A row already marked published, or
                        // one with a Warn match, resolves pId by name within gId instead of being
                        // added.
                        var dataItem2 =
                            QuaveNor.Extensions.Find<NewCopyDataItem>(this.owner.treeRows, new Func<NewCopyDataItem, bool>(planMatch.IsPlanItem));
                        if (dataItem2.PublishStatus == ENewCopyPublishStatus.Success)
                        {
                            pId = this.owner.GetPlanIdByName(dataItem2.TargetValue.Value.ToString(), gId);
                            this.publishSuccessCount++;
                        }

                        if (dataItem2.PublishStatus != ENewCopyPublishStatus.Success)
                        {
                            if (dataItem2.MatchStatus == ENewCopyMatchStatus.Warn)
                            {
                                pId = this.owner.GetPlanIdByName(dataItem2.TargetValue.Value.ToString(), gId);
                                dataItem2.PublishStatus = ENewCopyPublishStatus.Success;
                                dataItem2.PublishStatusToolTip = "复用原华广告组";
                                this.publishSuccessCount++;
                            }
                            else
                            {
                                // The source plan edit is retargeted in place: it gets the new
                                // group id and the target account, and for OCPC bidding AdjustCpa
                                // is set to "1" before the Add.
                                plan.GroupId = gId;
                                plan.AccountId = this.owner.targetAccount;
                                if (plan.SmartBidType == EAutoBidType.OCPC)
                                {
                                    plan.AdjustCpa = "1";
                                }

                                var res2 = QuaveNor.Toutiao.Plan.Add(this.owner.targetAccount, new PlanEdit[] {plan});
                                // A failed plan Add marks the row failed, records the message,
                                // restores the old GroupId and moves on to the next plan, skipping
                                // this plan's creatives.
                                if (res2.Status != EStatus.Normal)
                                {
                                    var msg = "平台响应错误,详细请查看日志";
                                    if (res2.Fails.Length != 0)
                                    {
                                        msg = res2.Fails[0].Message;
                                    }

                                    dataItem2.PublishStatus = ENewCopyPublishStatus.Fail;
                                    dataItem2.PublishStatusToolTip = msg;
                                    this.results.Add(new Result<ModuleAccountCopyItem>().Fail(msg));
                                    plan.GroupId = groupMatch.oldGroupId.Value;
                                    continue;
                                }
                                else
                                {
                                    // After a two-second wait and a read-back, the new plan id is
                                    // passed to OldCopyDataManager along with the old plan id and
                                    // gId. The edit's GroupId is then put back to the source
                                    // value.
                                    var list2 = new List<long>();
                                    foreach (var planInfo in res2.Datas)
                                    {
                                        list2.Add(planInfo.PlanId.Value);
                                    }

                                    Thread.Sleep(2000);
                                    QuaveNor.Toutiao.Plan.List(this.owner.targetAccount,
                                        new PlanList {Ids = list2.ToArray()});
                                    OldCopyDataManager.GroupChangeId(this.owner.sourceAccount, planMatch.oldPlanId, this.owner.targetAccount, list2.First(), false);
                                    OldCopyDataManager.PlanChangeId(this.owner.sourceAccount, planMatch.oldPlanId, this.owner.targetAccount, list2.First(), gId);
                                    dataItem2.PublishStatus = ENewCopyPublishStatus.Success;
                                    dataItem2.PublishStatusToolTip = "新发布推广组";
                                    plan.GroupId = groupMatch.oldGroupId.Value;
                                    this.publishSuccessCount++;
                                    // pId is the first returned plan id, or 0 when it is absent;
                                    // the creatives below are sent under it.
                                    pId = res2.Datas[0].PlanId.GetValueOrDefault();
                                }
                            }
                        }

                        // Find returns the first idea edit whose PlanId is still the old plan id,
                        // or null when the plan has none.
                        planMatch.ideasThisPlan = this.ideaEdits.Find(new Predicate<IdeaEdit>(planMatch.IsIdeaOfPlan));
                        // Stays 0 or becomes 1: a plan's creatives go out as one batch, so one
                        // success adds one to publishSuccessCount however many creatives the batch
                        // holds.
                        int ideaCreatedCount = 0;
                        // The custom path is taken when the idea edit has a non-empty
                        // CreativeList. Otherwise a single Creative goes through the procedural
                        // path below, and with neither, nothing is sent.
                        if (planMatch.ideasThisPlan != null && planMatch.ideasThisPlan.CreativeList != null &&
                            planMatch.ideasThisPlan.CreativeList.Count<CustomCreativeList>() > 0)
                        {
                            this.publishCount++;
                            this.owner.SetLoadingContent(this.allCount, this.publishCount);
                            // Before sending, each custom creative's tree row is looked up by
                            // CreativeId so the batch outcome can be written to every one; null
                            // entries are skipped when statuses are written.
                            var list3 = new List<NewCopyDataItem>();
                            var array = planMatch.ideasThisPlan.CreativeList;
                            for (var i = 0; i < array.Length; i++)
                            {
                                var creativeMatch = new CreativeMatcher();
                                creativeMatch.item = array[i];
                                var dataItem3 = QuaveNor.Extensions.Find<NewCopyDataItem>(this.owner.treeRows,
                                    new Func<NewCopyDataItem, bool>(creativeMatch.IsCreativeItem));
                                list3.Add(dataItem3);
                            }

                            // The idea edit is retargeted to gId, pId and the target account for
                            // the AddCustom call.
                            planMatch.ideasThisPlan.GroupId = gId;
                            planMatch.ideasThisPlan.PlanId = pId;
                            planMatch.ideasThisPlan.AccountId = this.owner.targetAccount;
                            var res4 = QuaveNor.Toutiao.Idea.AddCustom(this.owner.targetAccount,
                                new IdeaEdit[] {planMatch.ideasThisPlan});
                            if (res4.Status != EStatus.Normal)
                            {
                                var msg = "平台响应错误,详细请查看日志";
                                if (res4.Fails.Length != 0)
                                {
                                    msg = res4.Fails[0].Message;
                                }

                                // PlanId is set back to the old plan id on failure as well as on
                                // success, keeping the edit findable by IsIdeaOfPlan; GroupId and
                                // AccountId stay retargeted.
                                planMatch.ideasThisPlan.PlanId = planMatch.oldPlanId.Value;
                                foreach (var item in list3)
                                {
                                    if (item != null)
                                    {
                                        item.PublishStatus = ENewCopyPublishStatus.Fail;
                                        item.PublishStatusToolTip = msg;
                                    }
                                }

                                this.results.Add(new Result<ModuleAccountCopyItem>().Fail(msg));
                            }
                            else
                            {
                                // On success it waits two seconds and reads back both the plan's
                                // creatives and the new creative ids, then marks every found row
                                // published.
                                Thread.Sleep(2000);
                                QuaveNor.Toutiao.Idea.ListReadV2(this.owner.targetAccount,
                                    new IdeaList {PlanId = pId});
                                QuaveNor.Toutiao.Idea.List(this.owner.targetAccount,
                                    new IdeaList {Ids = res4.Datas[0].CreativeIds});
                                planMatch.ideasThisPlan.PlanId = planMatch.oldPlanId.Value;
                                ideaCreatedCount++;
                                foreach (var item2 in list3)
                                {
                                    if (item2 == null)
                                    {
                                        continue;
                                    }
                                    item2.PublishStatus = ENewCopyPublishStatus.Success;
                                    item2.PublishStatusToolTip = "新发布推广组";
                                }
                            }
                        }
                        else
                        {
                            // Procedural path, for an edit with a single Creative and no custom
                            // list.
                            if (planMatch.ideasThisPlan != null && planMatch.ideasThisPlan.Creative != null)
                            {
                                this.publishCount++;
                                this.owner.SetLoadingContent(this.allCount, this.publishCount);
                                // The row is looked up before PlanId is retargeted, because
                                // IsIdeaItemOfPlan compares Idea rows against ideasThisPlan.PlanId
                                // and must see the old plan id, not pId.
                                var dataItem4 = QuaveNor.Extensions.Find<NewCopyDataItem>(this.owner.treeRows,
                                    new Func<NewCopyDataItem, bool>(planMatch.IsIdeaItemOfPlan));
                                planMatch.ideasThisPlan.GroupId = gId;
                                planMatch.ideasThisPlan.PlanId = pId;
                                planMatch.ideasThisPlan.AccountId = this.owner.targetAccount;
                                var res5 = QuaveNor.Toutiao.Idea.AddProcedural(this.owner.targetAccount,
                                    new IdeaEdit[] {planMatch.ideasThisPlan});
                                // Failure handling mirrors the custom path but touches a single
                                // row; on success it waits one second and reads the plan's
                                // creatives back.
                                if (res5.Status != EStatus.Normal)
                                {
                                    var msg3 = "平台响应错误,详细请查看日志";
                                    if (res5.Fails.Length != 0)
                                    {
                                        msg3 = res5.Fails[0].Message;
                                    }

                                    planMatch.ideasThisPlan.PlanId = planMatch.oldPlanId.Value;
                                    dataItem4.PublishStatus = ENewCopyPublishStatus.Fail;
                                    dataItem4.PublishStatusToolTip = msg3;
                                    this.results.Add(new Result<ModuleAccountCopyItem>().Fail(msg3));
                                }
                                else
                                {
                                    Thread.Sleep(1000);
                                    QuaveNor.Toutiao.Idea.ListReadV2(this.owner.targetAccount,
                                        new IdeaList {PlanId = pId});
                                    planMatch.ideasThisPlan.PlanId = planMatch.oldPlanId.Value;
                                    ideaCreatedCount++;
                                    dataItem4.PublishStatus = ENewCopyPublishStatus.Success;
                                    dataItem4.PublishStatusToolTip = "新发布推广组";
                                }
                            }
                        }

                        // Adds 0 or 1 for this plan's creative batch; a failed batch only adds a
                        // result entry.
                        this.publishSuccessCount += ideaCreatedCount;
                    }
                }
                catch (Exception ex2)
                {
                    // Logs errors from plan and creative publishing. Later plans of this group are
                    // not processed, and the exception does not propagate to the caller.
                    NLogHelper.Default.Error("组循环报错", ex2);
                }
            }
        }

        /// <summary>
        /// Holds the source group id for one PublishGroup call. IsGroupItem matches only Group
        /// rows, and IsPlanOfGroup matches plan edits by GroupId. The lifted nullable comparison
        /// means a null id matches only null values.
        /// </summary>
        private sealed class GroupMatcher
        {
            public long? oldGroupId;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsGroupItem(NewCopyDataItem a)
            {
                if (a.Filed == ENewCopyField.Group)
                {
                    return a.TargetValue.MaterialId == this.oldGroupId;
                }

                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsPlanOfGroup(PlanEdit a)
            {
                return a.GroupId == this.oldGroupId;
            }
        }

        /// <summary>
        /// Holds the source plan id and, once found, that plan's idea edit. IsIdeaItemOfPlan reads
        /// ideasThisPlan, so it may only be used after ideasThisPlan is set.
        /// </summary>
        private sealed class PlanMatcher
        {
            public long? oldPlanId;

            public IdeaEdit ideasThisPlan;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsPlanItem(NewCopyDataItem a)
            {
                if (a.Filed == ENewCopyField.Plan)
                {
                    return a.TargetValue.MaterialId == this.oldPlanId;
                }

                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsIdeaOfPlan(IdeaEdit a)
            {
                return a.PlanId == this.oldPlanId;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsIdeaItemOfPlan(NewCopyDataItem a)
            {
                if (a.Filed == ENewCopyField.Idea)
                {
                    return a.TargetValue.MaterialId == this.ideasThisPlan.PlanId;
                }

                return false;
            }
        }

        /// <summary>
        /// Matches Idea rows whose target MaterialId equals one custom creative's CreativeId; used
        /// to collect the rows of a custom batch.
        /// </summary>
        private sealed class CreativeMatcher
        {
            public CustomCreativeList item;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsCreativeItem(NewCopyDataItem a)
            {
                if (a.Filed == ENewCopyField.Idea)
                {
                    return a.TargetValue.MaterialId == this.item.CreativeId;
                }

                return false;
            }
        }

        /// <summary>
        /// Matches rows by target MaterialId against groupId without checking the row's field type,
        /// so a plan or idea row with the same id also matches.
        /// </summary>
        private sealed class GroupIdFilter
        {
            public long groupId;

            public Func<NewCopyDataItem, bool> predicate;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool Matches(NewCopyDataItem a)
            {
                return a.TargetValue.MaterialId == this.groupId;
            }

            /// <summary>
            /// Unboxes the GroupId column as long, so the column must hold a boxed long rather than
            /// another numeric type, or the cast throws.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchesRow(DataReaderItem a)
            {
                return (long) a[Prilarix.Data.V3.TouTiao.Group.GroupId] == this.groupId;
            }
        }

        /// <summary>
        /// Same MaterialId comparison as GroupIdFilter but against a plan id, also with no field
        /// type check.
        /// </summary>
        private sealed class PlanIdFilter
        {
            public long planId;

            public Func<NewCopyDataItem, bool> predicate;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool Matches(NewCopyDataItem a)
            {
                return a.TargetValue.MaterialId == this.planId;
            }
        }

        /// <summary>
        /// Matches rows whose MaterialId equals the idea edit's current PlanId, so the result
        /// depends on whether PlanId holds the source or the target plan id at call time.
        /// </summary>
        private sealed class IdeaPlanFilter
        {
            public IdeaEdit ideaEdit;

            public Func<NewCopyDataItem, bool> predicate;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool Matches(NewCopyDataItem a)
            {
                return a.TargetValue.MaterialId == this.ideaEdit.PlanId;
            }
        }

        /// <summary>
        /// Matches rows of any field type whose MaterialId equals the captured creative's
        /// CreativeId.
        /// </summary>
        private sealed class CreativeIdFilter
        {
            public CustomCreativeList creative;

            public Func<NewCopyDataItem, bool> predicate;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool Matches(NewCopyDataItem a)
            {
                return a.TargetValue.MaterialId == this.creative.CreativeId;
            }
        }

        /// <summary>
        /// Matches every row that shares planItem's target MaterialId, planItem itself included.
        /// </summary>
        private sealed class PlanItemFilter
        {
            public NewCopyDataItem planItem;

            public Func<NewCopyDataItem, bool> predicate;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool Matches(NewCopyDataItem a)
            {
                return a.TargetValue.MaterialId == this.planItem.TargetValue.MaterialId;
            }
        }

        /// <summary>
        /// Same test as IdeaPlanFilter; it reads ideaEdit.PlanId afresh on each call.
        /// </summary>
        private sealed class IdeaPlanIdFilter
        {
            public IdeaEdit ideaEdit;

            public Func<NewCopyDataItem, bool> predicate;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool Matches(NewCopyDataItem a)
            {
                return a.TargetValue.MaterialId == this.ideaEdit.PlanId;
            }
        }

        /// <summary>
        /// Shows the loading indicator when aValue is true; Collapsed also removes it from layout.
        /// </summary>
        private sealed class LoadingVisibilityUpdater
        {
            public ModuleNewCopy owner;

            public bool aValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void Update()
            {
                this.owner.JwImage_Loading.Visibility = (this.aValue ? Visibility.Visible : Visibility.Collapsed);
            }
        }

        /// <summary>
        /// Puts the progress text into the loading indicator's Content.
        /// </summary>
        private sealed class LoadingContentUpdater
        {
            public ModuleNewCopy owner;

            public string strProgressValue;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void Update()
            {
                this.owner.JwImage_Loading.Content = this.strProgressValue;
            }
        }

        /// <summary>
        /// Shows the submit button with the Tertiary style, using the captured title and enabled
        /// state.
        /// </summary>
        private sealed class SubmitButtonUpdater
        {
            public ModuleNewCopy owner;

            public string title;

            public bool isEnabled;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void Update()
            {
                this.owner.SetButton(UserControlPopup.ButtonType.Submit, Visibility.Visible, this.title, new JwButtonStyleTag?(JwButtonStyleTag.Tertiary), new bool?(this.isEnabled));
            }
        }

        /// <summary>
        /// Selects a group's direct children that are not Plan rows and whose match failed.
        /// </summary>
        private sealed class FailedChildFilter
        {
            public NewCopyDataItem group;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool Matches(NewCopyDataItem a)
            {
                return a.Filed != ENewCopyField.Plan && a.ParentKey == this.group.Key &&
                       a.MatchStatus == ENewCopyMatchStatus.Fail;
            }
        }

        private sealed partial class cb
        {
            public NewCopyDataItem plan;
        }

        #endregion
    }
}
