/*
 * Loads the source plan's account structure when the popup opens, and later publishes the selected
 * copy items to the account. LoadDataAsync starts seven background reads, each filtered by
 * WorkcopyRow.SourcePlanId, and waits for all of them. It then names the first returned group and
 * fills DisplayItems through LoadDataSource before binding the grid on the UI thread. Publish asks
 * for confirmation in copy-style modes, then PublishAsync walks each selected group, its matched
 * plans, and each plan's ideas, SEM ideas and keywords in that order, creating each level under
 * the IDs returned by the level above. Each outcome is written back to its PublishItems entry, so
 * a rerun skips what already succeeded, and only failures are returned to Publish.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Data.V3.HuiChuan.DataImport;
using Prilarix.Data.V3.HuiChuan.Xiaolu;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using static QuaveNor.Extensions;
using QuaveNor.Feed.Lanmenia.Model;
using log4net;
using Group = QuaveNor.Feed.Lanmenia.Group;
using Unit = QuaveNor.Feed.Lanmenia.Unit;
using Page = QuaveNor.Feed.Lanmenia.Page;
using Plan = QuaveNor.Feed.Lanmenia.Plan;
using Keyword = QuaveNor.Feed.Lanmenia.Keyword;
using Idea = QuaveNor.Feed.Lanmenia.Idea;
using Exclude = QuaveNor.Feed.Lanmenia.Exclude;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleNewCopy : UserControlPopup, IResultFilter<HashSet<NewCopyDataItem>>
    {
        /// <summary>
        /// Loaded handler. Because it is async void, an exception leaving it would reach no caller,
        /// so failures from LoadDataAsync are caught here, logged with the type, and shown as a
        /// warning in MConsole. This includes the first exception rethrown by its Task.WhenAll.
        /// </summary>
        private async void UserControlPopup_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                await LoadDataAsync();
            }
            catch (Exception ex)
            {
                IndexLog.Error(GetType(), "读取账户结构出错", ex);
                MConsole.Info("读取账户结构失败：" + ex.Message, EInfoType.Warn);
            }
        }

        /// <summary>
        /// Reads the source structure on thread-pool tasks and then builds the display list. Only
        /// the final grid binding is sent back to the UI thread.
        /// </summary>
        private async Task LoadDataAsync()
        {
            MConsole.Info("复制引用新计划 开始读取源计划和目标账户的关键词结构，请稍等......");

            SetLoadingContent("正在读取账户结构，请稍等……");

            // This task returns nothing: it stores the group result on
            // NewCopyGroupBll.Instance.RealData, which is read after the WhenAll below. Its
            // GroupId filter takes the source plan ID, and GetValueOrDefault turns a missing ID
            // into 0.
            var tGroup = Task.Run(() =>
            {
                NewCopyGroupBll.Instance.RealData = Group.Get(sourceContextToken, new GroupFilter
                {
                    Filter = new GroupFilterFilter(){ GroupId = new[]{WorkcopyRow.SourcePlanId.GetValueOrDefault()}},
                    Field = new[]
                    {
                        GroupField.GroupId,
                        GroupField.GroupName,
                        GroupField.CampaignId,
                        GroupField.NegWordsDetail,
                        GroupField.ExcludeIP,
                        GroupField.Status,
                        GroupField.SchedulingV2,
                        GroupField.MobilePrice,
                        GroupField.MobileExpectedPrice,
                        GroupField.PcPrice,
                        GroupField.PcExpectedPrice,
                        GroupField.PcPosition,
                        GroupField.MobilePosition,

                    },
                });
                IndexLog.Info(GetType(), "end Get GroupBll.Instance.RealData");
            });
            Task<List<PlanInfo>> tPlan = null;

            // Fetches the plans whose GroupId equals the source plan ID, with budget, scheduling,
            // price, position, negative-word and area fields. Only the Datas list is returned.
            tPlan = Task.Run(() =>
            {
                var list = Plan.Get(sourceContextToken, new PlanFilter
                {

                    Filter = new PlanFilterFilter(){ GroupId = new[]{WorkcopyRow.SourcePlanId.GetValueOrDefault()}},
                    Field = new[]
                    {
                        PlanField.PlanId,
                        PlanField.PlanName,
                        PlanField.GroupId,
                        PlanField.Budget,
                        PlanField.BudgetOffline,
                        PlanField.ExcludeIP,
                        PlanField.Status,
                        PlanField.SchedulingV2,
                        PlanField.MobilePrice,
                        PlanField.MobileExpectedPrice,
                        PlanField.PcPrice,
                        PlanField.PcExpectedPrice,
                        PlanField.PcPosition,
                        PlanField.MobilePosition,
                        PlanField.NegWordsDetail,
                        PlanField.SeparateAreaLimit,
                    },
                });

                IndexLog.Info(GetType(), "end Get PlanBll.Instance.RealData");
                return list.Datas;
            });
            Task<List<IdeaInfo>> tIdeaSem = null;
            // Unlike the other reads, this one queries SemIdeaBll with a row predicate instead of
            // the account context. Rows with a null PlanId are excluded explicitly, so a missing
            // SourcePlanId, compared as 0, never matches a null row.
            tIdeaSem = Task.Run(() =>
            {
                return SemIdeaBll.Instance.GetDataListByFilter(p =>
                    ((long?)p[SEMIdeaEditor.PlanId]) != null && ((long?)p[SEMIdeaEditor.PlanId]).GetValueOrDefault() ==
                    WorkcopyRow.SourcePlanId.GetValueOrDefault());
            });

            Task<List<IdeaInfo>> tIdea = null;

            tIdea = Task.Run(() =>
            {
                IndexLog.Info(GetType(), "begin Get IdeaBll.Instance.RealData");
                // Requests only the group, plan and idea ID fields of the ideas under the source
                // plan.
                var list = Idea.Get(sourceContextToken, new SDK.Feed.Lanmenia.Model.IdeaFilter
                {
                    Filter = new IdeaFilterFilter{  PlanId =new[]{WorkcopyRow.SourcePlanId.GetValueOrDefault()}},
                    Field = new[]
                    {
                        IdeaField.GroupId,
                        IdeaField.PlanId,
                        IdeaField.IdeaId,
                    },
                });
                IndexLog.Info(GetType(), "end Get IdeaBll.Instance.RealData");
                return list.Datas;
            });
            Task<List<SDK.Feed.Lanmenia.Model.KeywordInfo>> tKeyword = null;
            tKeyword = Task.Run(() =>
            {
                // KeywordBll.ReadFilter takes the predicate directly and compares SourcePlanId as
                // is, without GetValueOrDefault.
                var kk = KeywordBll.Instance.ReadFilter(sourceContextToken,x=>x.PlanId==WorkcopyRow.SourcePlanId);



                IndexLog.Info(GetType(), "end Get KeywordBll.Instance.RealData");
                return kk;
            });

            var tExclude = Task.Run(() =>
            {
                IndexLog.Info(GetType(), "begin Get ExcludeBll.Instance.RealData");
                // Reads exclusion entries for the source plan, with keyword name, group and plan
                // IDs.
                var exclue = Exclude.Get(sourceContextToken, new ExcludeFilter
                {
                    Filter = new ExcludeFilterFilter{ PlanId = new[]{WorkcopyRow.SourcePlanId.GetValueOrDefault()}},
                    Field = new[]
                    {
                        ExcludeField.ExcludeId,
                        ExcludeField.KeywordName,
                        ExcludeField.GroupId,
                        ExcludeField.PlanId,
                    },
                });
                IndexLog.Info(GetType(), "end Get ExcludeBll.Instance.RealData");
                return exclue.Datas;
            });

            Task<List<PageInfo>> tPage = null;
            tPage = Task.Run(() =>
            {
                IndexLog.Info(GetType(), "begin Get IdeaBll.Instance.RealData");
                // Reads page records for the source plan, keeping their group, plan and idea IDs.
                var list = Page.Get(sourceContextToken, new PageFilter
                {
                    Filter = new PageFilterFilter{  PlanId =new[]{WorkcopyRow.SourcePlanId.GetValueOrDefault()}},
                    Field = new[]
                    {
                        PageField.GroupId,
                        PageField.PlanId,
                        PageField.IdeaId,
                    },
                });
                IndexLog.Info(GetType(), "end Get IdeaBll.Instance.RealData");
                return list.Datas;
            });


            var tasks = new List<Task>();
            tasks.Add(tGroup);
            tasks.Add(tPlan);

            tasks.Add(tIdea);
            tasks.Add(tKeyword);
            tasks.Add(tExclude);
            tasks.Add(tIdeaSem);
            tasks.Add(tPage);

            // Waits for every read. If any task faults, the await rethrows its first exception,
            // and the naming and grid binding below are skipped in favour of the Loaded handler's
            // catch.
            await Task.WhenAll(tasks.ToArray());

           
            SetLoadingContent("正在读取账户结构成功，请稍等……");

            // Only the first returned group is used. An empty result takes the warning branch, and
            // DisplayItems is still bound to the grid afterward.
            var group = NewCopyGroupBll.Instance.RealData.Datas.FirstOrDefault();
            if (group != null)
            {
                MConsole.Info($"获取设置 {group.GroupName}[{group.GroupId}] 成功", EInfoType.Success);

                // The name starts as the group's own name, or SourcePlanName when that name is
                // blank. This local value is written back to the group only in the old-name branch
                // below.
                var groupName = group.GroupName;
                if (string.IsNullOrWhiteSpace(groupName))
                {
                    groupName = SourcePlanName;
                }
                // SameName restores the group's own name even when it is blank, overriding the
                // SourcePlanName fallback.
                if (SameName)
                {
                    groupName = group.GroupName;
                }

                var isName = IsName;

                // When the plan is not named after the group and the row asks for the old name,
                // isName is forced to true and the name is rebuilt. The == true comparison treats
                // a null Is_Select_Old_Name as false.
                if (IsSamePlanNameAsGroup == false)
                {
                    if( WorkcopyRow.WorkNewCopyRow.Is_Select_Old_Name==true)
                    {

                        isName = true;
                        if (!string.IsNullOrEmpty(WorkcopyRow.WorkNewCopyRow.Old_Name))
                        {
                            groupName = WorkcopyRow.WorkNewCopyRow.Old_Name;
                        }
                        else
                        {
                            groupName = group.GroupName;
                        }
                        // Prefix and suffix apply to whichever base name was chosen. Example:
                        // Old_Name empty, GroupName "A", Old_Prefix "P-", Old_Suffix "-S" gives
                        // "P-A-S"; Old_Name "B" with no affixes gives "B".
                        if (!string.IsNullOrEmpty(WorkcopyRow.WorkNewCopyRow.Old_Prefix))
                        {
                            groupName = WorkcopyRow.WorkNewCopyRow.Old_Prefix + groupName;
                        }
                       
                        if (!string.IsNullOrEmpty(WorkcopyRow.WorkNewCopyRow.Old_Suffix))
                        {
                            groupName = groupName + WorkcopyRow.WorkNewCopyRow.Old_Suffix;
                        }
                        
                        // Writes the rebuilt name onto the group item itself, so LoadDataSource
                        // and later readers of this item see the new name.
                        group.GroupName = groupName;
                    }
                }

                LoadDataSource(group, isName: isName);
            }
            else
            {
                MConsole.Info(
                    "账户结构获取设置值已经被删除，请联系工作人员 support@service.example", EInfoType.Warn);
            }

            var tSource = DisplayItems;

            // ItemsSource of a WPF control must be set on its dispatcher thread, so binding runs
            // through UIInvoke. EnableSubmit follows only after the grid has its source.
            new Action(() =>
            {
                DataGrid_Default.ItemsSource = tSource;

                EnableSubmit();
            }).UIInvoke();
        }

        /// <summary>
        /// Rebuilds DisplayItems around one item. Its children are replaced with fresh entries from
        /// NewCopyList, then every top-level entry except the root of this item's ParentKey chain
        /// is dropped. The same is then repeated for qualifying plans.
        /// </summary>
        public void LoadDataSource(NewCopyDataItem group, bool isName)
        {
            // Removing before adding keeps repeated calls for the same key from duplicating
            // children.
            DisplayItems.RemoveAll(c => c.ParentKey == group.Key);
            DisplayItems.AddRange(NewCopyList.Where(c => c.ParentKey == group.Key));

            var fail = group;

            // Walks ParentKey links through DisplayItems until an item with a null ParentKey is
            // reached. Example: a root group item stops after one pass with fail still the group;
            // a plan whose ParentKey is a root group's key ends at that group.
            do
            {
                var item = DisplayItems.Find(a => a.Key == fail.ParentKey);
                if (item != null)
                {
                    fail = item;
                }
            } while (fail.ParentKey != null);

            // Leaves the found root as the only top-level entry. Entries that have a non-null
            // ParentKey are not touched by this removal.
            DisplayItems.RemoveAll(c => c.ParentKey == null && c != fail);

            // Applies the same refresh to each displayed plan that matched successfully but is not
            // selected. FindAll returns a separate list, so removing from and adding to
            // DisplayItems inside the loop does not disturb the enumeration.
            foreach (var plan in DisplayItems.FindAll(c =>
                c.Filed == ENewCopyField.Plan && (c.IsSelected == false && c.MatchStatus == ENewCopyMatchStatus.Success)))
            {
                DisplayItems.RemoveAll(c => c.ParentKey == plan.Key);
                DisplayItems.AddRange(NewCopyList.Where(c => c.ParentKey == plan.Key));

                var failIdea = plan;

                do
                {
                    var item = DisplayItems.Find(a => a.Key == failIdea.ParentKey);
                    if (item != null)
                    {
                        failIdea = item;
                    }
                } while (failIdea.ParentKey != null);

                DisplayItems.RemoveAll(c => c.ParentKey == null && c != failIdea);
            }
        }

        /// <summary>
        /// Publishing entry point. It is async void, so exceptions thrown here are not observed by
        /// any caller.
        /// </summary>
        public async void Publish()
        {
            // Copy and import modes duplicate the source keywords, so the user must confirm.
            // Choosing No returns before anything is created.
            if (WorkcopyRow.OperationMode == EOperation.Copy || WorkcopyRow.OperationMode == EOperation.ImportCopy ||
                WorkcopyRow.OperationMode == EOperation.ImportTemplate)
            {
                MessageBoxResult mr = MessageBox.Show("操作会导致源关键词的重复， 是否确定操作？", "确认",
                    MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (mr == MessageBoxResult.No)
                {
                    return;
                }
            }

            // l holds only failure results, one per error, so an empty list means every attempted
            // item succeeded, was skipped as already published, or was ignored.
            var l = await PublishAsync();
            // Both branches hide the stop button, point NewCopyFilterResult at this control,
            // reload data for the row's time range and show the results. The failure branch also
            // clears TemplateAllName and shows an error popup.
            if (l.Count == 0)
            {
                WorkcopyRow.StopButtonEnable = Visibility.Hidden;
                WorkcopyRow.NewCopyFilterResult = this;
                await InitData(WorkcopyRow.StartTime, WorkcopyRow.EndTime);
                ShowContent(l);
            }
            else
            {
                WorkcopyRow.StopButtonEnable = Visibility.Hidden;
                WorkcopyRow.TemplateAllName = string.Empty;
                WorkcopyRow.NewCopyFilterResult = this;
                await InitData(WorkcopyRow.StartTime, WorkcopyRow.EndTime);
                ShowContent(l);
                MessageBoxButtonPopup.Show("复制引用新计划出现错误,请按照错误信息重新操作。");
            }
        }

        /// <summary>
        /// Creates the selected structure top-down and returns one failed Result per error;
        /// successes add nothing to the list. The whole run sits inside a ProgressTimer labelled
        /// with the type name.
        /// </summary>
        private async Task<List<Result<ModuleAccountCopyItem>>> PublishAsync()
        {
            using (new ProgressTimer(GetType().Name + ":计划复制时间"))
            {
                var results = new List<Result<ModuleAccountCopyItem>>();

                // Selected groups are cast to GroupEdit with as, so a TargetValue of another type
                // becomes null.
                var groups = GetSelectedGroups().Select(a => a.TargetValue as GroupEdit).ToList();

                // Plans must be selected and have matched successfully. The idea, SEM idea and
                // keyword queries below keep only items whose ParentKey is one of these plan
                // items, so children of an unselected plan are never published.
                var planItems = NewCopyList.FindAll(a =>
                    a.Filed == ENewCopyField.Plan && a.IsSelected == true &&
                    a.MatchStatus == ENewCopyMatchStatus.Success);
                var plans = planItems.Select(a => a.TargetValue as PlanEdit).ToList();
                var planNames = from p in planItems select p.TargetValue.Value;

                MConsole.Info($"计划 -> 开始创建计划 [{string.Join(",", planNames)}]");

                // Items whose PublishStatus is already Success are left out, so a second run
                // retries only what did not succeed.
                var ideas = NewCopyList.FindAll(a =>
                    a.Filed == ENewCopyField.Idea && a.IsSelected == true &&
                    a.PublishStatus != ENewCopyPublishStatus.Success &&
                    planItems.Any(p => p.Key == a.ParentKey))
                    .Select(a => a.TargetValue as IdeaEdit).ToList();

                MConsole.Info($"通用创意 -> 开始创建通用创意");

                var semIdeas = NewCopyList.FindAll(a =>
                    a.Filed == ENewCopyField.SEMIdea && a.IsSelected == true &&
                    a.PublishStatus != ENewCopyPublishStatus.Success &&
                    planItems.Any(p => p.Key == a.ParentKey))
                    .Select(a => a.TargetValue as IdeaEdit).ToList();

                MConsole.Info($"推广链接 -> 开始创建推广链接");

                // Keywords also need IsFilter false, so filtered keywords are excluded even when
                // they are selected.
                var keywords = NewCopyList.FindAll(a =>
                    a.Filed == ENewCopyField.Keyword && a.IsSelected == true &&
                    a.PublishStatus != ENewCopyPublishStatus.Success &&
                    planItems.Any(p => p.Key == a.ParentKey)&& a.IsFilter == false)
                    .Select(a => a.TargetValue as SDK.Feed.Lanmenia.Model.KeywordEdit).ToList();

                MConsole.Info($"关键词 -> 开始创建关键词");

                // Total for the progress display. Example: 1 group, 2 plans, 3 ideas, 0 SEM ideas
                // and 4 keywords give 10, and each processed item moves publishCount one step
                // toward it.
                double allCount = groups.Count + plans.Count + ideas.Count + semIdeas.Count + keywords.Count;
                var publishCount = 0;
                var publishSuccessCount = 0;

                // Runs off the UI thread. MaxDegreeOfParallelism of 1 means groups are processed
                // one at a time, so the counters, the results list and the PublishItems updates
                // are not touched concurrently by this loop.
                await Task.Run(() => Parallel.ForEach(groups, new ParallelOptions { MaxDegreeOfParallelism = 1 }, (group, loopState) =>
                {
                    try
                    {
                        publishCount++;
                        SetLoadingContent(allCount, publishCount);

                        //计划设置
                        long groupId = 0;
                        var oldGroupId = group.GroupId;
                        // Finds the publish-state entry for this source group by MaterialId.
                        // Statuses written onto it persist for later runs.
                        var item = PublishItems.Find(node =>
                            node.Filed == ENewCopyField.Group && node.TargetValue.MaterialId == oldGroupId);
                        // Published in an earlier run: the target group ID is looked up by name
                        // instead of creating the group again, and it counts as a success.
                        if (item.PublishStatus == ENewCopyPublishStatus.Success)
                        {
                            groupId = GetGroupIdByName(item.TargetValue.Value.ToString());
                            publishSuccessCount++;
                        }

                        if (item.PublishStatus != ENewCopyPublishStatus.Success)
                        {
                            // A Warn match reuses the existing target group by name and marks it
                            // Ignore. Break plus return means this group's plans are not
                            // processed, and the loop is asked not to start groups later in the
                            // sequence.
                            if (item.MatchStatus == ENewCopyMatchStatus.Warn)
                            {
                                groupId = GetGroupIdByName(item.TargetValue.Value.ToString());
                                item.PublishStatus = ENewCopyPublishStatus.Ignore;
                                item.PublishStatusToolTip = "忽略";
                                publishSuccessCount++;
                                loopState.Break();
                                return;
                            }

                            string errorMsg = string.Empty;
                            try
                            {
                                // Creates the group with its source settings. On a non-success
                                // status the first Fails message replaces the generic text when
                                // one exists, and return skips this group's plans.
                                var ret = Group.Add(sourceContextToken, new GroupEdit[] { group });

                                if (ret.Status != EStatus.Success)
                                {
                                    errorMsg = "创建匹配计划失败,";
                                    if (ret.Fails.Length > 0)
                                    {
                                        errorMsg = ret.Fails[0].Message;
                                    }

                                    results.Add(new Result<ModuleAccountCopyItem>().Fail(errorMsg));
                                    item.PublishStatus = ENewCopyPublishStatus.Fail;
                                    item.PublishStatusToolTip = errorMsg;
                                    return;
                                }

                                item.PublishStatus = ENewCopyPublishStatus.Success;
                                item.PublishStatusToolTip = "成功";
                                publishSuccessCount++;
                                // The new group ID parents the plans below, and the created group
                                // is recorded through BGroupEditor.Insert.
                                groupId = ret.Datas[0].GroupId.GetValueOrDefault();
                                BGroupEditor.Insert(sourceContextToken, ret.Datas[0]);
                            }
                            catch (Exception ex)
                            {
                                // If the group call throws, the group is marked failed and its
                                // plans are skipped.
                                IndexLog.Error(GetType(), "复制计划出错", ex);
                                results.Add(new Result<ModuleAccountCopyItem>().Fail(ex.Message));
                                item.PublishStatus = ENewCopyPublishStatus.Fail;
                                item.PublishStatusToolTip = ex.Message;
                                return;
                            }
                        }

                        // Plans are matched by their source group ID, which is why each PlanEdit's
                        // GroupId is set back after its Add call.
                        foreach (var plan in plans.FindAll(a => a.GroupId == oldGroupId))
                        {
                            publishCount++;
                            SetLoadingContent(allCount, publishCount);

                            long planId = 0;
                            var oldPlanId = plan.PlanId;
                            var planItem = PublishItems.Find(node =>
                                node.Filed == ENewCopyField.Plan && node.TargetValue.MaterialId == oldPlanId);
                            // As with groups, an earlier success resolves the plan ID by name
                            // inside the current target group.
                            if (planItem.PublishStatus == ENewCopyPublishStatus.Success)
                            {
                                planId = GetPlanIdByName(planItem.TargetValue.Value.ToString(), groupId);
                                publishSuccessCount++;
                            }

                            if (planItem.PublishStatus != ENewCopyPublishStatus.Success)
                            {
                                // Warn reuses the existing plan and marks it Ignore. continue then
                                // skips this plan's ideas, SEM ideas and keywords.
                                if (planItem.MatchStatus == ENewCopyMatchStatus.Warn)
                                {
                                    planId = GetPlanIdByName(planItem.TargetValue.Value.ToString(), groupId);
                                    planItem.PublishStatus = ENewCopyPublishStatus.Ignore;
                                    planItem.PublishStatusToolTip = "忽略";
                                    publishSuccessCount++;
                                    continue;
                                }

                                // GroupId points at the target group only for the Add call and is
                                // set back to oldGroupId on both outcomes, so the PlanEdit still
                                // matches its source group on a rerun. A failed plan also skips
                                // its children through continue.
                                plan.GroupId = groupId;
                                var ret = Plan.Add(sourceContextToken, new PlanEdit[] { plan });

                                if (ret.Status != EStatus.Success)
                                {
                                    string errMsg = "复制计划失败";
                                    if (ret.Fails.Length > 0)
                                    {
                                        errMsg = ret.Fails[0].Message;
                                    }
                                    planItem.PublishStatus = ENewCopyPublishStatus.Fail;
                                    planItem.PublishStatusToolTip = errMsg;
                                    results.Add(new Result<ModuleAccountCopyItem>().Fail(errMsg));
                                    plan.GroupId = oldGroupId.Value;
                                    continue;
                                }

                                planItem.PublishStatus = ENewCopyPublishStatus.Success;
                                planItem.PublishStatusToolTip = "成功";
                                plan.GroupId = oldGroupId.Value;
                                publishSuccessCount++;
                                planId = ret.Datas[0].PlanId.GetValueOrDefault();
                                BPlanEditor.Insert(sourceContextToken, ret.Datas[0]);
                            }

                            //通用创意
                            var ideaIns = ideas.FindAll(a => a.PlanId == oldPlanId);

                            #region 通用创意复制

                            // Counts ideas that end up as Success, including ones already
                            // published, and is added to publishSuccessCount once the loop ends.
                            var isCount = 0;

                            foreach (var idea in ideaIns)
                            {
                                publishCount++;
                                SetLoadingContent(allCount, publishCount);

                                var ideaId = idea.IdeaId.Value;
                                var ideaItem = PublishItems.Find(node =>
                                    node.Filed == ENewCopyField.Idea && node.TargetValue.MaterialId == ideaId);
                                // Already published ideas are counted and skipped without calling
                                // the service.
                                if (ideaItem.PublishStatus == ENewCopyPublishStatus.Success)
                                {
                                    isCount++;
                                    continue;
                                }

                                // Ideas are moved to the new group and plan for the Add call.
                                // Afterwards only PlanId is set back to the source plan, on both
                                // outcomes, so a rerun still finds the idea under oldPlanId.
                                idea.GroupId = groupId;
                                idea.PlanId = planId;
                                var ret = Idea.Add(sourceContextToken, new IdeaEdit[] { idea });
                                if (ret.Status != EStatus.Success)
                                {
                                    string errorMessage = "通用创意创建失败";
                                    if (ret.Fails.Length > 0)
                                    {
                                        errorMessage = ret.Fails[0].Message;

                                        // Every failure ends with Fail status and the message,
                                        // whatever the code. One further specific code below swaps
                                        // the tooltip for fixed text.
                                        if (ret.Code == 9016061 || ret.Code == 9016062)
                                        {
                                            ideaItem.PublishStatus = ENewCopyPublishStatus.Fail;
                                            ideaItem.PublishStatusToolTip = errorMessage;
                                        }
                                    }

                                    idea.PlanId = oldPlanId.Value;
                                    ideaItem.PublishStatus = ENewCopyPublishStatus.Fail;
                                    ideaItem.PublishStatusToolTip = errorMessage;

                                    if (ret.Code == 9016033)
                                    {
                                        ideaItem.PublishStatusToolTip = "网站域名冲突";
                                    }
                                    results.Add(new Result<ModuleAccountCopyItem>().Fail(errorMessage));
                                }
                                else
                                {
                                    idea.PlanId = oldPlanId.Value;
                                    isCount++;
                                    ideaItem.PublishStatus = ENewCopyPublishStatus.Success;
                                    ideaItem.PublishStatusToolTip = "成功";
                                }
                            }
                            publishSuccessCount += isCount;

                            #endregion

                            //sEM创意
                            var semIdeaIns = semIdeas.FindAll(a => a.PlanId == oldPlanId);

                            #region sem创意复制

                            var semCount = 0;

                            // SEM ideas go through the same Idea.Add call and PlanId restore as
                            // the ideas above. They match on the SEMIdea field and, on success,
                            // record the created idea through BSEMIdeaEditor.Insert.
                            foreach (var idea in semIdeaIns)
                            {
                                publishCount++;
                                SetLoadingContent(allCount, publishCount);

                                var ideaId = idea.IdeaId.Value;
                                var ideaItem = PublishItems.Find(node =>
                                    node.Filed == ENewCopyField.SEMIdea && node.TargetValue.MaterialId == ideaId);
                                if (ideaItem.PublishStatus == ENewCopyPublishStatus.Success)
                                {
                                    semCount++;
                                    continue;
                                }

                                idea.GroupId = groupId;
                                idea.PlanId = planId;
                                var ret = Idea.Add(sourceContextToken, new IdeaEdit[] { idea });
                                if (ret.Status != EStatus.Success)
                                {
                                    string errorMessage = "通用创意创建失败";
                                    if (ret.Fails.Length > 0)
                                    {
                                        errorMessage = ret.Fails[0].Message;
                                    }

                                    idea.PlanId = oldPlanId.Value;
                                    ideaItem.PublishStatus = ENewCopyPublishStatus.Fail;
                                    ideaItem.PublishStatusToolTip = errorMessage;
                                    results.Add(new Result<ModuleAccountCopyItem>().Fail(errorMessage));
                                }
                                else
                                {
                                    idea.PlanId = oldPlanId.Value;
                                    semCount++;
                                    ideaItem.PublishStatus = ENewCopyPublishStatus.Success;
                                    ideaItem.PublishStatusToolTip = "成功";
                                    BSEMIdeaEditor.Insert(sourceContextToken, ret.Datas[0]);
                                }
                            }
                            // Successful and already published SEM ideas are added to the running
                            // success count only after the loop.
                            publishSuccessCount += semCount;

                            #endregion

                            //关键词
                            var keywordIns = keywords.FindAll(a => a.PlanId == oldPlanId);

                            #region 关键词复制

                            var keywordSuccess = 0;

                            // Keywords follow the same pattern. On failure the PlanId restore
                            // keeps the keyword under its source plan, and each success is
                            // recorded through BKeywordEditor.Insert.
                            foreach (var keyword in keywordIns)
                            {
                                publishCount++;
                                SetLoadingContent(allCount, publishCount);

                                var keywordId = keyword.KeywordId.Value;
                                var keywordItem = PublishItems.Find(node =>
                                    node.Filed == ENewCopyField.Keyword && node.TargetValue.MaterialId == keywordId);
                                if (keywordItem.PublishStatus == ENewCopyPublishStatus.Success)
                                {
                                    keywordSuccess++;
                                    continue;
                                }

                                keyword.GroupId = groupId;
                                keyword.PlanId = planId;
                                var ret = Keyword.Add(sourceContextToken, new SDK.Feed.Lanmenia.Model.KeywordEdit[] { keyword });
                                if (ret.Status != EStatus.Success)
                                {
                                    string errorMessage = "关键词创建失败";
                                    if (ret.Fails.Length > 0)
                                    {
                                        errorMessage = ret.Fails[0].Message;
                                    }

                                    keyword.PlanId = oldPlanId.Value;
                                    keywordItem.PublishStatus = ENewCopyPublishStatus.Fail;
                                    keywordItem.PublishStatusToolTip = errorMessage;
                                    results.Add(new Result<ModuleAccountCopyItem>().Fail(errorMessage));
                                }
                                else
                                {
                                    keyword.PlanId = oldPlanId.Value;
                                    keywordSuccess++;
                                    keywordItem.PublishStatus = ENewCopyPublishStatus.Success;
                                    keywordItem.PublishStatusToolTip = "成功";
                                    BKeywordEditor.Insert(sourceContextToken, ret.Datas[0]);
                                }
                            }
                            publishSuccessCount += keywordSuccess;

                            #endregion
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception here ends only the current group's work. It is logged and
                        // added to results as a failure.
                        IndexLog.Error(GetType(), "开始创建结构", ex);
                        results.Add(new Result<ModuleAccountCopyItem>().Fail(ex.Message));
                    }
                }));

                // Only failures were added, which is what lets Publish treat an empty list as a
                // fully successful run.
                return results;
            }
        }
    }
}
