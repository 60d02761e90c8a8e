/*
 * Copies ad plans, groups and ideas, either within their own account or into other accounts, and
 * records each submission against a CSV path stamped with the start time. Each entry method builds
 * that path, computes an expected total, reports progress while it loops over sources and copy
 * rounds, and ends with TaskCompleted, or with TaskException if anything throws. Source rows come
 * from Bll queries that use the shared column arrays, so every converter reads cells by position,
 * and reordering PlanColums, GroupColums or IdeaColums shifts every index used below. A plan copy
 * cascades into its groups through the list overload of GetCopyGroup, which cascades into each
 * group's ideas through the list overload of GetCopyIdea. getResult then folds the per-item result
 * codes into one status that decides whether a round counts as a success.
 */
using CsvHelper;
using QuaveNor.Baidu.Feed.Model;
using Prilarix.Baidu.Feed.Client;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.Progress;
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor.Common;
using QuaveNor.Models;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Common
{
    /// <summary>
    /// Holds only static members: the copy entry points, the row-to-model converters, the cell
    /// helpers and the three column arrays that fix the row layout every converter relies on.
    /// </summary>
    public class CopyHelper
    {
        /// <summary>
        /// 复制计划
        /// </summary>
        /// <param name="source">计划列表</param>
        /// <param name="progress">进度条</param>
        /// <param name="para">复制参数</param>
        internal static void CopyPlans(List<SelectedIndex<long>> source, CustomProgress progress, mPara para)
        {
            // The single try covers the whole job, so an exception in any round ends all remaining
            // rounds; plans already submitted by earlier rounds are not undone here.
            try
            {
                // This prefix names the CSV file and is also passed to TaskCompleted as its fourth
                // argument.
                string path = "计划导出";
                string rootDir = Data.Config.GetCustomPath(0, 0, ConstDefine.Export);
                string path2 = path;
                DateTime now = DateTime.Now;
                // The name is the prefix, an underscore, a 14-digit yyyyMMddHHmmss stamp and
                // ".csv", so two runs of the same method started within one second build the same
                // path.
                string csvFilePath = System.IO.Path.Combine(rootDir, path2 + "_" + now.ToString("yyyyMMddHHmmss") + ".csv");

                int total = 0;
                int success = 0;
                foreach (var i in source)
                {
                    total += i.keys.Count;
                }

                // The total counts one unit per key per copy round, so sources with 3 and 2 keys
                // and CopyNum 4 give 20.
                total = total * para.CopyNum;
                progress.ReportProgress(0, total);
                // Counts rounds attempted. It advances even when conversion returns null, but in
                // that case no progress report is made for the round.
                int copyTimes = 0;
                foreach (var source2 in source)
                {
                    foreach (long key in source2.keys)
                    {
                        // The list never holds more than one plan, because the model is added and
                        // then cleared within the same round, so each Add call submits one plan.
                        List<QuaveNor.Plan.MEditorBaiduFeed> lst2 = new List<QuaveNor.Plan.MEditorBaiduFeed>();
                        // The source plan row is fetched once per key and reused for every copy
                        // round; its cells follow the PlanColums order.
                        object[] plan = Bll.BPlan.GetPlan(source2.plat, source2.accId, key, PlanColums);
                        for (int i = 0; i < para.CopyNum; i++)
                        {
                            copyTimes++;
                            // The copy keeps the source account, and the converter builds a fresh
                            // name from the current time on each call.
                            QuaveNor.Plan.MEditorBaiduFeed mEditorBaiduFeed = GetCopyPlan(source2.accId, key, plan);
                            // Null means the conversion threw and was logged. The round is then
                            // skipped with no Add, no CSV entry and no success, so it shows up in
                            // the failure count at the end.
                            if (mEditorBaiduFeed != null)
                            {
                                lst2.Add(mEditorBaiduFeed);
                                // On success result.data[0].id holds the id of the new plan, and
                                // the groups below are attached to it.
                                Prilarix.Data.Result result = QuaveNor.Plan.Add(lst2.ToArray());
                                if (result.status == Prilarix.Data.Status.Sucess)
                                {
                                    // Groups are read from the source plan in the source account,
                                    // not from the new plan.
                                    List<object[]> groupList = Bll.BGroup.SelectByPlan(source2.plat, source2.accId, key, GroupColums);
                                    if (groupList != null && groupList.Count > 0)
                                    {
                                        // Passing the new plan id as separationId puts the copied
                                        // groups under the new plan. targetAccountId 0 keeps the
                                        // source account, and createNew defaults to false, so no
                                        // group is skipped for its bid type. The round succeeds
                                        // only if every group and idea result has code 0.
                                        if (getResult(GetCopyGroup(csvFilePath, source2.accId, key, groupList, result.data[0].id.Value, i, 0)).status == Prilarix.Data.Status.Sucess)
                                        {
                                            success++;
                                        }
                                    }
                                    else
                                    {
                                        // A plan with no groups counts as a success as soon as its
                                        // own Add succeeds.
                                        success++;
                                    }
                                }
                                // Progress is reported for every non-null conversion, whether or
                                // not the Add succeeded.
                                progress.ReportProgress(copyTimes, total, success);
                                // Only the plan row is passed here; group and idea rows are passed
                                // to AddCsv inside GetCopyGroup and GetCopyIdea, before this line
                                // runs.
                                csvhelper.AddCsv(lst2, result, csvFilePath);
                                lst2.Clear();
                            }
                        }
                    }
                }

                // Failures are computed as total minus success, so skipped and failed rounds both
                // count as failures.
                progress.TaskCompleted(success, total - success, csvFilePath, path, string.Empty, string.Empty);
            }
            catch (Exception err)
            {
                // Called before logging, so the progress display learns of the error even if
                // logging throws.
                progress.TaskException();
                Logging.ExportLog.ErrorLog.Error("复制计划异常", err);
            }
        }

        /// <summary>
        /// 复制推广组
        /// </summary>
        /// <param name="source">推广组列表</param>
        /// <param name="progress">进度条</param>
        /// <param name="para">复制参数</param>
        internal static void CopyGroups(List<SelectedIndex<long>> source, CustomProgress progress, mPara para)
        {
            try
            {
                // Same path scheme as the plan copy, with its own prefix for the group export.
                string path = "推广组导出";
                string rootDir = Data.Config.GetCustomPath(0, 0, ConstDefine.Export);
                string path2 = path;
                DateTime now = DateTime.Now;
                string csvFilePath = System.IO.Path.Combine(rootDir, path2 + "_" + now.ToString("yyyyMMddHHmmss") + ".csv");

                int total = 0;
                int success = 0;
                foreach (var i in source)
                {
                    total += i.keys.Count;
                }

                // One unit per source group per copy round, e.g. 5 groups with CopyNum 2 give 10.
                total = total * para.CopyNum;
                progress.ReportProgress(0, total);
                int copyTimes = 0;
                foreach (var source2 in source)
                {
                    // Created once per source entry and cleared at the start of each copy round,
                    // so it holds only the results of the current round.
                    List<Prilarix.Data.Result.Data> lst = new List<Prilarix.Data.Result.Data>();
                    foreach (long key in source2.keys)
                    {
                        // At most one group model at a time, because it is added and cleared
                        // within each round.
                        List<QuaveNor.Group.MEditorBaiduFeed> lst2 = new List<QuaveNor.Group.MEditorBaiduFeed>();

                        // The first argument is the fixed platform value 9 rather than
                        // source2.plat. Only row [0] is used, so an empty result makes the
                        // indexing throw and the outer catch ends the job.
                        List<object[]> GourpList = Bll.BGroup.Select(9, source2.accId, key, GroupColums);
                        for (int i = 0; i < para.CopyNum; i++)
                        {
                            copyTimes++;
                            lst.Clear();
                            // Passing key as groupId and 0 as planId keeps the copy in the source
                            // group's own plan, taken from row cell 51. nameChange true gives the
                            // copy a time-stamped name.
                            QuaveNor.Group.MEditorBaiduFeed mEditorBaiduFeed = GetCopyGroup(source2.accId, key, GourpList[0], 0, i, true);
                            if (mEditorBaiduFeed == null)
                            {
                                // The marker code -8 with postion 0 flags a conversion failure.
                                // continue then skips progress and the CSV, and the marker is
                                // cleared at the start of the next round.
                                lst.Add(new Prilarix.Data.Result.Data { code = -8, postion = 0 });
                                continue;
                            }
                            lst2.Add(mEditorBaiduFeed);
                            Prilarix.Data.Result result = QuaveNor.Group.Add(lst2.ToArray());
                            if (result.status == Prilarix.Data.Status.Sucess)
                            {
                                // The group's own result goes in first, followed by the results of
                                // its ideas.
                                lst.AddRange(result.data);
                                //复制创意
                                List<object[]> ideaList = Bll.BIdea.GetIdeaByGroupID(9, source2.accId, key, IdeaColums);
                                // Each idea is placed in the newly created group, using the plan
                                // id the converter assigned to the group model.
                                lst.AddRange(GetCopyIdea(csvFilePath, source2.accId, ideaList, result.data[0].id.Value, mEditorBaiduFeed.planId, i));
                                // The list holds only this round's group and idea results, so any
                                // failure among them turns it into Both or Failure and stops this
                                // copy from counting as a success.
                                if (getResult(lst).status == Prilarix.Data.Status.Sucess)
                                {
                                    success++;
                                }
                            }
                            // Reported after every Add, including failed ones.
                            progress.ReportProgress(copyTimes, total, success);
                            csvhelper.AddCsv(lst2, result, csvFilePath);

                            lst2.Clear();
                        }
                    }
                }

                progress.TaskCompleted(success, total - success, csvFilePath, path, string.Empty, string.Empty);

            }
            catch (Exception err)
            {
                progress.TaskException();
                Logging.ExportLog.ErrorLog.Error("复制推广组异常", err);
            }


        }

        /// <summary>
        /// 复制创意
        /// </summary>
        /// <param name="source">创意列表</param>
        /// <param name="progress">进度条</param>
        /// <param name="para">复制参数</param>
        internal static void CopyIdeas(List<SelectedIndex<long>> source, CustomProgress progress, mPara para)
        {
            try
            {
                string path = "创意导出";
                string rootDir = Data.Config.GetCustomPath(0, 0, ConstDefine.Export);
                string path2 = path;
                DateTime now = DateTime.Now;
                string csvFilePath = System.IO.Path.Combine(rootDir, path2 + "_" + now.ToString("yyyyMMddHHmmss") + ".csv");

                int total = 0;
                int success = 0;
                foreach (var i in source)
                {
                    total += i.keys.Count;
                }
                total = total * para.CopyNum;
                progress.ReportProgress(0, total);
                int copyTimes = 0;
                // Copy rounds are the outer loop here, so every selected idea gets its first copy
                // before any gets a second. Plans and groups instead loop over the copy rounds
                // inside each key.
                for (int m = 0; m < para.CopyNum; m++)
                {
                    foreach (var source2 in source)
                    {
                        // Batch size for Idea.Add. At 1, every idea is submitted on its own. A
                        // larger value would group several ideas per call, and the block after the
                        // key loop would then submit the remainder.
                        int COPY_NUM = 1;

                        List<QuaveNor.Idea.MEditorBaiduFeed> lst2 = new List<QuaveNor.Idea.MEditorBaiduFeed>();
                        foreach (long key in source2.keys)
                        {
                            copyTimes++;
                            // Only the first returned row is used, and an empty result throws into
                            // the outer catch.
                            List<object[]> ideaList = Bll.BIdea.Select(source2.plat, source2.accId, key, IdeaColums);
                            // separationId 0 and planId 0 make the copy take its group and plan
                            // from the row's own cells, so it stays in the source group. key
                            // becomes ideaId, and nameChange true gives it a time-stamped name.
                            QuaveNor.Idea.MEditorBaiduFeed mEditorBaiduFeed = GetCopyIdea(source2.accId, ideaList[0], 0, 0, key, m, true);
                            // The single-idea converter has no catch, so it never returns null
                            // here; any conversion error propagates to the outer catch.
                            lst2.Add(mEditorBaiduFeed);
                            if (lst2.Count >= COPY_NUM)
                            {
                                Prilarix.Data.Result result = QuaveNor.Idea.Add(lst2.ToArray());
                                // Success is counted per returned entry with code 0 rather than
                                // through getResult, so a batch can add more than one success.
                                foreach (Prilarix.Data.Result.Data data in result.data)
                                {
                                    if (data.code == 0)
                                    {
                                        success++;
                                    }
                                }
                                progress.ReportProgress(copyTimes, total, success);
                                csvhelper.AddCsv(lst2, result, csvFilePath);
                                lst2.Clear();
                            }
                        }
                        // Submits whatever is left when the key loop ends with fewer than COPY_NUM
                        // ideas pending.
                        if (lst2.Count > 0)
                        {
                            Prilarix.Data.Result result = QuaveNor.Idea.Add(lst2.ToArray());
                            foreach (Prilarix.Data.Result.Data data in result.data)
                            {
                                if (data.code == 0)
                                {
                                    success++;
                                }
                            }
                            progress.ReportProgress(copyTimes, total, success);
                            csvhelper.AddCsv(lst2, result, csvFilePath);
                            lst2.Clear();
                        }
                    }
                }

                progress.TaskCompleted(success, total - success, csvFilePath, path, string.Empty, string.Empty);

            }
            catch (Exception err)
            {
                progress.TaskException();
                Logging.ExportLog.ErrorLog.Error("复制创意异常", err);
            }
        }

        /// <summary>
        /// 复制计划到其它账户
        /// </summary>
        internal static void CopyPlansToAccounts(List<SelectedIndex<long>> source, CustomProgress progress, mPara para)
        {
            try
            {
                string path = "计划导出";
                string rootDir = Data.Config.GetCustomPath(0, 0, ConstDefine.Export);
                string path2 = path;
                DateTime now = DateTime.Now;
                string csvFilePath = System.IO.Path.Combine(rootDir, path2 + "_" + now.ToString("yyyyMMddHHmmss") + ".csv");

                int total = 0;
                foreach (var i in source)
                {
                    total += i.keys.Count;
                }
                // Every source plan is copied CopyNum times into every target account, e.g. 3
                // plans, CopyNum 2 and 2 accounts give 12.
                total = total * para.CopyNum * para.AccountTarget.Count;
                int success = 0;
                progress.ReportProgress(0, total);
                int copyTimes = 0;
                foreach (var targetAccountId in para.AccountTarget)
                {
                    foreach (var source2 in source)
                    {
                        // Created once per target account and source entry and cleared at the start
                        // of each copy round, so the success check below sees only that round.
                        List<Prilarix.Data.Result.Data> lst = new List<Prilarix.Data.Result.Data>();
                        // True only when the target account differs from the source account; it is
                        // passed on so that groups with bid type 3 are held back from
                        // cross-account copies.
                        bool createNew = targetAccountId == source2.accId ? false : true;
                        foreach (long key in source2.keys)
                        {
                            List<QuaveNor.Plan.MEditorBaiduFeed> lst2 = new List<QuaveNor.Plan.MEditorBaiduFeed>();
                            //查找计划
                            object[] plan = Bll.BPlan.GetPlan(source2.plat, source2.accId, key, PlanColums);
                            for (int i = 0; i < para.CopyNum; i++)
                            {
                                copyTimes++;
                                lst.Clear();
                                //转化
                                QuaveNor.Plan.MEditorBaiduFeed mEditorBaiduFeed = GetCopyPlan(targetAccountId, key, plan);
                                if (mEditorBaiduFeed != null)
                                {
                                    lst2.Add(mEditorBaiduFeed);
                                    //计划添加
                                    Prilarix.Data.Result result = QuaveNor.Plan.Add(lst2.ToArray());
                                    if (result.status == Prilarix.Data.Status.Sucess)
                                    {
                                        // Groups come from the source plan in the source account.
                                        List<object[]> groupList = Bll.BGroup.SelectByPlan(source2.plat, source2.accId, key, GroupColums);
                                        if (groupList != null && groupList.Count > 0)
                                        {
                                            // The group copies go to the target account under the
                                            // new plan. With createNew true, any group with bid
                                            // type 3 is recorded with code -7 and never submitted.
                                            List<Prilarix.Data.Result.Data> datas = GetCopyGroup(csvFilePath, source2.accId, key, groupList, result.data[0].id.Value, i, targetAccountId, createNew);
                                            lst.AddRange(datas);
                                        }
                                    }
                                    // The plan's own result entries join the group and idea
                                    // results, so a failed plan Add also makes the round fail.
                                    lst.AddRange(result.data);
                                    // getResult sorts this list by postion, so the order in which
                                    // entries were added does not matter here.
                                    if (getResult(lst).status == Prilarix.Data.Status.Sucess)
                                    {
                                        success++;
                                    }
                                    progress.ReportProgress(copyTimes, total, success);
                                    csvhelper.AddCsv(lst2, result, csvFilePath);
                                    lst2.Clear();
                                }
                            }
                        }
                    }
                }
                progress.TaskCompleted(success, total - success, csvFilePath, path, string.Empty, string.Empty);
            }
            catch (Exception err)
            {
                // Like the other copy methods, this catch calls TaskException, so the progress
                // display is told that the job ended with an error.
                progress.TaskException();
                Logging.ExportLog.ErrorLog.Error("复制计划到其它账户", err);
            }
        }

        /// <summary>
        /// 复制推广组到其他账户
        /// </summary>
        internal static void CopyGroupsToTargets(List<SelectedIndex<long>> source, CustomProgress progress, mPara para)
        {
            try
            {
                string path = "推广组导出";
                string rootDir = Data.Config.GetCustomPath(0, 0, ConstDefine.Export);
                string path2 = path;
                DateTime now = DateTime.Now;
                string csvFilePath = System.IO.Path.Combine(rootDir, path2 + "_" + now.ToString("yyyyMMddHHmmss") + ".csv");

                int total = 0;
                foreach (var i in source)
                {
                    total += i.keys.Count;
                }
                // size counts every key across all selected targets; these keys are passed below
                // as the plan id for the copied groups.
                int size = 0;
                foreach (var target2 in para.SelectTarget)
                {
                    size += target2.keys.Count;
                }

                // Example: 2 source groups, CopyNum 3 and targets holding 1 and 2 keys give 2 × 3
                // × 3 = 18.
                total = total * para.CopyNum * size;

                progress.ReportProgress(0, total);
                int success = 0;
                int copyTimes = 0;
                foreach (var target in para.SelectTarget)
                {
                    foreach (var separation in target.keys)
                    {
                        foreach (var source2 in source)
                        {
                            //是否新建 切换账户就 true
                            bool createNew = source2.accId == target.accId ? false : true;
                            foreach (long key in source2.keys)
                            {
                                List<QuaveNor.Group.MEditorBaiduFeed> lst2 = new List<QuaveNor.Group.MEditorBaiduFeed>();
                                // Created per source group and cleared per round, so each success
                                // check sees only that round's entries.
                                List<Prilarix.Data.Result.Data> lst = new List<Prilarix.Data.Result.Data>();
                                // Only row [0] of the source group is used; an empty result throws
                                // into the outer catch.
                                List<object[]> GourpList = Bll.BGroup.Select(9, source2.accId, key, GroupColums);
                                for (int i = 0; i < para.CopyNum; i++)
                                {
                                    copyTimes++;
                                    lst.Clear();
                                    // The target key becomes the copy's planId. nameChange is true
                                    // only within the same account. A cross-account copy instead
                                    // keeps the source name followed by ConstDefine.Separate and i
                                    // + 1, so round 0 appends 1.
                                    QuaveNor.Group.MEditorBaiduFeed mEditorBaiduFeed = GetCopyGroup(target.accId, key, GourpList[0], separation, i, !createNew);
                                    if (mEditorBaiduFeed == null)
                                    {
                                        lst.Add(new Prilarix.Data.Result.Data { code = -8, postion = 0 });
                                        continue;
                                    }
                                    // Only bid type 3 gets an OCPC model in the converter, and
                                    // such groups are not copied across accounts. The group is
                                    // passed to AddCsv with code -7 and Failure, no Add is made,
                                    // and the round gets no progress report and no success.
                                    if (createNew && mEditorBaiduFeed.bidtype == 3)
                                    {
                                        List<Prilarix.Data.Result.Data> l = new List<Prilarix.Data.Result.Data>();
                                        //ocpc转cpc,标志失败
                                        l.Add(new Prilarix.Data.Result.Data { code = -7, postion = 0 });

                                        csvhelper.AddCsv(new List<QuaveNor.Group.MEditorBaiduFeed> { mEditorBaiduFeed }, new Prilarix.Data.Result { status = Status.Failure, data = l.ToArray() }, csvFilePath);
                                        lst.AddRange(l);
                                        continue;
                                    }
                                    lst2.Add(mEditorBaiduFeed);

                                    Prilarix.Data.Result result = QuaveNor.Group.Add(lst2.ToArray());
                                    if (result.status == Prilarix.Data.Status.Sucess)
                                    {
                                        lst.AddRange(result.data);
                                        //复制创意
                                        List<object[]> ideaList = Bll.BIdea.GetIdeaByGroupID(9, source2.accId, key, IdeaColums);
                                        // The copied ideas go to the target account, into the new
                                        // group, with the target key as their plan id.
                                        lst.AddRange(GetCopyIdea(csvFilePath, target.accId, ideaList, result.data[0].id.Value, separation, i));
                                        if (getResult(lst).status == Prilarix.Data.Status.Sucess)
                                        {
                                            success++;
                                        }
                                    }
                                    // Reached only after an Add call, so skipped rounds do not
                                    // move the progress display.
                                    progress.ReportProgress(copyTimes, total, success);

                                    csvhelper.AddCsv(lst2, result, csvFilePath);

                                    lst2.Clear();


                                }
                            }
                        }
                    }
                }
                progress.TaskCompleted(success, total - success, csvFilePath, path, string.Empty, string.Empty);
            }
            catch (Exception err)
            {
                progress.TaskException();
                Logging.ExportLog.ErrorLog.Error("复制推广组到其它账户", err);
            }


        }

        /// <summary>
        /// 复制创意到其他账户
        /// </summary>
        internal static void CopyIdeasToTargets(List<SelectedIndex<long>> source, CustomProgress progress, mPara para)
        {
            try
            {
                string path = "创意导出";
                string rootDir = Data.Config.GetCustomPath(0, 0, ConstDefine.Export);
                string path2 = path;
                DateTime now = DateTime.Now;
                string csvFilePath = System.IO.Path.Combine(rootDir, path2 + "_" + now.ToString("yyyyMMddHHmmss") + ".csv");

                int total = 0;
                foreach (var i in source)
                {
                    total += i.keys.Count;
                }
                int size = 0;
                foreach (var target2 in para.SelectTarget)
                {
                    size += target2.keys.Count;
                }
                // The target keys are group ids here, because each one becomes the copy's group,
                // so total is source ideas × CopyNum × target groups.
                total = total * para.CopyNum * size;
                int success = 0;
                progress.ReportProgress(0, total);
                int copyTimes = 0;
                foreach (var target in para.SelectTarget)
                {
                    foreach (var separation in target.keys)
                    {
                        // Rounds sit inside each target group, so all ideas are copied once into a
                        // group before the next round starts for that group.
                        for (int j = 0; j < para.CopyNum; j++)
                        {
                            foreach (var source2 in source)
                            {
                                List<QuaveNor.Idea.MEditorBaiduFeed> lst2 = new List<QuaveNor.Idea.MEditorBaiduFeed>();
                                int COPY_NUM = 1;

                                foreach (long key in source2.keys)
                                {
                                    copyTimes++;
                                    //查找创意
                                    List<object[]> ideaList = Bll.BIdea.Select(source2.plat, source2.accId, key, IdeaColums);
                                    // Despite its name, this variable holds the plan id of the
                                    // target group, which is then passed as the idea's planId.
                                    long groupId = 0;
                                    //从组ID字典拿planId
                                    if (para.GroupPlanDic.ContainsKey(separation))
                                    {
                                        groupId = para.GroupPlanDic[separation];
                                    }
                                    else
                                    {
                                        //查询推广组
                                        object g = Bll.BGroup.GetGroup(9, target.accId, separation, Data.Feed.GroupList.PlanId);
                                        // If the lookup finds nothing the value stays 0, and
                                        // GetCopyIdea then falls back to the plan id in cell 32 of
                                        // the source row.
                                        if (g != null)
                                        {
                                            //记录planId
                                            groupId = MyConvert.ToLong(g, 0);
                                        }
                                    }
                                    // separation forces the target group, and the source idea key
                                    // becomes ideaId. nameChange true gives each copy a
                                    // time-stamped name.
                                    QuaveNor.Idea.MEditorBaiduFeed mEditorBaiduFeed = GetCopyIdea(target.accId, ideaList[0], separation, groupId, key, j, true);
                                    lst2.Add(mEditorBaiduFeed);
                                    if (lst2.Count >= COPY_NUM)
                                    {
                                        //创意添加
                                        Prilarix.Data.Result result = QuaveNor.Idea.Add(lst2.ToArray());
                                        // As in CopyIdeas, each returned entry with code 0 adds
                                        // one success.
                                        foreach (Prilarix.Data.Result.Data data in result.data)
                                        {
                                            if (data.code == 0)
                                            {
                                                success++;
                                            }
                                        }
                                        progress.ReportProgress(copyTimes, total, success);
                                        csvhelper.AddCsv(lst2, result, csvFilePath);
                                        lst2.Clear();
                                    }
                                }
                                // Submits any ideas left over when the key loop ends below the
                                // batch size.
                                if (lst2.Count > 0)
                                {
                                    Prilarix.Data.Result result = QuaveNor.Idea.Add(lst2.ToArray());
                                    foreach (Prilarix.Data.Result.Data data in result.data)
                                    {
                                        if (data.code == 0)
                                        {
                                            success++;
                                        }
                                    }
                                    progress.ReportProgress(copyTimes, total, success);
                                    csvhelper.AddCsv(lst2, result, csvFilePath);
                                    lst2.Clear();
                                }
                            }
                        }
                    }
                }
                progress.TaskCompleted(success, total - success, csvFilePath, path, string.Empty, string.Empty);
            }
            catch (Exception err)
            {
                progress.TaskException();
                Logging.ExportLog.ErrorLog.Error("复制创意异常", err);
            }

        }

        /// <summary>
        /// 复制推广组及其下的创意
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="planId"></param>
        private static List<Prilarix.Data.Result.Data> GetCopyGroup(string path, long accountId, long planId, List<object[]> cols, long separationId, int time, long targetAccountId = 0, bool createNew = false)
        {
            // Collects one entry per group plus the entries for that group's ideas, in the order
            // they were processed.
            List<Prilarix.Data.Result.Data> datas = new List<Prilarix.Data.Result.Data>();
            foreach (var item in cols)
            {
                // Cell 52 is GroupList.GroupId in GroupColums, i.e. the source group id, which is
                // needed later to find the source group's ideas.
                long groupId = MyConvert.ToLong(item[52], 0);
                //更换账户
                long newAccountId = accountId;
                // A non-zero target overrides the account, so 0 means the copy stays in the source
                // account.
                if (targetAccountId != 0)
                {
                    newAccountId = targetAccountId;
                }
                // groupId 0 and planId set to the new plan id attach the copy to the new plan.
                // With nameChange false the name becomes the source name, ConstDefine.Separate and
                // time + 1.
                QuaveNor.Group.MEditorBaiduFeed copyModel = GetCopyGroup(newAccountId, 0, item, separationId, time);

                if (copyModel == null)
                {
                    // A conversion failure adds code -8 for this group, and its ideas are then not
                    // copied.
                    datas.Add(new Prilarix.Data.Result.Data { code = -8, postion = 0 });
                    continue;
                }
                if (createNew)
                {
                    // Cross-account only: groups with bid type 3 are passed to AddCsv with code -7
                    // and Failure, and are neither submitted nor have their ideas copied.
                    if (copyModel.bidtype == 3)
                    {
                        List<QuaveNor.Group.MEditorBaiduFeed> l = new List<QuaveNor.Group.MEditorBaiduFeed>();
                        l.Add(copyModel);
                        List<Prilarix.Data.Result.Data> t = new List<Prilarix.Data.Result.Data>();

                        t.Add(new Prilarix.Data.Result.Data { code = -7, postion = 0 });
                        csvhelper.AddCsv(l, new Prilarix.Data.Result { status = Status.Failure, data = t.ToArray() }, path);

                        datas.AddRange(t);
                        continue;
                    }
                }
                // Groups are submitted one at a time, so result.data[0] below belongs to this
                // group.
                Prilarix.Data.Result result = QuaveNor.Group.Add(new QuaveNor.Group.MEditorBaiduFeed[] { copyModel });
                datas.AddRange(result.data);
                if (result.status == Prilarix.Data.Status.Sucess)
                {
                    List<object[]> ideaList = new List<object[]>();
                    // Ideas are looked up with the source account and the source group id, not the
                    // new ones.
                    ideaList = Bll.BIdea.GetIdeaByGroupID(9, accountId, groupId, IdeaColums);
                    // Ideas go to the new account, into the new group, with separationId, the new
                    // plan id, as their plan id.
                    datas.AddRange(GetCopyIdea(path, newAccountId, ideaList, result.data[0].id.Value, separationId, time));
                }
                // The group row reaches AddCsv after its idea rows, which GetCopyIdea has already
                // passed on.
                csvhelper.AddCsv(new List<QuaveNor.Group.MEditorBaiduFeed> { copyModel }, result, path);

            }
            // An empty cols list returns an empty list, which getResult treats as success.
            return datas;
        }
        /// <summary>
        /// 获取推广组下的创意
        /// </summary>
        /// <param name="accountId">目标账户ID</param>
        /// <param name="groupId">目标组ID</param>
        /// <returns>添加结果</returns>
        private static List<Prilarix.Data.Result.Data> GetCopyIdea(string path, long accountId, List<object[]> cols, long groupId, long planId, int time)
        {
            // One result entry per idea Add, returned in processing order.
            List<Prilarix.Data.Result.Data> datas = new List<Prilarix.Data.Result.Data>();
            foreach (var item in cols)
            {
                // ideaId 0 and nameChange false, so each copy is named as the source name,
                // ConstDefine.Separate and time + 1, e.g. "…1" in round 0.
                QuaveNor.Idea.MEditorBaiduFeed mEditorBaiduFeed = GetCopyIdea(accountId, item, groupId, planId, 0, time);
                // The converter has no catch, so a bad cell throws out of this loop to the
                // caller's catch and leaves the ideas not yet processed uncopied.
                Prilarix.Data.Result result = QuaveNor.Idea.Add(new QuaveNor.Idea.MEditorBaiduFeed[] { mEditorBaiduFeed });
                datas.AddRange(result.data);
                csvhelper.AddCsv(new List<QuaveNor.Idea.MEditorBaiduFeed> { mEditorBaiduFeed }, result, path);
            }

            return datas;
        }
        /// <summary>
        /// 计划转化
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="planId">计划ID</param>
        /// <param name="item">参数</param>
        private static QuaveNor.Plan.MEditorBaiduFeed GetCopyPlan(long accountId, long planId, object[] item)
        {
            try
            {
                // Builds the model field by field from a PlanColums-ordered row; any throw is
                // caught below and turns the result into null.
                QuaveNor.Plan.MEditorBaiduFeed model = new QuaveNor.Plan.MEditorBaiduFeed();
                model.accountId = accountId;
                model.platId = 9;
                model.planId = planId;
                if (ObjIsValidate(item[0]))
                {
                    string planName = item[0].ToString();
                    // The name is cut just after the first ConstDefine.Separate, or gets one
                    // appended if it has none. Repeated copies therefore replace the old stamp
                    // instead of stacking stamps. A separator at index 0 counts as absent.
                    int index = planName.IndexOf(ConstDefine.Separate);
                    if (index > 0) planName = planName.Remove(index + 1);
                    else
                        planName = planName + ConstDefine.Separate;

                    // Example: with separator S, a source name "AS" followed by an old stamp
                    // becomes "AS", then the current yyyyMMddHHmmss, then S, then the value of
                    // TimeUnixTimestamp.
                    model.planName = planName + DateTime.Now.ToString("yyyyMMddHHmmss") + ConstDefine.Separate + Prilarix.Baidu.Feed.Common.TimeStrampConverter.TimeUnixTimestamp().ToString();
                }
                if (ObjIsValidate(item[1]))
                {
                    model.budget = MyConvert.ToDouble(item[1].ToString(), 0);
                }
                if (ObjIsValidate(item[2]))
                {
                    model.schedule = MyJson.Deserialize<PlanScheduleModel[]>(item[2].ToString());
                }
                // These optional integer fields become null when the cell is null or DBNull.
                model.planType = OObjToInt(item[3]);
                model.subject = OObjToInt(item[4]);
                model.bgtctlType = OObjToInt(item[5]);
                model.bsType = OObjToInt(item[6]);
                model.objective = OObjToInt(item[7]);
                // May be null if the app cells fail to convert; the plan is still built.
                model.appinfo = GetAppInfo(item);
                // The start date defaults to today, and a past start date is moved up to today, so
                // the copy never starts in the past.
                DateTime starDate = DateTime.Now.Date;
                if (ObjIsValidate(item[14]))
                {
                    starDate = MyConvert.ToDateTime(item[14].ToString());
                    if (starDate.Date < DateTime.Now.Date) starDate = DateTime.Now.Date;
                }

                model.starDate = starDate.ToString("yyyy-MM-dd");
                // The end date is kept only if it is on or after the possibly adjusted start;
                // otherwise it is left null. For example, a start moved to today and an end of
                // yesterday give no end date.
                model.endDate = null;
                if (ObjIsValidate(item[15]))
                {
                    DateTime endDate = MyConvert.ToDateTime(item[15].ToString());
                    if (endDate.Date >= starDate.Date)
                    {
                        model.endDate = endDate.ToString("yyyy-MM-dd");
                    }
                }
                // Every copied plan is created paused.
                model.pause = true;
                return model;
            }
            catch (Exception err)
            {
                Logging.ExportLog.ErrorLog.Error("计划转化异常", err);
                return null;
            }
        }
        /// <summary>
        /// app推广信息
        /// </summary>
        private static AppinfoType GetAppInfo(object[] item)
        {
            try
            {
                // Reads cells 8 to 13 of the plan row; a conversion error is logged and yields
                // null rather than failing the plan.
                AppinfoType info = new AppinfoType();
                info.appName = IsAndToString(item[8]);
                info.apkName = IsAndToString(item[9]);
                info.appUrl = IsAndToString(item[10]);
                if (ObjIsValidate(item[11])) info.docId = MyConvert.ToLong(item[11]);
                if (ObjIsValidate(item[12])) info.channelId = MyConvert.ToLong(item[12]);
                info.openurl = IsAndToString(item[13]);
                return info;
            }
            catch (Exception err)
            {
                Logging.ExportLog.ErrorLog.Error("计划复制Appinfo值异常", err);
                return null;
            }
        }
        private static QuaveNor.Group.MEditorBaiduFeed GetCopyGroup(long accountId, long groupId, object[] item, long planId, int time = 0, bool nameChange = false)
        {
            try
            {
                // Builds a group model from a GroupColums-ordered row; any throw is logged and
                // yields null, which callers record as code -8.
                QuaveNor.Group.MEditorBaiduFeed model = new QuaveNor.Group.MEditorBaiduFeed();
                model.accountId = accountId;
                model.platId = 9;
                model.groupId = groupId;

                // planId 0 means the copy stays in the row's own plan, taken from cell 51.
                if (planId == 0)
                    model.planId = MyConvert.ToLong(item[51]);
                else
                    model.planId = planId;
                if (ObjIsValidate(item[0]))
                {
                    // Same name rule as for plans: cut after the first separator, then add the
                    // current time, the separator and the timestamp.
                    if (nameChange)//复制时标记时间数值
                    {
                        string groupName = item[0].ToString();
                        int index = groupName.IndexOf(ConstDefine.Separate);
                        if (index > 0) groupName = groupName.Remove(index + 1);
                        else
                            groupName = groupName + ConstDefine.Separate;

                        model.groupName = groupName + DateTime.Now.ToString("yyyyMMddHHmmss") + ConstDefine.Separate + Prilarix.Baidu.Feed.Common.TimeStrampConverter.TimeUnixTimestamp().ToString();
                    }
                    else
                    {
                        //原来是同名后面加(+1)
                        model.groupName = item[0].ToString() + ConstDefine.Separate + (time + 1).ToString();
                    }
                }

                if (ObjIsValidate(item[1]))
                {
                    // Pause is true only when the cell text equals 暂停; any other text gives false,
                    // and a missing cell leaves the model's default.
                    model.pause = item[1].ToString() == "暂停" ? true : false;
                }
                if (ObjIsValidate(item[2]))
                {
                    model.bid = MyConvert.ToDouble(item[2]);
                }
                if (ObjIsValidate(item[3]))
                {
                    model.bidtype = MyConvert.ToInt(item[3]);
                }
                if (ObjIsValidate(item[4]))
                {
                    model.atpFeedId = MyConvert.ToLong(item[4]);
                }

                // Targeting fields are copied only when no audience package id is set, i.e. it is
                // null or 0.
                if (model.atpFeedId == null || model.atpFeedId == 0)
                {
                    model.audience = GetAudienceModel(item);
                }
                // These two cells are not checked for null; a null cell throws here and the catch
                // returns null for the whole group.
                model.ftypes = MyJson.Deserialize<int[]>(item[7].ToString());
                model.producttypes = MyJson.Deserialize<int[]>(item[8].ToString());
                // Only bid type 3 gets an OCPC model, and this is the case the cross-account
                // copies hold back with code -7.
                if (model.bidtype == 3)
                {
                    model.ocpc = GetOCPCModel(item);
                }
                // Always set; GetAutoOptType runs inside this method's try, so its errors also
                // make this method return null.
                model.autoOpt = GetAutoOptType(item);
                model.optOcpcUrl = IsAndToString(item[53]);
                return model;
            }
            catch (Exception err)
            {
                Logging.ExportLog.ErrorLog.Error("推广组转化", err);
                return null;
            }
        }

        private static AutoOptType GetAutoOptType(object[] item)
        {
            // Cell 49 is read without a null check, unlike cell 50.
            AutoOptType autoOptType = new AutoOptType();
            autoOptType.autoOptStrategies = MyJson.Deserialize<int[]>(item[49].ToString());
            if (ObjIsValidate(item[50])) autoOptType.autoOptMaxBid = MyConvert.ToDouble(item[50].ToString());
            return autoOptType;
        }

        private static OCPCType GetOCPCModel(object[] item)
        {
            // Reads cells 38 to 48. Cell 45 is parsed without a null check, so a missing pay mode
            // throws into GetCopyGroup's catch.
            OCPCType oCPCType = new OCPCType();
            oCPCType.appTransId = OObjToInt(item[38]);
            oCPCType.transFrom = OObjToInt(item[39]);
            if (ObjIsValidate(item[40])) oCPCType.ocpcBid = MyConvert.ToDouble(item[40]);
            oCPCType.lpUrl = IsAndToString(item[41]);
            oCPCType.transType = OObjToInt(item[42]);
            oCPCType.ocpcLevel = OObjToInt(item[43]);
            if (ObjIsValidate(item[44])) oCPCType.isSkipStageOne = MyConvert.ToBool(item[44].ToString());
            oCPCType.payMode = MyConvert.ToInt(item[45].ToString());
            if (ObjIsValidate(item[46])) oCPCType.optimizeDeepTrans = MyConvert.ToBool(item[46].ToString());
            if (ObjIsValidate(item[47])) oCPCType.deepOcpcBid = MyConvert.ToDouble(item[47].ToString());
            oCPCType.deepTransType = OObjToInt(item[48]);
            return oCPCType;
        }

        /// <summary>
        /// Reads cells 5, 6 and 9 to 37. Each field falls back to its own value when the cell is
        /// missing or an empty list: either "", "0" or null, as written on each line.
        /// </summary>
        private static AudienceType GetAudienceModel(object[] item)
        {
            string value = string.Empty;
            AudienceType audienceType = new AudienceType();
            audienceType.age = ArrayObjToIntString(item[5]);
            // Converts region ids into a comma-joined list of their bdCode values, or "0" when
            // none resolve.
            audienceType.region = RegionObjToStringBdCode(item[6]);

            audienceType.sex = IsAndToString(item[9]);
            audienceType.education = ArrayObjToIntString(item[10]);
            audienceType.intentTag = IsAndToString(item[11]);
            audienceType.intentIntension = IsAndToString(item[12]);

            value = ArrayObjToStringString(item[13]);
            audienceType.keywords = value == null ? "" : value;

            audienceType.keywordsExtend = IsAndToString(item[14]);

            value = ArrayObjToIntString(item[15]);
            audienceType.articleType = value == null ? "0" : value;

            value = ArrayObjToIntString(item[16]);
            audienceType.place = value == null ? "0" : value;

            value = ArrayObjToIntString(item[17]);
            audienceType.bizArea = value == null ? "0" : value;

            audienceType.customArea = IsAndToString(item[18]);

            audienceType.useractiontype = ArrayObjToStringString(item[19]);

            audienceType.device = ArrayObjToIntString(item[20]);

            // Only null falls back to "0"; a DBNull cell gives DBNull's empty ToString result
            // instead.
            audienceType.net = item[21] == null ? "0" : item[21].ToString();
            audienceType.app = IsAndToString(item[22]);

            value = ArrayObjToIntString(item[23]);
            audienceType.crowd = value == null ? "" : value;

            value = ArrayObjToIntString(item[24]);
            audienceType.excludeCrowd = value == null ? "" : value;

            audienceType.mediaBindType = item[25] == null ? "0" : item[25].ToString();
            audienceType.mediaCategoriesBindType = item[26] == null ? "0" : item[26].ToString();

            value = ArrayObjToIntString(item[27]);
            audienceType.mediaCategories = value == null ? "" : value;

            audienceType.mediaidsBindType = item[28] == null ? "0" : item[28].ToString();

            value = ArrayObjToIntString(item[29]);
            audienceType.mediaPackage = value == null ? "0" : value;

            value = ArrayObjToIntString(item[30]);
            audienceType.mediaids = value == null ? "" : value;

            value = ArrayObjToIntString(item[31]);
            audienceType.newInterests = value == null ? "0" : value;

            value = ArrayObjToStringString(item[32]);
            audienceType.androidVersion = value == null ? "0" : value;

            value = ArrayObjToStringString(item[33]);
            audienceType.iosVersion = value == null ? "0" : value;

            value = ArrayObjToStringString(item[34]);
            audienceType.lifeStage = value == null ? "0" : value;

            audienceType.customMediaPackage = ArrayObjToIntString(item[35]);

            audienceType.customAge = ArrayObjToIntString(item[36]);

            audienceType.autoExpansion = IsAndToString(item[37]);

            return audienceType;
        }

        private static QuaveNor.Idea.MEditorBaiduFeed GetCopyIdea(long accountId, object[] item, long separationId, long planId, long _id = 0, int time = 0, bool nameChange = false)
        {
            // Builds an idea model from an IdeaColums-ordered row. There is no catch, so errors
            // reach the caller.
            QuaveNor.Idea.MEditorBaiduFeed mEditorBaiduFeed = new QuaveNor.Idea.MEditorBaiduFeed();
            mEditorBaiduFeed.platId = 9;
            mEditorBaiduFeed.accountId = accountId;
            mEditorBaiduFeed.ideaId = _id;
            // separationId 0 keeps the row's own group from cell 0; any other value forces that
            // group.
            if (separationId == 0)
            {
                if (ObjIsValidate(item[0]))
                {
                    mEditorBaiduFeed.groupId = MyConvert.ToLong(item[0]);
                }
            }
            else
            {
                mEditorBaiduFeed.groupId = separationId;
            }
            if (ObjIsValidate(item[1]))
            {
                // With nameChange false the name gets the separator and time + 1 appended; with
                // nameChange true it is taken as is and stamped in the block below.
                mEditorBaiduFeed.ideaName = nameChange ? item[1].ToString() : (item[1].ToString() + ConstDefine.Separate + (time + 1).ToString());
            }
            if (nameChange)
            {
                string str = mEditorBaiduFeed.ideaName;
                // Same cut-and-stamp rule as for plan and group names, applied to the name just
                // read.
                int num = str.IndexOf(ConstDefine.Separate);
                if (num > 0)
                    str = str.Remove(num + 1);
                else
                    str += ConstDefine.Separate;

                mEditorBaiduFeed.ideaName = str + DateTime.Now.ToString("yyyyMMddHHmmss") + ConstDefine.Separate + Prilarix.Baidu.Feed.Common.TimeStrampConverter.TimeUnixTimestamp().ToString();
            }
            if (ObjIsValidate(item[2]))
            {
                // Pause is true only for the text 暂停.
                mEditorBaiduFeed.pause = item[2].ToString() == "暂停" ? true : false;
            }
            if (ObjIsValidate(item[3]))
            {
                mEditorBaiduFeed.materialstyle = MyConvert.ToLong(item[3].ToString());
            }
            mEditorBaiduFeed.ideaType = OObjToInt(item[4]);
            mEditorBaiduFeed.showMt = OObjToInt(item[5]);
            if (ObjIsValidate(item[6]))
            {
                mEditorBaiduFeed.pageid = MyConvert.ToLong(item[6]);
            }

            // Material reads cells 7 to 31 of the same row.
            mEditorBaiduFeed.material = GetMaterial(item);

            // planId 0 keeps the row's own plan from cell 32.
            if (planId == 0)
            {
                if (ObjIsValidate(item[32]))
                {
                    mEditorBaiduFeed.planId = MyConvert.ToLong(item[32]);
                }
            }
            else
            {
                mEditorBaiduFeed.planId = planId;
            }
            // Never null; the caller adds it to the batch without checking.
            return mEditorBaiduFeed;
        }
        /// <summary>
        /// 复制创意素材
        /// </summary>
        private static Material GetMaterial(object[] item)
        {
            Material material = new Material();
            material.title = IsAndToString(item[7]);
            material.brand = IsAndToString(item[8]);
            material.subtitle = IsAndToString(item[9]);
            material.userPortrait = IsAndToString(item[10]);
            // Cell 11 is read without a null check, so a missing picture list throws to the
            // caller.
            material.pictures = MyJson.Deserialize<List<PictureInfo>>(item[11].ToString());
            if (ObjIsValidate(item[12])) material.pictureWidth = MyConvert.ToDouble(item[12].ToString());
            if (ObjIsValidate(item[13])) material.pictureHeight = MyConvert.ToDouble(item[13].ToString());
            material.url = IsAndToString(item[14]);
            material.downloadUrl = IsAndToString(item[15]);
            material.videoid = OObjToInt(item[16]);
            material.poster = IsAndToString(item[17]);
            material.naUrl = IsAndToString(item[18]);
            material.monitorUrl = IsAndToString(item[19]);
            material.exposureUrl = IsAndToString(item[20]);
            material.brandEshop = IsAndToString(item[21]);
            material.userPortraitEshop = IsAndToString(item[22]);
            material.urlEshop = IsAndToString(item[23]);
            // These two cells are stored as the string form of the parsed bool, "True" or "False".
            if (ObjIsValidate(item[24])) material.isDeprecatePictureSize = MyConvert.ToBool(item[24].ToString()).ToString();
            if (ObjIsValidate(item[25])) material.isDeleteDownloadUrl = MyConvert.ToBool(item[25].ToString()).ToString();
            material.elements = GetElements(item);
            return material;
        }
        /// <summary>
        /// 素材Elements
        /// </summary>
        private static Elements GetElements(object[] item)
        {
            // Cells 26 to 31 each become a string list, or null when the cell is null or DBNull.
            return new Elements
            {
                titles = ArrayListStringObjToListString(item[26]),
                singlePic = ArrayListStringObjToListString(item[27]),
                largePic = ArrayListStringObjToListString(item[28]),
                package3Pic = ArrayListStringObjToListString(item[29]),
                horizontalVideos = ArrayListStringObjToListString(item[30]),
                verticalVideos = ArrayListStringObjToListString(item[31])
            };
        }

        private static bool ObjIsValidate(object o)
        {
            // Treats both null and DBNull as missing; any other value, including an empty string,
            // counts as present.
            return o != null && !System.DBNull.Value.Equals(o);
        }
        private static string RegionObjToStringBdCode(object o)
        {
            if (!ObjIsValidate(o))
            {
                return "0";
            }
            // The cell must hold a JSON array of integer region ids.
            List<int> lst = MyJson.Deserialize<List<int>>(o.ToString());
            if (lst == null || lst.Count == 0)
            {
                return "0";
            }
            string value = string.Empty;
            foreach (var index in lst)
            {
                // Ids that RegionManager does not resolve are skipped silently, so only found
                // regions contribute.
                MRegion region = RegionManager.GetRegionById(4, index);
                if (region != null)
                {
                    value += region.bdCode.ToString();
                    value += ",";
                }
            }
            // If no id resolves, "0" is returned, the same as for a missing cell.
            if (value.Length == 0)
            {
                return "0";
            }
            int length = value.Length;
            // Drops the trailing comma, e.g. two found regions give their two bdCode values joined
            // by one comma.
            value = value.Substring(0, length - 1);
            return value;
        }

        private static int? OObjToInt(object o)
        {
            // Returns null for a missing cell, so optional integer fields stay unset.
            if (ObjIsValidate(o)) return MyConvert.ToInt(o.ToString());
            else return null;
        }
        private static string IsAndToString(object o)
        {
            // Returns the raw ToString of the cell, or null when the cell is null or DBNull.
            if (ObjIsValidate(o))
            {
                return o.ToString();
            }
            return null;
        }
        private static string ArrayObjToIntString(object o)
        {
            if (!ObjIsValidate(o))
            {
                return null;
            }
            // Example: a cell holding [3,5] returns "3,5"; a missing cell or an empty array
            // returns null, and callers apply their own fallback.
            List<int> lst = MyJson.Deserialize<List<int>>(o.ToString());
            if (lst == null || lst.Count == 0)
            {
                return null;
            }
            string value = string.Empty;
            foreach (var index in lst)
            {
                value += index.ToString();
                value += ",";
            }
            int length = value.Length;
            value = value.Substring(0, length - 1);
            return value;
        }
        private static string ArrayObjToStringString(object o)
        {
            if (!ObjIsValidate(o))
            {
                return null;
            }
            // Same as the integer version but for a JSON string array, e.g. ["a","b"] gives "a,b".
            List<string> lst = MyJson.Deserialize<List<string>>(o.ToString());
            if (lst == null || lst.Count == 0)
            {
                return null;
            }
            string value = string.Empty;
            foreach (var index in lst)
            {
                value += index.ToString();
                value += ",";
            }
            int length = value.Length;
            value = value.Substring(0, length - 1);
            return value;
        }
        private static List<string> ArrayListStringObjToListString(object o)
        {
            if (ObjIsValidate(o))
            {
                // Passes the cell object itself to Deserialize rather than its string form.
                return MyJson.Deserialize<List<string>>(o);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Sixteen columns; their positions 0 to 15 are the item indices read by GetCopyPlan and
        /// GetAppInfo.
        /// </summary>
        static Prilarix.Data.Column[] PlanColums = new Prilarix.Data.Column[]
        {
             PlanList.PlanName,
             Plan.Budget,
             Plan.Schedule,
             Plan.PlanType,
             Plan.Subject,
             Plan.BgtctlType,
             Plan.BsType,
             Plan.Objective,
             Plan.AppName,
             Plan.ApkName,
             Plan.AppUrl,
             Plan.DocId,
             Plan.ChannelId,
             Plan.Openurl,
             Plan.StartDate,
             Plan.EndDate
        };

        /// <summary>
        /// Fifty-four columns. Indices 0 to 50 feed the group converters; 51 is the plan id, 52 the
        /// source group id and 53 the OCPC URL.
        /// </summary>
        static Prilarix.Data.Column[] GroupColums = new Prilarix.Data.Column[]
        {
             GroupList.GroupName,
             Group.Pause,
             Group.MaxPrice,
             Group.BidType,
             Group.AudiencePackageId,
             Group.Age,
             Group.Region,
             Group.FTypes,
             Group.ProductTypes,
             Group.Sex,
             Group.Education,
             Group.IntentTag,
             Group.IntentIntension,
             Group.Keywords,
             Group.KeywordsExtend,
             Group.ArticleType,
             Group.Place,
             Group.BizArea,
             Group.CustomArea,
             Group.Useractiontype,
             Group.Device,
             Group.Net,
             Group.App,
             Group.Crowd,
             Group.ExcludeCrowd,
             Group.MediaBindType,
             Group.MediaCategoriesBindType,
             Group.MediaCategories,
             Group.MediaidsBindType,
             Group.MediaPackage,
             Group.Mediaids,
             Group.NewInterests,
             Group.AndroidVersion,
             Group.IosVersion,
             Group.LifeStage,
             Group.CustomMediaPackage,
             Group.CustomAge,
             Group.AutoExpansion,
             Group.AppTransId,
             Group.TransFrom,
             Group.OcpcBid,
             Group.LpUrl,
             Group.TransType,
             Group.OcpcLevel,
             Group.IsSkipStageOne,
             Group.PayMode,
             Group.OptimizeDeepTrans,
             Group.DeepOcpcBid,
             Group.DeepTransType,
             Group.AutoOptStrategies,
             Group.AutoOptMaxBid,
             GroupList.PlanId,
             GroupList.GroupId,
             Group.OptOcpcUrl
        };

        /// <summary>
        /// Thirty-three columns. Index 0 is the group id, 1 the name, 7 to 31 the material fields
        /// and 32 the plan id used by GetCopyIdea.
        /// </summary>
        static Prilarix.Data.Column[] IdeaColums = new Prilarix.Data.Column[]{
             IdeaList.GroupId,
             IdeaList.Name,
             Idea.Pause,
             Idea.MaterialStyle,
             Idea.IdeaType,
             Idea.ShowMt,
             Idea.PageId,
             IdeaList.Title,
             Idea.Brand,
             Idea.SubTitle,
             Idea.UserPortrait,
             Idea.Pictures,
             Idea.PictureWidth,
             Idea.PictureHeight,
             Idea.Url,
             Idea.DownloadUrl,
             Idea.Videoid,
             Idea.Poster,
             Idea.NaUrl,
             Idea.MonitorUrl,
             Idea.ExposureUrl,
             Idea.BrandEshop,
             Idea.UserPortraitEshop,
             Idea.UrlEshop,
             Idea.IsDeprecatePictureSize,
             Idea.IsDeleteDownloadUrl,
             Idea.Titles,
             Idea.SinglePic,
             Idea.LargePic,
             Idea.Package3Pic,
             Idea.HorizontalVideos,
             Idea.VerticalVideos,
             IdeaList.PlanId
        };
        protected static Prilarix.Data.Result getResult(List<Prilarix.Data.Result.Data> datas)
        {
            Prilarix.Data.Result result = new Prilarix.Data.Result { status = Status.Failure };
            // An empty list counts as success, so a round with nothing to check, such as a plan
            // without groups, still succeeds.
            if (datas.Count == 0)
            {
                result.status = Status.Sucess;
                return result;
            }

            int success = 0;
            int fail = 0;
            foreach (Data.Result.Data d in datas)
            {
                // Only code 0 is a success; every other code, including the markers -7 and -8, is
                // a failure.
                if (d.code == 0)
                    success++;
                else
                    fail++;
            }

            // Sorts the caller's list in place by postion. List.Sort is not stable, so entries
            // with equal postion may change order.
            datas.Sort((l, r) =>
            {
                return l.postion == r.postion ? 0 : (l.postion > r.postion ? 1 : -1);
            });
            result.data = datas.ToArray();
            // Example: codes 0, -7 and 0 give Both; all zero gives Sucess; none zero gives
            // Failure.
            if (fail == datas.Count)
                result.status = Status.Failure;
            else if (success == datas.Count)
                result.status = Status.Sucess;
            else
                result.status = Status.Both;
            return result;

        }
    }
}
