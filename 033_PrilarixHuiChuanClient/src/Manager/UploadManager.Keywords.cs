/*
 * Pushes locally edited keywords and ideas to the HuiChuan feed API and copies the results back
 * into the local database. _UploadKeyword and _UploadIdea add up the ids in the Del, Add and Mod
 * lists as the progress total, then run deletion, addition and modification in that order. Each
 * phase splits its ids into batches sized by OperManager's quantity limit and calls the remote API
 * once per batch. It writes each failure through OvGQK9dFnA.WriteLog and syncs the successes into
 * local tables on IlYQNUbRNj. The shared Progress object carries state between phases: Value holds
 * the running success count and Tag the running failed-or-ignored count, so the final state is
 * Error whenever Tag ends above zero.
 */
using Idea = QuaveNor.Feed.Lanmenia.Idea;
using Keyword = QuaveNor.Feed.Lanmenia.Keyword;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;


namespace Prilarix.HuiChuan.Client.Manager
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class UploadManager
    {
        /// <summary>
        /// Returns Complete for a null or empty map before it looks at cancellation. The three
        /// phases catch their own exceptions, so this catch mainly covers the setup steps and a
        /// null Progress.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ProgressState _UploadKeyword(Progress p, IProgress proGroup, Dictionary<ETagType, List<long>> type)
        {
            try
            {
                if (type == null || type.Count == 0)
                {
                    return ProgressState.Complete;
                }
                if (p.IsCancel)
                {
                    return ProgressState.Cancel;
                }

                // The total is the sum of all list sizes, and a null list counts as zero. For
                // example, Del 3, Add 5 and Mod null give a total of 8.
                int ProgressTotal = 0;/*进度总数*/
                foreach (KeyValuePair<ETagType, List<long>> list in type)
                {
                    ProgressTotal += list.Value?.Count ?? 0;
                }
                p.SetTotalValue(ProgressTotal);

                // Each later phase starts counting from the p.Value and p.Tag left by the earlier
                // one, so counts add up across delete, add and modify.
                if (type.TryGetValue(ETagType.Del, out var del))
                {
                    _Del(p, del);
                }
                if (type.TryGetValue(ETagType.Add, out var add))
                {
                    _Add(p, add);
                }
                if (type.TryGetValue(ETagType.Mod, out var mod))
                {
                    _Mod(p, type[ETagType.Mod]);
                }

                if (p.IsCancel)
                {
                    return ProgressState.Cancel;
                }
                // Tag holds the failed-or-ignored count from every phase. One failure anywhere
                // therefore makes the whole upload Error even when the rest succeeded, and a
                // non-numeric Tag reads as 0.
                if (MyConvert.ToInt(p.Tag, 0) > 0)
                {
                    return ProgressState.Error;
                }
                return ProgressState.Complete;
            }
            catch (Exception ex)
            {
                Log4Logger.Client.Error("关键词上传时发生未知异常", ex);
                return ProgressState.Error;
            }
        }

        /// <summary>
        /// Sends new keywords in batches. Each returned remote keyword is matched back to its local
        /// row so the local record can be synced to the new remote id and status.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void _Add(Progress p, List<long> IdList)
        {
            // Handled counts only the ids of batches that finished, so the catch block can charge
            // every remaining id as an error.
            int Handled = 0;
            try
            {
                if (p == null || IdList == null)
                {
                    return;
                }
                if (p.IsCancel)
                {
                    return;
                }
                List<List<long>> _s = ListSplitHelper<long>.SplitByCount(IdList, OperManager.GetQuantityLimit(EPlatform.HuichuanV3, EMaterialType.Keyword, EOperationType.Add));
                // A p.Value of -1 is treated as no earlier successes. Any other value continues
                // the count from earlier phases.
                int ValueCount = p.Value == -1 ? 0 : (int)p.Value;
                int ErrorCount = MyConvert.ToInt(p.Tag, 0);
                foreach (var item in _s)
                {
                    if (p.IsCancel)
                    {
                        return;
                    }
                    // model2 collects keywords that _GetAddData holds back because their plan is
                    // in AUhQuCaQ6L or their group is in RpEQU8lHmE. They are logged as skipped
                    // and counted as errors, but never sent.
                    List<KeywordEdit> model2 = new List<KeywordEdit>();
                    var add1 = _GetAddData(item, model2, true);
                    // Here every id of the batch is counted as failed and the method returns, so
                    // later batches are not processed.
                    if (add1 == null)
                    {
                        foreach (var id in item)
                        {
                            Interlocked.Increment(ref ErrorCount);
                            p.Tag = ErrorCount;
                            OvGQK9dFnA.WriteLog(ELocalMateriayType.Keyword.GetAttachBinderData(), id.ToString(), "未知关键词", "失败", "验证失败");
                        }
                        p.SetText($"操作成功数：{ValueCount} 操作失败/忽略总数：{ErrorCount}");
                        return;
                    }

                    if (model2 != null && model2.Count > 0)
                    {
                        foreach (var v in model2)
                        {
                            OvGQK9dFnA.WriteLog(ELocalMateriayType.Keyword.GetAttachBinderData(), v.KeywordId.ToString(), v.Keyword, "跳过", "父级被修改或暂停");
                            Interlocked.Increment(ref ErrorCount);
                        }
                    }

                    // Each entry in Fails carries Postion, an index into add1. A position outside
                    // add1 still logs, but with the placeholder keyword name.
                    var rs2 = Keyword.Add(COnQgr0X2W, add1);
                    if (rs2.Fails != null)
                    {
                        foreach (var v in rs2.Fails)
                        {
                            string Keyword = "未知关键词";
                            if (v.Postion >= 0 && add1.Length > v.Postion)
                            {
                                Keyword = add1[v.Postion].Keyword;
                            }
                            OvGQK9dFnA.WriteLog(ELocalMateriayType.Keyword.GetAttachBinderData(), v.Id.ToString(), Keyword, v.Code.ToString(), v.Message);
                            Interlocked.Increment(ref ErrorCount);
                        }
                    }
                    var data = rs2.Datas;
                    List<Command> cmds = new List<Command>();
                    List<long> DelList = new List<long>();
                    // A returned keyword with a nonzero KeywordId is matched to its local model by
                    // keyword text. Keyword_AddSync then gets the local id, the new remote id and
                    // the status, and fills cmds and DelList.
                    if (data != null && data.Length > 0)
                    {
                        for (int i = 0; i < data.Length; i++)
                        {
                            if (data[i] != null && data[i].KeywordId != 0)
                            {
                                var org = add1.Find(x => x.Keyword == data[i].Keyword);
                                UploadSaveManager.Keyword_AddSync(DelList, cmds, IlYQNUbRNj, org.KeywordId.Value, data[i].KeywordId.Value, data[i].Status);
                                ValueCount++;
                            }
                        }
                    }
                    // The collected commands run first. Then KeywordList rows whose ids landed in
                    // DelList are deleted and their local data cleared.
                    Operation.ExecuteNonQuery(IlYQNUbRNj, cmds.ToArray());
                    HuiChuan.KeywordList.Delete(HuiChuan.KeywordList.KeywordId == DelList.ToArray()).ExecuteNonQuery(IlYQNUbRNj);
                    _ClearLocalData(IlYQNUbRNj, ELocalMateriayType.Keyword, DelList);
                    // Progress is updated only at the end of each batch. ValueCount grows by the
                    // keywords the API returned, not by the length of add1.
                    p.Tag = ErrorCount;
                    Handled += item.Count;
                    p.SetValue(ValueCount);
                    p.SetText($"操作成功数：{ValueCount} 操作失败/忽略总数：{ErrorCount}");
                }
            }
            catch (Exception ex)
            {
                Log4Logger.Client.Error("推广组关键词添加时发生未知异常", ex);
                if (p != null && IdList != null)
                {
                    // For example, 300 ids in batches of 100 with an exception during the third
                    // batch leave Handled at 200. Tag then rises by 100 on top of the value stored
                    // after the second batch.
                    p.Tag = MyConvert.ToInt(p.Tag, 0) + IdList.Count - Handled;
                }
            }
        }

        /// <summary>
        /// Sends edited keywords in batches and counts as successes only the rows Keyword_Save
        /// reports saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void _Mod(Progress p, List<long> IdList)
        {
            int Handled = 0;
            try
            {
                if (p == null || IdList == null)
                {
                    return;
                }
                if (p.IsCancel)
                {
                    return;
                }
                List<List<long>> _s = ListSplitHelper<long>.SplitByCount(IdList, OperManager.GetQuantityLimit(EPlatform.HuichuanV3, EMaterialType.Keyword, EOperationType.Update));
                int ValueCount = p.Value == -1 ? 0 : (int)p.Value;
                int ErrorCount = MyConvert.ToInt(p.Tag, 0);
                foreach (var item in _s)
                {
                    if (p.IsCancel)
                    {
                        return;
                    }
                    // Passing isU false makes _GetAddData null out the fields BTag.CheckValue
                    // flags against the Keyword table. Passing a null model2 turns off the plan
                    // and group hold-back.
                    var model1 = _GetAddData(item, null, false);

                    if (model1 == null)
                    {
                        foreach (var id in item)
                        {
                            Interlocked.Increment(ref ErrorCount);
                            p.Tag = ErrorCount;
                            OvGQK9dFnA.WriteLog(ELocalMateriayType.Keyword.GetAttachBinderData(), id.ToString(), "未知关键词", "失败", "验证失败");
                        }
                        p.SetText($"操作成功数：{ValueCount} 操作失败/忽略总数：{ErrorCount}");
                        return;
                    }

                    var rs2 = Keyword.Edit(COnQgr0X2W,model1);
                    // These failures are only logged here. They reach the error count through the
                    // difference worked out after Keyword_Save.
                    if (rs2.Fails != null)
                    {
                        foreach (var v in rs2.Fails)
                        {
                            string Keyword = "未知关键词";
                            if (v.Postion >= 0 && model1.Length > v.Postion)
                            {
                                Keyword = model1[v.Postion].Keyword;
                            }
                            OvGQK9dFnA.WriteLog(ELocalMateriayType.Keyword.GetAttachBinderData(), v.Id.ToString(), Keyword, v.Code.ToString(), v.Message);
                        }
                    }
                    var data = rs2.Datas;
                    int v2 = 0;
                    if (data != null && data.Length > 0)
                    {
                        v2 = UploadSaveManager.Keyword_Save(IlYQNUbRNj, data);
                    }
                    // For example, a batch of 10 where Keyword_Save returns 7 adds 7 to Value and
                    // 3 to Tag. If Datas is empty, all 10 count as errors.
                    ValueCount += v2;
                    ErrorCount += item.Count - v2;
                    p.Tag = ErrorCount;
                    Handled += item.Count;
                    p.SetValue(ValueCount);
                    p.SetText($"操作成功数：{ValueCount} 操作失败/忽略总数：{ErrorCount}");
                }
            }
            catch (Exception ex)
            {
                Log4Logger.Client.Error("推广组关键词修改时发生未知异常", ex);
                if (p != null && IdList != null)
                {
                    // Charges the ids of unfinished batches as errors, as in _Add.
                    p.Tag = MyConvert.ToInt(p.Tag, 0) + IdList.Count - Handled;
                }
            }

        }

        /// <summary>
        /// Deletes keywords remotely in batches, then removes the ones that did not fail from the
        /// local tables. It has no Handled counter, and its catch only logs, so ids in batches that
        /// never ran are not added to Tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void _Del(Progress p, List<long> IdList)
        {
            try
            {
                if (p == null || IdList == null)
                {
                    return;
                }
                if (p.IsCancel)
                {
                    return;
                }
                List<List<long>> _s = ListSplitHelper<long>.SplitByCount(IdList, OperManager.GetQuantityLimit(EPlatform.HuichuanV3, EMaterialType.Keyword, EOperationType.Delete));
                int ValueCount = p.Value == -1 ? 0 : (int)p.Value;
                int ErrorCount = MyConvert.ToInt(p.Tag, 0);
                foreach (var item in _s)
                {
                    if (p.IsCancel)
                    {
                        return;
                    }
                    var rs1 = Keyword.Delete(COnQgr0X2W, item.ToArray());
                    // Names come from KeywordEditor and are used only to label failure log entries
                    // by id.
                    var data1 = _GetName(item);
                    List<long> FailList = new List<long>();
                    if (rs1.Fails != null)
                    {
                        foreach (var v in rs1.Fails)
                        {
                            // A position outside the batch is logged and adds nothing to FailList.
                            if (v.Postion < 0 || item.Count <= v.Postion)
                            {
                                Log4Logger.Client.Error($"huichuan 关键词删除失败：{v.Code},Positon:{v.Postion}");
                                continue;
                            }
                            long id = item[v.Postion];
                            OvGQK9dFnA.WriteLog(ELocalMateriayType.Keyword.GetAttachBinderData(), id.ToString(), data1[id], v.Code.ToString(), v.Message);
                            FailList.Add(id);
                        }
                    }
                    int v2 = 0;
                    // Except yields distinct ids, so a duplicated id counts once as a success and
                    // its extra copy as an error. For example, batch [5,5,7] with a failure on 7
                    // gives not=[5], v2=1, and errors rise by 2.
                    var not = item.Except(FailList).ToList();
                    if (not != null)
                    {
                        v2 = not.Count;
                        // Only the ids that did not fail go to Keyword_DelSync. Failed ids are
                        // never passed to it.
                        UploadSaveManager.Keyword_DelSync(IlYQNUbRNj, not);
                    }
                    ValueCount += v2;
                    ErrorCount += item.Count - v2;
                    p.Tag = ErrorCount;
                    p.SetValue(ValueCount);
                    p.SetText($"操作成功数：{ValueCount} 操作失败/忽略总数：{ErrorCount}");
                }
            }
            catch (Exception ex)
            {
                Log4Logger.Client.Error("推广组关键词删除时发生未知异常", ex);
            }
        }

        /// <summary>
        /// Builds a map from keyword id to keyword text from KeywordEditor. A repeated id keeps the
        /// last row read, and ids with no editor row are left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Dictionary<long, string> _GetName(List<long> IdList)
        {
            var cmd = HuiChuan.KeywordEditor.Select(HuiChuan.KeywordEditor.KeywordId, HuiChuan.KeywordEditor.Keyword);
            cmd.WhereBuilder = HuiChuan.KeywordEditor.KeywordId == IdList.ToArray();
            DataReader dr = cmd.ExecuteDataReader(IlYQNUbRNj);
            Dictionary<long, string> list = new Dictionary<long, string>();
            foreach (DataReaderItem v in dr.Read())
            {
                list[(long)v[HuiChuan.KeywordEditor.KeywordId]] = (string)v[HuiChuan.KeywordEditor.Keyword];
            }
            return list;
        }

        /// <summary>
        /// Builds API keyword models for the ids from editor rows joined to KeywordList. It
        /// optionally holds back rows into model2, and for edits it clears the fields
        /// BTag.CheckValue flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        QuaveNor.Feed.Lanmenia.Model.KeywordEdit[] _GetAddData(List<long> IdList, List<KeywordEdit> model2 = null, bool isU = true)
        {
            // The inner join on KeywordId means an id without a KeywordList row produces no model
            // at all.
            Command cmd = HuiChuan.KeywordEditor.Select(DGhQhMR7Ra);
            cmd.InnerJoin(HuiChuan.KeywordList, new ColumnPair(HuiChuan.KeywordEditor.KeywordId, HuiChuan.KeywordList.KeywordId));
            cmd.WhereBuilder = HuiChuan.KeywordEditor.KeywordId == IdList.ToArray();
            DataReader dr = cmd.ExecuteDataReader(IlYQNUbRNj);
            // Rows from the Keyword table for the same ids are used only in the edit branch, as
            // the comparison baseline.
            Command cmd1 = HuiChuan.Keyword.Select();
            cmd1.WhereBuilder = HuiChuan.Keyword.KeywordId == IdList.ToArray();
            DataReader orgList1 = cmd1.ExecuteDataReader(IlYQNUbRNj);
            List<QuaveNor.Feed.Lanmenia.Model.KeywordEdit> list = new List<QuaveNor.Feed.Lanmenia.Model.KeywordEdit>();
            foreach (DataReaderItem v in dr.Read())
            {
                QuaveNor.Feed.Lanmenia.Model.KeywordEdit model = new QuaveNor.Feed.Lanmenia.Model.KeywordEdit();
                model.GroupId = (long?)v[HuiChuan.KeywordList.GroupId];
                model.PlanId = (long?)v[HuiChuan.KeywordList.PlanId];
                model.KeywordId = (long?)v[HuiChuan.KeywordEditor.KeywordId];
                model.Keyword = (string)v[HuiChuan.KeywordEditor.Keyword];
                // A held-back model carries only its group, plan, id and text. The continue skips
                // the other fields and the add to the result list.
                if (model2 != null)
                {
                    if (AUhQuCaQ6L.Contains((long)v[HuiChuan.KeywordList.PlanId]) || RpEQU8lHmE.Contains((long)v[HuiChuan.KeywordList.GroupId]))
                    {
                        model2.Add(model);
                        continue;
                    }
                }
                model.MatchType = (int?)v[HuiChuan.KeywordEditor.MatchType];
                model.DestinationUrl = (string)v[HuiChuan.KeywordEditor.DestinationUrl];
                model.Pause = Bool((int?)v[HuiChuan.KeywordEditor.Pause]);
                model.Price = (double?)v[HuiChuan.KeywordEditor.Price];

                // For edits, Price, DestinationUrl, MatchType and Pause are each compared with the
                // matching Keyword-table row by BTag.CheckValue. When it returns true, that field
                // is sent as null.
                if (!isU)
                {
                    var org1 = orgList1.Read().Find(x => (long)x[HuiChuan.Keyword.KeywordId] == (long)v[HuiChuan.KeywordEditor.KeywordId]);
                    Column col1 = HuiChuan.KeywordEditor.Price;
                    if (BTag.CheckValue(col1, v[col1.Name], org1[col1.Name]))
                    {
                        model.Price = null;
                    }
                    col1 = HuiChuan.KeywordEditor.DestinationUrl;
                    if (BTag.CheckValue(col1, v[col1.Name], org1[col1.Name]))
                    {
                        model.DestinationUrl = null;
                    }
                    col1 = HuiChuan.KeywordEditor.MatchType;
                    if (BTag.CheckValue(col1, v[col1.Name], org1[col1.Name]))
                    {
                        model.MatchType = null;
                    }
                    col1 = HuiChuan.KeywordEditor.Pause;
                    if (BTag.CheckValue(col1, v[col1.Name], org1[col1.Name]))
                    {
                        model.Pause = null;
                    }
                }
                list.Add(model);
            }
            // The result is never null, but it is empty when no rows match.
            return list.ToArray();
        }

        /// <summary>
        /// Follows the same pattern as _UploadKeyword, but checks cancellation before the empty-map
        /// test. A cancelled run with an empty map therefore returns Cancel, not Complete.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ProgressState _UploadIdea(Progress p, IProgress proGroup, Dictionary<ETagType, List<long>> type)
        {
            try
            {
                if (p.IsCancel)
                {
                    return ProgressState.Cancel;
                }
                if (type == null || type.Count == 0)
                {
                    return ProgressState.Complete;
                }

                int ProgressTotal = 0;/*进度总数*/
                foreach (KeyValuePair<ETagType, List<long>> list in type)
                {
                    ProgressTotal += list.Value?.Count ?? 0;
                }
                p.SetTotalValue(ProgressTotal);

                // Deletion runs first, then addition, then modification, each continuing the
                // counts in p.Value and p.Tag.
                if (type.TryGetValue(ETagType.Del, out var del))
                {
                    _IdeaDel(p, del);
                }
                if (type.TryGetValue(ETagType.Add, out var add))
                {
                    _IdeaAdd(p, add);
                }
                if (type.TryGetValue(ETagType.Mod, out var mod))
                {
                    _IdeaMod(p, mod);
                }

                if (p.IsCancel)
                {
                    return ProgressState.Cancel;
                }
                if (MyConvert.ToInt(p.Tag, 0) > 0)
                {
                    return ProgressState.Error;
                }
                return ProgressState.Complete;
            }
            catch (Exception ex)
            {
                Log4Logger.Client.Error("创意上传时发生未知异常", ex);
                return ProgressState.Error;
            }
        }

        /// <summary>
        /// Sends edited ideas in batches, as _Mod does for keywords. It has no Handled counter, and
        /// its catch only logs, so ids in batches that never ran are not added to Tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void _IdeaMod(Progress p, List<long> IdList)
        {
            try
            {
                if (p == null || IdList == null)
                {
                    return;
                }
                if (p.IsCancel)
                {
                    return;
                }
                List<List<long>> _s = ListSplitHelper<long>.SplitByCount(IdList, OperManager.GetQuantityLimit(EPlatform.HuichuanV3, EMaterialType.Idea, EOperationType.Update));
                int ValueCount = p.Value == -1 ? 0 : (int)p.Value;
                int ErrorCount = MyConvert.ToInt(p.Tag, 0);
                foreach (var item in _s)
                {
                    if (p.IsCancel)
                    {
                        return;
                    }
                    var model1 = _GetIdeaData(item, null);

                    if (model1 == null)
                    {
                        foreach (var id in item)
                        {
                            Interlocked.Increment(ref ErrorCount);
                            p.Tag = ErrorCount;
                            OvGQK9dFnA.WriteLog(ELocalMateriayType.Idea.GetAttachBinderData(), id.ToString(), "创意", "失败", "验证失败");
                        }
                        p.SetText($"操作成功数：{ValueCount} 操作失败/忽略总数：{ErrorCount}");
                        return;
                    }

                    // The style of the first model in the batch is passed to SearchEdit for the
                    // whole batch.
                    var rs2 = Idea.SearchEdit(COnQgr0X2W, (long)model1[0].Style.Value, model1);
                    if (rs2.Fails != null)
                    {
                        foreach (var v in rs2.Fails)
                        {
                            string Title = "未知创意";
                            // The placeholder title is kept when the position is out of range or
                            // the model has no Content.
                            if (v.Postion >= 0 && model1.Length > v.Postion && model1[v.Postion].Content != null)
                            {
                                Title = model1[v.Postion].Content.Title;
                            }
                            OvGQK9dFnA.WriteLog(ELocalMateriayType.Idea.GetAttachBinderData(), v.Id.ToString(), Title, v.Code.ToString(), v.Message);
                        }
                    }
                    var data = rs2.Datas;
                    int v2 = 0;
                    if (data != null && data.Length > 0)
                    {
                        v2 = UploadSaveManager.Idea_Save(IlYQNUbRNj, data);
                    }
                    // Success is the count Idea_Save returns, and every other id in the batch
                    // counts as an error. For example, a batch of 8 with 6 saved adds 6 to Value
                    // and 2 to Tag.
                    ValueCount += v2;
                    ErrorCount += item.Count - v2;
                    p.Tag = ErrorCount;
                    p.SetValue(ValueCount);
                    p.SetText($"操作成功数：{ValueCount} 操作失败/忽略总数：{ErrorCount}");
                }
            }
            catch (Exception ex)
            {
                Log4Logger.Client.Error("推广组创意修改时发生未知异常", ex);
            }
        }
    }
}
