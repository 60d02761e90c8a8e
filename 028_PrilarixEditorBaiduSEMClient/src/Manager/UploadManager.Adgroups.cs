/*
 * Uploads locally edited ad group data and image segment changes to the ad platform and writes the
 * outcomes back into the upload database. Each upload method splits its ids into batches sized by
 * OperManager's limit for the operation, calls the platform API once per batch, logs failures
 * through _logProgress, and saves confirmed ids through UploadSaveManager. Running totals travel
 * in the shared Progress object: Value holds successes, with -1 read as zero, and Tag holds
 * failures, so consecutive calls continue the same tallies. The add path reads the shared
 * _failedPlanIds and _failedGroupIds to decide which ad groups are skipped and which returned ids
 * pair with which local rows. Each method logs and swallows any exception, so callers learn the
 * outcome only from the progress state.
 */
using CsvHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Prilarix.Data.V3;
using log4net;
using Prilarix.Common.Extensions;
using CsvHelper.Configuration;
using Prilarix.Common;
using System.Threading;
using QuaveNor;
using QuaveNor.SEM;
using QuaveNor.SEM.Model;
using System.Xaml;
using GroupEdit = QuaveNor.Model.GroupEdit;
namespace Prilarix.Editor.BaiduSEM.Client.Manager
{
    public partial class UploadManager
    {
        #region ======== 图片创意 ========
        /// <summary>
        /// 新增图片创意
        /// </summary>
        /// <param name="progress"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void UploadAdd_ImageSegment(Prilarix.Common.Progress progress, List<long> idList, List<long> failList)
        {
            try
            {
                List<List<long>> lists = new List<List<long>>();
                if (progress == null) return;
                if (idList == null) return;
                if (progress.IsCancel) return;
                // When failList is given it replaces idList as the source of batches, so a retry
                // processes only the previously failed ids; both use the Adgroup Bind quantity
                // limit.
                if (failList != null)
                {
                    lists = ListSplitHelper<long>.SplitByCount(failList, OperManager.GetQuantityLimit(EPlatform.Baidu, EMaterialType.Adgroup, EOperationType.Bind));
                }
                else
                {
                    lists = ListSplitHelper<long>.SplitByCount(idList, OperManager.GetQuantityLimit(EPlatform.Baidu, EMaterialType.Adgroup, EOperationType.Bind));
                }
                Auth auth = AuthHelper.GetAuth(_authAccountId);

                // Resumes the success count from an earlier step; a Value of -1 means nothing has
                // been counted yet and starts from 0.
                int success = progress.Value == -1 ? 0 : (int)progress.Value;
                // index is the running failure count, stored in progress.Tag between calls and
                // steps.
                int index = MyConvert.ToInt(progress.Tag);
                Table table = Sem.ImageSegmentEditor;
                var cmdTemp = table.Select();
                // Only changed rows are read; the loop sorts each one by its Tag into new
                // segments, segments to delete, and segments to edit.
                cmdTemp.WhereBuilder = Sem.ImageSegmentEditor.Tag != (int)ETag.NoChange;
                DataReader dataReaderTemp = cmdTemp.ExecuteDataReader(_uploadDb);
                ImageSegmentAdd arg = new ImageSegmentAdd();
                Dictionary<long, AddImageSegmentType> argDic = new Dictionary<long, AddImageSegmentType>();

                List<long> deleteSegmentIds = new List<long>();
                List<long> modifySegmentIds = new List<long>();
                foreach (var item in dataReaderTemp.Read())
                {
                    if ((int)item[Sem.ImageSegmentEditor.Tag] == (int)ETag.Add)
                    {
                        // Keyed by SegmentId, so two Add rows with the same segment id send only
                        // the last row's request; the placeholder is overwritten on the next line.
                        if (!argDic.ContainsKey((long)item[Sem.ImageSegmentEditor.SegmentId]))
                        {
                            argDic[(long)item[Sem.ImageSegmentEditor.SegmentId]] = new AddImageSegmentType();
                        }
                        argDic[(long)item[Sem.ImageSegmentEditor.SegmentId]] = GetAddImageSegmentType(item);
                    }
                    // Add requests go out five at a time and the dictionary is cleared after each
                    // send, so 12 Add rows are sent as 5, 5, and then 2 after the loop. The count
                    // only grows on Add rows, so a send happens right after the fifth one is
                    // stored.
                    if (argDic.Count >= 5)
                    {
                        arg.AddSegmentRequestTypes = argDic.Values.ToArray();
                        DoAdd_ImageSegment(arg, auth.AccountId, argDic.Keys.ToList());
                        argDic.Clear();
                    }
                    if ((int)item[Sem.ImageSegmentEditor.Tag] == (int)ETag.DeleteAndAdd)
                    {
                        deleteSegmentIds.Add((long)item[Sem.ImageSegmentEditor.SegmentId]);
                    }
                    if ((int)item[Sem.ImageSegmentEditor.Tag] == (int)ETag.Modify)
                    {
                        modifySegmentIds.Add((long)item[Sem.ImageSegmentEditor.SegmentId]);
                    }
                }
                //最后不足5个的也需要添加
                arg.AddSegmentRequestTypes = argDic.Values.ToArray();
                if (argDic.Count > 0)
                {
                    DoAdd_ImageSegment(arg, auth.AccountId, argDic.Keys.ToList());
                }
                if (deleteSegmentIds.Count > 0)
                {
                    // All DeleteAndAdd segments are deleted in a single call; only the first entry
                    // of Fails is logged, whatever its length.
                    var deleteRes = ImageSegment.Delete(auth.AccountId, deleteSegmentIds.ToArray());
                    if (deleteRes.Fails.Length > 0)
                    {
                        _logProgress.WriteLog(EMaterialType.Adgroup.GetAttachBinderData(), deleteRes.Fails[0] + "", "", "编码" + "", "重传-删除创意图片失败");
                    }
                }
                if (modifySegmentIds.Count > 0)
                {
                    // All Modify segments are edited in a single call, and as with the delete,
                    // only the first failure is written to the log.
                    var editimage = ImageSegment.Edit(auth.AccountId, GetImageSegmentEdit(modifySegmentIds.ToArray()));
                    if (editimage.Fails.Length > 0)
                    {
                        _logProgress.WriteLog(EMaterialType.Adgroup.GetAttachBinderData(), editimage.Fails[0] + "", "", "编码" + "", "重传-编辑创意图片失败");
                    }
                }

                // The second phase refreshes image bindings one ad group at a time; cancellation
                // is checked per batch, so a batch already started runs to its end.
                foreach (var items in lists)
                {
                    if (progress.IsCancel) return;
                    foreach (var item in items)
                    {
                        // addIds is declared per ad group, so each AddBind call sends only the
                        // pairs of this ad group.
                        List<long[]> addIds = new List<long[]>();//推广组id,图片库id
                        List<long> deleteBindIds = new List<long>();
                        // Collects bind ids of this ad group's DeleteAndAdd rows so those bindings
                        // can be removed on the platform before new ones are added.
                        var cmdDe = Sem.ImageSegmentList.Select(Sem.ImageSegmentList.BindId, Sem.ImageSegmentList.Tag);
                        cmdDe.WhereBuilder = Sem.ImageSegmentList.AdgroupId == item;
                        foreach (var read in cmdDe.ExecuteDataReader(_uploadDb).Read())
                        {
                            if ((int)read[Sem.ImageSegmentList.Tag] == (int)ETag.DeleteAndAdd)
                            {
                                deleteBindIds.Add((long)read[Sem.ImageSegmentList.BindId]);
                            }
                        }
                        //解除方便后面添加新关联
                        if (deleteBindIds.Count > 0)
                        {
                            var eliminateImageRes = AdgroupBindImage.AdgroupDeleteBindImage.Post(AuthHelper.GetAuth(_authAccountId),
                            deleteBindIds.ToArray());

                            if (eliminateImageRes.body.data.Length > 0)
                            {
                                // This removes the DeleteAndAdd rows of this ad group once the
                                // platform reports any deletions.
                                Sem.ImageSegmentList.Delete(Sem.ImageSegmentList.Tag == (int)ETag.DeleteAndAdd & Sem.ImageSegmentList.AdgroupId == item).ExecuteDataReader(_uploadDb);
                            }
                        }

                        var cmd = Sem.ImageSegmentList.Select();
                        cmd.WhereBuilder = Sem.ImageSegmentList.AdgroupId == item;
                        foreach (var addItem in cmd.ExecuteDataReader(_uploadDb).Read())
                        {
                            // Only rows whose BindId converts to a negative number are queued for
                            // binding; rows with a non-negative bind id are left as they are.
                            if (MyConvert.ToInt((string)addItem[Sem.ImageSegmentList.BindId]) < 0)
                            {
                                addIds.Add(new long[] { item, (long)addItem[Sem.ImageSegmentList.SegmentId] });
                            }
                        }
                        if (addIds.Count > 0)
                        {
                            var addRes = ImageSegment.AddBind(auth.AccountId, addIds);
                            if (addRes.Fails.Length > 0)
                            {
                                _logProgress.WriteLog(EMaterialType.Adgroup.GetAttachBinderData(), addRes.Fails[0] + "", "", "编码" + "", "新增图片关系创意失败");
                            }
                            //新增关联成功后，获取bind后更新DB
                            foreach (var item2 in addRes.Datas)
                            {
                                // Each returned binding writes its BindId back and resets Tag to
                                // NoChange. The row is matched on both ad group id and segment id,
                                // since one segment can be bound to several ad groups.
                                var cmdUpdate = Sem.ImageSegmentList.Update(Sem.ImageSegmentList.BindId == item2.BindId, Sem.ImageSegmentList.Tag == (int)ETag.NoChange);
                                cmdUpdate.WhereBuilder = Sem.ImageSegmentList.AdgroupId == item2.Groupid & Sem.ImageSegmentList.SegmentId == item2.SegmentId;
                                cmdUpdate.ExecuteNonQuery(_uploadDb);
                            }
                        }
                    }
                    int successTemp = 0;
                    // The whole batch is passed to Save_AdgroupEdit whatever the bind calls
                    // returned; its return value is taken as the number of ids saved.
                    successTemp = UploadSaveManager.Save_AdgroupEdit(_uploadDb, items);
                    success += successTemp;
                    // Failures for the batch are its size minus the saved count, for example
                    // 20 ids with 18 saved add 2 to index. This runs once per batch.
                    index += (items.Count - successTemp);
                    progress.Tag = index;
                    progress.SetValue(success);
                    progress.SetText(string.Format("上传成功{0},失败{1}", success, index));
                }
            }
            catch (Exception ex)
            {
                // The exception ends the method after logging; totals already written to progress
                // from completed batches stay in place.
                FormMain.Instance.Log.Error("UploadAdd_ImageSegment", ex);
                return;
            }
        }
        #endregion

