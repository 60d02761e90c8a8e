/*
 * Downloads two OCPC report kinds by passing report type codes 15 and 16, a row mapper and a store
 * delegate into one shared generic routine. The routine copies the download parameters, builds a
 * five-stage chain of progress steps (create the report job, read its job ID, poll the job state,
 * resolve the data source, then deserialize and insert rows) and attaches the chain to the
 * supplied progress group. The group's start function also runs a synchronous pre-clear of locally
 * stored dictionaries for each account, then queues asynchronous lookups of units, plans, ideas,
 * apps, regions and other dictionaries. Stages read the result the earlier step left in the
 * parent's Tag, and the plan and app lookups also share a captured planIds variable.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Threading;
using Prilarix.Common;
using static QuaveNor.DataManager;
using QuaveNor.Lanmenia.Api;
using QuaveNor.Model;

namespace QuaveNor.Lanmenia
{
    /// <summary>
    /// 汇川推广下载类。<br/>
    /// Single Instance.
    /// </summary>
    public partial class Download : BasicApiHuichuan, IDownload
    {
        #region OcpcPaidRptList

        /// <summary>
        /// 下载Ocpc付费数据报表
        /// </summary>
        /// <param name="auth">用户</param>
        /// <param name="down">下载参数</param>
        /// <param name="progressGroup">进度，下载参数显示的时间单位，0暂时未定义，1按天，2按小时，预留备用</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadOcpcPaidReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Report type 15 with unit of time 1, so the report job is requested with DAY
            // granularity and the paid field list. The mapper copies each column of the API row
            // into a report entity, rows are stored one at a time through OcpcPaidReport_AddArray,
            // and the identity convert passes the mapped sequence through unchanged.
            RealDownload<OcpcPaidHcReport, HcOcpcPaidIndex>(auth, 15, 1, down, progressGroup, (what, i, t) =>
            {
                // Writes the supplied string into the row's date column.
                t.date = what;
            }, (i, stg, t) => new OcpcPaidHcReport { Date = t.date, Account = t.account, Group = t.group, Plan = t.plan, Idea = t.idea, Pc = t.pc, Mobile = t.mobile, AccountName = t.accountname, GroupName = t.groupname, PlanName = t.planname, IdeaName = t.ideaname, Region = t.region, Device = t.device }, DataManager.Methods.OcpcPaidReport_AddArray, progress => progress);
        }

        #endregion OcpcPaidRptList

        #region OcpcPayRptList

        /// <summary>
        /// 下载OPCP转化目标报表
        /// </summary>
        /// <param name="auth">用户</param>
        /// <param name="down">下载参数</param>
        /// <param name="progressGroup">进度，下载参数显示的时间单位，0暂时未定义，1按天，2按小时，预留备用</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadOcpcPayAccountReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Report type 16 with DAY granularity selects the pay-for-conversion field list. The
            // mapper is the same as the paid report's, plus the Fee column, and rows are stored
            // through OcpcPayCostReport_AddArray.
            RealDownload<OcpcPayCostHcReport, HcOcpcPayCostIndex>(auth, 16, 1, down, progressGroup, (what, i, t) =>
            {
                t.date = what;
            }, (i, stg, t) => new OcpcPayCostHcReport { Date = t.date, Account = t.account, Group = t.group, Plan = t.plan, Idea = t.idea, Pc = t.pc, Mobile = t.mobile, AccountName = t.accountname, GroupName = t.groupname, PlanName = t.planname, IdeaName = t.ideaname, Region = t.region, Device = t.device, Fee = t.fee }, DataManager.Methods.OcpcPayCostReport_AddArray, progress => progress);
        }

        #endregion OcpcPayRptList

        #region Download Share Code

        /// <summary>
        /// 通用下载流程
        /// </summary>
        /// <typeparam name="TENTITY">报表实体</typeparam>
        /// <typeparam name="TSTG">API使用的最小实体</typeparam>
        /// <param name="auth">用户</param>
        /// <param name="reportType">报表类型</param>
        /// <param name="unitOfTime">时间单位，0暂时未定义，1按天，2按小时，预留备用</param>
        /// <param name="down">下载实体</param>
        /// <param name="progressGroup">任务进度</param>
        /// <param name="action">填充临时实体的每列</param>
        /// <param name="func">将临时实体转换为标准实体的委托</param>
        /// <param name="funcIn">标准实体入库的委托</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RealDownload<TENTITY, TSTG>(Auth auth, int reportType, int unitOfTime, DownReport down, ProgressGroup progressGroup, Action<string, int, TSTG> action, Func<int, string[], TSTG, TENTITY> func, Func<Auth, TENTITY[], int> funcIn, Func<IEnumerable<TENTITY>, IEnumerable<TENTITY>> convert) where TENTITY : new()
            where TSTG : new()
        {
            // 下载的保存位置
            down = down.Copy();
            // The label is used only in the download and fill progress texts. A report type with
            // no case here leaves it empty; for example, type 3 gives the text "开始下载报表：...".
            string stype = string.Empty;
            switch (reportType)
            {
                case 2:
                    stype = "关键词报表";//report_type=2:keyword_performance_report
                    break;
                case 10:
                    stype = "点击报表";//report_type=10:click_and_place_order_convert_report
                    break;
                case 11:
                    stype = "点击转化报表";//report_type=11:bf_conversion_data_perf_report
                    break;
                case 12:
                    stype = "投入产出比报表";//report_type=12: enterprise_income_and_cost_report
                    break;
                case 14:
                    stype = "其他报表";
                    break;
                case 15:
                    stype = "OCPC消耗积分";//report_type=15:ocpc_paid_report
                    break;
                case 16:
                    stype = "OCPC转化目标";//report_type=16: ocpc_pay_for_conversion_report
                    break;
            }

            // Five stage objects. Only the download stage shows its value as a bar; the others
            // report text and counts.
            var getFile = new Progress("生成报表需要一段时间，请耐心等待，正在生成报表...");
            var sendrpt = new Progress("正在发送报表生成任务,报表待生成...");
            var getrpt = new Progress("正在等待报表生成...");
            var downrpt = new Progress("开始下载报表：" + stype + "...") { ValueType = ProgressValueType.Bar };
            var addrpt = new Progress("开始填充：" + stype + "到内存数据库...");

            // The links run getFile, then sendrpt, getrpt, downrpt and addrpt. Each later stage
            // begins by checking p.Tag and fails with Error when it is null, so each stage depends
            // on the Tag that the stage before it stored.
            getFile.SetNext(sendrpt);
            sendrpt.SetNext(getrpt);
            getrpt.SetNext(downrpt);
            downrpt.SetNext(addrpt);

            // The same five stages are registered as the group's children, in chain order.
            progressGroup.SetChild(new[] { getFile, sendrpt, getrpt, downrpt, addrpt });
            // The group's start function builds the per-account lookup steps. It does not run the
            // report chain itself.
            progressGroup.SetStartRunFunction(task =>
            {
                // Collects lookup steps from every account. None of them is started until the
                // account loop has finished.
                List<IProgress> tProgress = new List<IProgress>();
                if (down.Accounts != null)
                {
                    foreach (AccountDown downInfo in down.Accounts)
                    {
                        // One pre-clear step is created per account and is run synchronously at
                        // the end of that account's iteration.
                        Progress getAccount = new Progress("获取报表内的账户...");
                        // The deletes are joined with ||, so they run in order, and the first one
                        // that returns a negative count skips the rest and makes the step fail.
                        // Deletes that ran before the failure are not undone. Each delete is given
                        // either an empty ID array or a freshly constructed delete object.
                        getAccount.SetStartRunFunction((x, p) =>
                        {
                            // 预清空，以 支持多次下载
                            if (DataManager.Methods.GroupInfo_Delete(auth, new GroupDelete()) < 0
                                || DataManager.Methods.PlanInfo_Delete(auth, new PlanDelete()) < 0
                                || DataManager.Methods.IdeaInfo_Delete(auth, new IdeaDelete()) < 0
                                || DataManager.Methods.Audience_DeleteArray(auth, Array.Empty<long>()) < 0
                                || DataManager.Methods.AdConvertType_DeleteArray(auth, Array.Empty<long>()) < 0
                                || DataManager.Methods.AndroidApp_DeleteArray(auth, Array.Empty<long>()) < 0
                                || DataManager.Methods.IosApp_DeleteArray(auth, Array.Empty<long>()) < 0
                                || DataManager.Methods.AppCategory_DeleteArray(auth, Array.Empty<long>()) < 0
                                || DataManager.Methods.Interest_DeleteArray(auth, Array.Empty<long>()) < 0
                                || DataManager.Methods.ConvertMonitorType_DeleteArray(auth, Array.Empty<long>()) < 0
                                || DataManager.Methods.CreativeIndustryTree_DeleteArray(auth, Array.Empty<long>()) < 0
                                || DataManager.Methods.McLogo_DeleteArray(auth, Array.Empty<long>()) < 0
                                || DataManager.Methods.SitePage_DeleteArray(auth, Array.Empty<long>()) < 0
                                || DataManager.Methods.McVideo_DeleteArray(auth, Array.Empty<long>()) < 0
                                || DataManager.Methods.TargetingPackageType_DeleteArray(auth, Array.Empty<string>()) < 0
                                || DataManager.Methods.UploadImage_DeleteArray(auth, Array.Empty<long>()) < 0
                                || DataManager.Methods.WordPackageType_DeleteArray(auth, Array.Empty<long>()) < 0
                                )
                            {
                                // Any single negative delete result ends here; zero or positive
                                // results from all seventeen calls lead to success.
                                return ProgressState.Error;
                            }

                            return ProgressState.Success;
                        });

                        // Written by the plan step and read by the app step through the closure,
                        // outside the Tag hand-off the other steps use. It holds two sets: index 0
                        // has plan IDs and index 1 has app keys.
                        HashSet<long>[]? planIds = null;
                        // 检查账户状态
                        tProgress.Add(new Progress("正在检查账户状态...").SetStartRunFunction((x, p) =>
                        {
                            // 检查账户状态
                            if (Api.Account.Info(auth.AccountId).Status == EOpResult.Success)
                            {
                                // The status is checked for auth.AccountId, which is the same ID
                                // for every entry in down.Accounts.
                                x.SetText("账户正常...");
                                return ProgressState.Success;
                            }

                            x.SetText("账户状态有误,请检查...");
                            return ProgressState.Error;
                        }));

                        // 获取推广单元 ids.
                        tProgress.Add(new Progress("正在获取关键词所属推广计划的推广单元...").SetStartRunFunction((x, p) =>
                        {
                            // Gathers the unit (group) IDs returned by the API. The array is
                            // stored in Tag for the plan step.
                            List<long> lTags = new List<long>();
                            // With no explicit IDs, a single request with an empty ID array is
                            // made. A null Datas is accepted and leaves the list empty.
                            if (downInfo.Ids == null)
                            {
                                // A failed status ends the step with Error; a successful status
                                // with no data still ends in success with zero IDs.
                                var ret = Group.List(auth.AccountId, Array.Empty<long>());
                                if (ret.Status == EOpResult.Success)
                                {
                                    if (ret.Datas != null)
                                    {
                                        lTags.AddRange(ret.Datas.Select(n => n.GroupId));
                                    }
                                }
                                else
                                {
                                    x.SetText("获取推广单元 Ids 出错，请检查...");
                                    return ProgressState.Error;
                                }
                            }
                            else
                            {
                                // Explicit IDs are sent in batches of at most 200. For example,
                                // 450 IDs give requests of 200, 200 and 50.
                                List<long> idA = new List<long>();
                                foreach (var item in downInfo.Ids)
                                {
                                    idA.Add(item);
                                    // When a batch reaches 200, it is flushed before the next ID
                                    // is added.
                                    if (idA.Count >= 200)
                                    {
                                        // Any failing batch stops the step at once, and IDs
                                        // already collected are dropped with it.
                                        var ret = Group.List(auth.AccountId, idA.ToArray());
                                        if (ret.Status == EOpResult.Success)
                                        {
                                            if (ret.Datas != null)
                                            {
                                                lTags.AddRange(ret.Datas.Select(n => n.GroupId));
                                            }
                                        }
                                        else
                                        {
                                            x.SetText("获取推广单元 Ids 出错，请检查...");
                                            return ProgressState.Error;
                                        }

                                        // The batch is emptied for the next 200, and the running
                                        // total of returned IDs is shown as the step's value.
                                        idA.Clear();
                                        x.SetValue(lTags.Count);
                                    }
                                }

                                // Sends the remainder that did not fill a batch of 200. This is
                                // skipped when the count was an exact multiple of 200.
                                if (idA.Count > 0)
                                {
                                    var ret = Group.List(auth.AccountId, idA.ToArray());
                                    if (ret.Status == EOpResult.Success)
                                    {
                                        if (ret.Datas != null)
                                        {
                                            lTags.AddRange(ret.Datas.Select(n => n.GroupId));
                                        }
                                    }
                                    else
                                    {
                                        x.SetText("获取推广单元 Ids 出错，请检查...");
                                        return ProgressState.Error;
                                    }

                                    x.SetValue(lTags.Count);
                                }
                            }

                            x.SetText("获取推广单元 Ids 成功...");
                            // A long array is the shape that the plan step casts p.Tag to.
                            x.Tag = lTags.ToArray();
                            return ProgressState.Success;
                        }));
                        // 获取推广计划 ids, 并解析 appIds.
                        tProgress.Add(new Progress("获取推广单元下所属推广计划...").SetStartRunFunction((x, p) =>
                        {
                            // Needs the unit ID array in the parent's Tag; without it the step
                            // fails without calling the API.
                            if (p == null || p.Tag==null)
                            {
                                return ProgressState.Error;
                            }

                            // Both are sets, so a plan or app key returned by several batches is
                            // kept once.
                            HashSet<long> pIds = new HashSet<long>();
                            HashSet<long> aIds = new HashSet<long>();
                            // The batch is a set, so repeated unit IDs collapse and a flush
                            // happens only at 200 distinct IDs.
                            HashSet<long> tagtmp = new HashSet<long>();
                            // The cast throws InvalidCastException if the parent's Tag holds
                            // anything other than a long array.
                            foreach (long item in (long[])p.Tag)
                            {
                                tagtmp.Add(item);
                                if (tagtmp.Count >= 200)
                                {
                                    // EIdType.Group asks for the plans that the given unit IDs
                                    // belong to.
                                    var ret = Plan.List(auth.AccountId, tagtmp.ToArray(), EIdType.Group);
                                    if (ret.Status == EOpResult.Success)
                                    {
                                        if (ret.Datas != null)
                                        {
                                            foreach (var stg in ret.Datas)
                                            {
                                                // A plan without an ID is skipped together with all
                                                // of its objectives, so its app keys are not
                                                // collected.
                                                if (stg.PlanId != null)
                                                {
                                                    pIds.Add(stg.PlanId.Value);
                                                    foreach (var item2 in stg.Objectives)
                                                    {
                                                        if (item2.AppKey != null)
                                                        {
                                                            // Only positive app keys are kept; zero or negative
                                                            // keys are dropped.
                                                            if (item2.AppKey.Value > 0)
                                                            {
                                                                aIds.Add(item2.AppKey.Value);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A failed batch ends the step; the sets collected so far
                                        // are not published.
                                        x.SetText("获取推广单元下所属推广计划时出错，请检查...");
                                        return ProgressState.Error;
                                    }

                                    // After each full batch the set is emptied and the number of
                                    // distinct plans found so far is shown.
                                    tagtmp.Clear();
                                    x.SetValue(pIds.Count);
                                }
                            }

                            // Sends the final partial batch, which has between 1 and 199 distinct
                            // unit IDs.
                            if (tagtmp.Count > 0)
                            {
                                var ret = Plan.List(auth.AccountId, tagtmp.ToArray(), EIdType.Group);
                                if (ret.Status == EOpResult.Success)
                                {
                                    if (ret.Datas != null)
                                    {
                                        foreach (var stg in ret.Datas)
                                        {
                                            if (stg.PlanId != null)
                                            {
                                                pIds.Add(stg.PlanId.Value);
                                                foreach (var item2 in stg.Objectives)
                                                {
                                                    if (item2.AppKey != null)
                                                    {
                                                        if (item2.AppKey.Value > 0)
                                                        {
                                                            aIds.Add(item2.AppKey.Value);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    x.SetText("获取推广单元下所属推广计划时出错，请检查...");
                                    return ProgressState.Error;
                                }

                                x.SetValue(pIds.Count);
                            }

                            x.SetText("获取推广单元下所属推广计划成功...");
                            // The same pair goes into Tag for the idea step and into the captured
                            // planIds for the app step.
                            x.Tag = planIds = new HashSet<long>[] { pIds, aIds };
                            return ProgressState.Success;
                        }));
                        // 获取推广创意 ids
                        tProgress.Add(new Progress("获取推广计划的下所属的推广创意...").SetStartRunFunction((x, p) =>
                        {
                            // Needs the plan and app set pair in the parent's Tag.
                            if (p == null || p.Tag == null)
                            {
                                return ProgressState.Error;
                            }

                            // Only index 0, the plan IDs, is used here; the app keys are read by
                            // the app step.
                            HashSet<long> pIds = ((HashSet<long>[])p.Tag)[0];
                            // A list, not a set, so an idea returned twice is kept twice.
                            List<long> iIds = new List<long>();
                            List<long> idtmp = new List<long>();
                            foreach (var item in pIds)
                            {
                                idtmp.Add(item);
                                if (idtmp.Count >= 200)
                                {
                                    // EIdType.Plan asks for the ideas under the given plan IDs, in
                                    // batches of 200.
                                    var ret = Idea.List(auth.AccountId, idtmp.ToArray(), EIdType.Plan);
                                    if (ret.Status == EOpResult.Success)
                                    {
                                        if (ret.Datas != null)
                                        {
                                            iIds.AddRange(ret.Datas.Select(n => n.Id).ToArray());
                                        }
                                    }
                                    else
                                    {
                                        x.SetText("获取推广计划的下所属的推广创意时出错，请检查...");
                                        return ProgressState.Error;
                                    }

                                    idtmp.Clear();
                                    x.SetValue(iIds.Count);
                                }
                            }

                            // Remainder batch, sent the same way as the full batches.
                            if (idtmp.Count > 0)
                            {
                                var ret = Idea.List(auth.AccountId, idtmp.ToArray(), EIdType.Plan);
                                if (ret.Status == EOpResult.Success)
                                {
                                    if (ret.Datas != null)
                                    {
                                        iIds.AddRange(ret.Datas.Select(n => n.Id));
                                    }
                                }
                                else
                                {
                                    x.SetText("获取推广计划的下所属的推广创意时出错，请检查...");
                                    return ProgressState.Error;
                                }

                                x.SetValue(iIds.Count);
                            }

                            x.SetText("获取推广计划的下所属的推广创意成功...");
                            // The idea IDs are published through Tag; nothing else in this routine
                            // reads them.
                            x.Tag = iIds.ToArray();
                            return ProgressState.Success;
                        }));
                        // 获取应用详情
                        tProgress.Add(new Progress("获取应用详情...").SetStartRunFunction((x, p) =>
                        {
                            // Reads index 1, the app keys, from the HashSet pair of the plan step.
                            // Each app is fetched on its own, and the first failure stops the
                            // rest.
                            if (planIds == null)
                            {
                                // Fails if the plan step has not assigned planIds yet, or if it
                                // failed before assigning it.
                                return ProgressState.Error;
                            }

                            foreach (var appid in planIds[1])
                            {
                                var ret = An256Kx7x9y.APP_GET(auth, appid);
                                if (ret.Status != EOpResult.Success)
                                {
                                    x.SetText("获取应用详情时出错，请检查...");
                                    return ProgressState.Error;
                                }
                            }

                            x.SetText("获取应用详情成功...");
                            return ProgressState.Success;
                        }));
                        // 获取地域
                        tProgress.Add(new Progress("获取地域...").SetStartRunFunction((x, p) =>
                        {
                            // Reads the regions already stored locally.
                            var region = QuaveNor.DataManager.Methods.Region_List(auth);
                            if (region.Length==0)
                            {
                                // The API is called only when the local store has no regions, so a
                                // store with any regions skips the request.
                                var ret = An256Kx7x9y.REGION_GET(auth);
                                if (ret.Status != EOpResult.Success)
                                {
                                    x.SetText("获取地域时出错，请检查...");
                                    return ProgressState.Error;
                                }
                            }

                            x.SetText("获取地域成功...");
                            return ProgressState.Success;
                        }));
                        // 查APP版本类型字典
                        tProgress.Add(new Progress("查APP版本类型字典...").SetStartRunFunction((x, p) =>
                        {
                            // Only the status is checked; the returned data is not read here.
                            var ret = An256Kx7x9y.ListAndroidApp(auth);
                            if (ret.Status != EOpResult.Success)
                            {
                                x.SetText("获取APP版本类型字典时出错，请检查...");
                                return ProgressState.Error;
                            }

                            x.SetText("获取APP版本类型字典成功...");
                            return ProgressState.Success;
                        }));
                        // audience
                        tProgress.Add(new Progress("查询人群包...").SetStartRunFunction((x, p) =>
                        {
                            // Success depends only on the returned status; the audience data is
                            // not inspected.
                            var ret = An256Kx7x9y.ListAudience(auth);
                            if (ret.Status != EOpResult.Success)
                            {
                                x.SetText("查询人群包时出错，请检查...");
                                return ProgressState.Error;
                            }

                            x.SetText("查询人群包成功...");
                            return ProgressState.Success;
                        }));
                        // convertmonitor
                        tProgress.Add(new Progress("转换目标类型列表...").SetStartRunFunction((x, p) =>
                        {
                            // A failed status ends the step before any sub-monitor lookup is
                            // queued.
                            var ret = An256Kx7x9y.ListConvertMonitor(auth);
                            if (ret.Status != EOpResult.Success)
                            {
                                x.SetText("转换目标类型列表时出错，请检查...");
                                return ProgressState.Error;
                            }

                            if (ret.Datas!= null)
                            {
                                // Keeps each non-null monitor ID once.
                                HashSet<long> convids = new HashSet<long>();
                                foreach (var item in ret.Datas)
                                {
                                    if (item.Id!=null)
                                    {
                                        convids.Add((long)item.Id);
                                    }
                                }

                                // The sub-monitor lookups run on a thread pool thread after this
                                // step has already reported success. Their results and failures do
                                // not affect the step.
                                ThreadPool.QueueUserWorkItem(t =>
                                {
                                    foreach (var item in convids)
                                    {
                                        An256Kx7x9y.GetSubConvertMonitor(auth, item);
                                    }
                                });
                            }

                            x.SetText("转换目标类型列表成功...");
                            return ProgressState.Success;
                        }));
                        // 行业类目树 creative industry tree GetTree
                        tProgress.Add(new Progress("行业类目树列表...").SetStartRunFunction((x, p) =>
                        {
                            // Success depends only on the returned status of the tree request.
                            var ret = An256Kx7x9y.GetTree(auth);
                            if (ret.Status != EOpResult.Success)
                            {
                                x.SetText("行业类目树列表时出错，请检查...");
                                return ProgressState.Error;
                            }

                            x.SetText("行业类目树列表成功...");
                            return ProgressState.Success;
                        }));

                        // Runs synchronously inside the loop, so with N accounts the pre-clear
                        // runs N times, one after another, before any lookup step starts.
                        getAccount.Run();
                    }
                }
                else
                {
                    // With no accounts, tProgress stays empty and the loop below starts nothing.
                    task.SetText("无需获取报表下所属推广计划和推广计划下所属推广创意...");
                }

                // Every lookup step of every account is started asynchronously here. Nothing in
                // this function waits for them or orders them.
                foreach (IProgress item in tProgress)
                {
                    item.RunAsync();
                }
            });

            // 解析下载的数据任务
            getFile.StartRunFunction = (task, parent) =>
            {
                // Builds the report job request from the copied download parameters. The field
                // list starts empty and is filled by the ReportParam child step.
                CreateReportJobRequest cr = new CreateReportJobRequest
                {
                    reportRequest = new ReportRequest
                    {
                        //时间范围
                        timeRanges = new[]
                        {
                            new ReportTimeRange
                            {
                                // Begin and End are formatted as a four-digit year, a two-digit
                                // month and a two-digit day, joined by hyphens.
                                endDate = down.End.ToString("yyyy-MM-dd"),
                                startDate = down.Begin.ToString("yyyy-MM-dd")
                            }
                        },
                        //报表聚合维度构成，最小到小时或天，最大到国家
                        granularity = unitOfTime == 1 ? "DAY" : "HOUR",
                        //目标账户，多于一个账户时填写，为空则使用请求发起用户
                        statIds = down.Ids,
                        //报表类型
                        reportType = reportType,
                        //消耗来源，默认value: REALTIME
                        consumeSource = down.ConsumeSource ?? "REALTIME",
                        // 指定多个维度, new[]{"pc","mobile"}
                        levelOfDetails = down.LevelOfDetails,
                        // 需要统计的指标集
                        fields = new string[0]
                    },
                    userOption = null,
                };

                // getFile async ReportParam参数
                task.AddChildren("ReportParam参数...").SetStartRunFunction((x, p2) =>
                {
                    // When the child runs, it re-applies the same range, granularity, statIds,
                    // consume source and detail levels from down, then chooses the fields.
                    cr.reportRequest.timeRanges = new[]
                            {
                                new ReportTimeRange
                                {
                                    endDate = down.End.ToString("yyyy-MM-dd"),
                                    startDate = down.Begin.ToString("yyyy-MM-dd")
                                }
                            };
                    // Only unit of time 1 gives DAY; 0, 2 and any other value give HOUR.
                    cr.reportRequest.granularity = unitOfTime == 1 ? "DAY" : "HOUR";
                    cr.reportRequest.statIds = down.Ids;
                    // A null consume source falls back to REALTIME.
                    cr.reportRequest.consumeSource = down.ConsumeSource ?? "REALTIME";
                    cr.reportRequest.levelOfDetails = down.LevelOfDetails;
                    // Each listed report type gets its own field list. Type 14 and any unlisted
                    // type keep the empty array from the initializer.
                    switch (reportType)
                    {
                        case 2:
                            cr.reportRequest.fields = new[]
                            {"accountId","groupId","planId","ideaId","keywordId","date", "click", "impression", "weixin_1d_click", "weixin_1d_convert_cnt", "weixin_1d_convert_ctr", "weixin_1d_convert_price", "weixin_1d_convert_show", "weixin_7d_click", "weixin_7d_convert_cnt", "weixin_7d_convert_ctr", "weixin_7d_convert_price", "weixin_7d_convert_show", "weixin_30d_click", "weixin_30d_convert_cnt", "weixin_30d_convert_ctr", "weixin_30d_convert_price", "weixin_30d_convert_show" };
                            break;

                        case 10:
                            cr.reportRequest.fields = new[]
                            { "accountId", "groupId", "planId", "ideaId", "material_id", "dna_id", "app_dna_id", "dynamic_creative_id", "creative_id", "opt_id", "material_create_time", "material_start_time", "material_extend_finish_time", "material_last_work_time", "keyword_material_id", "keyword_dna_id", "date", "area", "device", "operatorType", "devicePrice", "source", "position", "deliveryMethod", "consumeSource", "phoneDesc", "platform", "hour", "impression", "click", "adClick", "cost", "myClick", "myCost", "adClickTotal", "impressionEnd", "impressionMedia", "impressionPcad", "impressionRecommended", "impressionRobot", "avgTop1Price", "avgTop3Price", "avgTop5Price", "residence_native_weixin_1d_click", "residence_native_weixin_1d_convert_cnt", "residence_native_weixin_1d_convert_ctr", "residence_native_weixin_1d_convert_price", "residence_native_weixin_1d_convert_show", "residence_native_weixin_7d_click", "residence_native_weixin_7d_convert_cnt", "residence_native_weixin_7d_convert_ctr", "residence_native_weixin_7d_convert_price", "residence_native_weixin_7d_convert_show", "residence_native_weixin_30d_click", "residence_native_weixin_30d_convert_cnt", "residence_native_weixin_30d_convert_ctr", "residence_native_weixin_30d_convert_price", "residence_native_weixin_30d_convert_show" };
                            break;

                        case 11:
                            cr.reportRequest.fields = new[]
                            { "impression", "click", "cost", "adClickTotal", "impressionEnd", "impressionMedia", "impressionPcad", "impressionRecommended", "impressionRobot", "avgTop1Price", "avgTop3Price", "avgTop5Price", "weixin_1d_click", "weixin_1d_convert_cnt", "weixin_1d_convert_ctr", "weixin_1d_convert_price", "weixin_1d_convert_show", "weixin_7d_click", "weixin_7d_convert_cnt", "weixin_7d_convert_ctr", "weixin_7d_convert_price", "weixin_7d_convert_show", "weixin_30d_click", "weixin_30d_convert_cnt", "weixin_30d_convert_ctr", "weixin_30d_convert_price", "weixin_30d_convert_show", "accountId", "groupId", "planId", "ideaId", "device", "keywordId", "date", "creative_id" };
                            break;

                        case 12:
                            cr.reportRequest.fields = new[]
                            { "area", "device", "operatorType", "devicePrice", "source", "position", "deliveryMethod", "consumeSource", "impression", "click", "cost", "residence_native_weixin_1d_click", "residence_native_weixin_1d_convert_cnt", "residence_native_weixin_1d_convert_ctr", "residence_native_weixin_1d_convert_price", "residence_native_weixin_1d_convert_show", "residence_native_weixin_7d_click", "residence_native_weixin_7d_convert_cnt", "residence_native_weixin_7d_convert_ctr", "residence_native_weixin_7d_convert_price", "residence_native_weixin_7d_convert_show", "residence_native_weixin_30d_click", "residence_native_weixin_30d_convert_cnt", "residence_native_weixin_30d_convert_ctr", "residence_native_weixin_30d_convert_price", "residence_native_weixin_30d_convert_show", "accountId", "groupId", "planId", "ideaId", "opt_id", "date", "hour" };
                            break;

                        case 15:
                            cr.reportRequest.fields = new[]
                            { "account_ocpc_paid_new_weixin_30d_convert_cnt", "account_ocpc_paid_upgrade_weixin_30d_convert_cnt", "account_ocpc_paid_weixin_1d_convert_cnt", "account_ocpc_paid_weixin_30d_convert_cnt", "account_ocpc_paid_weixin_7d_convert_cnt", "accountId", "device_ocpc_paid_new_weixin_30d_convert_cnt", "device_ocpc_paid_upgrade_weixin_30d_convert_cnt", "device_ocpc_paid_weixin_1d_convert_cnt", "device_ocpc_paid_weixin_30d_convert_cnt", "device_ocpc_paid_weixin_7d_convert_cnt", "group_ocpc_paid_new_weixin_30d_convert_cnt", "group_ocpc_paid_upgrade_weixin_30d_convert_cnt", "group_ocpc_paid_weixin_1d_convert_cnt", "group_ocpc_paid_weixin_30d_convert_cnt", "group_ocpc_paid_weixin_7d_convert_cnt", "groupId", "idea_ocpc_paid_new_weixin_30d_convert_cnt", "idea_ocpc_paid_upgrade_weixin_30d_convert_cnt", "idea_ocpc_paid_weixin_1d_convert_cnt", "idea_ocpc_paid_weixin_30d_convert_cnt", "idea_ocpc_paid_weixin_7d_convert_cnt", "ideaId", "ocpc_paid_new_weixin_30d_convert_cnt", "ocpc_paid_upgrade_weixin_30d_convert_cnt", "ocpc_paid_weixin_1d_convert_cnt", "ocpc_paid_weixin_30d_convert_cnt", "ocpc_paid_weixin_7d_convert_cnt", "plan_ocpc_paid_new_weixin_30d_convert_cnt", "plan_ocpc_paid_upgrade_weixin_30d_convert_cnt", "plan_ocpc_paid_weixin_1d_convert_cnt", "plan_ocpc_paid_weixin_30d_convert_cnt", "plan_ocpc_paid_weixin_7d_convert_cnt", "planId", "regional_ocpc_paid_new_weixin_30d_convert_cnt", "regional_ocpc_paid_upgrade_weixin_30d_convert_cnt", "regional_ocpc_paid_weixin_1d_convert_cnt", "regional_ocpc_paid_weixin_30d_convert_cnt", "regional_ocpc_paid_weixin_7d_convert_cnt", "residence_native_regional_ocpc_paid_new_weixin_30d_convert_cnt", "residence_native_regional_ocpc_paid_upgrade_weixin_30d_convert_cnt", "residence_native_regional_ocpc_paid_weixin_1d_convert_cnt", "residence_native_regional_ocpc_paid_weixin_30d_convert_cnt", "residence_native_regional_ocpc_paid_weixin_7d_convert_cnt", "timeOfDay_ocpc_paid_new_weixin_30d_convert_cnt", "timeOfDay_ocpc_paid_upgrade_weixin_30d_convert_cnt", "timeOfDay_ocpc_paid_weixin_1d_convert_cnt", "timeOfDay_ocpc_paid_weixin_30d_convert_cnt", "timeOfDay_ocpc_paid_weixin_7d_convert_cnt", "date", "area", "device", "operatorType", "devicePrice", "source", "position", "deliveryMethod", "consumeSource", "phoneDesc", "platform", "timeOfDay", "click", "cost", "cpc", "cpm", "ctr", "dspCost", "impression", "residence_native_ocpc_paid_new_weixin_30d_convert_cnt", "residence_native_ocpc_paid_upgrade_weixin_30d_convert_cnt", "residence_native_ocpc_paid_weixin_1d_convert_cnt", "residence_native_ocpc_paid_weixin_30d_convert_cnt", "residence_native_ocpc_paid_weixin_7d_convert_cnt" };
                            break;

                        case 16:
                            cr.reportRequest.fields = new[]
                            { "account_ocpc_pay_weixin_1d_convert_cnt", "account_ocpc_pay_weixin_30d_convert_cnt", "account_ocpc_pay_weixin_7d_convert_cnt", "accountId", "date", "area", "avgTop1Price", "avgTop3Price", "avgTop5Price", "click", "cost", "cpc", "cpc_total", "cpm", "ctr", "ctr_total", "device", "device_ocpc_pay_weixin_1d_convert_cnt", "device_ocpc_pay_weixin_30d_convert_cnt", "device_ocpc_pay_weixin_7d_convert_cnt", "devicePrice", "dspCost", "extendValue", "fcoin_total", "group_ocpc_pay_weixin_1d_convert_cnt", "group_ocpc_pay_weixin_30d_convert_cnt", "group_ocpc_pay_weixin_7d_convert_cnt", "groupId", "idea_ocpc_pay_weixin_1d_convert_cnt", "idea_ocpc_pay_weixin_30d_convert_cnt", "idea_ocpc_pay_weixin_7d_convert_cnt", "ideaId", "impression", "impressionMedia", "impressionPcad", "operatorType", "phoneDesc", "platform", "position", "consumeSource", "ocpc_pay_weixin_1d_convert_cnt", "ocpc_pay_weixin_30d_convert_cnt", "ocpc_pay_weixin_7d_convert_cnt", "plan_ocpc_pay_weixin_1d_convert_cnt", "plan_ocpc_pay_weixin_30d_convert_cnt", "plan_ocpc_pay_weixin_7d_convert_cnt", "planId", "regional_ocpc_pay_weixin_1d_convert_cnt", "regional_ocpc_pay_weixin_30d_convert_cnt", "regional_ocpc_pay_weixin_7d_convert_cnt", "residence_native_regional_ocpc_pay_weixin_1d_convert_cnt", "residence_native_regional_ocpc_pay_weixin_30d_convert_cnt", "residence_native_regional_ocpc_pay_weixin_7d_convert_cnt", "source", "timeOfDay", "timeOfDay_ocpc_pay_weixin_1d_convert_cnt", "timeOfDay_ocpc_pay_weixin_30d_convert_cnt", "timeOfDay_ocpc_pay_weixin_7d_convert_cnt", "residence_native_ocpc_pay_weixin_1d_convert_cnt", "residence_native_ocpc_pay_weixin_30d_convert_cnt", "residence_native_ocpc_pay_weixin_7d_convert_cnt" };
                            break;
                    }

                    // Sets the value of the getFile stage (task), not of this child, to the report
                    // type code.
                    task.SetValue(reportType);
                    return ProgressState.Success;
                });

                // Passes the request, the getFile stage and an adapter that materializes the
                // convert output into an array. Only RUN_STATE.SUCCESS stores cr.downurl in this
                // stage's Tag for sendrpt.
                RUN_STATE getstate = getfilerun(auth, cr, getFile, progress => convert(progress).ToArray());
                if (getstate == RUN_STATE.SUCCESS)
                {
                    task.SetText("报表生成完毕...");
                    task.Tag = cr.downurl;
                    return ProgressState.Success;
                }

                // Any other run state marks the stage failed, and the chain gets no Tag from it.
                task.SetText("报表生成失败...");
                return ProgressState.Error;
            };
            sendrpt.StartRunFunction = (x, p) =>
            {
                if (p == null || p.Tag == null)
                {
                    return ProgressState.Error;
                }

                // Only a CreateReportJobResponse is accepted; the as cast yields null for any
                // other Tag type, which ends in Error.
                CreateReportJobResponse? cr = p.Tag as CreateReportJobResponse;
                if (cr != null)
                {
                    // A job ID of zero or less is treated as failure.
                    if (cr.jobId > 0)
                    {
                        // Stored as a string; getrpt turns it back into a number with
                        // Convert.ToInt64.
                        x.Tag = cr.jobId.ToString();
                        x.SetValue(reportType);
                        return ProgressState.Success;
                    }
                    else
                    {
                        return ProgressState.Error;
                    }
                }

                return ProgressState.Error;
            };
            getrpt.StartRunFunction = (x, p) =>
            {
                if (p == null || p.Tag == null)
                {
                    return ProgressState.Error;
                }

                // The loop polls with no time limit; it ends only on FULFILLED with enough rows or
                // none, or on FAILURE. A null response, or any other state, is requested again
                // after a one-second pause instead of the 10-second wait.
                ReportingService tmp = new ReportingService();
                // Alias for this stage that is used throughout the poll loop.
                Progress? tmpx = x;
                // The counter is bounded only by int.MaxValue, so the loop ends almost always
                // through one of the returns inside it.
                for (int i = 0; i < int.MaxValue; i++)
                {
                    // The job ID is parsed again from the parent's Tag on every poll.
                    GetReportStateRequest grs = new GetReportStateRequest
                    {
                        jobId = Convert.ToInt64(p.Tag)
                    };
                    // auth is the captured parameter passed by ref, so any reassignment made by
                    // getReportState is seen by every other closure in RealDownload that uses
                    // auth.
                    var ret = tmp.getReportState(ref auth, grs);
                    if (ret != null)
                    {
                        if (ret.data != null)
                        {
                            if (ret.data.jobId != null)
                            {
                                // Overwrites this stage's Tag with the job ID on each poll, until
                                // a successful poll replaces it with the rows.
                                tmpx.Tag = ret.data.jobId;
                            }

                            if (ret.data.reportStat != null)
                            {
                                switch (ret.data.reportStat)
                                {
                                    case EReportDataStat.FETCHING:
                                        tmpx.SetText("报表正在生成..." + ret.data.reportStat);
                                        // Waits 10 seconds, printing 10 down to 1 and adding 1 to
                                        // the value each second. With the trailing one-second
                                        // sleep, FETCHING polls are about 11 seconds apart.
                                        for (int s = 10; s > 0; s--)
                                        {
                                            Console.WriteLine(s);
                                            tmpx.SetValue(tmpx.Value + 1);
                                            System.Threading.Thread.Sleep(1000);
                                        }

                                        break;

                                    case EReportDataStat.FULFILLED:
                                        if (ret.data.page != null && ret.data.page.data != null)
                                        {
                                            // Advances the value on every fulfilled poll, whether
                                            // or not the rows are accepted.
                                            tmpx.SetValue(tmpx.Value + 1);
                                            // Success when the page has more rows than the
                                            // current To, or no rows. Otherwise polling continues,
                                            // so a fulfilled report whose row count does not
                                            // exceed To is requested again.
                                            if (ret.data.page.data.Length > x.To || ret.data.page.data.Length == 0)
                                            {
                                                // To becomes the row count; for example, 120
                                                // returned rows set To to 120.
                                                tmpx.To = ret.data.page.data.Length;
                                                tmpx.SetValue(tmpx.Value + 1);
                                                // The rows are passed through Tag to downrpt, which
                                                // hands them on unchanged because they are not a job
                                                // response.
                                                tmpx.Tag = ret.data.page.data;
                                                tmpx.SetText("下载报表文件...");
                                                return ProgressState.Success;
                                            }
                                        }

                                        break;

                                    case EReportDataStat.FAILURE:
                                        // FAILURE is the only state that ends polling with Error.
                                        tmpx.SetText("报表生成失败..." + ret.data.reportStat);
                                        return ProgressState.Error;
                                }
                            }
                        }
                    }

                    // Runs after every iteration that did not return, including the FETCHING case
                    // that already waited 10 seconds.
                    System.Threading.Thread.Sleep(1000);
                }

                // Reached only if all int.MaxValue iterations pass without a return.
                return ProgressState.Error;
            };

            downrpt.StartRunFunction = (x, p) =>
            {
                if (p == null || p.Tag == null)
                {
                    return ProgressState.Error;
                }

                // Two Tag shapes are accepted: a job response, which becomes a reporting URL, or
                // any other object, which is passed through as it is.
                if (p.Tag is CreateReportJobResponse)
                {
                    // The reporting base address is prefixed to the response's url. A null url
                    // leaves only the base address, because string concatenation treats null as
                    // empty.
                    x.Tag = ServiceUrls.Reporting + (p.Tag as CreateReportJobResponse)?.url;
                }
                else
                {
                    // For example, the row array that getrpt stores is forwarded here as it is.
                    x.Tag = p.Tag;
                }

                x.SetText("开始下载报表...");
                return ProgressState.Success;
            };

            addrpt.StartRunFunction = (x, p) =>
            {
                if (p == null || p.Tag == null)
                {
                    return ProgressState.Error;
                }

                // Deserializes the rows from the string form of the parent's Tag. A null result is
                // reported as a parse failure.
                List<TSTG>? lReport = QuaveNor.DataManager.DeserializeObj.GzConvertListItem<TSTG>(p.Tag.ToString());
                // Case 3 and the default branch have the same body; both public callers here, with
                // types 15 and 16, take the default branch.
                switch (reportType)
                {
                    case 3:
                        {
                            if (lReport != null)
                            {
                                // Each row is mapped with unitOfTime as the first argument and a
                                // one-element label array, then passed through convert.
                                IEnumerable<TENTITY>? convert2 = convert(lReport.Select(n => func(unitOfTime, new[] { "关键词分析报表" }, n)));
                                if (convert2 != null)
                                {
                                    int count = 0;
                                    // Count() enumerates the lazy sequence once and the foreach
                                    // enumerates it again, so func and convert run twice for each
                                    // row.
                                    int total = convert2.Count();
                                    x.To = total;
                                    x.Clear();
                                    x.Background = true;
                                    foreach (var item in convert2)
                                    {
                                        // Rows are stored one per call. The first negative result
                                        // stops the loop, and rows stored before it remain stored.
                                        if (funcIn(auth, new[] { item }) < 0)
                                        {
                                            x.SetText("入库失败！请检查...");
                                            return ProgressState.Error;
                                        }

                                        x.SetValue(++count);
                                    }

                                    // An empty list sets To to 0 and succeeds without storing
                                    // anything.
                                    return ProgressState.Success;
                                }
                                else
                                {
                                    x.SetText("解析失败！请检查...");
                                    return ProgressState.Error;
                                }
                            }
                            else
                            {
                                x.SetText("解析失败！请检查...");
                                return ProgressState.Error;
                            }
                        }

                    default:
                        {
                            if (lReport != null)
                            {
                                // Same mapping as case 3: unitOfTime and the one-element label
                                // array, then convert.
                                IEnumerable<TENTITY>? convert2 = convert(lReport.Select(n => func(unitOfTime, new[] { "关键词分析报表" }, n)));
                                if (convert2 != null)
                                {
                                    int count = 0;
                                    int total = convert2.Count();
                                    x.To = total;
                                    x.Clear();
                                    x.Background = true;
                                    foreach (var item in convert2)
                                    {
                                        // The first negative store result stops the loop; earlier
                                        // rows stay stored and the stage reports Error.
                                        if (funcIn(auth, new[] { item }) < 0)
                                        {
                                            x.SetText("入库失败！请检查...");
                                            return ProgressState.Error;
                                        }

                                        x.SetValue(++count);
                                    }

                                    // Success after every row has been stored, with the value
                                    // equal to the total.
                                    return ProgressState.Success;
                                }
                                else
                                {
                                    x.SetText("解析失败！请检查...");
                                    return ProgressState.Error;
                                }
                            }
                            else
                            {
                                x.SetText("解析失败！请检查...");
                                return ProgressState.Error;
                            }
                        }
                }
            };
        }

        #endregion Download Share Code
    }
}
