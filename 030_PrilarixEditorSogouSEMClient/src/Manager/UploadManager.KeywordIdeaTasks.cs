/*
 * Sends locally edited Sogou keywords and ideas (创意) to the QuaveNor.SEM API in batches and writes
 * the outcome back to the local upload database. Each task splits its ids into batches sized by
 * OperManager.GetQuantityLimit and calls the API once per batch. It logs every rejected item to
 * _logProgress and applies accepted results through UploadSaveManager and BCommandHelper against
 * _uploadDb. The shared Progress carries the running totals: Value is the success count and Tag is
 * the failure count; each task reads both at the start and writes them back after each batch, so
 * tasks run one after another add to the same totals. Do sums the work, runs the idea delete, add
 * and update tasks in that order, and turns the final Tag into a ProgressState. Exceptions are
 * caught and logged to the "ErrorLog" logger inside every method, and none is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor;
using QuaveNor.SEM;
using QuaveNor.SEM.Model;
using log4net;
using EPlatform = QuaveNor.EPlatform;
using KeywordEdit = QuaveNor.Model.KeywordEdit;
using KeywordInfo = QuaveNor.Model.KeywordInfo;
using IdeaEdit = QuaveNor.Model.IdeaEdit;

namespace Prilarix.Editor.SogouSEM.Client.Manager
{
    /// <summary>
    /// 上传管理类
    /// </summary>
    public partial class UploadManager
    {
        #region 关键字
        #region 上传
        /// <summary>
        /// 上传关键字
        ///  </summary>
        /// <param name="pProgress">包含属性Tag，Tag = 本次任务中已经失败的数量</param>
        private void Task_UploadKeywordEditor(Progress pProgress, List<long> pIds)
        {
            // For each batch, this builds keyword edits from the local rows, logs and counts the
            // rows skipped locally, sends the rest with Keyword.Add, logs each server failure, and
            // saves every returned keyword through UploadSaveManager.UploadKeywordEditor. Null
            // arguments or an already cancelled progress return at once and leave the counters
            // untouched.
            try
            {
                if (pProgress == null || pIds == null)
                {
                    return;
                }
                if (pProgress.IsCancel)
                {
                    return;
                }
                // The Sogou add limit for keywords sets the batch size; for example, 250 ids with
                // a limit of 100 give batches of 100, 100 and 50.
                var KeywordEditorIds = ListSplitHelper<long>.SplitByCount(pIds, OperManager.GetQuantityLimit(EPlatform.Sogou, EMaterialType.KeywordEditor, EOperationType.Add));
                var auth = AuthHelper.GetAuth(_authAccountId);
                // A Value of -1 is treated as no successes yet, and a Tag that MyConvert cannot
                // read as an int starts at 0, so the counts continue from earlier tasks on the
                // same progress.
                var suc = pProgress.Value == -1 ? 0 : (int)pProgress.Value;
                var tag = MyConvert.ToInt(pProgress.Tag, 0);
                foreach (var ids in KeywordEditorIds)
                {
                    if (pProgress.IsCancel)
                    {
                        return;
                    }
                    var fails = new List<KeywordEdit>();
                    // The helper fills fails with rows whose plan or group is in the failed sets,
                    // and leaves those rows out of the returned array.
                    var KeywordEdits = GetuploadKeyWords(ids, fails);
                    // In this branch every id of the batch is counted and logged as failed, and
                    // the method returns, so the batches after this one are never sent.
                    if (KeywordEdits == null)
                    {
                        foreach (var item in ids)
                        {
                            Interlocked.Increment(ref tag);
                            pProgress.Tag = tag;
                            _logProgress.WriteLog(EMaterialType.KeywordEditor.GetAttachBinderData(), item.ToString(),
                                "未知数据", "数据状态非法", "本地数据不符合服务端的要求有效性");
                        }
                        pProgress.SetText(string.Format("成功 {0} 个 失败 {1} 个", suc, tag));
                        return;
                    }
                    // Locally skipped keywords are never sent, but each one still adds one to the
                    // failure count.
                    if (fails != null && fails.Count > 0)
                    {
                        foreach (var item in fails)
                        {
                            _logProgress.WriteLog(
                                EMaterialType.KeywordEditor.GetAttachBinderData(),
                                item.KeywordId.ToString(),
                                item.Keyword,
                                "本地状态无需修改",
                                string.Empty);
                            Interlocked.Increment(ref tag);
                        }
                    }
                    var datas = QuaveNor.SEM.Keyword.Add(auth, KeywordEdits);
                    if (datas.Fails != null)
                    {
                        foreach (var item in datas.Fails)
                        {
                            string Keyword = "未知数据";
                            // The failure position indexes into the array that was sent; a
                            // position outside it leaves the placeholder name in the log.
                            if (item.Postion >= 0 && KeywordEdits.Length > item.Postion)
                            {
                                Keyword = KeywordEdits[item.Postion].Keyword;
                            }
                            _logProgress.WriteLog(
                                EMaterialType.KeywordEditor.GetAttachBinderData(),
                                item.Id.ToString(),
                                Keyword,
                                item.Code.ToString(),
                                item.Message);
                            Interlocked.Increment(ref tag);
                        }
                    }
                    KeywordInfo[] keywordInfos = datas.Datas;
                    List<Prilarix.Data.V3.Command> commands = new List<Prilarix.Data.V3.Command>();
                    if (keywordInfos != null && keywordInfos.Length > 0)
                    {
                        // Each returned KeywordInfo is paired with the sent edit at the same
                        // index, which supplies the local KeywordId that maps to the server id.
                        for (int i = 0; i < keywordInfos.Length; i++)
                        {
                            if (null != keywordInfos[i] && keywordInfos[i].KeywordId != 0)
                            {
                                UploadSaveManager.UploadKeywordEditor(KeywordEdits[i].KeywordId.Value, keywordInfos[i].KeywordId.Value, keywordInfos[i], keywordInfos[i].Status, commands);
                                // When the pending command list grows past
                                // AppConfig.CommandMaxCount, it is executed and cleared in the
                                // middle of the loop, which bounds its size; whatever is left runs
                                // after the loop.
                                if (commands.Count > AppConfig.CommandMaxCount)
                                {
                                    BCommandHelper.ExCommandNoProgress(_uploadDb, commands);
                                    commands.Clear();
                                }
                                // Only returned entries that are non-null with a nonzero id count
                                // as successes; other entries add to neither count.
                                suc++;
                            }
                        }
                    }
                    BCommandHelper.ExCommandNoProgress(_uploadDb, commands);
                    // The totals are written back after every batch, so a cancel or an exception
                    // in a later batch still leaves the earlier batches counted.
                    pProgress.Tag = tag;
                    pProgress.SetValue(suc);
                    pProgress.SetText(string.Format("成功 {0} 个 失败 {1} 个", suc, tag));
                }
            }
            catch (Exception ex)
            {
                // An exception ends the task at the current batch; that batch's ids are added to
                // neither count, and Tag keeps the value from the last finished batch.
                ILog log = LogManager.GetLogger("ErrorLog");
                log.Error(nameof(Task_UploadKeywordEditor), ex);
            }
        }

        /// <summary>
        /// 获取需要上传的关键字
        /// </summary>
        /// <param name="ids">关键字Id</param>
        /// <param name="fails">不合格的keyword</param>
        /// <param name="useCheck">使用状态检查</param>
        /// <returns></returns>
        private QuaveNor.Model.KeywordEdit[] GetuploadKeyWords(List<long> ids, List<KeywordEdit> fails = null, bool useCheck = true)
        {
            // Reads the edit rows joined to KeywordList on KeywordId, because KeywordList holds
            // the GroupId and PlanId that the edit row lacks.
            var command = Sem.KeywordEditor.Select(_keywordEditColumns);
            command.InnerJoin(Sem.KeywordList, new ColumnPair(Sem.KeywordEditor.KeywordId, Sem.KeywordList.KeywordId));
            command.WhereBuilder = (Sem.KeywordEditor.KeywordId == ids.ToArray());
            DataReader datareader = command.ExecuteDataReader(_uploadDb);
            List<QuaveNor.Model.KeywordEdit> items = new List<QuaveNor.Model.KeywordEdit>();
            foreach (var row in datareader.Read())
            {
                var add = new QuaveNor.Model.KeywordEdit();
                add.PlatId = 2;
                add.GroupId = (long?)row[Sem.KeywordList.GroupId];
                add.KeywordId = (long?)row[Sem.KeywordEditor.KeywordId];
                add.Keyword = (string)row[Sem.KeywordEditor.Keyword];
                // A row is skipped only when a fails list is given: if its plan or group id is in
                // _failedPlanIds or _failedGroupIds, the row goes into fails with just its ids and
                // keyword text, and is left out of the result.
                if (fails != null)
                {
                    if (_failedPlanIds.Contains((long)row[Sem.KeywordList.PlanId]) || _failedGroupIds.Contains((long)row[Sem.KeywordList.GroupId]))
                    {
                        fails.Add(add); continue;
                    }
                }
                add.MatchType = (int?)row[Sem.KeywordEditor.MatchType];
                add.PcDestinationUrl = (string)row[Sem.KeywordEditor.PcDestinationUrl];
                add.MobileDestinationUrl = (string)row[Sem.KeywordEditor.MobileDestinationUrl];
                add.Pause = IntToBool((int)row[Sem.KeywordEditor.Pause]);
                // With price type 1 the stored Price is ignored: it is sent as null when useCheck
                // is true and as 0 otherwise; every other price type sends the stored Price.
                if ((int)row[Sem.KeywordEditor.PriceType] == 1)
                {
                    if (useCheck)
                    {
                        add.Price = null;
                    }
                    else
                    {
                        add.Price = 0;
                    }
                }
                else
                {
                    add.Price = (double?)row[Sem.KeywordEditor.Price];
                }
                items.Add(add);
            }
            // An empty id list or no matching rows gives an empty array, and ids that have no row
            // in both tables are silently missing from it.
            return items.ToArray();
        }
        #endregion
        #region 执行与删除
        /// <summary>
        /// 执行
        /// </summary>
        /// <param name="pProgress"></param>
        /// <param name="pDic"></param>
        /// <returns></returns>
        private ProgressState Do(Progress pProgress, IProgress iProgress, Dictionary<ETagType, List<long>> pDic)
        {
            try
            {
                // Returns Break if cancelled before starting, and Finish with no work when the
                // dictionary is null or empty.
                if (pProgress.IsCancel) return ProgressState.Break;
                if (pDic == null || pDic.Count == 0) return ProgressState.Finish;
                var total = 0;
                foreach (var item in pDic)
                {
                    // Every entry counts toward the total, including keys this method does not
                    // run, and a null list counts as zero.
                    total += item.Value?.Count ?? 0;
                }
                pProgress.SetTotalValue(total);
                // The deletes run first, then the adds, then the updates; each task reads and
                // extends the same Value and Tag.
                if (pDic.TryGetValue(ETagType.DeleteKeywordEditorUpload, out var ideaDeleteIds))
                {
                    Task_IdeaDelete(pProgress, ideaDeleteIds);
                }
                if (pDic.TryGetValue(ETagType.AddKeywordEditorUpload, out var ideaAddIds))
                {
                    Task_IdeaUpload(pProgress, ideaAddIds);
                }
                if (pDic.TryGetValue(ETagType.UpdateKeywordEditorUpload, out var ideaUpdateIds))
                {
                    Task_IdeaUpdate(pProgress, ideaUpdateIds);
                }
                if (pProgress.IsCancel) return ProgressState.Break;
                // Any failure count left on the progress makes the result Error, including a count
                // that Tag already held before this call.
                if (MyConvert.ToInt(pProgress.Tag, 0) > 0)
                {
                    return ProgressState.Error;
                }
                return ProgressState.Finish;
            }
            catch (Exception ex)
            {
                // Only exceptions that escape the tasks' own handlers reach this point, for
                // example one thrown by SetTotalValue.
                ILog log = LogManager.GetLogger("ErrorLog");
                log.Error(nameof(Do), ex);
                return ProgressState.Error;
            }
        }

        /// <summary>
        ///  关键字  删除
        ///  </summary>
        private void Task_Delete(Progress pProgress, List<long> pIds)
        {
            // This counts the ids not yet finished; it is taken before the try so the catch can
            // charge the unfinished ids as failures.
            int remaining = (pIds != null) ? pIds.Count : 0;
            try
            {
                if (pProgress == null || pIds == null)
                {
                    return;
                }
                if (pProgress.IsCancel)
                {
                    return;
                }
                var KeywordEditorIds = ListSplitHelper<long>.SplitByCount(pIds, OperManager.GetQuantityLimit(EPlatform.Sogou, EMaterialType.KeywordEditor, EOperationType.Delete));
                var auth = AuthHelper.GetAuth(_authAccountId);
                var suc = pProgress.Value == -1 ? 0 : (int)pProgress.Value;
                var tag = MyConvert.ToInt(pProgress.Tag, 0);
                foreach (var ids in KeywordEditorIds)
                {
                    if (pProgress.IsCancel)
                    {
                        return;
                    }
                    // The whole batch goes in one Keyword.Delete request, with the ids in the same
                    // order as the batch list.
                    var planResult = QuaveNor.SEM.Keyword.Delete(auth,
                       new KeywordDelete { KeywordIds = ids.ToArray() });
                    // The names are read after the remote delete but before the local delete
                    // report, so the local rows still exist when the failures are logged.
                    Dictionary<long, string> dic = GetKeywordNames(ids);
                    //错误提示
                    var failIds = new List<long>();
                    if (planResult.Fails != null)
                    {
                        foreach (var item in planResult.Fails)
                        {
                            // Failures with either of these two codes are neither logged nor added
                            // to failIds, so those ids count as deleted and are removed locally.
                            if (item.Code != 1000013L &&
                            item.Code != 1000017L)
                            {
                                // The failure position indexes into this batch's id list; a
                                // failure whose position is not in the batch (-1 when the response
                                // gives none) fails every id of the batch and is logged under the id
                                // from the response; an id with no local row logs "0".
                                bool inBatch = item.Postion >= 0 && ids.Count > item.Postion;
                                var id = inBatch ? ids[item.Postion] : item.Id.GetValueOrDefault();
                                _logProgress.WriteLog(
                                    EMaterialType.KeywordEditor.GetAttachBinderData(),
                                    id.ToString(),
                                    dic.ContainsKey(id) ? dic[id] : "0",
                                    item.Code.ToString(),
                                    item.Message);
                                if (inBatch) failIds.Add(id); else failIds.AddRange(ids);
                            }
                        }
                    }
                    var count = 0;
                    // Except has set semantics, so a duplicated id counts once; for example, ids
                    // [5, 5, 7] with no failures give count 2 and add 1 to the failure count.
                    var unDeleteId = ids.Except(failIds).ToList();
                    if (unDeleteId != null)
                    {
                        count = unDeleteId.Count;
                        // The local delete report runs for every batch, even when every id failed
                        // and the list is empty.
                        UploadSaveManager.Report_Sogou_KeywordEditor_Delete(_uploadDb, unDeleteId);
                    }
                    suc = suc + count;
                    // The failure count grows by the batch size minus the ids treated as deleted;
                    // for example, a batch of 100 with 4 logged failures adds 96 successes and 4
                    // failures.
                    tag = tag + ids.Count - count;
                    pProgress.Tag = tag;
                    pProgress.SetValue(suc);
                    pProgress.SetText(string.Format("成功 {0} 个 失败 {1} 个", suc, tag));
                    remaining -= ids.Count;
                }
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger("ErrorLog");
                log.Error(nameof(Task_Delete), ex);
                // Every id not in a finished batch is added to Tag, including all of the batch
                // that threw; for example, 250 ids in batches of 100 that fail during the second
                // batch add 150. A cancel return does not come here, so skipped ids are not
                // charged.
                if (pProgress != null && remaining > 0)
                {
                    pProgress.Tag = MyConvert.ToInt(pProgress.Tag, 0) + remaining;
                }
            }
        }

        /// <summary>
        /// 获取关键字Id与关键字的对应关系
        /// </summary>
        private Dictionary<long, string> GetKeywordNames(List<long> ids)
        {
            // Maps each id to its keyword text for the failure log; an id with no row is simply
            // absent, and callers then show "0".
            var command = Sem.KeywordEditor.Select(new SqlColumn[] { Sem.KeywordEditor.KeywordId, Sem.KeywordEditor.Keyword });
            command.WhereBuilder = (Sem.KeywordEditor.KeywordId == ids.ToArray());
            DataReader datareader = command.ExecuteDataReader(_uploadDb);
            Dictionary<long, string> names = new Dictionary<long, string>();
            foreach (var row in datareader.Read())
            {
                // If several rows share an id, the last one read wins.
                names[(long)row[Sem.KeywordEditor.KeywordId]] = (string)row[Sem.KeywordEditor.Keyword];
            }
            return names;
        }
        #endregion
        #endregion

        #region 创意
        /// <summary>
        ///搜狗  创意修改 
        ///  </summary>
        private void Task_IdeaUpdate(Progress pProgress, List<long> pIds)
        {
            // For each batch, this builds idea edits, sends them with Idea.Edit, logs the
            // failures, and lets UploadSaveManager.Report_Sogou_Idea_Edit decide how many returned
            // ideas count as successes.
            try
            {
                if (pProgress == null || pIds == null)
                {
                    return;
                }
                if (pProgress.IsCancel)
                {
                    return;
                }
                var ideaIds = ListSplitHelper<long>.SplitByCount(pIds, OperManager.GetQuantityLimit(EPlatform.Sogou, EMaterialType.Idea, EOperationType.Update));
                var auth = AuthHelper.GetAuth(_authAccountId);
                var suc = pProgress.Value == -1 ? 0 : (int)pProgress.Value;
                var tag = MyConvert.ToInt(pProgress.Tag, 0);
                foreach (var ids in ideaIds)
                {
                    if (pProgress.IsCancel)
                    {
                        return;
                    }
                    // No fail list is passed, so this task reports no locally skipped ideas,
                    // unlike the add task.
                    QuaveNor.Model.IdeaEdit[] ideas = GenerateIdeaEdits(ids, null);
                    if (ideas == null)
                    {
                        foreach (var item in ids)
                        {
                            Interlocked.Increment(ref tag);
                            pProgress.Tag = tag;
                            _logProgress.WriteLog(EMaterialType.Idea.GetAttachBinderData(),
                                item.ToString(), "未知数据", "数据状态非法", "本地数据不符合服务端的要求有效性");
                        }
                        pProgress.SetText(string.Format("成功 {0} 个 失败 {1} 个", suc, tag));
                        return;
                    }

                    var datas = QuaveNor.SEM.Idea.Edit(auth, ideas);
                    var rollbackIdeas = new List<QuaveNor.Model.IdeaInfo>();
                    //错误提示
                    if (datas.Fails != null)
                    {
                        foreach (var item in datas.Fails)
                        {
                            // A failure with code 1015016 at a valid position is not logged; it is
                            // turned into a rollback IdeaInfo for that edit instead.
                            if (item.Code == 1015016L && item.Postion >= 0 && ideas.Length > item.Postion)
                            {
                                rollbackIdeas.Add(GenerateRollbackIdea(ideas[item.Postion]));
                            }
                            else
                            {
                                string title = "未知";
                                // Other failures are logged with the title of the edit at the
                                // failing position, or "未知" when the position is outside the array
                                // sent.
                                if (item.Postion >= 0 && ideas.Length > item.Postion)
                                {
                                    title = ideas[item.Postion].Title;
                                }
                                _logProgress.WriteLog(EMaterialType.Idea.GetAttachBinderData(), item.Id.ToString(),
                                    title, item.Code.ToString(), item.Message);
                            }
                        }
                    }
                    //在请求之后修改
                    QuaveNor.Model.IdeaInfo[] ideaInfos = datas.Datas;
                    List<Prilarix.Data.V3.Command> commands = new List<Prilarix.Data.V3.Command>();
                    List<long> effectIds = new List<long>();
                    var count = 0;
                    if (ideaInfos != null && ideaInfos.Length > 0)
                    {
                        // The success count is the value this report returns; if the response has
                        // no data, the count stays 0 and the report is not called.
                        count = UploadSaveManager.Report_Sogou_Idea_Edit(ideaInfos, commands, effectIds);
                    }
                    // The collected commands and affected ids are applied even when both lists are
                    // empty.
                    BCommandHelper.IdeaUpdateUpload(commands, effectIds, ELocalMateriayType.Idea, _uploadDb);
                    suc = suc + count;
                    // Failures are not counted one by one here; the batch size minus the successes
                    // goes to Tag, so a batch of 50 with 47 successes adds 3 failures, however
                    // many failures were logged.
                    tag = tag + ids.Count - count;
                    pProgress.Tag = tag;
                    pProgress.SetValue(suc);
                    pProgress.SetText(string.Format("成功 {0} 个 失败 {1} 个", suc, tag));
                }
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger("ErrorLog");
                log.Error(nameof(Task_IdeaUpdate), ex);
            }
        }
        /// <summary>
        ///搜狗  创意新增 
        ///  </summary>
        private void Task_IdeaUpload(Progress pProgress, List<long> pIds)
        {
            // This works like the keyword upload: locally skipped ideas and every server failure
            // each add one to Tag, and each returned idea with a nonzero id adds one success.
            try
            {
                if (pProgress == null || pIds == null)
                {
                    return;
                }
                if (pProgress.IsCancel)
                {
                    return;
                }
                var ideaIds = ListSplitHelper<long>.SplitByCount(pIds, OperManager.GetQuantityLimit(EPlatform.Sogou, EMaterialType.Idea, EOperationType.Add));
                var auth = AuthHelper.GetAuth(_authAccountId);
                var suc = pProgress.Value == -1 ? 0 : (int)pProgress.Value;
                var tag = MyConvert.ToInt(pProgress.Tag, 0);
                foreach (var ids in ideaIds)
                {
                    if (pProgress.IsCancel)
                    {
                        return;
                    }
                    var fails = new List<IdeaEdit>();
                    // The fail list receives ideas the helper holds back locally; they are logged
                    // as "本地状态无需修改" and counted as failures, but never sent.
                    QuaveNor.Model.IdeaEdit[] ideas = GenerateIdeaEdits(ids, fails);
                    if (ideas == null)
                    {
                        foreach (var item in ids)
                        {
                            Interlocked.Increment(ref tag);
                            pProgress.Tag = tag;
                            _logProgress.WriteLog(EMaterialType.Idea.GetAttachBinderData(),
                                item.ToString(), "未知数据", "数据状态非法", "本地数据不符合服务端的要求有效性");
                        }
                        pProgress.SetText(string.Format("成功 {0} 个 失败 {1} 个", suc, tag));
                        return;
                    }
                    if (fails != null && fails.Count > 0)
                    {
                        foreach (var item in fails)
                        {
                            _logProgress.WriteLog(
                                EMaterialType.Idea.GetAttachBinderData(),
                                item.IdeaId.ToString(),
                                item.Title,
                                "本地状态无需修改",
                                string.Empty);
                            Interlocked.Increment(ref tag);
                        }
                    }
                    var datas = QuaveNor.SEM.Idea.Add(auth, ideas);
                    if (datas.Fails != null)
                    {
                        foreach (var item in datas.Fails)
                        {
                            string title = "未知";
                            if (item.Postion >= 0 && ideas.Length > item.Postion)
                            {
                                title = ideas[item.Postion].Title;
                            }
                            _logProgress.WriteLog(
                                EMaterialType.Idea.GetAttachBinderData(),
                                item.Id.ToString(),
                                title,
                                item.Code.ToString(),
                                item.Message);
                            // Each server failure adds one to the count here, so the failure count
                            // for this batch is local skips plus logged failures.
                            Interlocked.Increment(ref tag);
                        }
                    }
                    QuaveNor.Model.IdeaInfo[] ideaInfos = datas.Datas;
                    List<Prilarix.Data.V3.Command> commands = new List<Prilarix.Data.V3.Command>();
                    List<long> effectIds = new List<long>();
                    if (ideaInfos != null && ideaInfos.Length > 0)
                    {
                        for (int i = 0; i < ideaInfos.Length; i++)
                        {
                            // A returned IdeaInfo is paired with the sent edit at the same index,
                            // whose IdeaId is the local id that maps to the server id.
                            if (null != ideaInfos[i] && ideaInfos[i].IdeaId != 0)
                            {
                                // The local id goes into effectIds for IdeaAddUpload, and the
                                // command built from the server result goes into commands.
                                effectIds.Add(ideas[i].IdeaId.Value);
                                UploadSaveManager.Report_Sogou_Idea_add(ideas[i].IdeaId.Value, ideaInfos[i].IdeaId.Value, ideaInfos[i], ideaInfos[i].Status.Value, commands);
                                suc++;
                            }
                        }
                    }
                    // The commands are applied once per batch after the loop; this task does not
                    // flush them early, unlike the keyword upload.
                    BCommandHelper.IdeaAddUpload(commands, effectIds, ELocalMateriayType.Idea, _uploadDb);
                    pProgress.Tag = tag;
                    pProgress.SetValue(suc);
                    pProgress.SetText(string.Format("成功 {0} 个 失败 {1} 个", suc, tag));
                }
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger("ErrorLog");
                log.Error(nameof(Task_IdeaUpload), ex);
            }
        }

        /// <summary>
        ///根据创意生成回滚信息
        ///  </summary>
        private QuaveNor.Model.IdeaInfo GenerateRollbackIdea(QuaveNor.Model.IdeaEdit edit)
        {
            // The result keeps only the edit's IdeaId and sets Status to the effect status that
            // BTag gives for ideas; every other field is left unset.
            return new QuaveNor.Model.IdeaInfo
            {
                IdeaId = edit.IdeaId,
                Status = Bll.BTag.GetEffectStatus(EMaterialType.Idea)
            };
        }

        /// <summary>
        ///搜狗  创意删除 
        ///  </summary>
        private void Task_IdeaDelete(Progress pProgress, List<long> pIds)
        {
            // This holds the ids in batches not yet finished, for the catch to add to Tag.
            int remaining = (pIds != null) ? pIds.Count : 0;
            try
            {
                if (pProgress == null || pIds == null)
                {
                    return;
                }
                if (pProgress.IsCancel)
                {
                    return;
                }
                var ideaIds = ListSplitHelper<long>.SplitByCount(pIds, OperManager.GetQuantityLimit(EPlatform.Sogou, EMaterialType.Idea, EOperationType.Delete));
                var auth = AuthHelper.GetAuth(_authAccountId);
                var suc = pProgress.Value == -1 ? 0 : (int)pProgress.Value;
                var tag = MyConvert.ToInt(pProgress.Tag, 0);
                // failIds is created once outside the loop, so failures from earlier batches stay
                // in the set that later batches subtract.
                var failIds = new List<long>();
                // There is no cancellation check inside this loop, so once it starts every batch
                // is sent unless an exception stops it.
                foreach (var ids in ideaIds)
                {
                    var deleteResult = QuaveNor.SEM.Idea.Delete(auth,
                       new IdeaDelete { IdeaIds = ids.ToArray() });
                    Dictionary<long, string> dic = GetIdeaTitles(ids);
                    //错误提示
                    if (deleteResult.Fails != null)
                    {
                        foreach (var item in deleteResult.Fails)
                        {
                            // Failures with either of these two codes are ignored, so those ids
                            // are reported as deleted locally.
                            if (item.Code != 1000014L &&
                            item.Code != 1000018L)
                            {
                                // A position inside the batch marks one id as failed; any other
                                // position marks the whole batch as failed, and the failure is
                                // logged under the id from the response.
                                bool inBatch = item.Postion >= 0 && ids.Count > item.Postion;
                                var id = inBatch ? ids[item.Postion] : item.Id.GetValueOrDefault();
                                _logProgress.WriteLog(
                                    EMaterialType.Idea.GetAttachBinderData(),
                                    id.ToString(),
                                    dic.ContainsKey(id) ? dic[id] : "0",
                                    item.Code.ToString(),
                                    item.Message);
                                if (inBatch) failIds.Add(id); else failIds.AddRange(ids);
                            }
                        }
                    }
                    var datas = deleteResult.Datas;
                    var count = 0;
                    var unDeleteId = ids.Except(failIds).ToList();
                    // Local deletion runs only when the response carries data and some ids are
                    // left; otherwise count stays 0, and the whole batch counts as failed.
                    if (datas != null && unDeleteId.Count > 0)
                    {
                        count = unDeleteId.Count;
                        UploadSaveManager.Report_Sogou_Idea_Delete(_uploadDb, unDeleteId);
                    }
                    suc = suc + count;
                    // For example, a batch of 100 with 3 logged failures and non-null data adds 97
                    // successes and 3 failures; the same batch with null data adds 100 failures.
                    tag = tag + ids.Count - count;
                    pProgress.Tag = tag;
                    pProgress.SetValue(suc);
                    pProgress.SetText(string.Format("成功 {0} 个 失败 {1} 个", suc, tag));
                    remaining -= ids.Count;
                }
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger("ErrorLog");
                log.Error(nameof(Task_IdeaDelete), ex);
                // The unfinished ids are added to Tag the same way as in the keyword delete,
                // including the whole batch that threw.
                if (pProgress != null && remaining > 0)
                {
                    pProgress.Tag = MyConvert.ToInt(pProgress.Tag, 0) + remaining;
                }
            }
        }

        /// <summary>
        /// 获取创意Id与标题的对应关系
        /// </summary>
        private Dictionary<long, string> GetIdeaTitles(List<long> ids)
        {
            // Maps each idea id to its title for the failure log; an id with no row is absent, and
            // callers then show "0".
            var command = Sem.IdeaEditor.Select(new SqlColumn[] { Sem.IdeaEditor.IdeaId, Sem.IdeaEditor.Title });
            command.WhereBuilder = (Sem.IdeaEditor.IdeaId == ids.ToArray());
            DataReader datareader = command.ExecuteDataReader(_uploadDb);
            Dictionary<long, string> titles = new Dictionary<long, string>();
            foreach (var row in datareader.Read())
            {
                // A repeated id keeps the title from the last row read.
                titles[(long)row[Sem.IdeaEditor.IdeaId]] = (string)row[Sem.IdeaEditor.Title];
            }
            return titles;
        }
        #endregion
    }
}