        #region ======== 通用 ========

        /// <summary>
        /// 修改推广组
        /// </summary>
        /// <param name="progress"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void UploadEdit_Adgroup(Prilarix.Common.Progress progress, List<long> idList)
        {
            try
            {
                if (progress == null || idList == null)
                    return;
                if (progress.IsCancel) return;
                // Batches are sized by the Adgroup Edit quantity limit, and each batch becomes one
                // Group.Edit call.
                var list = ListSplitHelper<long>.SplitByCount(idList, OperManager.GetQuantityLimit(EPlatform.Baidu, EMaterialType.Adgroup, EOperationType.Edit));
                var auth = AuthHelper.GetAuth(_authAccountId);

                // Like the other upload methods, success and failure counts resume from
                // progress.Value and progress.Tag.
                int success = progress.Value == -1 ? 0 : (int)progress.Value;
                int index = MyConvert.ToInt(progress.Tag);

                foreach (var items in list)
                {
                    if (progress.IsCancel) return;
                    // A null result marks every id in the batch as failed and returns at once, so
                    // later batches are not sent.
                    var modelEdit = GrupEditor_GetGroupEdit(items);
                    if (modelEdit == null)
                    {
                        foreach (var item in items)
                        {
                            Interlocked.Increment(ref index);
                            progress.Tag = index;
                            _logProgress.WriteLog(EMaterialType.Adgroup.GetAttachBinderData(), item + "", "全部", "编码" + "", "获取推广组编辑信息失败");
                        }
                        progress.SetText(string.Format("上传成功{0},失败{1}", success, index));
                        return;
                    }
                    var res = Group.Edit(auth, modelEdit);
                    if (res.Fails != null)
                        foreach (var item in res.Fails)
                        {
                            var grupName = "";
                            // Postion is the failed item's index within modelEdit; when it is out
                            // of range the log entry has an empty name instead of throwing.
                            if (modelEdit.Length > item.Postion)
                                grupName = modelEdit[item.Postion].GroupName;
                            _logProgress.WriteLog(EMaterialType.Adgroup.GetAttachBinderData(), item.Id + "", grupName, item.Code + "", item.Message + "");
                        }
                    // Only ids the platform returned in Datas count as edited; an empty or null
                    // Datas saves nothing for the batch.
                    var listIds = res.Datas != null && res.Datas.Length > 0 ? res.Datas.Select(o => o.GroupId.Value).ToList() : new List<long>();

                    int successTemp = 0;
                    if (listIds.Count > 0)
                        successTemp = UploadSaveManager.Save_AdgroupEdit(_uploadDb, listIds);
                    success += successTemp;
                    // Failures are derived from the batch size minus the saved count, not from the
                    // length of Fails; 10 sent with 7 saved adds 3.
                    index += (items.Count - successTemp);
                    progress.Tag = index;
                    progress.SetValue(success);
                    progress.SetText(string.Format("上传成功{0},失败{1}", success, index));
                }
            }
            catch (Exception ex)
            {
                FormMain.Instance.Log.Error("UploadAdd_ImageSegment", ex);
                return;
            }
        }

