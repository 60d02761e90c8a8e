using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor;
using QuaveNor.SEM;
using QuaveNor.SEM.Model;
using GroupEdit = QuaveNor.Model.GroupEdit;
using GroupDelete = QuaveNor.Model.GroupDelete;
using EPlatform = QuaveNor.EPlatform;
using ResourceHelper = Prilarix.Control.ResourceHelper;

namespace Prilarix.Editor.SogouSEM.Client.Manager
{
    /// <summary>
    /// 计划添加/修改/删除上传对象管理类
    /// </summary>
    public partial class UploadManager
    {

        #region 分步工作-分组操作

        /// <summary>
        /// 上传分组-分步工作
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="progressParent"></param>
        /// <param name="upTags"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ProgressState StepWork_Group(Progress progress, IProgress progressParent, Dictionary<ETagType, List<long>> upTags)
        {
            try
            {
                // With nothing to upload the step reports SUCCESS without touching the progress
                // total.
                if (upTags == null || upTags.Count == 0) return ProgressState.SUCCESS;
                if (progress.IsCancel) return ProgressState.CANCEL;

                #region 数量
                var vdCount = 0;
                //统计
                foreach (var kv in upTags)
                {
                    // A null id list for a tag counts as zero items.
                    vdCount += kv.Value?.Count ?? 0;
                }
                progress.ValueType = ProgressValueType.CUSTOM;
                progress.MinInterval = -1;
                progress.SetTotalValue(vdCount);
                #endregion

                //3、删除
                if (upTags.TryGetValue(ETagType.Delete, out var ids3))
                {
                    // Deletions run before additions and changes, and all three steps share one
                    // Progress. Each step reads Value as its success count and Tag as its failure
                    // count on entry and keeps adding to them.
                    StepWork_Group_3(progress, ids3);
                }

                //1、增加
                if (upTags.TryGetValue(ETagType.Add, out var ids1))
                {
                    StepWork_Group_1(progress, ids1);
                }

                //2、修改
                if (upTags.TryGetValue(ETagType.Update, out var ids2))
                {
                    StepWork_Group_2(progress, ids2);
                }

                if (progress.IsCancel) return ProgressState.CANCEL;
                // Tag holds the failure count accumulated by the sub-steps. Any single failure
                // makes the whole group step report FAIL, unless the run was cancelled.
                return MyConvert.ToInt(progress.Tag, 0) > 0 ? ProgressState.FAIL : ProgressState.SUCCESS;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog.Error("分步工作-分组操作", ex);
                return ProgressState.FAIL;
            }
        }

