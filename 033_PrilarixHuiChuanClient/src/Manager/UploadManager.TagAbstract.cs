/*
 * Sends locally edited ideas to the remote Idea API in batches and records the results locally.
 * Execute sums the id lists per tag type into the progress total, then runs the None, Channel and
 * Tag handlers in that order; UpdateIdeas handles the Tag ids. DeleteIdeas, UpdateIdeas and
 * AddIdeas each split their ids into groups sized by OperManager's limit for that operation. For
 * each group they call the matching Idea method, write every reported failure to the OvGQK9dFnA
 * log and save returned results through UploadSaveManager. They share running counts through the
 * Progress object, with Value holding successes (-1 read as none) and Tag holding failures, so
 * each handler continues the previous one's totals and Execute reads the final failure count from
 * Tag.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using HcTables = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Manager
{
    public partial class UploadManager
    {
        /// <summary>
        /// 删除创意
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void DeleteIdeas(Progress p, List<Int64> ideaIds)
        {
            try
            {
                // A null progress or id list ends the call with nothing counted, and a cancelled
                // progress does the same.
                if (p == null || ideaIds == null)
                    return;
                if (p.IsCancel)
                    return;

                //处理删除
                //list分组
                var groups = ListSplitHelper<Int64>.SplitByCount(ideaIds, OperManager.GetQuantityLimit(EPlatform.HuiChuan, EMaterialType.Huichuan, EOperationType.Delete));
                // Counts resume from the progress: Value -1 is taken as no successes yet, and Tag
                // holds the failure count left by earlier calls, with 0 as the fallback passed to
                // MyConvert.ToInt.
                var sucess = p.Value == -1 ? 0 : (Int32)p.Value;
                var fail = MyConvert.ToInt(p.Tag, 0);
                // Declared outside the loop, so it gathers failed ids across all groups; Except
                // below removes them from each group's set of deleted ids.
                var acIds = new List<Int64>();
                foreach (var group in groups)
                {
                    // Each entry in Fails carries Postion, an index into the group array just
                    // sent, which is how a failure is mapped back to an id.
                    var ret = Idea.Delete(this.COnQgr0X2W, group.ToArray());
                    var names = GetIdeaTitles(group);
                    if (ret.Fails != null)
                    {
                        foreach (var f in ret.Fails)
                        {
                            // Failures with code 9016042 are neither logged nor added to acIds, so
                            // that id still counts as deleted below.
                            if (f.Code != 9016042)
                            {
                                // A position outside the group cannot be mapped to an id, so it is
                                // only logged and no id of the group is marked failed for it.
                                if (f.Postion < 0 || group.Count <= f.Postion)
                                {
                                    LogFactory.Instance.Error($"UploadManager.DeleteIdeas调用删除创意返回非法数据错误码:{f.Code},位置:{f.Postion}");
                                    continue;
                                }
                                var id = group[f.Postion];
                                // An id with no title row is logged with an empty title.
                                this.OvGQK9dFnA.WriteLog(ELocalMateriayType.Idea.GetAttachBinderData(), id.ToString(), names.TryGetValue(id, out var name) ? name : "", f.Code.ToString(), f.Message);
                                acIds.Add(id);
                            }
                        }
                    }
                    var datas = ret.Datas;

                    int deleteSucess = 0;
                    // Example: a group of 5 ids with one mappable failure gives 4 deleted ids, so
                    // successes rise by 4 and failures by 1. With a null Datas none count, and all
                    // 5 become failures.
                    var deletedIds = group.Except(acIds).ToList();
                    if (datas != null && deletedIds.Count > 0)
                    {
                        deleteSucess = deletedIds.Count;
                        // Only the ids not reported as failed are passed to the local save step.
                        UploadSaveManager.Vu61NQWuEh(this.IlYQNUbRNj, deletedIds);
                    }

                    sucess += deleteSucess;
                    fail += group.Count - deleteSucess;
                    // Tag and Value are written back after every group so the next group, the next
                    // handler and Execute all see the running totals.
                    p.Tag = fail;
                    p.SetValue(sucess);
                    p.SetText(string.Format("成功:{0},失败:{1}", sucess, fail));
                }
            }
            catch (Exception ex)
            {
                // An exception skips the remaining groups; counts already written to the progress
                // stay, and the unprocessed ids are not added to the failures.
                LogFactory.Instance.Error($"UploadManager.DeleteIdeas调用ExecuteBeginInvoke异常", ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private Dictionary<Int64, String> GetIdeaTitles(List<Int64> ideaIds)
        {
            // Reads id and title for all given ids in one query; if an id has several rows the
            // last one read wins, and ids with no row are absent from the dictionary.
            var cmd = HcTables.SEMTagAbstractEditor.Select(new SqlColumn[] { ((SEMSeniorTable)HcTables.SEMTagAbstractEditor).IdeaId, HcTables.SEMTagAbstractEditor.Title });
            cmd.WhereBuilder = ((SEMSeniorTable)HcTables.SEMTagAbstractEditor).IdeaId == ideaIds.ToArray();
            var read = cmd.ExecuteDataReader(this.IlYQNUbRNj);
            var dir = new Dictionary<Int64, String>();
            foreach (var item in read.Read())
            {
                dir[(Int64)item[((SEMSeniorTable)HcTables.SEMTagAbstractEditor).IdeaId]] = (String)item[HcTables.SEMTagAbstractEditor.Title];
            }
            return dir;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private IdeaEdit[] GetIdeaEdits(List<Int64> ideaIds, ETagType tagType, List<IdeaEdit> localPlanByStateChangedItems = null)
        {
            //查询select
            //获取创意本地编辑信息
            var cmd = HcTables.SEMTagAbstractEditor.Select(MofQ4Cp5QX);
            // The inner join drops editor rows without a matching IdeaList row, so those ids get
            // no item and are missing from the result.
            cmd.InnerJoin(HcTables.IdeaList, new ColumnPair[] { new ColumnPair(((SEMSeniorTable)HcTables.SEMTagAbstractEditor).IdeaId, HcTables.IdeaList.IdeaId) });
            cmd.WhereBuilder = ((SEMSeniorTable)HcTables.SEMTagAbstractEditor).IdeaId == ideaIds.ToArray();
            var dr = cmd.ExecuteDataReader(this.IlYQNUbRNj);
            //获取创意本地标签内容
            var cTagCmd = HcTables.SEMTagAbstract.Select(QSkQdrRvfe);
            cTagCmd.WhereBuilder = ((SEMSeniorTable)HcTables.SEMTagAbstract).IdeaId == ideaIds.ToArray();
            // The tag table rows for the same ids are read once here and searched per editor row
            // in Tag mode.
            var tagDr = cTagCmd.ExecuteDataReader(this.IlYQNUbRNj);

            var ideaEdits = new List<IdeaEdit>();
            // index counts only items kept in the returned array, so each item's Index equals its
            // position there. Example: rows A, B and C with B diverted give A index 0 and C index
            // 1.
            var index = 0;
            foreach (var item in dr.Read())
            {
                var model = new IdeaEdit();
                model.GroupId = (Int64)item[HcTables.IdeaList.GroupId];
                model.PlanId = (Int64)item[HcTables.IdeaList.PlanId];
                model.IdeaId = (Int64?)item[HcTables.SEMIdeaEditor.IdeaId];
                model.ShowMode = (Int32?)item[HcTables.SEMIdeaEditor.ShowMode];
                // A Pause value of 1 means paused; any other value maps to false.
                model.Paused = (Int32)item[HcTables.SEMIdeaEditor.Pause] == 1;
                model.Index = index;
                // Every item gets the same fixed Style and a null Content, and the field values
                // travel as JSON in IdeaContent instead.
                model.Style = 10139;
                model.Content = null;

                var content = new Template_SeniorTagAbstract();
                // In Tag mode a field is copied only when BTag.CheckValue returns false for the
                // editor value and the stored tag value of the same idea; the other fields stay at
                // their defaults in the JSON.
                if (ETagType.Tag == tagType)
                {
                    var tagItem = tagDr.Read().Find(t => (Int64?)t[((SEMSeniorTable)HcTables.SEMTagAbstract).IdeaId] == model.IdeaId);
                    if (!BTag.CheckValue(HcTables.SEMTagAbstractEditor.Title, item[HcTables.SEMTagAbstractEditor.Title], tagItem[HcTables.SEMTagAbstract.Title]))
                        content.title = (String)item[HcTables.SEMTagAbstractEditor.Title];
                    if (!BTag.CheckValue(HcTables.SEMTagAbstractEditor.DescText, item[HcTables.SEMTagAbstractEditor.DescText], tagItem[HcTables.SEMTagAbstract.DescText]))
                        content.desc_text = (String)item[HcTables.SEMTagAbstractEditor.DescText];
                    if (!BTag.CheckValue(HcTables.SEMTagAbstractEditor.ShowUrl, item[HcTables.SEMTagAbstractEditor.ShowUrl], tagItem[HcTables.SEMTagAbstract.ShowUrl]))
                        content.show_url = (String)item[HcTables.SEMTagAbstractEditor.ShowUrl];
                    if (!BTag.CheckValue(HcTables.SEMTagAbstractEditor.TargetUrl, item[HcTables.SEMTagAbstractEditor.TargetUrl], tagItem[HcTables.SEMTagAbstract.TargetUrl]))
                        content.target_url = (String)item[HcTables.SEMTagAbstractEditor.TargetUrl];
                    if (!BTag.CheckValue(HcTables.SEMTagAbstractEditor.Tag1H1, item[HcTables.SEMTagAbstractEditor.Tag1H1], tagItem[HcTables.SEMTagAbstract.Tag1H1]))
                        content.tag1h1 = (String)item[HcTables.SEMTagAbstractEditor.Tag1H1];
                    if (!BTag.CheckValue(HcTables.SEMTagAbstractEditor.Text1, item[HcTables.SEMTagAbstractEditor.Text1], tagItem[HcTables.SEMTagAbstract.Text1]))
                        content.text1 = (String)item[HcTables.SEMTagAbstractEditor.Text1];
                    if (!BTag.CheckValue(HcTables.SEMTagAbstractEditor.TargetUrl1, item[HcTables.SEMTagAbstractEditor.TargetUrl1], tagItem[HcTables.SEMTagAbstract.TargetUrl1]))
                        content.targeturl1 = (String)item[HcTables.SEMTagAbstractEditor.TargetUrl1];
                    if (!BTag.CheckValue(HcTables.SEMTagAbstractEditor.Tag2H1, item[HcTables.SEMTagAbstractEditor.Tag2H1], tagItem[HcTables.SEMTagAbstract.Tag2H1]))
                        content.tag2h1 = (String)item[HcTables.SEMTagAbstractEditor.Tag2H1];
                    if (!BTag.CheckValue(HcTables.SEMTagAbstractEditor.Text2, item[HcTables.SEMTagAbstractEditor.Text2], tagItem[HcTables.SEMTagAbstract.Text2]))
                        content.text2 = (String)item[HcTables.SEMTagAbstractEditor.Text2];
                    if (!BTag.CheckValue(HcTables.SEMTagAbstractEditor.TargetUrl2, item[HcTables.SEMTagAbstractEditor.TargetUrl2], tagItem[HcTables.SEMTagAbstract.TargetUrl2]))
                        content.targeturl2 = (String)item[HcTables.SEMTagAbstractEditor.TargetUrl2];
                }
                else
                {
                    content.title = (String)item[HcTables.SEMTagAbstractEditor.Title];
                    content.desc_text = (String)item[HcTables.SEMTagAbstractEditor.DescText];
                    content.target_url = (String)item[HcTables.SEMTagAbstractEditor.TargetUrl];
                    content.show_url = (String)item[HcTables.SEMTagAbstractEditor.ShowUrl];
                    content.tag1h1 = (String)item[HcTables.SEMTagAbstractEditor.Tag1H1];
                    content.text1 = (String)item[HcTables.SEMTagAbstractEditor.Text1];
                    content.targeturl1 = (String)item[HcTables.SEMTagAbstractEditor.TargetUrl1];
                    content.tag2h1 = (String)item[HcTables.SEMTagAbstractEditor.Tag2H1];
                    content.text2 = (String)item[HcTables.SEMTagAbstractEditor.Text2];
                    content.targeturl2 = (String)item[HcTables.SEMTagAbstractEditor.TargetUrl2];
                }

                model.IdeaContent = MyJson.SerializeObject(content);
                // When the caller passes a list, items whose plan id is in AUhQuCaQ6L or whose
                // group id is in RpEQU8lHmE go there instead of into the result; without a list,
                // every item is returned.
                if (localPlanByStateChangedItems != null &&
                    (this.AUhQuCaQ6L.Contains((Int64)item[HcTables.IdeaList.PlanId])
                    || this.RpEQU8lHmE.Contains((Int64)item[HcTables.IdeaList.GroupId])))
                    localPlanByStateChangedItems.Add(model);
                else
                {
                    ideaEdits.Add(model);
                    index += 1;
                }
            }
            return ideaEdits.ToArray();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private ProgressState Execute(Progress progress, IProgress pf, Dictionary<ETagType, List<Int64>> dir)
        {
            try
            {
                // A cancelled progress returns before the total is set.
                if (progress.IsCancel)
                    return ProgressState.cancel;

                // With no ids at all the call reports success without touching the progress.
                if (dir == null || dir.Count == 0)
                    return ProgressState.success;

                var total = 0;
                foreach (var item in dir)
                {
                    // A null list counts as zero. Example: None with 3 ids, Tag with 2 and Channel
                    // mapped to null gives a total of 5.
                    total += item.Value?.Count ?? 0;
                }
                progress.SetTotalValue(total);

                // The handlers run in the fixed order None, Channel, Tag, and all share the same
                // progress counts; a type absent from the map is skipped.
                if (dir.TryGetValue(ETagType.None, out var noneIds))
                    this.t48rUJwBjf(progress, noneIds);

                if (dir.TryGetValue(ETagType.Channel, out var cIds))
                    this.vgcru4dWss(progress, cIds);

                if (dir.TryGetValue(ETagType.Tag, out var tIds))
                    this.UpdateIdeas(progress, tIds);

                // Cancellation is checked again because the handlers return early on cancel
                // without reporting it.
                if (progress.IsCancel)
                    return ProgressState.cancel;

                // The failure count is the Tag value built up by all handlers, including any count
                // the progress held before this call.
                var fail = MyConvert.ToInt(progress.Tag, 0);
                if (fail > 0)
                    return ProgressState.fail;
                return ProgressState.success;
            }
            catch (Exception ex)
            {
                // Any exception that escapes the setup or the handlers is logged and yields fail.
                LogFactory.Instance.Error($"UploadManager.Execute调用ExecuteBeginInvoke异常", ex);
                return ProgressState.fail;
            }
        }

        /// <summary>
        /// 更新创意
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void UpdateIdeas(Progress progress, List<Int64> ideaIds)
        {
            // remaining counts ids not yet settled, taken before the try so the catch can add them
            // all to the failures. Example: 250 ids in groups of 100 that throw in the third group
            // leave remaining at 50, which is added to Tag.
            var remaining = ideaIds?.Count ?? 0;
            try
            {
                if (progress == null || ideaIds == null)
                    return;
                if (progress.IsCancel)
                    return;

                //处理更新
                var groups = ListSplitHelper<Int64>.SplitByCount(ideaIds, OperManager.GetQuantityLimit(EPlatform.HuiChuan, EMaterialType.Huichuan, EOperationType.Edit));
                var sucess = progress.Value == -1 ? 0 : (Int32)progress.Value;
                var fail = MyConvert.ToInt(progress.Tag, 0);
                foreach (var group in groups)
                {
                    if (progress.IsCancel)
                        return;
                    // The group's items come from eTTror0xUu in Tag mode with no diverted list. A
                    // null result marks every id of the group failed and stops the whole call, so
                    // later groups are neither sent nor counted.
                    var localIdeas = this.eTTror0xUu(group, ETagType.Tag, null);
                    if (localIdeas == null)
                    {
                        foreach (var id in group)
                        {
                            Interlocked.Increment(ref fail);
                            progress.Tag = fail;
                            this.OvGQK9dFnA.WriteLog(ELocalMateriayType.TagAbstract.GetAttachBinderData(), id.ToString(), "", "-1", "获取本地修改创意失败");
                        }
                        progress.SetText(string.Format("成功:{0},失败:{1}", sucess, fail));
                        return;
                    }

                    // The style of the first item is used for the whole batch, so an empty group
                    // would throw here.
                    var ret = Idea.SearchEdit(this.COnQgr0X2W, (Int64)localIdeas[0].Style.Value, localIdeas);
                    if (ret.Fails != null)
                    {
                        foreach (var f in ret.Fails)
                        {
                            var title = "";
                            // Failure positions index localIdeas; an out-of-range position or a
                            // null Content leaves the logged title empty.
                            if (f.Postion >= 0 && localIdeas.Length > f.Postion && localIdeas[f.Postion].Content != null)
                                title = localIdeas[f.Postion].Content.Title;
                            this.OvGQK9dFnA.WriteLog(ELocalMateriayType.TagAbstract.GetAttachBinderData(), f.Id.ToString(), title, f.Code.ToString(), f.Message);
                        }
                    }

                    var datas = ret.Datas;
                    int updateSucess = 0;
                    if (datas != null && datas.Length > 0)
                    {
                        // The value returned by H1R1ogbxbX is taken as the success count, and
                        // every other id of the group counts as failed, including those the API
                        // reported.
                        updateSucess = UploadSaveManager.H1R1ogbxbX(this.IlYQNUbRNj, datas);
                    }

                    sucess += updateSucess;
                    fail += group.Count - updateSucess;
                    remaining -= group.Count;
                    progress.Tag = fail;
                    progress.SetValue(sucess);
                    progress.SetText(string.Format("成功:{0},失败:{1}", sucess, fail));
                }
            }
            catch (Exception ex)
            {
                LogFactory.Instance.Error($"UploadManager.UpdateIdeas调用ExecuteBeginInvoke异常", ex);
                // Adds the unsettled ids to whatever failure count the progress holds; successes
                // already reported stay as they are.
                progress.Tag = MyConvert.ToInt(progress.Tag, 0) + remaining;
            }
        }

        /// <summary>
        /// 新增创意
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void AddIdeas(Progress progress, List<Int64> ideaIds)
        {
            try
            {
                if (progress == null || ideaIds == null)
                    return;
                if (progress.IsCancel)
                    return;

                //处理新增
                //list分组
                var groups = ListSplitHelper<Int64>.SplitByCount(ideaIds, OperManager.GetQuantityLimit(EPlatform.HuiChuan, EMaterialType.Huichuan, EOperationType.Add));
                var sucess = progress.Value == -1 ? 0 : (Int32)progress.Value;
                var fail = MyConvert.ToInt(progress.Tag, 0);
                foreach (var group in groups)
                {
                    if (progress.IsCancel)
                        return;
                    var stateChangedIdeas = new List<IdeaEdit>();
                    // Channel mode copies every editor field; ideas whose plan or group is in the
                    // state sets are collected in stateChangedIdeas and kept out of the request.
                    var localIdeas = this.GetIdeaEdits(group, ETagType.Channel, stateChangedIdeas);
                    if (localIdeas == null)
                    {
                        foreach (var id in group)
                        {
                            Interlocked.Increment(ref fail);
                            progress.Tag = fail;
                            this.OvGQK9dFnA.WriteLog(ELocalMateriayType.Idea.GetAttachBinderData(), id.ToString(), "", "-1", "获取本地新增创意失败");
                        }
                        progress.SetText(string.Format("成功:{0},失败:{1}", sucess, fail));
                        return;
                    }

                    // Each diverted idea is logged with code -2 and counted as failed, but it is
                    // never sent.
                    if (stateChangedIdeas != null && stateChangedIdeas.Count > 0)
                    {
                        foreach (var idea in stateChangedIdeas)
                        {
                            var title = "";
                            if (idea.Content != null)
                                title = idea.Content.Title;
                            this.OvGQK9dFnA.WriteLog(ELocalMateriayType.Idea.GetAttachBinderData(), idea.IdeaId.ToString(), title, "-2", "所属计划或单元状态已变更");
                            Interlocked.Increment(ref fail);
                        }
                    }

                    var ret = Idea.SearchAdd(this.COnQgr0X2W, 10139, localIdeas);
                    // addedIdeas starts as a copy of the request so failed items can be removed,
                    // leaving only the ideas expected back in Datas.
                    var addedIdeas = localIdeas.ToList();
                    if (ret.Fails != null)
                    {
                        foreach (var f in ret.Fails)
                        {
                            var title = "";
                            if (f.Postion >= 0 && localIdeas.Length > f.Postion)
                            {
                                if (localIdeas[f.Postion].Content != null)
                                    title = localIdeas[f.Postion].Content.Title;
                                // Removal is by reference, so only the failed item at that
                                // position leaves the list.
                                addedIdeas.Remove(localIdeas[f.Postion]);
                            }
                            this.OvGQK9dFnA.WriteLog(ELocalMateriayType.Idea.GetAttachBinderData(), f.Id.ToString(), title, f.Code.ToString(), f.Message);
                            // Every failure entry adds one failure, including one whose position
                            // is out of range.
                            Interlocked.Increment(ref fail);
                        }
                    }

                    var datas = ret.Datas;
                    var addCmds = new List<Command>();
                    var updateIds = new List<Int64>();
                    if (datas != null && datas.Length > 0)
                    {
                        // Datas is paired with addedIdeas by index, so the i-th returned item is
                        // matched to the i-th idea left after the failures were removed.
                        for (var i = 0; i < datas.Length; i++)
                        {
                            // Entries that are null or have IdeaId 0 are skipped and count as
                            // neither success nor failure. Each other entry passes its local id,
                            // its returned id and its state converted by fEGQewcQok to RaU1UT4Im0,
                            // together with the two lists.
                            if (datas[i] != null && datas[i].IdeaId != 0)
                            {
                                //生成日志
                                UploadSaveManager.RaU1UT4Im0(updateIds, addCmds, this.IlYQNUbRNj, addedIdeas[i].IdeaId.Value, datas[i].IdeaId.Value, this.fEGQewcQok<EIdeaStatus>(datas[i].State));
                                sucess += 1;
                            }
                        }
                    }
                    // The collected commands and ids are handed over once per group, even when
                    // both lists are empty.
                    BCommandHelper.IdeaAddUpload(addCmds, updateIds, ELocalMateriayType.Idea, this.IlYQNUbRNj);
                    progress.Tag = fail;
                    progress.SetValue(sucess);
                    progress.SetText(string.Format("成功:{0},失败:{1}", sucess, fail));
                }
            }
            catch (Exception ex)
            {
                // An exception skips the remaining groups; the progress keeps the counts written
                // after the last finished group.
                LogFactory.Instance.Error($"UploadManager.AddIdeas调用ExecuteBeginInvoke异常", ex);
            }
        }

    }
}
