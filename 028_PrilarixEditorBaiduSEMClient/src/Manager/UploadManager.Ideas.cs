/*
 * Uploads locally edited keywords and creatives (ideas) to the Baidu SEM API and writes the
 * results back to the upload database. UploadIdea takes a diff of idea ids keyed by delete, add
 * and edit, sets the progress total to their sum, then runs DoDelete, DoAdd and DoEdit in that
 * order. Each phase splits its ids into batches sized by the platform quantity limit, reads rows
 * from _uploadDb, calls the SDK, logs per-item failures and records what succeeded. The phases
 * share one Progress: Value carries the running success count and Tag the running failure count,
 * which UploadIdea reads to decide on Fail. GetKeywords builds keyword edits that carry only
 * fields differing from their original values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.SEM.Model;
using KeywordEdit = QuaveNor.Model.KeywordEdit;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Manager
{
    public partial class UploadManager
    {
        #region 关键词
        /// <summary>
        /// Reads the keyword editor rows for the given ids, joined to the keyword list (for
        /// GroupId) and keyword tables, and turns each row into a KeywordEdit. A field is set only
        /// when the edited column does not compare equal to a null Value and differs from its
        /// matching Original column, so unchanged fields stay unset. The result has one entry per
        /// returned row, in reader order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private KeywordEdit[] GetKeywords(List<long> ids)
        {
            Command command = Sem.KeywordEditor.Select(_keywordUploadColumns);
            command.InnerJoin(Sem.KeywordList, new ColumnPair(Sem.KeywordEditor.KeywordId, Sem.KeywordList.KeywordId));
            command.InnerJoin(Sem.Keyword, new ColumnPair(Sem.Keyword.KeywordId, Sem.KeywordList.KeywordId));
            command.WhereBuilder = Sem.KeywordEditor.KeywordId == ids.ToArray();

            DataReader dr = command.ExecuteDataReader(_uploadDb);

            List<KeywordEdit> keywrodEdits = new List<KeywordEdit>();
            foreach (var itp in dr.Read())
            {
                KeywordEdit itm = new KeywordEdit();
                itm.PlatId = 0;
                itm.GroupId = (long)itp[Sem.KeywordList.GroupId];
                itm.KeywordId = (long)itp[Sem.KeywordEditor.KeywordId];

                // Both sides go through MyConvert.ToString, so an unchanged deeplink is left unset
                // and only a different one is sent.
                if (itp[Sem.KeywordEditor.DeeplinkUrl].ToString() != new Value(null) && !MyConvert.ToString(itp[Sem.KeywordEditor.DeeplinkUrl]).Equals(MyConvert.ToString(itp["OriginalDeeplinkUrl"])))
                {
                    itm.DeeplinkUrl = (string)itp[Sem.KeywordEditor.DeeplinkUrl];
                }
                if (itp[Sem.KeywordEditor.Tabs].ToString() != new Value(null))
                {
                    if (!itp[Sem.KeywordEditor.Tabs].ToString().Equals(itp["OriginalTabs"].ToString()))
                    {
                        // Tabs are stored as a JSON int list; a null or empty result becomes the
                        // single tab 0, so an empty list is never sent.
                        List<int> Tabs = MyJson.Deserialize<List<int>>((string)itp[Sem.KeywordEditor.Tabs]);
                        if (Tabs == null || Tabs.Count == 0)
                        {
                            Tabs = new List<int>() { 0 };
                        }
                        itm.Tabs = Tabs.ToArray();
                    }
                }

                if ((string)itp[Sem.KeywordEditor.MatchType] != new Value(null))
                {
                    // Both sides parse with a default of 0, so an edited "2" against an original
                    // null compares 2 with 0 and the match type is sent; "0" against null counts
                    // as unchanged.
                    if (!MyConvert.ToInt((string)itp[Sem.KeywordEditor.MatchType], 0).Equals(MyConvert.ToInt((string)itp["OriginalMatchType"], 0)))
                    {
                        itm.MatchType = (int?)itp[Sem.KeywordEditor.MatchType];
                    }
                }

                if (itp[Sem.KeywordEditor.MiniProgramUrl].ToString() != new Value(null) && !MyConvert.ToString(itp[Sem.KeywordEditor.MiniProgramUrl]).Equals(MyConvert.ToString(itp["OriginalMiniProgramUrl"])))
                {
                    itm.MiniProgramUrl = (string)itp[Sem.KeywordEditor.MiniProgramUrl];
                }

                if (itp[Sem.KeywordEditor.MobileDestinationUrl].ToString() != new Value(null) && !MyConvert.ToString(itp[Sem.KeywordEditor.MobileDestinationUrl]).Equals(MyConvert.ToString(itp["OriginalMobileDestinationUrl"])))
                {
                    itm.MobileDestinationUrl = (string)itp[Sem.KeywordEditor.MobileDestinationUrl];
                    // The DESTINATION_URL_NONE marker is sent as an empty string rather than as
                    // the marker itself.
                    if (itm.MobileDestinationUrl != null && itm.MobileDestinationUrl.Equals(UploadSaveManager.DESTINATION_URL_NONE))
                    {
                        itm.MobileDestinationUrl = "";
                    }
                }

                if ((string)itp[Sem.KeywordEditor.Pause] != new Value(null))
                {
                    // The edited int and the original string are both reduced to bools, so two
                    // different non-equal ints that map to the same bool count as unchanged.
                    if (!IntToBool((int)itp[Sem.KeywordEditor.Pause]).Equals(IntToBool(MyConvert.ToInt((string)itp["OriginalPause"], 0))))
                    {
                        itm.Pause = IntToBool((int)itp[Sem.KeywordEditor.Pause]);//bool
                    }
                }

                if (itp[Sem.KeywordEditor.PcDestinationUrl].ToString() != new Value(null) && !MyConvert.ToString(itp[Sem.KeywordEditor.PcDestinationUrl]).Equals((string)itp["OriginalPcDestinationUrl"]))
                {
                    itm.PcDestinationUrl = (string)itp[Sem.KeywordEditor.PcDestinationUrl];
                    // The same DESTINATION_URL_NONE marker is replaced with an empty string, as
                    // for the mobile URL.
                    if (itm.PcDestinationUrl != null && itm.PcDestinationUrl.Equals(UploadSaveManager.DESTINATION_URL_NONE))
                    {
                        itm.PcDestinationUrl = "";
                    }
                }

                // Price is compared numerically with 0 as the default, so "1.50" and "1.5" count
                // as unchanged.
                if ((string)itp[Sem.KeywordEditor.Price] != new Value(null) && MyConvert.ToDouble((string)itp[Sem.KeywordEditor.Price], 0) != MyConvert.ToDouble((string)itp["OriginalPrice"], 0))
                {
                    // When Tag is 1 and the new price is 0, Price is sent as null instead of 0:
                    // Tag 1, price "0", original "1.5" gives null, while Tag 0 with the same
                    // values sends 0.
                    if (MyConvert.ToInt((string)itp[Sem.KeywordEditor.Tag], 0) == 1 && MyConvert.ToDouble((string)itp[Sem.KeywordEditor.Price], 0) == 0)
                    {
                        itm.Price = null;
                    }
                    else
                    {
                        itm.Price = (double?)itp[Sem.KeywordEditor.Price];
                    }
                }

                keywrodEdits.Add(itm);
            }

            return keywrodEdits.ToArray();
        }

        #endregion

        #region 创意添加删除编辑
        /// <summary>
        /// 上传创意
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="ip"></param>
        /// <param name="diff"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ProgressState UploadIdea(Progress progress, IProgress ip, Dictionary<ETagType, List<long>> diff)
        {
            try
            {
                // Cancellation is checked before any counters or progress settings are touched.
                if (progress.IsCancel) { return ProgressState.Cancel; }
                // A null or empty diff completes at once without changing progress.
                if (diff == null || diff.Count == 0) { return ProgressState.Complete; }

                progress.ValueType = ProgressValueType.Custom;
                progress.MinInterval = -1;//强制显示文字

                // The total counts every id in every bucket, including keys other than the three
                // handled below; a null list counts as zero.
                int total = 0;
                foreach (var item in diff)
                {
                    total += item.Value?.Count ?? 0;
                }
                progress.SetTotalValue(total);

                // A missing key skips that phase; each phase that runs resumes from the success
                // and failure counters left in progress by the one before.
                if (diff.TryGetValue(ETagType.Delete, out List<long> deleteIds))
                {
                    DoDelete(progress, deleteIds);
                }
                if (diff.TryGetValue(ETagType.Add, out List<long> addIds))
                {
                   DoAdd(progress, addIds);
                }
                if (diff.TryGetValue(ETagType.Edit, out List<long> editIds))
                {
                    DoEdit(progress, editIds);
                }
                
                // Cancellation takes precedence; otherwise any failure accumulated in progress.Tag
                // by the three phases, including one per caught exception, gives Fail.
                if (progress.IsCancel)
                {
                    return ProgressState.Cancel;
                }
                else if (MyConvert.ToInt(progress.Tag, 0) > 0)
                {
                    return ProgressState.Fail;
                }
                else
                {
                    return ProgressState.Complete;
                }
            }
            catch (Exception ee)
            {
                // An exception escaping the phases is logged and reported as Fail.
                Log4NetManager.Instance.logerror.Error("ED0002E", ee);
                return ProgressState.Fail;
            }
        }

        /// <summary>
        /// Uploads edited ideas in batches no larger than the update limit. Success is the number
        /// of returned idea ids that SaveIdeaUploadResult records locally; every other id in the
        /// batch counts as a failure, so SDK failures are logged but not counted one by one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoEdit(Progress progress, List<long> editIds)
        {
            try
            {
                if (progress == null || editIds == null) { return; }
                if (progress.IsCancel) { return; }

                var lst = ListSplitHelper<long>.SplitByCount(editIds, OperManager.GetQuantityLimit(EPlatform.Baidu, SDK.EMaterialType.Idea, SDK.EOperationType.Update));

                SDK.Auth auth = SDK.SEM.AuthHelper.GetAuth(_authAccountId);
                // A progress value of -1 is treated as no progress yet, so counting starts at 0.
                int count = (int)(progress.Value == -1 ? 0 : progress.Value);
                int error = MyConvert.ToInt(progress.Tag, 0);
                foreach (var item in lst)
                {
                    if (progress.IsCancel)
                    {
                        return;
                    }
                    var result = Getideaedits(item);
                    // A null edit array marks every id in the batch as failed and ends the whole
                    // edit phase; later batches are not sent.
                    if (result == null)
                    {
                        foreach (var it in item)
                        {
                           Interlocked.Increment(ref error);
                            progress.Tag = error;
                            _logProgress.WriteLog(SDK.EMaterialType.Idea.GetAttachBinderData(), it.ToString(), "创意数据错误", "", "标题为空");
                        }
                        progress.SetText($"{count}个 / {error}个 失败");
                        return;
                    }

                    var rets = SDK.SEM.Idea.Edit(auth, result);
                    if (rets.Fails != null)
                    {
                        foreach (var itp in rets.Fails)
                        {
                            string strtitle = "^^^^ 没找到名字";
                            // Fail positions index into the submitted array; an out-of-range
                            // position keeps the placeholder title in the log.
                            if (result.Length > itp.Postion)
                            {
                                strtitle = result[itp.Postion].Title;
                            }

                            _logProgress.WriteLog(SDK.EMaterialType.Idea.GetAttachBinderData(), itp.Id.ToString(), strtitle, itp.Code.ToString(), itp.Message);
                        }
                    }

                    var datas = rets.Datas;
                    int successCount = 0;
                    if (datas != null && datas.Length > 0)
                    {
                        var list = datas.Select(a => a.IdeaId.Value).ToList();
                        successCount = UploadSaveManager.SaveIdeaUploadResult(_uploadDb, list);
                    }
                    count += successCount;
                    // A batch of 100 ids with 97 saved adds 97 to count and 3 to error, whatever
                    // the SDK reported as failed.
                    error += (item.Count - successCount);

                    progress.Tag = error;
                    progress.SetValue(count);
                    progress.SetText($"{count}个 / {error}个 失败");
                }
            }
            catch (Exception ee)
            {
                Log4NetManager.Instance.logerror.Error("EDITIDEA001", ee);
                // An exception stops the remaining batches and adds one failure, which is enough
                // for UploadIdea to return Fail.
                progress.Tag = MyConvert.ToInt(progress.Tag, 0) + 1;
            }
        }

        /// <summary>
        /// Uploads new ideas in batches sized by the add limit. Unlike edit and delete, failures
        /// are counted one by one: each idea held back by Getideaeditsadd and each SDK failure adds
        /// one error, and each returned non-zero id adds one success.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoAdd(Progress progress, List<long> addIds)
        {
            try
            {
                if (progress == null || addIds == null) { return; }
                if (progress.IsCancel) { return; }

                var lst = ListSplitHelper<long>.SplitByCount(addIds, OperManager.GetQuantityLimit(EPlatform.Baidu, SDK.EMaterialType.Idea, SDK.EOperationType.Add));

                SDK.Auth auth = SDK.SEM.AuthHelper.GetAuth(_authAccountId);
                int count = (int)(progress.Value == -1 ? 0 : progress.Value);
                int error = MyConvert.ToInt(progress.Tag, 0);
                foreach (var item in lst)
                {
                    if (progress.IsCancel)
                    {
                        return;
                    }
                    // Filled by Getideaeditsadd with ideas whose plan or group is in the failed
                    // sets; these are left out of the request.
                    List<SDK.Model.IdeaEdit> failidea = new List<SDK.Model.IdeaEdit>();

                    // Passing failidea turns on the failed plan and group filter; without it every
                    // row would be built and sent.
                    var result = Getideaeditsadd(item, failidea);
                    if (result == null)
                    {
                        foreach (var it in item)
                        {
                            Interlocked.Increment(ref error);
                            progress.Tag = error;
                            _logProgress.WriteLog(SDK.EMaterialType.Idea.GetAttachBinderData(), it.ToString(), "创意数据错误", "", "标题为空");
                        }
                        progress.SetText($"{count}个 / {error}个 失败");
                        return;
                    }

                    // Held-back ideas are logged and counted as errors but never sent to the
                    // platform.
                    if (failidea != null && failidea.Count > 0)
                    {
                        foreach (var itp in failidea)
                        {
                            _logProgress.WriteLog(SDK.EMaterialType.Idea.GetAttachBinderData(), itp.IdeaId.ToString(), itp.Title, "", "创意中有结构相同创意");
                            Interlocked.Increment(ref error);
                        }
                    }


                    var rets = SDK.SEM.Idea.Add(auth, result);
                    if (rets.Fails != null)
                    {
                        foreach (var itp in rets.Fails)
                        {
                            string strtitle = "^^^^ 没找到名字";
                            // As in DoEdit, the fail position is checked against the submitted
                            // array before its title is used.
                            if (result.Length > itp.Postion)
                            {
                                strtitle = result[itp.Postion].Title;
                            }

                            _logProgress.WriteLog(SDK.EMaterialType.Idea.GetAttachBinderData(), itp.Id.ToString(), strtitle, itp.Code.ToString(), itp.Message);
                            Interlocked.Increment(ref error);
                        }
                    }
                    var datas = rets.Datas;
                    if (datas != null && datas.Length > 0)
                    {
                        // Datas is paired with the submitted array by index, so result[i] gives
                        // the local idea id and datas[i] the platform id that
                        // SaveIdeaUploadAddResult stores for it.
                        for (int i = 0; i < datas.Length; i++)
                        {
                            if (datas[i] != null)
                            {
                                // Null entries and entries with id 0 are neither saved nor counted
                                // as successes.
                                if (!(datas[i].IdeaId == 0))
                                {
                                    UploadSaveManager.SaveIdeaUploadAddResult(_uploadDb, result[i].IdeaId.Value, datas[i].IdeaId.Value);
                                    count++;
                                }
                            }
                        }
                    }

                    progress.Tag = error;
                    progress.SetValue(count);
                    progress.SetText($"{count}个 / {error}个 失败");
                }
            }
            catch (Exception ee)
            {
                Log4NetManager.Instance.logerror.Error("ADDIDEA001", ee);
                progress.Tag = MyConvert.ToInt(progress.Tag, 0) + 1;
            }
        }

        /// <summary>
        /// Deletes ideas on the platform in batches sized by the delete limit and removes the
        /// matching local rows. Cancellation is checked only on entry, not between batches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoDelete(Progress progress, List<long> deleteIds)
        {
            try
            {
                if (progress == null || deleteIds == null) { return; }
                if (progress.IsCancel) { return; }


                var lst = ListSplitHelper<long>.SplitByCount(deleteIds, OperManager.GetQuantityLimit(EPlatform.Baidu, SDK.EMaterialType.Idea, SDK.EOperationType.Delete));

                SDK.Auth auth = SDK.SEM.AuthHelper.GetAuth(_authAccountId);
                int count = (int)(progress.Value == -1 ? 0 : progress.Value);
                int error = MyConvert.ToInt(progress.Tag, 0);
                foreach (var item in lst)
                {
                    var rets = SDK.SEM.Idea.Delete(auth, new IdeaDelete { IdeaIds = item.ToArray() });
                    // Titles are read for the whole batch so that each failure log line can name
                    // its idea.
                    var failMap = GetDeleteFailVice(item);
                    List<long> goneIds = new List<long>();

                    if (rets.Fails != null)
                    {
                        foreach (var itp in rets.Fails)
                        {
                            // Fails with code 90114 or 90118 are not logged; their ids are removed
                            // locally together with the confirmed deletions, so they count as
                            // successes.
                            if(itp.Code == 90114 || itp.Code == 90118)
                            {
                                goneIds.Add(itp.Id.Value);
                            }
                            else
                            {
                                // The title is looked up in failMap by the failed id, which must
                                // be one of the batch ids read by GetDeleteFailVice.
                                _logProgress.WriteLog(SDK.EMaterialType.Idea.GetAttachBinderData(), itp.Id.ToString(), failMap[itp.Id.Value], itp.Code.ToString(), itp.Message);
                            }
                        }
                    }
                    var datas = rets.Datas;
                    int successCount = 0;
                    List<long> list = new List<long>();
                    if (null != datas)
                    {
                        list = datas.Select(a => a.Id).ToList();
                    }
                    if (goneIds.Count > 0)
                    {
                        list.AddRange(goneIds);
                    }
                    if (list.Count > 0)
                    {
                        successCount = UploadSaveManager.DeleteIdeaUploadResult(_uploadDb, list);
                    }
                    count += successCount;
                    // A batch of 50 with 45 deleted, 2 fails under the two codes and 3 other fails
                    // sends 47 ids to DeleteIdeaUploadResult; if it removes all 47, count grows by
                    // 47 and error by 3.
                    error += (item.Count - successCount);

                    progress.Tag = error;
                    progress.SetValue(count);
                    progress.SetText($"{count}个 / {error}个 失败");
                }
            }
            catch (Exception ee)
            {
                Log4NetManager.Instance.logerror.Error("DELETEIDEA001", ee);
                progress.Tag = MyConvert.ToInt(progress.Tag, 0) + 1;
            }
        }

        /// <summary>
        /// Maps each requested idea id to its title in the idea editor table. Ids with no row are
        /// absent, and a repeated id keeps the last title read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Dictionary<long, string> GetDeleteFailVice(List<long> ids)
        {
            Command command = Sem.IdeaEditor.Select(Sem.IdeaEditor.IdeaId, Sem.IdeaEditor.Title);
            command.WhereBuilder = Sem.IdeaEditor.IdeaId == ids.ToArray();
            DataReader dr = command.ExecuteDataReader(_uploadDb);

            Dictionary<long, string> map = new Dictionary<long, string>();
            foreach (var item in dr.Read())
            {
                map[(long)item[Sem.IdeaEditor.IdeaId]] = (string)item[Sem.IdeaEditor.Title];
            }
            return map;
        }

        /// <summary>
        /// Builds SDK idea edits for the given ids from the idea editor joined to the idea list,
        /// which supplies group and plan ids. When failidea is given, ideas whose plan or group is
        /// in _failedPlanIds or _failedGroupIds go into failidea instead of the result. The
        /// returned order is the reader's row order, which DoAdd relies on to map fail positions
        /// and returned ids back to local ideas.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private SDK.Model.IdeaEdit[] Getideaeditsadd(List<long> ids, List<SDK.Model.IdeaEdit> failidea = null)
        {
            Command command = Sem.IdeaEditor.Select(_ideaAddColumns);
            command.InnerJoin(Sem.IdeaList, new ColumnPair(Sem.IdeaEditor.IdeaId, Sem.IdeaList.IdeaId));
            command.WhereBuilder = Sem.IdeaEditor.IdeaId == ids.ToArray();

            DataReader dr = command.ExecuteDataReader(_uploadDb);

            List<SDK.Model.IdeaEdit> ideas = new List<SDK.Model.IdeaEdit>();
            foreach (var item in dr.Read())
            {
                SDK.Model.IdeaEdit itm = new SDK.Model.IdeaEdit();
                itm.GroupId = (long)item[Sem.IdeaList.GroupId];
                
                itm.IdeaId = (long)item[Sem.IdeaEditor.IdeaId];
                itm.Title = (string)item[Sem.IdeaEditor.Title];

                if (failidea != null)
                {
                    if(_failedPlanIds.Contains((long)item[Sem.IdeaList.PlanId])|| _failedGroupIds.Contains((long)item[Sem.IdeaList.GroupId])) //暂停计划，添加的创意先不添加
                    {
                        failidea.Add(itm);
                        continue;
                    }
                }

                // As in GetKeywords, a null or empty tab list is sent as the single tab 0.
                List<int> Tabs = MyJson.Deserialize<List<int>>((string)item[Sem.IdeaEditor.Tabs]);
                if (Tabs == null || Tabs.Count == 0)
                {
                    Tabs = new List<int>() { 0 };
                }
                itm.Tabs = Tabs.ToArray();
                itm.Description1 = (string)item[Sem.IdeaEditor.Description1];
                // Template id and both display URLs are always sent as 0 and empty strings,
                // whatever the stored row holds.
                itm.IdeaTemplateId = 0;
                itm.MobileDestinationUrl = (string)item[Sem.IdeaEditor.MobileDestinationUrl];
                itm.PcDisplayUrl = "";
                itm.MobileDisplayUrl = "";
                // Unlike GetKeywords, a null destination URL also becomes an empty string here,
                // not only the DESTINATION_URL_NONE marker.
                if (itm.MobileDestinationUrl == null || itm.MobileDestinationUrl.Equals(UploadSaveManager.DESTINATION_URL_NONE))
                {
                    itm.MobileDestinationUrl = "";
                }

                // Pause is stored as an int and converted with IntToBool, matching the keyword
                // path.
                itm.Pause = IntToBool((int)item[Sem.IdeaEditor.Pause]);
                itm.PcDestinationUrl = (string)item[Sem.IdeaEditor.PcDestinationUrl];
                if (itm.PcDestinationUrl == null || itm.PcDestinationUrl.Equals(UploadSaveManager.DESTINATION_URL_NONE))
                {
                    itm.PcDestinationUrl = "";
                }

                itm.Description2 = (string)item[Sem.IdeaEditor.Description2];
                itm.MiniProgramUrl = (string)item[Sem.IdeaEditor.MiniProgramUrl];

                ideas.Add(itm);
            }
            return ideas.ToArray();
        }

        #endregion
    }
}