        /// <summary>
        /// 新增推广组
        /// </summary>
        /// <param name="progress"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void UploadAdd_Adgroup(Prilarix.Common.Progress progress, List<long> idList, out List<long> successIdlist)
        {
            try
            {
                // successIdlist is set before anything else so every return path leaves it
                // assigned. Ids are copied into it only after all batches finish, so an early
                // return or cancellation leaves it empty.
                successIdlist = new List<long>();
                List<long> successList = new List<long>();
                if (progress == null || idList == null)
                    return;
                if (progress.IsCancel) return;
                // Batches are sized by the Adgroup Add quantity limit.
                var list = ListSplitHelper<long>.SplitByCount(idList, OperManager.GetQuantityLimit(EPlatform.Baidu, EMaterialType.Adgroup, EOperationType.Add));
                var auth = AuthHelper.GetAuth(_authAccountId);

                int success = progress.Value == -1 ? 0 : (int)progress.Value;
                int index = MyConvert.ToInt(progress.Tag);

                foreach (var items in list)
                {
                    GroupEdit[] models;
                    if (progress.IsCancel) return;
                    List<GroupEdit> notUploadList = new List<GroupEdit>();
                    // Ad groups under plans listed in _failedPlanIds are moved to notUploadList and
                    // left out of models.
                    models = GrupEditor_GetAdgroupEdit(items, notUploadList);//不包含（计划不要列表中无好的）
                    // A null result fails every id in the batch, records each in _failedGroupIds
                    // and returns without trying later batches.
                    if (models == null)
                    {
                        foreach (var item in items)
                        {
                            Interlocked.Increment(ref index);
                            progress.Tag = index;
                            _failedGroupIds.Add(item);//获取编辑信息失败，无法进行操作
                            _logProgress.WriteLog(EMaterialType.Adgroup.GetAttachBinderData(), item + "", "", "编码" + "", "获取推广组编辑信息失败");
                        }
                        progress.SetText(string.Format("上传成功{0},失败{1}", success, index));
                        return;
                    }

                    //计划不要列表
                    if (notUploadList != null && notUploadList.Count > 0)
                    {
                        foreach (var item in notUploadList)
                        {
                            _logProgress.WriteLog(EMaterialType.Adgroup.GetAttachBinderData(), item.GroupId + "", item.GroupName, "编码" + "", "计划不要列表");
                            // Each skipped group counts as a failure, but it is not added to
                            // _failedGroupIds. That does not upset the pairing, since skipped groups
                            // are not in models.
                            Interlocked.Increment(ref index);
                        }
                    }

                    //添加
                    var res = Group.Add(auth, models);

                    if (res.Fails != null)
                        foreach (var item in res.Fails)
                        {

                            var grupName = "";
                            if (models.Length > item.Postion)
                            {
                                grupName = models[item.Postion].GroupName;

                                // The failed local id goes into _failedGroupIds, which the pairing loop
                                // below reads to skip this model. The Postion bounds check above
                                // keeps a bad position from throwing here.
                                _failedGroupIds.Add(models[item.Postion].GroupId.Value);//新增失败推广组id
                            }
                            _logProgress.WriteLog(EMaterialType.Adgroup.GetAttachBinderData(),
                                item.Id + "",
                                grupName,
                                item.Code + "",
                                item.Message + "");
                            // Here each API failure is counted one by one, unlike the edit and
                            // delete methods, which derive failures from the saved count.
                            Interlocked.Increment(ref index);
                        }
                    //没报错的
                    var datas = res.Datas;
                    // Walks models and the successful results in step: i covers every model sent,
                    // j advances only for a model whose id is not in _failedGroupIds, so the k-th
                    // non-failed model is paired with datas[k]. This holds only if the platform
                    // returns successes in request order. An id already in _failedGroupIds from an
                    // earlier batch or earlier failure is also skipped, so no result is consumed
                    // for it.
                    for (int i = 0, j = 0; models.Length > i; i++)
                    {
                        // The local id is matched against _failedGroupIds, so the shared failure list
                        // decides which rows get saved. Each saved local id is replaced by the
                        // platform id from datas[j].
                        if (!_failedGroupIds.Exists(o => o == models[i].GroupId.Value))//new增加成功后更新数据库拿到返回的ID
                        {
                            // Save_AdgroupAdd receives the local id and the platform-assigned id
                            // so the stored row can take the new id.
                            UploadSaveManager.Save_AdgroupAdd(_uploadDb, models[i].GroupId.Value, datas[j].GroupId.Value);
                            successList.Add(datas[j].GroupId.Value);
                            // success rises once per saved model, and the ids saved are also
                            // collected for the caller.
                            success++;
                            j++;
                        }
                    }

                    // Progress is updated once per batch, after all its failures and successes
                    // have been counted.
                    progress.Tag = index;
                    progress.SetValue(success);
                    progress.SetText(string.Format("上传成功{0},失败{1}", success, index));
                }
                successIdlist.AddRange(successList);
            }
            catch (Exception ex)
            {
                successIdlist = new List<long>();
                FormMain.Instance.Log.Error("UploadAdd_Adgroup", ex);
                return;
            }
        }

