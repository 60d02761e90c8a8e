/*
 * Downloads one account's campaign groups, plans, flow packages and creatives from the remote API,
 * reporting progress through a shared Progress object. Plan and creative downloads run in parallel
 * with Parallel.ForEach, one paged query per group or per plan. A local state flag set on the
 * first error makes iterations that start later return without a request. PlanUnion's
 * plan-to-group dictionary has the pair shape that IdeaUnion takes, and IdeaUnion stores each
 * plan's creative detail as soon as it has it.
 */
using Prilarix.Common;
using QuaveNor.Model;
using QuaveNor.Toutiao.Api;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaveNor.Toutiao
{
    public partial class Download : BasicApiToutiao, IDownload
    {
        /// <summary>
        /// Sends all requested ids in a single List call. It returns null on failure or when the
        /// reply has no data, and on success sets progress to the number of groups returned.
        /// </summary>
        public GroupTtInfo[] GroupUnion(Auth auth, long[] groupIds, Progress task)
        {
            var state = ProgressState.Doing;
            var ids = new List<long>();
            Func<long[], GroupTtInfo[]> groups = (_ids) =>
            {
                var r = Group.List(auth.AccountId, new GroupList()
                {
                    Ids = _ids
                });
                if (r.Status != EnumReturnStatus.Success)
                {
                    // Code 10020 shows only the short OptDescription. Any other failure shows the
                    // full message text.
                    task.SetText(r.Code == 10020 ? r.Message.OptDescription : r.Message.FullContent);
                    state = ProgressState.UiTip;
                    return null;
                }
                if (r.Datas == null)
                    return null;
                // Reading GroupId.Value throws if a returned group has no id.
                ids.AddRange(r.Datas.Select(a => a.GroupId.Value));
                task.SetValue(ids.Count());
                return r.Datas;
            };

            return groups(groupIds);
        }

        public ConcurrentDictionary<long, long> PlanUnion(Auth auth, long[] ids, Progress task)
        {
            var state = ProgressState.Doing;
            var pgDic = new ConcurrentDictionary<long, long>();
            Parallel.ForEach(ids, groupId =>
            {
                // Iterations already running when another fails still finish and add their plans.
                if (state != ProgressState.Doing)
                    return;

                var r = OperManager.GetByPage<PlanTtInfo>((page, pageSize) =>
                {
                    ReturnArray<PlanTtInfo> pg = null;
                    // The counter runs from 3 down to 0, so a page gets up to four attempts, with
                    // no delay between them. Only code 40100 causes a repeat. Success or any other
                    // code returns at once, and after four 40100 replies the last one is returned.
                    for (int retry = 3; retry >= 0; retry--)
                    {
                        pg = Plan.List_v2(auth.AccountId, new PlanTtList()
                        {
                            groupId = groupId,
                            page = page,
                            pageSize = pageSize
                        });
                        if (pg.Status == EnumReturnStatus.Success || pg.Code != 40100)
                            return pg;
                    }
                    return pg;
                }, 1000);
                if (r.Status != EnumReturnStatus.Success)
                {
                    task.SetText(r.Code == 10020 ? r.Message.OptDescription : r.Message.FullContent);
                    state = ProgressState.UiTip;
                }

                // Any Datas a failed query still carries are recorded too.
                if (r.Datas != null)
                {
                    foreach (var pl in r.Datas)
                    {
                        if (pl.PlanId.HasValue)
                            pgDic.TryAdd(pl.PlanId.Value, groupId);
                    }
                }
                // Progress is the total number of distinct plans collected so far, across all
                // groups.
                task.SetValue(pgDic.Count);
            });

            return pgDic;
        }

        public ReturnArray<FlowPackageInfo> PlanPackageUnion(Auth auth)
        {
            // Nothing is reported to the Progress object here. The caller reads status and errors
            // from the returned array.
            return OperManager.GetByPage<FlowPackageInfo>((page, pageSize) =>
                Material.ListUnionFlowPackage(auth.AccountId, new ToolsUnionFlowPackage() { AccountId = auth.AccountId, Page = page, PageSize = pageSize }), 1000);
        }

        public void IdeaUnion(Auth auth, IEnumerable<KeyValuePair<long, long>> plans, Progress task)
        {
            var state = ProgressState.Doing;
            int count = 0;
            Parallel.ForEach(plans, pg =>
            {
                if (state != ProgressState.Doing)
                    return;

                var planInfo = Idea.ListReadV2(auth.AccountId, new IdeaTtList()
                {
                    PlanId = pg.Key
                }, EDataType.Note);
                if (planInfo.Status != EnumReturnStatus.Success)
                {
                    // A 40001 reply skips this plan quietly and lets the other plans continue.
                    if (planInfo.Code != 40001)
                    {
                        task.SetText(planInfo.Code == 10020 ? planInfo.Message.OptDescription : planInfo.Message.FullContent);
                        state = ProgressState.UiTip;
                    }
                    return;
                }

                // The count covers only plans whose detail read succeeded. Interlocked keeps the
                // increments correct across parallel iterations.
                Interlocked.Increment(ref count);
                task.SetValue(count);

                // Requests only the id and the two status fields that are copied onto the detail's
                // creatives below.
                var get = OperManager.GetByPage<IdeaTtInfo>((page, pageSize) => Idea.List(auth.AccountId, new IdeaTtList()
                {
                    PlanId = pg.Key,
                    Page = page,
                    PageSize = pageSize,
                    Fields = new List<string>()
                    {
                        nameof(IdeaTtList.IdeaCreativeFields.IdeaId),
                        nameof(IdeaTtList.IdeaCreativeFields.OptStatus),
                        nameof(IdeaTtList.IdeaCreativeFields.Status),
                    }
                }, EDataType.Note), 1000);
                if (get.Status != EnumReturnStatus.Success)
                {
                    // Unlike the detail read, this failure stops later iterations without setting
                    // any message text.
                    if (get.Code != 40001)
                        state = ProgressState.UiTip;
                    return;
                }

                if (planInfo.Data != null)
                    planInfo.Data.GroupId = pg.Value;

                if (get.Datas != null && planInfo.Data?.Creatives != null)
                {
                    var ideas = get.Datas;
                    foreach (var creative in planInfo.Data.Creatives)
                    {
                        // Creatives are matched by IdeaId equal to CreativeId. Unmatched creatives
                        // keep the status from the detail read.
                        var idea = Extensions.Find(ideas, a => a.IdeaId == creative.CreativeId);
                        if (idea != null)
                        {
                            creative.Status = idea.Status;
                            creative.OptStatus = idea.OptStatus;
                        }
                    }
                }

                // Stores one plan per iteration, so storage calls run concurrently from parallel
                // threads.
                DataManager.Methods.Plan_IdeaInfo_AddArray(auth, new IdeaTtInfo[] { planInfo.Data });
            });
        }
    }
}