        /// <summary>
        /// 分组-修改-分步工作
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="ids"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StepWork_Group_2(Progress progress, List<long> ids)
        {
            try
            {
                if (progress == null || ids == null) return;
                if (progress.IsCancel) return;

                var items = ListSplitHelper<long>.SplitByCount(ids, OperManager.GetQuantityLimit(EPlatform.Sogou, EMaterialType.Group, EOperationType.Update));
                var auth = AuthHelper.GetAuth(this.accountId);
                // Value is -1 before anything has been set, so counting starts from 0. Otherwise
                // it continues from the count left by the earlier step on the same Progress.
                var i = progress.Value == -1 ? 0 : (int)progress.Value;
                var j = MyConvert.ToInt(progress.Tag, 0);
                foreach (var item in items)
                {
                    if (progress.IsCancel) return;
                    var data = ToGroupEdits(item);

                    #region GroupFail

                    // A null result fails every id in the batch and ends the method without
                    // sending any later batch.
                    if (data == null)
                    {
                        foreach (var fail in item)
                        {
                            Interlocked.Increment(ref j);
                            progress.Tag = j;
                            progressSum.WriteLog(EMaterialType.Group.GetAttachBinderData(), fail.ToString(), "--", "--", ResourceHelper.GetString($"TipUploadFail{EPlatform.Sogou}PlanNotExist"));
                        }
                        StringBuilder sbFail = new StringBuilder();
                        sbFail.Append(progress.Value).Append("/").Append(progress.Tag);
                        progress.SetText(sbFail.ToString());
                        return;
                    }

                    #endregion

                    //调用接口
                    var arr = SDK.SEM.Group.Edit(auth, data);

                    //日志
                    if (arr.Fails != null)
                    {
                        foreach (var fail in arr.Fails)
                        {
                            var value = ResourceHelper.GetString("MsgNULL");
                            // Positions outside data fall back to the MsgNULL text.
                            if (fail.Postion >= 0 && data.Length > fail.Postion)
                            {
                                value = data[fail.Postion].GroupName;
                            }
                            progressSum.WriteLog(EMaterialType.Group.GetAttachBinderData(), fail.Id.ToString(), value, fail.Code.ToString(), fail.Message);
                        }
                    }

                    //保存结果
                    var datas = arr.Datas;
                    var command = new List<Command>();
                    var k = 0;
                    if (datas != null && datas.Length > 0)
                    {
                        //是否成功
                        k = UploadSaveManager.SaveGroup_2(datas, command);
                    }

                    BCommandHelper.ExCommandNoProgress(db, command);

                    // k is the number SaveGroup_2 reports as saved. Whatever is left of the batch
                    // counts as failed, so logged failures are not added separately here.
                    i += k;
                    j += item.Count - k;
                    progress.Tag = j;
                    progress.SetValue(i);
                    StringBuilder sb = new StringBuilder();
                    sb.Append(progress.Value).Append("/").Append(progress.Tag);
                    progress.SetText(sb.ToString());
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog.Error("分组-修改-分步工作", ex);
            }
        }

        /// <summary>
        /// 分组-增加-分步工作
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="ids"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StepWork_Group_1(Progress progress, List<long> ids)
        {
            try
            {
                if (progress == null || ids == null) return;
                if (progress.IsCancel) return;

                var items = ListSplitHelper<long>.SplitByCount(ids, OperManager.GetQuantityLimit(EPlatform.Sogou, EMaterialType.Group, EOperationType.Add));
                var auth = AuthHelper.GetAuth(this.accountId);

                var i = progress.Value == -1 ? 0 : (int)progress.Value;
                var j = MyConvert.ToInt(progress.Tag, 0);
                foreach (var item in items)
                {
                    if (progress.IsCancel) return;
                    var filterData = new List<GroupEdit>();
                    // filterData receives groups whose plan already failed during plan upload.
                    // Those groups are left out of data and are never sent.
                    var data = ToGroupEdits(item, filterData);

                    #region GroupFail

                    if (data == null)
                    {
                        foreach (var fail in item)
                        {
                            Interlocked.Increment(ref j);
                            progress.Tag = j;
                            // Recording the id in failGroupIds lets later steps in this class see
                            // that this group did not reach the server.
                            failGroupIds.Add(fail);
                            progressSum.WriteLog(EMaterialType.Group.GetAttachBinderData(), fail.ToString(), ResourceHelper.GetString("MsgNULL"), "--", ResourceHelper.GetString($"TipUploadFail{EPlatform.Sogou}PlanNotExist"));
                        }
                        StringBuilder sbFail = new StringBuilder();
                        sbFail.Append(progress.Value).Append("/").Append(progress.Tag);
                        progress.SetText(sbFail.ToString());
                        return;
                    }

                    #endregion

                    #region 添加过滤数据的日志

                    if (filterData != null && filterData.Count > 0)
                    {
                        foreach (var item1 in filterData)
                        {
                            progressSum.WriteLog(EMaterialType.Group.GetAttachBinderData(), item1.GroupId.ToString(), item1.GroupName, "--", ResourceHelper.GetString($"TipUploadFail{EPlatform.Sogou}PlanNotExist"));
                            // Filtered groups add to the failure count here but do not go to
                            // failGroupIds. Only groups from a null batch or from API failures are
                            // recorded there.
                            Interlocked.Increment(ref j);
                        }
                    }

                    #endregion

                    #region 操作API

                    //调用接口
                    var arr = SDK.SEM.Group.Add(auth, data);

                    //日志
                    if (arr.Fails != null)
                    {
                        foreach (var fail in arr.Fails)
                        {
                            var value = ResourceHelper.GetString("MsgNULL");
                            if (fail.Postion >= 0 && data.Length > fail.Postion)
                            {
                                value = data[fail.Postion].GroupName;
                                // Only failures whose position falls within data are recorded as
                                // failed group ids.
                                this.failGroupIds.Add(data[fail.Postion].GroupId.Value);
                            }
                            progressSum.WriteLog(EMaterialType.Group.GetAttachBinderData(), fail.Id.ToString(), value, fail.Code.ToString(), fail.Message);
                            // In the add step, failures are counted one by one as the API reports
                            // them, rather than as batch size minus successes.
                            Interlocked.Increment(ref j);
                        }
                    }

                    //保存结果
                    var datas = arr.Datas;
                    var command = new List<Command>();
                    if (datas != null && datas.Length > 0)
                    {
                        //是否成功
                        for (var k = 0; k < datas.Length; k++)
                        {
                            // Entries that are null or carry a zero GroupId are skipped. They are
                            // neither counted as successes nor added to the failure count here.
                            if (datas[k] == null || datas[k].GroupId == 0) continue;
                            // datas[k] is paired with data[k] by index, which assumes the response
                            // keeps the request order. The local id is mapped to the id the server
                            // returned.
                            UploadSaveManager.SaveGroup_1(data[k].GroupId.Value, datas[k].GroupId.Value, datas[k].Status, command);
                            i++;
                            // Pending commands are flushed once they exceed
                            // AppConfig.CommandMaxCount, so one batch does not build an unbounded
                            // list. The remainder is executed after the loop.
                            if (command.Count > AppConfig.CommandMaxCount)
                            {
                                BCommandHelper.ExCommandNoProgress(db, command);
                                command.Clear();
                            }
                        }
                    }
                    BCommandHelper.ExCommandNoProgress(db, command);

                    #endregion

                    progress.Tag = j;
                    progress.SetValue(i);
                    StringBuilder sb = new StringBuilder();
                    sb.Append(progress.Value).Append("/").Append(progress.Tag);
                    progress.SetText(sb.ToString());
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog.Error("分组-增加-分步工作", ex);
            }
        }

        /// <summary>
        /// 分组-删除-分步工作
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="ids"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StepWork_Group_3(Progress progress, List<long> ids)
        {
            int remaining = (ids != null) ? ids.Count : 0;
            try
            {
                if (progress == null || ids == null) return;
                if (progress.IsCancel) return;

                var items = ListSplitHelper<long>.SplitByCount(ids, OperManager.GetQuantityLimit(EPlatform.Sogou, EMaterialType.Group, EOperationType.Delete));
                var auth = AuthHelper.GetAuth(this.accountId);

                var i = progress.Value == -1 ? 0 : (int)progress.Value;
                var j = MyConvert.ToInt(progress.Tag, 0);
                foreach (var item in items)
                {
                    if (progress.IsCancel) return;

                    #region 调用API

                    var arr = SDK.SEM.Group.Delete(auth, new GroupDelete()
                    {
                        GroupIds = item.ToArray()
                    });
                    var names = GetGroupNams(item);
                    var failIds = new List<long>();

                    //添加到log
                    if (arr.Fails != null)
                    {
                        foreach (var fail in arr.Fails)
                        {
                            // Failures with these two codes are not logged and not added to
                            // failIds, so those ids pass into the Except below, count as successes
                            // and are removed locally by SaveGroup_3.
                            if (fail.Code == 1000012 || fail.Code == 1000016) continue;

                            // Postion is used here as an index into this batch; a failure whose
                            // position is not in the batch (-1 when the response gives none) fails
                            // every id of the batch and is logged under the id from the response.
                            bool inBatch = fail.Postion >= 0 && item.Count > fail.Postion;
                            var id = inBatch ? item[fail.Postion] : fail.Id;
                            // names comes from the local GroupList table; an id with no local row
                            // logs "0".
                            progressSum.WriteLog(EMaterialType.Group.GetAttachBinderData(), id.ToString(), names.ContainsKey(id) ? names[id] : "0", fail.Code.ToString(), fail.Message);
                            if (inBatch) failIds.Add(id); else failIds.AddRange(item);
                        }
                    }

                    //保存到数据库
                    var k = 0;
                    // Successes are derived as the batch minus the logged failures. With a batch
                    // of 10 and 2 logged failures, k is 8 and j grows by 2.
                    var list = item.ToList().Except(failIds).ToList();
                    if (list != null && list.Count > 0)
                    {
                        k = list.Count;
                        UploadSaveManager.SaveGroup_3(db, list);
                    }

                    #endregion

                    i += k;
                    j += item.Count - k;
                    progress.Tag = j;
                    progress.SetValue(i);
                    StringBuilder sb = new StringBuilder();
                    sb.Append(progress.Value).Append("/").Append(progress.Tag);
                    progress.SetText(sb.ToString());
                    remaining -= item.Count;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog.Error("分组-删除-分步工作", ex);
                if (progress != null && remaining > 0)
                {
                    progress.Tag = MyConvert.ToInt(progress.Tag, 0) + remaining;
                }
            }
        }

        /// <summary>
        /// 获取分组名称字典
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, string> GetGroupNams(List<long> ids)
        {
            var cmd = Sem.GroupList.Select(Sem.GroupList.GroupName);
            cmd.WhereBuilder = Sem.GroupList.GroupId == ids.ToArray();
            var data = cmd.ExecuteDataReader(db);
            var names = new Dictionary<long, string>();
            foreach (var item in data.Read())
            {
                names[(long)item[Sem.GroupList.GroupId]] = (string)item[Sem.GroupList.GroupName];
            }
            return names;
        }

        /// <summary>
        /// 转换数据
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="filterData"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GroupEdit[] ToGroupEdits(List<long> ids, List<GroupEdit> filterData = null)
        {
            // The inner join keeps only edited groups that also exist in GroupList. Ids with no
            // GroupList row silently drop out of the result.
            var cmd = Sem.GroupEditor.Select(fieldsForGroupEdits);
            cmd.InnerJoin(Sem.GroupList, new ColumnPair[] { new ColumnPair(Sem.GroupEditor.GroupId, Sem.GroupList.GroupId) });
            cmd.WhereBuilder = Sem.GroupEditor.GroupId == ids.ToArray();
            var data = cmd.ExecuteDataReader(db);

            var edits = new List<GroupEdit>();

            foreach (var item in data.Read())
            {
                var item2 = new GroupEdit();
                // Every edit sent from here is tagged with platform id 2.
                item2.PlatId = 2;
                item2.PlanId = (long?)item[Sem.GroupList.PlanId];
                item2.GroupId = (long?)item[Sem.GroupEditor.GroupId];
                item2.GroupName = (string)item[Sem.GroupEditor.GroupName];

                //校验计划是否已经在计划上传中失败
                if (filterData != null)
                {
                    // This check runs only when a filterData list is passed, which is the add
                    // path. Edits skip it.
                    if (failPlanIds.Contains(item2.PlanId.Value))
                    {
                        filterData.Add(item2);
                        continue;
                    }
                }

                // A null result from deserialising the negative-word JSON is replaced with an
                // empty array, so the request always carries an array.
                item2.ExactNegativeWords = MyJson.Deserialize<string[]>((string)item[Sem.GroupEditor.ExactNegativeWords]);
                if (item2.ExactNegativeWords == null)
                    item2.ExactNegativeWords = new string[] { };

                var arr = item2.NegativeWords = MyJson.Deserialize<string[]>((string)item[Sem.GroupEditor.NegativeWords]);
                item2.NegativeWords = arr;
                if (arr == null)
                    item2.NegativeWords = new string[] { };

                item2.MaxPrice = (double?)item[Sem.GroupEditor.MaxPrice];
                // Pause is stored locally as an int and converted to a bool for the API.
                item2.Pause = IntToBool((int)item[Sem.GroupEditor.Pause]);
                edits.Add(item2);
            }
            // The shown code always returns an array here, possibly empty, never null.
            return edits.ToArray();
        }
        #endregion
    }
}