        /// <summary>
        /// 删除推广组
        /// </summary>
        /// <param name="progress"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void UploadDelete_Adgroup(Prilarix.Common.Progress progress, List<long> idList)
        {
            try
            {
                if (progress == null || idList == null)
                    return;
                if (progress.IsCancel) return;
                // Batches are sized by the Adgroup Delete quantity limit, and each batch is one
                // Group.Delete call.
                var list = ListSplitHelper<long>.SplitByCount(idList, OperManager.GetQuantityLimit(EPlatform.Baidu, EMaterialType.Adgroup, EOperationType.Delete));
                var auth = AuthHelper.GetAuth(_authAccountId);

                int success = progress.Value == -1 ? 0 : (int)progress.Value;
                int index = MyConvert.ToInt(progress.Tag);
                foreach (var items in list)
                {
                    if (progress.IsCancel) return;

                    var res = Group.Delete(auth, new GroupDelete() { GroupIds = items.ToArray() });

                    // Names are read from the local GroupList table so failure log entries can
                    // show the ad group name.
                    Dictionary<long, string> names = GrupEditor_GroupName(items);
                    List<long> notExistIds = new List<long>();
                    if (res.Fails != null)
                        foreach (var item in res.Fails)
                        {
                            // Failures with code 90112 or 90116 are not logged; their ids join the
                            // successful ones, so Save_AdgroupDelete treats them as deleted.
                            if (item.Code == 90112 || item.Code == 90116)
                            {
                                notExistIds.Add(item.Id.Value);
                            }
                            else
                            {
                                _logProgress.WriteLog(EMaterialType.Adgroup.GetAttachBinderData(), item.Id + "", names[item.Id.Value],
                                    item.Code + "", item.Message + "");
                            }
                        }
                    var listIds = res.Datas != null && res.Datas.Length > 0 ? res.Datas.Select(o => (long)o.GroupId).ToList() : new List<long>();
                    if (notExistIds.Count > 0)
                        listIds.AddRange(notExistIds);

                    int successTemp = 0;
                    if (listIds.Count > 0)
                        successTemp = UploadSaveManager.Save_AdgroupDelete(_uploadDb, listIds);
                    success += successTemp;
                    // As in the edit path, failures are the batch size minus the rows
                    // Save_AdgroupDelete reports, so the ids moved from Fails into listIds do not
                    // add to index.
                    index += (items.Count - successTemp);
                    progress.Tag = index;
                    progress.SetValue(success);
                    progress.SetText(string.Format("上传成功{0},失败{1}", success, index));
                }
            }
            catch (Exception ex)
            {
                FormMain.Instance.Log.Error("UploadDelete_Adgroup", ex);
                return;
            }
        }

