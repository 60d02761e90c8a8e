/*
 * Uploads queued insert, update and delete changes for ideas from the local editor tables to the
 * remote service in batches, and records each outcome. Upload sums the id lists for the progress
 * total, then runs the delete, insert and update phases in that order. Each phase splits its ids
 * by the per-operation limit from OperManager, calls Idea.Delete, SearchAdd or SearchEdit, writes
 * a log line per failure through OvGQK9dFnA.WriteLog and stores successes through
 * UploadSaveManager. The Progress object is the shared state: the success count is read from Value
 * and written back with SetValue, and Tag carries the count of ids that did not succeed, so both
 * counts run on across phases. Upload reports Error when Tag ends positive, and GetDatas and
 * GetIdeaTitleByIds supply the request objects and log titles.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Idea = QuaveNor.Feed.Lanmenia.Idea;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor;
using System.Runtime.CompilerServices;
using Prilarix.Common.Extensions;
using Prilarix.HuiChuan.Common;
using T_HuiChuan = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Manager
{
    /// <summary>
    /// 上传
    /// </summary>
    public partial class UploadManager
    {
        /// <summary>
        /// Inserts new ideas batch by batch. GetDatas builds the requests and holds back
        /// whitelisted ideas, SearchAdd sends the rest with style 10126, failures are logged and
        /// dropped from oks, and each returned remote id is saved against its local id.
        /// successCount and allCount resume from progress.Value (-1 is read as 0) and progress.Tag.
        /// A cancel check sits between steps and returns without updating progress for the current
        /// batch. An exception is logged and ends the method, so later batches are skipped, but
        /// Upload still runs the next phase.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] //防止方法被内联
        private void AddIdea(Progress progress, List<long> ids)
        {
            try
            {
                if (progress == null || ids == null)
                {
                    return;
                }
                if (progress.IsCancel)
                {
                    return;
                }

                var limit = OperManager.GetQuantityLimit(EPlatform.HuiChuan, EMaterialType.IdeaList, EOperationType.Insert);
                // Each batch produced with the insert limit from OperManager becomes one SearchAdd
                // call and one save submission.
                var idsBatch = ListSplitHelper<long>.SplitByCount(ids, limit);
                int successCount = progress.Value == -1 ? 0 : (int)progress.Value;
                // allCount is the running count of ids that did not succeed, carried in
                // progress.Tag across all three phases; Upload treats a positive final value as an
                // error.
                int allCount = MyConvert.ToInt(progress.Tag);
                foreach (var itemIds in idsBatch)
                {
                    // 是否取消
                    if (progress.IsCancel)
                    {
                        return;
                    }

                    //转sdk数据
                    var unRW_ideas = new List<IdeaEdit>();
                    // unRW_ideas receives the ideas that GetDatas holds back because their plan or
                    // group is in the whitelist sets; these are logged below and never sent.
                    var ideas = GetDatas(itemIds, ETagType.Insert, unRW_ideas);

                    // When this branch runs, each id of the batch is logged as not found and
                    // counted, and the return ends the whole method, not just this batch.
                    if (ideas == null)
                    {
                        //所有创意都查询不到 直接记录日志
                        foreach (var itemI in itemIds)
                        {
                            // 是否取消
                            if (progress.IsCancel)
                            {
                                return;
                            }

                            Interlocked.Increment(ref allCount);
                            progress.Tag = allCount;
                            OvGQK9dFnA.WriteLog(ELocalMateriayType.IdeaList.GetAttachBinderData(), itemI.ToString(), "", ContentResourceKey.IdeaDataNotFound, ContentResourceKey.TryAgainQP);
                        }
                        progress.SetText(string.Format(ContentResourceKey.ProgresstText, successCount, allCount));
                        return;
                    }

                    // 是否取消
                    if (progress.IsCancel)
                    {
                        return;
                    }

                    //写失败的日志到控件
                    if (unRW_ideas != null && unRW_ideas.Count > 0)
                    {
                        // Each held-back idea is logged and counted as not succeeded; it was never
                        // sent, so it has no entry in ideas or in any failure Postion.
                        foreach (var itemF in unRW_ideas)
                        {

                            // 是否取消
                            if (progress.IsCancel)
                            {
                                return;
                            }

                            var next = "";
                            if (itemF.Content != null)
                            {
                                next = itemF.Content.Title;
                            }
                            OvGQK9dFnA.WriteLog(ELocalMateriayType.IdeaList.GetAttachBinderData(), itemF.IdeaId.ToString(), next, ContentResourceKey.PlanIdOrGroupIdIsWhite, ContentResourceKey.DeleteOnUploadSet);
                            Interlocked.Increment(ref allCount);
                        }
                    }

                    // 是否取消
                    if (progress.IsCancel)
                    {
                        return;
                    }

                    //上传数据
                    var result = Idea.SearchAdd(COnQgr0X2W, 10126, ideas);

                    // 是否取消
                    if (progress.IsCancel)
                    {
                        return;
                    }

                    // oks starts as the sent array and loses each idea whose failure Postion is in
                    // range, so afterwards it lists the successful ideas in submission order.
                    var oks = ideas.ToList();

                    //写失败的日志到控件
                    if (result.Fails != null)
                    {
                        foreach (var er in result.Fails)
                        {
                            // 是否取消
                            if (progress.IsCancel)
                            {
                                return;
                            }

                            var title = ContentResourceKey.DataNotFound;
                            // A Postion outside the sent array still logs the failure, with the
                            // DataNotFound title, and counts it, but removes nothing from oks.
                            if (er.Postion >= 0 && ideas.Length > er.Postion)
                            {
                                if (ideas[er.Postion].Content != null)
                                {
                                    title = ideas[er.Postion].Content.Title;
                                }
                                oks.Remove(ideas[er.Postion]);
                            }
                            OvGQK9dFnA.WriteLog(ELocalMateriayType.IdeaList.GetAttachBinderData(), er.Id.ToString(), title, er.Code.ToString(), er.Message);
                            Interlocked.Increment(ref allCount);
                        }
                    }

                    // 是否取消
                    if (progress.IsCancel)
                    {
                        return;
                    }

                    //存储
                    var datas = result.Datas;
                    var cmds = new List<Command>();
                    var okmids = new List<long>();
                    if (datas != null)
                    {
                        if (datas.Length > 0)
                        {
                            // datas[i] is paired with oks[i], so this relies on result.Datas
                            // listing the successes in submission order with the failures removed.
                            // With ideas A, B, C and a failure at Postion 1, oks is A, C and
                            // datas[1] is saved as the remote id of C. An entry that is null or
                            // has IdeaId 0 still uses up its index and is counted in neither
                            // successCount nor allCount.
                            for (int i = 0; i < datas.Length; i++)
                            {
                                // 是否取消
                                if (progress.IsCancel)
                                {
                                    return;
                                }

                                var item = datas[i];
                                if (item != null)
                                {
                                    if (item.IdeaId != 0)
                                    {
                                        // Ay51gsDiYg gets the local id, the returned remote id and
                                        // the state passed through fEGQewcQok, along with the
                                        // okmids and cmds lists that IdeaAddUpload submits once
                                        // after this loop.
                                        UploadSaveManager.Ay51gsDiYg(okmids, cmds, IlYQNUbRNj, oks[i].IdeaId.Value, item.IdeaId.Value, fEGQewcQok<EIdeaStatus>(item.State));
                                        successCount++;
                                    }
                                }
                            }
                        }
                    }



                    // 是否取消
                    if (progress.IsCancel)
                    {
                        return;
                    }
                    //提交
                    BCommandHelper.IdeaAddUpload(cmds, okmids, ELocalMateriayType.IdeaList, IlYQNUbRNj);

                    //进度
                    progress.Tag = allCount;
                    // Tag, Value and the text are written once per batch, after the save, so the
                    // progress shown covers whole batches only.
                    progress.SetValue(successCount);
                    progress.SetText(string.Format(ContentResourceKey.ProgresstText, successCount, allCount));
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; Upload then runs the next phase with whatever counts were
                // last written to progress.
                LogHelper.Error(ContentResourceKey.UploadAdd, ex);
            }
        }

        /// <summary>
        /// Edits existing ideas batch by batch. RX4rK2skLA builds the requests with
        /// ETagType.Update, SearchEdit sends them with the style of the first idea in the batch,
        /// failures are logged, and veS1uu1sJJ saves the returned Datas and returns how many were
        /// saved. Unlike AddIdea, failures are not counted one by one: every id of a batch beyond
        /// that saved count is added to allCount. Cancel is checked only at the start and at the
        /// start of each batch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] //防止方法被内联
        private void UploadUpdate(Progress progress, List<long> ids)
        {
            try
            {
                if (progress == null || ids == null)
                {
                    return;
                }
                if (progress.IsCancel)
                {
                    return;
                }

                var limit = OperManager.GetQuantityLimit(EPlatform.HuiChuan, EMaterialType.IdeaList, EOperationType.Update);
                var idsBatch = ListSplitHelper<long>.SplitByCount(ids, limit);
                int successCount = progress.Value == -1 ? 0 : (int)progress.Value;
                int allCount = MyConvert.ToInt(progress.Tag);
                foreach (var itemIds in idsBatch)
                {
                    // 是否取消
                    if (progress.IsCancel)
                    {
                        return;
                    }

                    //转sdk数据
                    var ideas = RX4rK2skLA(itemIds, ETagType.Update, null);

                    // As in AddIdea, a missing result logs every id of the batch, here under
                    // ELocalMateriayType.Idea, and returns from the whole method, with no cancel
                    // check in the loop. Past this point the batch must be non-empty with Style
                    // set, since SearchEdit takes its style from ideas[0] and an empty array
                    // throws into the catch below.
                    if (ideas == null)
                    {
                        //所有创意都查询不到 直接记录日志
                        foreach (var itemI in itemIds)
                        {
                            Interlocked.Increment(ref allCount);
                            progress.Tag = allCount;
                            OvGQK9dFnA.WriteLog(ELocalMateriayType.Idea.GetAttachBinderData(), itemI.ToString(), "", ContentResourceKey.IdeaDataNotFound, ContentResourceKey.TryAgainQP);
                        }
                        progress.SetText(string.Format(ContentResourceKey.ProgresstText, successCount, allCount));
                        return;
                    }

                    //上传更新数据
                    var result = Idea.SearchEdit(COnQgr0X2W, (long)ideas[0].Style.Value, ideas);

                    //写失败的日志到控件
                    if (result.Fails != null)
                    {
                        // Failures here are only logged; they reach allCount through the
                        // difference computed below.
                        foreach (var item in result.Fails)
                        {
                            var title = ContentResourceKey.DataNotFound;
                            if (item.Postion >= 0 && ideas.Length > item.Postion)
                            {
                                if (ideas[item.Postion].Content != null)
                                {
                                    title = ideas[item.Postion].Content.Title;
                                }
                            }

                            OvGQK9dFnA.WriteLog(ELocalMateriayType.Idea.GetAttachBinderData(), item.Id.ToString(), title, item.Code.ToString(), item.Message);
                        }
                    }

                    //存储
                    var infos = result.Datas;
                    var count = 0;
                    if (infos != null)
                    {
                        if (infos.Length > 0)
                        {
                            count = UploadSaveManager.veS1uu1sJJ(IlYQNUbRNj, infos);

                        }
                    }
                    successCount += count;

                    // Failures are the batch size minus the saved rows: a batch of 50 with 47
                    // saved adds 3 to allCount, and a batch whose Datas is null or empty adds all
                    // 50.
                    allCount += itemIds.Count - count;

                    //进度
                    progress.Tag = allCount;
                    progress.SetValue(successCount);
                    progress.SetText(string.Format(ContentResourceKey.ProgresstText, successCount, allCount));
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so the remaining update batches are skipped.
                LogHelper.Error(ContentResourceKey.UploadEdit, ex);
            }
        }

        /// <summary>
        /// Deletes ideas remotely batch by batch, then removes the successful ids locally through
        /// gV110BZxjF. Titles for the failure log come from GetIdeaTitleByIds, read after the
        /// remote call. No cancel check runs once the batches start, so a cancel is noticed only by
        /// the later phases or by Upload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] //防止方法被内联
        private void UploadDelete(Progress progress, List<long> ids)
        {
            try
            {
                if (progress == null || ids == null)
                {
                    return;
                }
                if (progress.IsCancel)
                {
                    return;
                }

                var limit = OperManager.GetQuantityLimit(EPlatform.HuiChuan, EMaterialType.IdeaList, EOperationType.Delete);
                var idsBatch = ListSplitHelper<long>.SplitByCount(ids, limit);
                int successCount = progress.Value == -1 ? 0 : (int)progress.Value;
                int allCount = MyConvert.ToInt(progress.Tag);
                // failIds accumulates over all batches, but Except below is applied to the current
                // batch's ids, so earlier failures affect a later batch only if an id repeats.
                var failIds = new List<long>();
                foreach (var itemIds in idsBatch)
                {
                    //上传删除数据
                    var result = Idea.Delete(COnQgr0X2W, itemIds.ToArray());

                    var titDAte = GetIdeaTitleByIds(itemIds);

                    //失败日志写入
                    if (result.Fails != null)
                    {
                        foreach (var item in result.Fails)
                        {
                            // Failures with this code are neither logged nor put in failIds, so
                            // their ids are treated as deleted and removed locally.
                            if (item.Code == 9016042)
                            {
                                continue;
                            }
                            // A Postion that does not index the batch cannot be mapped to an id,
                            // so it goes to the error log only, and the id it stood for also
                            // counts as deleted.
                            if (item.Postion < 0 || itemIds.Count <= item.Postion)
                            {
                                LogHelper.Error("task返回参数：返回vcode异常" + item.Code.ToString() + " - 参数Postion异常：" + item.Postion.ToString());
                                continue;
                            }
                            var id = itemIds[item.Postion];

                            // titDAte[id] throws if the id has no row in SEMSeniorHunter; the
                            // exception reaches the outer catch and ends the delete phase.
                            OvGQK9dFnA.WriteLog(ELocalMateriayType.IdeaList.GetAttachBinderData(), id.ToString(), titDAte[id], item.Code.ToString(), item.Message);
                            failIds.Add(id);
                        }
                    }

                    //存储
                    var data = result.Datas;
                    var count = 0;
                    if (data != null)
                    {
                        // Except also drops duplicate ids, so a repeated id is removed once and
                        // the repeat counts toward allCount. When result.Datas is null, nothing is
                        // removed locally and the whole batch counts as failed. Example: 100 ids
                        // with 2 logged failures give 98 local removals, adding 98 to successCount
                        // and 2 to allCount.
                        var oks = itemIds.Except(failIds).ToList();
                        if (oks.Count > 0)
                        {
                            count = oks.Count;
                            UploadSaveManager.gV110BZxjF(IlYQNUbRNj, oks);
                        }
                    }
                    successCount += count;

                    allCount += itemIds.Count - count;

                    progress.Tag = allCount;
                    //进度
                    progress.SetValue(successCount);
                    progress.SetText(string.Format(ContentResourceKey.ProgresstText, successCount, allCount));
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so the remaining delete batches are skipped and Upload
                // moves on to inserts.
                LogHelper.Error(ContentResourceKey.Delete, ex);
            }
        }

        /// <summary>
        /// 获取id对应的创意标题
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //防止方法被内联
        private Dictionary<long, string> GetIdeaTitleByIds(List<long> ids)
        {
            // Reads IdeaId and Title for the given ids from SEMSeniorHunter into a dictionary. Ids
            // without a row are absent, and a repeated IdeaId keeps the last row read.
            var cmd = T_HuiChuan.SEMSeniorHunterEditor.Select(T_HuiChuan.SEMSeniorHunter.IdeaId, T_HuiChuan.SEMSeniorHunter.Title);
            cmd.WhereBuilder = T_HuiChuan.SEMSeniorHunter.IdeaId == ids.ToArray();
            var reader = cmd.ExecuteDataReader(IlYQNUbRNj);

            Dictionary<long, string> dics = new Dictionary<long, string>();

            foreach (var item in reader.Read())
            {
                dics[(long)item[T_HuiChuan.SEMSeniorHunter.IdeaId]] = (string)item[T_HuiChuan.SEMSeniorHunter.Title];
            }

            return dics;
        }

        /// <summary>
        /// 获取需要上传的数据
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="etg"></param>
        /// <param name="compare">用于比较当前id是否为白名单计划或单元id下的创意</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] //防止方法被内联
        private IdeaEdit[] GetDatas(List<long> ids, ETagType etg, List<IdeaEdit> compare = null)
        {
            // The first query joins the editor rows with IdeaList to get plan and group ids. The
            // second reads the SEMSeniorHunter rows for the same ids, which are used only on
            // Update as the values to compare against.
            var cmd = T_HuiChuan.SEMSeniorHunterEditor.Select(SSoQaoqY62);
            cmd.InnerJoin(T_HuiChuan.IdeaList, new ColumnPair(T_HuiChuan.SEMSeniorHunterEditor.IdeaId, T_HuiChuan.IdeaList.IdeaId));
            cmd.WhereBuilder = T_HuiChuan.SEMSeniorHunterEditor.IdeaId == ids.ToArray();
            var reader = cmd.ExecuteDataReader(IlYQNUbRNj);

            var lineCmd = T_HuiChuan.SEMSeniorHunter.Select(GcqQLP9aSy);
            lineCmd.WhereBuilder = T_HuiChuan.SEMSeniorHunter.IdeaId == ids.ToArray();
            var lineReader = lineCmd.ExecuteDataReader(IlYQNUbRNj);

            List<IdeaEdit> list = new List<IdeaEdit>();
            // index counts only the ideas added to list, so each Index equals the idea's position
            // in the returned array, the same position AddIdea uses when it reads
            // ideas[er.Postion].
            int index = 0;
            foreach (var item in reader.Read())
            {
                var model = new IdeaEdit();
                model.GroupId = (long)item[T_HuiChuan.IdeaList.GroupId];
                model.PlanId = (long)item[T_HuiChuan.IdeaList.PlanId];
                model.IdeaId = (long?)item[T_HuiChuan.SEMIdeaEditor.IdeaId];
                model.ShowMode = (int?)item[T_HuiChuan.SEMIdeaEditor.ShowMode];
                model.Paused = (int)item[T_HuiChuan.SEMIdeaEditor.Pause] == 1 ? true : false;
                model.Index = index;

                // Every request gets style 10126, the value AddIdea also passes to SearchAdd.
                // Content stays null, and the fields travel as JSON in IdeaContent instead.
                model.Style = 10126;
                model.Content = null;

                Template_SeniorHunter content = new Template_SeniorHunter();
                // On Update each of the five fields is set only when BTag.CheckValue returns false
                // for the editor value and the SEMSeniorHunter value, so the other fields stay
                // null in content. Each idea needs a matching SEMSeniorHunter row; otherwise line
                // is null and its indexer throws.
                if (etg == ETagType.Update)
                {
                    //只上传的话获取line数据重新比较
                    var line = lineReader.Read().Find(x => { return (long)x[T_HuiChuan.SEMSeniorHunter.IdeaId] == model.IdeaId; });
                    if (!BTag.CheckValue(T_HuiChuan.SEMSeniorHunterEditor.Title, item[T_HuiChuan.SEMSeniorHunterEditor.Title], line[T_HuiChuan.SEMSeniorHunter.Title]))
                    {
                        content.title = (string)item[T_HuiChuan.SEMSeniorHunterEditor.Title];
                    }
                    if (!BTag.CheckValue(T_HuiChuan.SEMSeniorHunterEditor.DescText, item[T_HuiChuan.SEMSeniorHunterEditor.DescText], line[T_HuiChuan.SEMSeniorHunter.DescText]))
                    {
                        content.desc_text = (string)item[T_HuiChuan.SEMSeniorHunterEditor.DescText];
                    }
                    if (!BTag.CheckValue(T_HuiChuan.SEMSeniorHunterEditor.ShowUrl, item[T_HuiChuan.SEMSeniorHunterEditor.ShowUrl], line[T_HuiChuan.SEMSeniorHunter.ShowUrl]))
                    {
                        content.show_url = (string)item[T_HuiChuan.SEMSeniorHunterEditor.ShowUrl];
                    }
                    if (!BTag.CheckValue(T_HuiChuan.SEMSeniorHunterEditor.TargetUrl, item[T_HuiChuan.SEMSeniorHunterEditor.TargetUrl], line[T_HuiChuan.SEMSeniorHunter.TargetUrl]))
                    {
                        content.target_url = (string)item[T_HuiChuan.SEMSeniorHunterEditor.TargetUrl];
                    }
                    if (!BTag.CheckValue(T_HuiChuan.SEMSeniorHunterEditor.H11, item[T_HuiChuan.SEMSeniorHunterEditor.H11], line[T_HuiChuan.SEMSeniorHunter.H11]))
                    {
                        content.h1_1 = (string)item[T_HuiChuan.SEMSeniorHunterEditor.H11];
                    }
                }
                else
                {
                    // For Insert, all five fields are sent as stored in the editor row.
                    content.title = (string)item[T_HuiChuan.SEMSeniorHunterEditor.Title];
                    content.desc_text = (string)item[T_HuiChuan.SEMSeniorHunterEditor.DescText];
                    content.target_url = (string)item[T_HuiChuan.SEMSeniorHunterEditor.TargetUrl];
                    content.show_url = (string)item[T_HuiChuan.SEMSeniorHunterEditor.ShowUrl];
                    content.h1_1 = (string)item[T_HuiChuan.SEMSeniorHunterEditor.H11];
                }
                model.IdeaContent = MyJson.SerializeObject(content, "");

                // Only when compare is given, an idea whose plan is in AUhQuCaQ6L or whose group
                // is in RpEQU8lHmE goes to compare instead of the result and does not advance
                // index.
                if (compare != null)
                {
                    if (AUhQuCaQ6L.Contains((long)item[T_HuiChuan.IdeaList.PlanId]) || RpEQU8lHmE.Contains((long)item[T_HuiChuan.IdeaList.GroupId]))
                    {
                        compare.Add(model);
                        continue;
                    }
                }

                list.Add(model);
                index++;
            }

            // An empty query result yields an empty array, not null.
            return list.ToArray();
        }

        /// <summary>
        /// Runs one upload pass. It sums the id lists for the progress total, then runs the delete,
        /// insert and update phases in that order, each continuing the counts left in progress.
        /// Cancel is checked before and after the phases. Afterwards a positive progress.Tag, the
        /// count of ids that did not succeed, makes the result Error, otherwise Finish. Null or
        /// empty datas returns Finish at once without touching progress.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] //防止方法被内联
        private ProgressState Upload(Progress progress, IProgress log, Dictionary<ETagType, List<long>> datas)
        {
            try
            {
                // 是否取消
                if (progress.IsCancel)
                {
                    return ProgressState.Cancel;
                }

                if (datas == null || datas.Count == 0)
                {
                    return ProgressState.Finish;
                }

                //获取总总数，设置进度进总数
                int allCount = 0;
                foreach (var item in datas)
                {
                    // A null list counts as 0 here, and the phase methods return at once for null
                    // ids. Example: 3 deletes, 10 inserts and a null update list give a total of
                    // 13.
                    allCount += item.Value?.Count ?? 0;
                }
                progress.SetTotalValue(allCount);

                //删除
                if (datas.TryGetValue(ETagType.Delete, out var dellist))
                {
                    tIErZNXuxV(progress, dellist);
                }
                //添加
                if (datas.TryGetValue(ETagType.Insert, out var addlist))
                {
                    vHErMLBLFq(progress, addlist);
                }
                //更新
                if (datas.TryGetValue(ETagType.Update, out var uplist))
                {
                    UploadUpdate(progress, uplist);
                }

                // 是否取消
                if (progress.IsCancel)
                {
                    return ProgressState.Cancel;
                }

                // Tag holds the count accumulated by all phases, so any skipped, missing or failed
                // id reports Error even when the other ids succeeded.
                if (MyConvert.ToInt(progress.Tag) > 0)
                {
                    return ProgressState.Error;
                }

                return ProgressState.Finish;
            }
            catch (Exception ex)
            {
                // An exception from the phase calls that escapes their own handlers, such as null
                // progress, ends the pass as Error.
                LogHelper.Error(ContentResourceKey.UploadPromotionCreativity, ex);
                return ProgressState.Error;
            }
        }
    }
}
