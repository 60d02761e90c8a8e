/*
 * Supplies the state objects ModuleNewCopy uses as predicates over its copy items, source groups,
 * source ideas and images. It also holds PlanPublisher, which copies one plan with its groups and
 * ideas into the target account. Each filter is a small class whose fields must be filled before
 * its method is handed to a List search such as Find or FindAll. PublishPlan uses PlanFilter to
 * find the plan's data item and its groups, GroupFilter for each group's item and ideas, and
 * IdeaFilter for each idea's item, writing publish statuses and tooltips onto the items it adds or
 * skips. Its counters and results list are fields, so they accumulate across every PublishPlan
 * call made on the same publisher, and parent ids on groups and ideas are switched to target ids
 * around each add, some being set back to source ids afterwards.
 */
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.Models;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using log4net;
using System;
using System.Collections.Generic;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;
using PlanEdit = QuaveNor.Model.PlanBfEdit;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy
{
    using Plan = QuaveNor.Baidu.Feed.Plan;
    using Group = QuaveNor.Baidu.Feed.Group;
    using Idea = QuaveNor.Baidu.Feed.Idea;
    using GroupInfo = QuaveNor.Model.GroupBfInfo;
    using IdeaInfo = QuaveNor.Model.IdeaBfInfo;
    /// <summary>
    /// ModuleNewCopy.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleNewCopy : UserControlPopup, IResultFilter<HashSet<NewCopyDataItem>>
    {
        private sealed partial class zr
        {
            /// <summary>
            /// Sets tSource as the ItemsSource of dgb.DataGrid_Default and only then calls
            /// dgb.EnableSubmit, so the grid is bound before submit is enabled.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void ShowSource()
            {
                dgb.DataGrid_Default.ItemsSource = tSource;
                dgb.EnableSubmit();
            }
        }

        /// <summary>
        /// IsChild matches a candidate whose ParentKey equals key, so key must be set before
        /// IsChild is passed to a search; a null key matches candidates whose ParentKey is null.
        /// </summary>
        private sealed class KeyChildFilter
        {
            public string key;

            public Func<Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.NewCopyDataItem, bool> predicate;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public KeyChildFilter() => SSKpYEpdHiRQBoi8Wt.GSInWWoWKdyPJjwPlP.EXymwMPzQsuMF();

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool IsChild(Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.NewCopyDataItem candidate)
            {
                return candidate.ParentKey == key;
            }
        }

        /// <summary>
        /// Same child test as KeyChildFilter, but the key is read from dataItem on every call, so
        /// dataItem must be non-null before IsChild runs and later changes to its Key are seen by
        /// later calls.
        /// </summary>
        private sealed class DataItemChildFilter
        {
            public NewCopyDataItem dataItem;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public DataItemChildFilter() => SSKpYEpdHiRQBoi8Wt.GSInWWoWKdyPJjwPlP.EXymwMPzQsuMF();

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool IsChild(Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.NewCopyDataItem candidate)
            {
                return candidate.ParentKey == dataItem.Key;
            }
        }

        /// <summary>
        /// IsParent finds the item whose Key equals dataItem.ParentKey; IsChildOfParent needs
        /// parent assigned first and then matches every item under that parent, dataItem itself
        /// included when parent is its own parent.
        /// </summary>
        private sealed class DataItemRelationFilter
        {
            public NewCopyDataItem dataItem;

            public Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.NewCopyDataItem parent;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public DataItemRelationFilter() => SSKpYEpdHiRQBoi8Wt.GSInWWoWKdyPJjwPlP.EXymwMPzQsuMF();

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool IsParent(Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.NewCopyDataItem candidate)
            {
                return dataItem.ParentKey == candidate.Key;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool IsChildOfParent(Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.NewCopyDataItem candidate)
            {
                return candidate.ParentKey == parent.Key;
            }
        }

        /// <summary>
        /// Copies plans from the source to the target account one PublishPlan call at a time; the
        /// caller must fill owner, allCount, results, groups and ideas before the first call.
        /// </summary>
        private sealed class PlanPublisher
        {
            /// <summary>
            /// Counts every plan, group and idea visited, skipped ones included; each visit
            /// increments it before SetLoadingContent reports it against allCount.
            /// </summary>
            public int publishCount;

            /// <summary>
            /// Total passed to SetLoadingContent with publishCount; PublishPlan only reads it.
            /// </summary>
            public double allCount;

            /// <summary>
            /// Counts entries treated as done: items already at Success, items added now, and
            /// Warn-matched plans or groups marked Ignore; unselected plans and groups are not
            /// counted.
            /// </summary>
            public int publishSuccessCount;

            /// <summary>
            /// Gets one failed Result for each plan, group or idea add that fails or, for a plan,
            /// throws; successes and exceptions reaching the outer handler add nothing.
            /// </summary>
            public List<Result<Prilarix.Baidu.Feed.Client.Controls.Models.ModuleAccountCopyItem>> results;

            /// <summary>
            /// Source groups of all plans; PublishPlan picks those whose PlanId equals the current
            /// source plan id and rewrites PlanId around each add.
            /// </summary>
            public List<GroupEdit> groups;

            /// <summary>
            /// Source ideas of all groups, picked by GroupId equal to the source group id.
            /// </summary>
            public List<IdeaEdit> ideas;

            /// <summary>
            /// Supplies allCopyItems, the source and target account ids, and SetLoadingContent.
            /// </summary>
            public ModuleNewCopy owner;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public PlanPublisher() => SSKpYEpdHiRQBoi8Wt.GSInWWoWKdyPJjwPlP.EXymwMPzQsuMF();

            /// <summary>
            /// Copies one source plan, then each of its groups, then each group's ideas, recording
            /// the outcome on the matching NewCopyDataItem in owner.allCopyItems. An item already
            /// at Success is not added again: its target id is looked up by name so its children
            /// can still be attached, which lets a repeat call fill in only the parts that had not
            /// succeeded.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void PublishPlan(PlanEdit plan)
            {
                // An exception not caught further down, such as a dereference after Find returns
                // null for a missing data item, or a null IdeaId, ends the whole plan here; the
                // remaining groups and ideas are skipped.
                try
                {
                    PlanFilter planFilter = new PlanFilter();
                    long planId;
                    Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.NewCopyDataItem planItem;

                    // Progress advances before any status check, so ignored and failed entries
                    // still move the count reported to SetLoadingContent.
                    int count = publishCount;
                    publishCount = count + 1;
                    owner.SetLoadingContent(allCount, publishCount);
                    planId = 0L;
                    // oldPlanId keeps the source plan id for the whole call; it finds the plan's
                    // data item, selects the groups, and is written back into ids after target
                    // adds.
                    planFilter.oldPlanId = new Nullable<long>(plan.PlanId);
                    planItem = owner.allCopyItems.Find(planFilter.IsPlanItem);
                    // A plan copied earlier is not re-added; its target id is found from the plan
                    // name in the target account, and when Data is null the value stays null and
                    // planId stays 0.
                    if (planItem.PublishStatus == ENewCopyPublishStatus.Success)
                    {
                        var tReturn = owner.mTargetAccountId.GetPlanIdsByName(planItem.TargetValue.Value.ToString());
                        var tPlan = tReturn.Data?[0];
                        System.Nullable<DataReaderValue> value = tPlan;
                        planId = Prilarix.Common.MyConvert.ToLong(value.HasValue ? (string)value.GetValueOrDefault() : null, 0L);
                        count = publishSuccessCount;
                        publishSuccessCount = count + 1;
                    }

                    // Reached only for a plan not yet at Success; it either ignores the plan or
                    // adds it.
                    if (planItem.PublishStatus != ENewCopyPublishStatus.Success)
                    {
                        // An unselected plan is marked Ignore and the method returns, so none of
                        // its groups or ideas are visited and no success is counted.
                        if (planItem.IsSelected == false)
                        {
                            var tReturn = owner.mSourceAccountId.GetPlanIdsByName(planItem.TargetValue.Value.ToString());
                            planId = MyJson.Deserialize<long>((string)tReturn.Data[0]);
                            planItem.PublishStatus = ENewCopyPublishStatus.Ignore;
                            planItem.PublishStatusToolTip = "素材已被选择不推广";
                            return;
                        }
                        else if (planItem.MatchStatus == ENewCopyMatchStatus.Warn)
                        {
                            // A Warn-matched plan is also ignored and returns without visiting its
                            // children, but unlike the unselected case it counts toward
                            // publishSuccessCount.
                            var tReturn = owner.mSourceAccountId.GetPlanIdsByName(planItem.TargetValue.Value.ToString());
                            planId = MyJson.Deserialize<long>((string)tReturn.Data[0]);
                            planItem.PublishStatus = ENewCopyPublishStatus.Ignore;
                            planItem.PublishStatusToolTip = "素材已被选择不推广";
                            count = publishSuccessCount;
                            publishSuccessCount = count + 1;
                            return;
                        }
                        else
                        {
                            string message = string.Empty;
                            // Plan.Add has its own handler so a thrown error is treated like a
                            // failed status: logged, added to results with its message, shown on
                            // the plan item, and the method returns before any group.
                            try
                            {
                                var tReturn = Plan.Add(owner.mTargetAccountId, plan);

                                // A nonzero Status means failure; the first Fails entry, when
                                // there is one, replaces the generic message, and returning here
                                // means no group is added for a plan whose add failed.
                                if (tReturn.Status != 0)
                                {
                                    message = "添加推广计划失败";
                                    if (tReturn.Fails.Length != 0)
                                    {
                                        message = tReturn.Fails[0].Message;
                                    }

                                    results.Add(new Result<ModuleAccountCopyItem>().Fail(message));
                                    planItem.PublishStatus = ENewCopyPublishStatus.Fail;
                                    planItem.PublishStatusToolTip = message;
                                    return;
                                }
                                else
                                {
                                    planItem.PublishStatus = ENewCopyPublishStatus.Success;
                                    planItem.PublishStatusToolTip = "复制成功";
                                    count = publishSuccessCount;
                                    publishSuccessCount = count + 1;
                                    // The target plan id comes from the first returned record; a
                                    // null PlanId gives 0, which makes the group step fall back to
                                    // plan.PlanId.
                                    planId = tReturn.Datas[0].PlanId.GetValueOrDefault();
                                }
                            }
                            catch (Exception exception)
                            {
                                ILog log = LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS;
                                log.Error("添加推广计划异常", exception);
                                message = exception.Message;
                                results.Add(new Result<ModuleAccountCopyItem>().Fail(message));
                                planItem.PublishStatus = ENewCopyPublishStatus.Fail;
                                planItem.PublishStatusToolTip = message;
                                return;
                            }
                        }
                    }

                    // FindAll builds a new list before the loop, so rewriting tGroup.PlanId inside
                    // it does not change which groups are visited; a group with a null PlanId
                    // never matches a set oldPlanId.
                    foreach (GroupEdit tGroup in groups.FindAll(planFilter.IsGroupOfPlan))
                    {
                        GroupFilter groupFilter = new GroupFilter();
                        count = publishCount;
                        publishCount = count + 1;
                        owner.SetLoadingContent(allCount, publishCount);
                        long groupId = 0L;
                        // A new GroupFilter per group holds its source id, used to find the
                        // group's data item and, later, its ideas.
                        groupFilter.oldGroupId = tGroup.GroupId;
                        NewCopyDataItem groupItem = owner.allCopyItems.Find(groupFilter.IsGroupItem);
                        // An already copied group is looked up by name under the target plan id,
                        // counted as a success, and then falls through to its ideas so that the
                        // ones still missing can be added.
                        if (groupItem.PublishStatus == ENewCopyPublishStatus.Success)
                        {
                            var tReturn = owner.mTargetAccountId.GetGroupIdsByName(MyConvert.ToLong(planId, 0L), tGroup.GroupName);
                            var tPlan = tReturn.Data?[0];
                            System.Nullable<DataReaderValue> value = tPlan;
                            groupId = MyConvert.ToLong(value.HasValue ? (string)value.GetValueOrDefault() : null, 0L);
                            count = publishSuccessCount;
                            publishSuccessCount = count + 1;
                        }

                        if (groupItem.PublishStatus != ENewCopyPublishStatus.Success)
                        {
                            // An unselected group is marked Ignore and skipped together with its
                            // ideas, and is not counted.
                            if (groupItem.IsSelected == false)
                            {
                                var tReturn = owner.mTargetAccountId.GetGroupIdsByName(MyConvert.ToLong(planId, 0L), tGroup.GroupName);
                                var tPlan = tReturn.Data?[0];
                                System.Nullable<DataReaderValue> value = tPlan;
                                groupId = MyConvert.ToLong(value.HasValue ? (string)value.GetValueOrDefault() : null, 0L);
                                groupItem.PublishStatus = ENewCopyPublishStatus.Ignore;
                                groupItem.PublishStatusToolTip = "素材已被选择不推广";
                                continue;
                            }
                            else
                            {
                                // A Warn-matched group is ignored and skipped together with its
                                // ideas, but counts toward publishSuccessCount.
                                if (groupItem.MatchStatus == ENewCopyMatchStatus.Warn)
                                {
                                    var tReturn = owner.mTargetAccountId.GetGroupIdsByName(MyConvert.ToLong(planId, 0L), tGroup.GroupName);
                                    var tPlan = tReturn.Data?[0];
                                    System.Nullable<DataReaderValue> value = tPlan;
                                    groupId = MyConvert.ToLong(value.HasValue ? (string)value.GetValueOrDefault() : null, 0L);
                                    groupItem.PublishStatus = ENewCopyPublishStatus.Ignore;
                                    groupItem.PublishStatusToolTip = "素材已被选择不推广";
                                    count = publishSuccessCount;
                                    publishSuccessCount = count + 1;
                                    continue;
                                }
                                else
                                {
                                    // The group is pointed at the target plan for the add.
                                    // Example: if the plan was already at Success but the name
                                    // lookup found nothing, planId is 0 and plan.PlanId is used
                                    // instead.
                                    tGroup.PlanId = ((planId == 0L) ? plan.PlanId : planId);
                                    ReturnArray<GroupInfo> groupReturn = Group.Add(owner.mTargetAccountId, tGroup);
                                    // On failure the group gets the source plan id back, the group
                                    // item shows the message, and its ideas are skipped by the
                                    // continue.
                                    if (groupReturn.Status != 0)
                                    {
                                        string message = "添加推广组失败";
                                        if (groupReturn.Fails.Length != 0)
                                        {
                                            message = groupReturn.Fails[0].Message;
                                        }

                                        groupItem.PublishStatus = ENewCopyPublishStatus.Fail;
                                        groupItem.PublishStatusToolTip = message;
                                        results.Add(new Result<ModuleAccountCopyItem>().Fail(message));
                                        tGroup.PlanId = planFilter.oldPlanId.Value;
                                        groupId = tGroup.GroupId.GetValueOrDefault();
                                        continue;
                                    }
                                    else
                                    {
                                        // On success groupId and planId take the ids returned by
                                        // the target, so this group's ideas and the following
                                        // groups attach under them; plan.PlanId is set to the
                                        // source id, while tGroup.PlanId keeps the target plan id.
                                        groupId = groupReturn.Datas[0].GroupId.GetValueOrDefault();
                                        groupItem.PublishStatus = ENewCopyPublishStatus.Success;
                                        groupItem.PublishStatusToolTip = "复制成功";
                                        plan.PlanId = planFilter.oldPlanId.Value;
                                        count = publishSuccessCount;
                                        publishSuccessCount = count + 1;
                                        planId = groupReturn.Datas[0].PlanId.GetValueOrDefault();
                                    }
                                }
                            }
                        }

                        // Ideas are chosen by their current GroupId equal to the source group id,
                        // so each add below sets GroupId back to that id and a later call for this
                        // group still finds the idea; ideaSuccessCount gathers this group's idea
                        // successes.
                        List<IdeaEdit> groupIdeas = ideas.FindAll(groupFilter.IsIdeaOfGroup);
                        var ideaSuccessCount = 0;
                        foreach (IdeaEdit tIdea in groupIdeas)
                        {
                            IdeaFilter ideaFilter = new IdeaFilter();
                            count = publishCount;
                            publishCount = count + 1;
                            owner.SetLoadingContent(allCount, publishCount);
                            // IdeaId.Value throws when the idea has no id, which ends the whole
                            // plan through the outer handler.
                            ideaFilter.oldIdeaId = tIdea.IdeaId.Value;
                            Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.NewCopyDataItem ideaItem =
                                owner.allCopyItems.Find(ideaFilter.IsIdeaItem);
                            // An idea copied earlier is only counted as a success and is not added
                            // again.
                            if (ideaItem.PublishStatus == ENewCopyPublishStatus.Success)
                            {
                                ideaSuccessCount++;
                            }
                            else
                            {
                                // The idea is pointed at the target group and plan for the add;
                                // after either outcome GroupId goes back to the source id, while
                                // PlanId keeps the target value.
                                tIdea.GroupId = (groupId);
                                tIdea.PlanId = planId;
                                ReturnArray<IdeaInfo> ideaReturn = Idea.Add(owner.mTargetAccountId, tIdea);
                                // A nonzero Status is a failure: the message is the first Fails
                                // entry when present, otherwise the generic text, and it is stored
                                // on the idea item and added to results.
                                if (ideaReturn.Status != 0)
                                {
                                    string message = "添加推广创意失败";
                                    if (ideaReturn.Fails.Length != 0)
                                    {
                                        message = ideaReturn.Fails[0].Message;
                                        if (ideaReturn.Code == 9016061L || ideaReturn.Code == 9016062L)
                                        {
                                            ideaItem.PublishStatus = ENewCopyPublishStatus.Fail;
                                            ideaItem.PublishStatusToolTip = message;
                                        }
                                    }

                                    // Restored so IsIdeaOfGroup still matches this idea under its
                                    // source group on a later call.
                                    tIdea.GroupId = groupFilter.oldGroupId;
                                    ideaItem.PublishStatus = ENewCopyPublishStatus.Fail;
                                    ideaItem.PublishStatusToolTip = message;
                                    // For this code the tooltip is replaced by a fixed hint to
                                    // check the idea content, while results still gets the
                                    // original message.
                                    if (ideaReturn.Code == 9016033L)
                                    {
                                        ideaItem.PublishStatusToolTip = "添加推广创意失败，请检查创意内容";
                                    }

                                    results.Add(new Result<ModuleAccountCopyItem>().Fail(message));
                                }
                                else
                                {
                                    // Reads oldGroupId.Value, so if the source group id were null
                                    // this line would throw into the outer handler.
                                    tIdea.GroupId = (groupFilter.oldGroupId.Value);
                                    ideaSuccessCount++;
                                    ideaItem.PublishStatus = ENewCopyPublishStatus.Success;
                                    ideaItem.PublishStatusToolTip = "复制成功";
                                }
                            }
                        }
                        // Idea successes are added once all of this group's ideas have been
                        // handled.
                        publishSuccessCount += ideaSuccessCount;
                    }
                }
                catch (Exception exception)
                {
                    // Logs and returns; statuses already written to items before the exception
                    // stay as they are.
                    ILog log = LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS;
                    log.Error("添加推广创意组异常", exception);
                }
            }
        }

        /// <summary>
        /// Holds the source plan id for one PublishPlan call: IsPlanItem finds the plan's data item
        /// and IsGroupOfPlan picks the groups under it.
        /// </summary>
        private sealed class PlanFilter
        {
            public long? oldPlanId;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public PlanFilter() => SSKpYEpdHiRQBoi8Wt.GSInWWoWKdyPJjwPlP.EXymwMPzQsuMF();

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool IsPlanItem(Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.NewCopyDataItem candidate)
            {
                // & binds tighter than &&, so this reads as field kind Plan and (MaterialId equals
                // the id and the id is set); with oldPlanId null nothing matches, not even an item
                // whose MaterialId is 0.
                return candidate.Filed == Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum.ENewCopyField.Plan &&
                       candidate.TargetValue.MaterialId == oldPlanId.GetValueOrDefault() & oldPlanId.HasValue;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool IsGroupOfPlan(GroupEdit candidate)
            {
                // Lifted equality on two nullable ids: two nulls match, one null never does,
                // otherwise the values must be equal. Example: PlanId 7 with oldPlanId 7 matches,
                // PlanId null with oldPlanId 7 does not.
                long? num = candidate.PlanId;
                long? num2 = oldPlanId;
                return num.GetValueOrDefault() == num2.GetValueOrDefault() & (num.HasValue == num2.HasValue);
            }
        }

        /// <summary>
        /// Same pattern as PlanFilter for one group: IsGroupItem finds the group's data item by
        /// source id and IsIdeaOfGroup picks ideas whose GroupId equals it, with the same null
        /// rules.
        /// </summary>
        private sealed class GroupFilter
        {
            public long? oldGroupId;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public GroupFilter() => SSKpYEpdHiRQBoi8Wt.GSInWWoWKdyPJjwPlP.EXymwMPzQsuMF();

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool IsGroupItem(Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.NewCopyDataItem candidate)
            {
                return candidate.Filed == Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum.ENewCopyField.Group &&
                       candidate.TargetValue.MaterialId == oldGroupId.GetValueOrDefault() & oldGroupId.HasValue;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool IsIdeaOfGroup(IdeaEdit candidate)
            {
                long? num = candidate.GroupId;
                long? num2 = oldGroupId;
                return num.GetValueOrDefault() == num2.GetValueOrDefault() & (num.HasValue == num2.HasValue);
            }
        }

        /// <summary>
        /// oldIdeaId is not nullable, so IsIdeaItem needs only the field kind Idea and an exact
        /// MaterialId match.
        /// </summary>
        private sealed class IdeaFilter
        {
            public long oldIdeaId;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public IdeaFilter() => SSKpYEpdHiRQBoi8Wt.GSInWWoWKdyPJjwPlP.EXymwMPzQsuMF();

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool IsIdeaItem(Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.NewCopyDataItem candidate)
            {
                return candidate.Filed == Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum.ENewCopyField.Idea &&
                       candidate.TargetValue.MaterialId == oldIdeaId;
            }
        }

        /// <summary>
        /// IsMatch compares only MaterialId with item.PlanId and does not check the field kind, so
        /// an item of any kind with that MaterialId matches.
        /// </summary>
        private sealed class PlanItemFilter
        {
            public PlanEdit item;

            public Func<Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.NewCopyDataItem, bool> predicate;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public PlanItemFilter() => SSKpYEpdHiRQBoi8Wt.GSInWWoWKdyPJjwPlP.EXymwMPzQsuMF();

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool IsMatch(Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.NewCopyDataItem candidate)
            {
                return candidate.TargetValue.MaterialId == item.PlanId;
            }
        }

        /// <summary>
        /// IsMatch chooses the image property by whether brandPromotion.ImgUrl contains the marker
        /// text: ImageUrl when it does, Image otherwise; ImgUrl must be non-null because Contains
        /// is called on it.
        /// </summary>
        private sealed class BrandPromotionImageFilter
        {
            public BrandPromotion brandPromotion;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public BrandPromotionImageFilter() => SSKpYEpdHiRQBoi8Wt.GSInWWoWKdyPJjwPlP.EXymwMPzQsuMF();

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool IsMatch(ImageSelectorItem x)
            {
                return (brandPromotion.ImgUrl.Contains("xiaolushare")
                    ? (x.ImageUrl == brandPromotion.ImgUrl)
                    : (x.Image == brandPromotion.ImgUrl));
            }
        }

        /// <summary>
        /// Matches group items that are selected (IsSelected not false), have match status Success
        /// and have plan as their parent; plan.Key is read only for candidates that pass the first
        /// three checks.
        /// </summary>
        private sealed class SelectedGroupFilter
        {
            public NewCopyDataItem plan;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public SelectedGroupFilter() => SSKpYEpdHiRQBoi8Wt.GSInWWoWKdyPJjwPlP.EXymwMPzQsuMF();

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool IsSelectedGroup(Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.NewCopyDataItem candidate)
            {
                if (candidate.Filed == Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum.ENewCopyField.Group && candidate.IsSelected != false &&
                    candidate.MatchStatus == ENewCopyMatchStatus.Success)
                {
                    return candidate.ParentKey == plan.Key;
                }

                return false;
            }
        }

        /// <summary>
        /// IsMatch and IsSameGroup perform the same test: MaterialId equals item.GroupId, false
        /// when GroupId is null, with no check of the field kind.
        /// </summary>
        private sealed class GroupItemFilter
        {
            public GroupEdit item;

            public Func<Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.NewCopyDataItem, bool> predicate;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public GroupItemFilter() => SSKpYEpdHiRQBoi8Wt.GSInWWoWKdyPJjwPlP.EXymwMPzQsuMF();

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool IsMatch(Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.NewCopyDataItem candidate)
            {
                long num = candidate.TargetValue.MaterialId;
                long? num2 = item.GroupId;
                return num == num2.GetValueOrDefault() & num2.HasValue;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool IsSameGroup(Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.NewCopyDataItem candidate)
            {
                long num = candidate.TargetValue.MaterialId;
                long? num2 = item.GroupId;
                return num == num2.GetValueOrDefault() & num2.HasValue;
            }
        }

        /// <summary>
        /// Same test as SelectedGroupFilter: selected, Success-matched group items whose ParentKey
        /// equals plan.Key.
        /// </summary>
        private sealed class SelectedGroupOfPlanFilter
        {
            public NewCopyDataItem plan;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public SelectedGroupOfPlanFilter() => SSKpYEpdHiRQBoi8Wt.GSInWWoWKdyPJjwPlP.EXymwMPzQsuMF();

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool IsSelectedGroup(Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.NewCopyDataItem candidate)
            {
                if (candidate.Filed == Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum.ENewCopyField.Group && candidate.IsSelected != false &&
                    candidate.MatchStatus == ENewCopyMatchStatus.Success)
                {
                    return candidate.ParentKey == plan.Key;
                }

                return false;
            }
        }

        /// <summary>
        /// Matches selected idea items under group whose PublishStatus is anything other than
        /// Success, such as Fail or Ignore.
        /// </summary>
        private sealed class PendingIdeaFilter
        {
            public NewCopyDataItem group;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public PendingIdeaFilter() => SSKpYEpdHiRQBoi8Wt.GSInWWoWKdyPJjwPlP.EXymwMPzQsuMF();

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool IsPendingIdea(Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.NewCopyDataItem candidate)
            {
                if (candidate.Filed == Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum.ENewCopyField.Idea && candidate.IsSelected != false &&
                    candidate.PublishStatus != ENewCopyPublishStatus.Success)
                {
                    return candidate.ParentKey == group.Key;
                }

                return false;
            }
        }

        /// <summary>
        /// Matches an item of any field kind whose MaterialId equals item.IdeaId; a null IdeaId
        /// matches nothing.
        /// </summary>
        private sealed class IdeaItemFilter
        {
            public IdeaEdit item;

            public Func<Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.NewCopyDataItem, bool> predicate;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public IdeaItemFilter() => SSKpYEpdHiRQBoi8Wt.GSInWWoWKdyPJjwPlP.EXymwMPzQsuMF();

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool IsMatch(Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.NewCopyDataItem candidate)
            {
                long num = candidate.TargetValue.MaterialId;
                long? num2 = item.IdeaId;
                return num == num2.GetValueOrDefault() & num2.HasValue;
            }
        }

        private sealed partial class aag
        {
            public ModuleNewCopy owner;

            public int materialstyle;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public aag() => SSKpYEpdHiRQBoi8Wt.GSInWWoWKdyPJjwPlP.EXymwMPzQsuMF();

            /// <summary>
            /// Forwards to MaterialStyleHelper.SmartCropImage with the owner's source and target
            /// account ids, the given URL and the stored materialstyle, and casts the result to
            /// string, so owner and materialstyle must be set before the first call.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal string CropImage(string imageUrl)
            {
                return (string)MaterialStyleHelper.SmartCropImage(owner.mSourceAccountId, owner.mTargetAccountId, imageUrl,
                    materialstyle);
            }
        }
    }
}