        /// <summary>
        /// 获取 id = 名称
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Dictionary<long, string> GrupEditor_GroupName(List<long> idList)
        {
            var cmd = Sem.GroupList.Select(Sem.GroupList.GroupId, Sem.GroupList.GroupName);
            // Matches every id in the list at once; ids with no GroupList row are absent from the
            // result, and a repeated id keeps the last name read.
            cmd.WhereBuilder = Sem.GroupList.GroupId == idList.ToArray();
            DataReader dataReader = cmd.ExecuteDataReader(_uploadDb);
            Dictionary<long, string> names = new Dictionary<long, string>();
            foreach (var item in dataReader.Read())
            {
                names[(long)item[Sem.GroupList.GroupId]] = (string)item[Sem.GroupList.GroupName];
            }
            return names;
        }

        /// <summary>
        /// 新增 获取AdgroupEdit
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        GroupEdit[] GrupEditor_GetAdgroupEdit(List<long> idList, List<GroupEdit> notUploadList = null)
        {
            var cmd = Sem.GroupEditor.Select(yRKwMI9BZs);
            // Both joins are inner, so an ad group without a GroupList row, or whose plan has no
            // PlanEditor row, is dropped and the result can be shorter than idList.
            cmd.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupEditor.GroupId, Sem.GroupList.GroupId));
            cmd.InnerJoin(Sem.PlanEditor, new ColumnPair(Sem.GroupList.PlanId, Sem.PlanEditor.PlanId));
            cmd.WhereBuilder = Sem.GroupEditor.GroupId == idList.ToArray();
            DataReader dataReader = cmd.ExecuteDataReader(_uploadDb);
            List<GroupEdit> list = new List<GroupEdit>();
            foreach (var item in dataReader.Read())
            {
                GroupEdit mo = new GroupEdit();
                // PlatId is always sent as 0; the local id goes in GroupId and is replaced by the
                // platform id after a successful add.
                mo.PlatId = 0;
                mo.PlanId = (long?)item[Sem.GroupList.PlanId];
                mo.GroupId = (long?)item[Sem.GroupEditor.GroupId];
                mo.GroupName = (string)item[Sem.GroupEditor.GroupName];
                // The plan filter applies only when a notUploadList is passed; skipped models
                // carry just PlanId, GroupId and GroupName.
                if (notUploadList != null)
                {
                    if (_failedPlanIds.Contains(mo.PlanId.Value))
                    {
                        notUploadList.Add(mo);
                        continue;
                    }
                }
                mo.PcFinalUrl = MyConvert.ToString(item[Sem.GroupEditor.PcFinalUrl]);
                mo.MobileFinalUrl = MyConvert.ToString(item[Sem.GroupEditor.MobileFinalUrl]);
                mo.PcTrackParam = MyConvert.ToString(item[Sem.GroupEditor.PcTrackParam]);
                mo.MobileTrackParam = MyConvert.ToString(item[Sem.GroupEditor.MobileTrackParam]);
                mo.SegmentRecommendStatus = MyConvert.ToInt((string)item[Sem.GroupEditor.SegmentRecommendStatus]);
                // Negative word lists are stored as JSON arrays; a null deserialization result
                // becomes an empty array, so the request never sends null lists.
                mo.ExactNegativeWords = MyJson.Deserialize<string[]>((string)item[Sem.GroupEditor.ExactNegativeWords]);
                if (mo.ExactNegativeWords == null)
                {
                    mo.ExactNegativeWords = new string[] { };
                }
                mo.MaxPrice = (double?)item[Sem.GroupEditor.MaxPrice];
                mo.NegativeWords = MyJson.Deserialize<string[]>((string)item[Sem.GroupEditor.NegativeWords]);
                if (mo.NegativeWords == null)
                {
                    mo.NegativeWords = new string[] { };
                }
                // The stored Pause value is converted by TagToPause before being sent.
                mo.Pause = TagToPause((int)item[Sem.GroupEditor.Pause]);
                list.Add(mo);
            }
            // Returns an array rather than null, empty when no row matches the ids.
            return list.ToArray();
        }
        #endregion
    }
}
