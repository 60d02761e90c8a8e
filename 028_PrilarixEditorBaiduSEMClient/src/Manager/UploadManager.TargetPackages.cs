/*
 * Uploads locally edited target packages to the platform in three phases and records the outcome
 * in the local upload database. UploadProcess sums the id lists to get the progress total, then
 * runs DeleteTargetPackages, AddTargetPackages and EditTargetPackages in that order. Each phase
 * splits its ids into batches sized by OperManager, reads local rows through the query helpers
 * here, calls the SDK.SEM.Baidu.Ocpc endpoint and passes the successful ids to UploadSaveManager.
 * The phases share state only through the Progress object: Value carries the running success count
 * and Tag the running failure count, so each phase continues the totals left by the one before.
 * Item failures are written to _logProgress, while exceptions are logged and swallowed inside each
 * phase.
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
using IdeaEdit = QuaveNor.Model.IdeaEdit;

namespace Prilarix.Editor.BaiduSEM.Client.Manager
{
    /// <summary>
    /// 上传管理器
    /// </summary>
    public partial class UploadManager
    {
        #region 读取编辑数据
        #region 创意
        /// <summary>
        /// Maps each UrlInfoId in p_ids to its Url from the industry URL editor table; ids with no
        /// row are absent from the result, and if a UrlInfoId appears in several rows the last one
        /// read wins.
        /// </summary>
        Dictionary<long, string> GetIndustryUrls(List<long> p_ids)
        {
            var cmd = Sem.IndustryUrlEditor.Select(Sem.IndustryUrlEditor.UrlInfoId, Sem.IndustryUrlEditor.Url);
            cmd.WhereBuilder = Sem.IndustryUrlEditor.UrlInfoId == p_ids.ToArray();
            cmd.GetSqlText(_uploadDb);
            var reader = cmd.ExecuteDataReader(_uploadDb);
            var items = new Dictionary<long, string>();
            foreach (var readerItem in reader.Read())
            {
                items[(long)readerItem[Sem.IndustryUrlEditor.UrlInfoId]] = (string)readerItem[Sem.IndustryUrlEditor.Url];
            }
            return items;
        }
        #endregion

        #region 目标包
        /// <summary>
        /// Builds add requests for the given ids, which are matched against
        /// OcpcEditor.TargetPackageId; the inner join with OcpcList drops any editor row without a
        /// list row and supplies AccountId. Returns an empty array, not null, when nothing matches.
        /// </summary>
        TargetPackageEdit[] GetTargetPackageAdds(List<long> p_accountIds)
        {
            var cmd = Sem.OcpcEditor.Select(YKvwj5x2RJ);
            cmd.InnerJoin(Sem.OcpcList, new ColumnPair(Sem.OcpcList.TargetPackageId, Sem.OcpcEditor.TargetPackageId));
            cmd.WhereBuilder = Sem.OcpcEditor.TargetPackageId == p_accountIds.ToArray();

            var reader = cmd.ExecuteDataReader(_uploadDb);

            var items = new List<TargetPackageEdit>();
            foreach (var readerItem in reader.Read())
            {
                var item = new TargetPackageEdit();
                item.TargetPackageId = (long?)readerItem[Sem.OcpcEditor.TargetPackageId];
                // Scope, DataFlowData and AssistTransTypes are stored as serialized strings and
                // are deserialized into the request's array types here.
                item.Scope = ((string)readerItem[Sem.OcpcEditor.Scope]).Deserialize<TargetPackageBindInfo[]>();
                item.DataFlowData = ((string)readerItem[Sem.OcpcEditor.DataFlowData]).Deserialize<TargetPackageDataflowInfo[]>();
                item.TargetPackageName = ((string)readerItem[Sem.OcpcEditor.TargetPackageName]);
                item.OcpcBidType = (Int32?)readerItem[Sem.OcpcEditor.OcpcBidType];
                item.OcpcBid = (double?)readerItem[Sem.OcpcEditor.OcpcBid];
                item.EquipmentType = (Int32?)readerItem[Sem.OcpcEditor.EquipmentType];
                item.DeepTransTypeMode = (Int32)readerItem[Sem.OcpcEditor.DeepTransTypeMode];
                var list = ((string)readerItem[Sem.OcpcEditor.AssistTransTypes]).Deserialize<List<int>>();
                item.AssistTransTypes = list?.ToArray();
                // When the deserialized assist type list is null or empty, OcpcDeepCpa is not read
                // and keeps its default.
                if (list != null && list.Count > 0)
                {
                    item.OcpcDeepCpa = ((string)readerItem[Sem.OcpcEditor.OcpcDeepCpa]).ToInt();
                }
                item.AccountId = (long?)readerItem[Sem.OcpcList.AccountId];
                items.Add(item);
            }
            return items.ToArray();
        }
        #endregion
        #endregion

        #region 方法
        #region 上传
        /// <summary>
        /// Runs one upload pass over ids grouped by tag type and returns Cancel, Error or Complete.
        /// Cancel is checked both before and after the phases, and Error means that at least one
        /// item failed in any phase or that an exception reached this method.
        /// </summary>
        ProgressState UploadProcess(Prilarix.Common.Progress p_Progress, IProgress p_Param, Dictionary<ETagType, List<long>> p_ids)
        {
            try
            {
                if (p_Progress.IsCancel)
                {
                    return ProgressState.Cancel;
                }
                // An empty or missing id map counts as success, and the progress settings are left
                // untouched.
                if (p_ids == null || p_ids.Count == 0)
                {
                    return ProgressState.Complete;
                }

                p_Progress.ValueType = ProgressValueType.Number;
                p_Progress.MinInterval = -1;

                // The total is the sum of all list sizes, with null lists counting as zero; e.g.
                // three deletes, two adds and five edits give 10, which matches the per-item
                // success and failure counts the phases add up.
                var totalCount = 0;
                foreach (var item in p_ids)
                {
                    totalCount += item.Value?.Count ?? 0;
                }

                p_Progress.SetTotalValue(totalCount);

                // The tag keys select the phase: ETagType.推广计划 ids are deleted, ETagType.创意 ids
                // are added and ETagType.关键词 ids are edited, in that order; a missing key skips
                // its phase.
                List<long> deleteIds;
                if (p_ids.TryGetValue(ETagType.推广计划, out deleteIds))
                {
                    DeleteTargetPackages(p_Progress, deleteIds);
                }
                List<long> addIds;
                if (p_ids.TryGetValue(ETagType.创意, out addIds))
                {
                    AddTargetPackages(p_Progress, addIds);
                }
                List<long> editIds;
                if (p_ids.TryGetValue(ETagType.关键词, out editIds))
                {
                    EditTargetPackages(p_Progress, editIds);
                }
                // Tag holds the failure count accumulated over all phases, so a single failed item
                // turns the result into Error unless the pass was cancelled.
                if (p_Progress.IsCancel)
                {
                    return ProgressState.Cancel;
                }
                else
                if (p_Progress.Tag.ToInt() > 0)
                {
                    return ProgressState.Error;
                }
                return ProgressState.Complete;
            }
            catch (Exception ex)
            {
                // Each phase catches its own exceptions, so a failure inside a phase only shows up
                // here through the Tag count.
                Log.Logger.Error("上传失败", ex);
                return ProgressState.Error;
            }
        }

        #region 编辑
        /// <summary>
        /// Sends edits for the given target package ids in batches and counts each id as saved or
        /// failed, adding to the totals carried in p_Progress.
        /// </summary>
        void EditTargetPackages(Prilarix.Common.Progress p_Progress, List<long> p_ids)
        {
            try
            {
                if (p_Progress == null || p_ids == null)
                {
                    return;
                }
                if (p_Progress.IsCancel)
                {
                    return;
                }
                // The batch size comes from the platform's edit limit for EMaterialType.推广计划, and
                // SplitByCount cuts p_ids into groups of at most that many.
                var quantityLimit = OperManager.GetQuantityLimit(Prilarix.Common.EPlatform.百度, EMaterialType.推广计划, EOperationType.编辑);
                var groupList = ListSplitHelper<long>.SplitByCount(p_ids, quantityLimit);
                var auth = AuthHelper.GetAuth(_authAccountId);
                // A Value of -1 is treated as no successes yet; any other value continues the
                // count left by an earlier phase.
                int successCount = p_Progress.Value == -1 ? 0 : (int)p_Progress.Value;
                int failCount = p_Progress.Tag.ToInt(); ;
                foreach (var ids in groupList)
                {
                    if (p_Progress.IsCancel)
                    {
                        return;
                    }
                    var targetPackageEdits = GetTargetPackageEdits(ids, null);
                    // If none of a batch's ids are found locally, every id in the batch is counted
                    // and logged as a failure with code 3918, and the method returns without
                    // processing the later batches.
                    if (targetPackageEdits == null || targetPackageEdits.Length == 0)
                    {
                        foreach (var item in ids)
                        {
                            Interlocked.Increment(ref failCount);
                            p_Progress.Tag = failCount;
                            _logProgress.WriteLog((EMaterialType.推广计划).GetAttachBinderData(), item.ToString(), "当前推广计划ID", "3918", "当前账户所存在的编辑的数据已被删除");
                        }
                        p_Progress.SetText(string.Format("上传成功：{0}；上传失败：{1}", successCount, failCount));
                        return;
                    }
                    // The request goes to the authorised account's id, and the result reports each
                    // failure by its position in targetPackageEdits, which is used below to
                    // recover the name.
                    var result = SDK.SEM.Baidu.Ocpc.Edit(auth.AccountId, targetPackageEdits);
                    if (result.Fails != null && result.Fails.Length > 0)
                    {
                        foreach (var item in result.Fails)
                        {
                            var name = "查不到该推广计划";
                            // A position outside the array keeps the placeholder name instead of
                            // indexing past the end.
                            if (targetPackageEdits.Length > item.Postion)
                            {
                                name = targetPackageEdits[item.Postion].TargetPackageName;
                            }
                            // For code 3918 the platform text from ErrorManager is logged as an
                            // extra entry before the generic entry with the SDK message, so such
                            // failures appear twice in the log.
                            if (item.Code.ToString().Equals("3918"))
                            {
                                var errorMessage = SDK.ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.百度, item.Code, "");
                                _logProgress.WriteLog((EMaterialType.推广计划).GetAttachBinderData(), item.Id.ToString(), name, item.Code.ToString(), errorMessage);
                            }
                            _logProgress.WriteLog((EMaterialType.推广计划).GetAttachBinderData(), item.Id.ToString(), name, item.Code.ToString(), item.Message);
                        }
                    }
                    // Only the ids returned in Datas are passed to UploadSaveManager, and the
                    // count it returns is taken as the number saved.
                    var datas = result.Datas;
                    var count = 0;
                    if (datas != null && datas.Length > 0)
                    {
                        var resultIds = datas.Select(x => (long)x.TargetPackageId).ToList();
                        count = UploadSaveManager.rYqb8Y6CKJ(_uploadDb, resultIds);
                    }

                    // Failures are derived from the batch size rather than from Fails; e.g. a
                    // batch of 100 with 97 saved adds 97 successes and 3 failures.
                    successCount += count;
                    failCount += ids.Count - count;

                    p_Progress.Tag = failCount;

                    p_Progress.SetValue(successCount);
                    p_Progress.SetText(string.Format("上传成功：{0}；上传失败：{1}", successCount, failCount));
                }
            }
            catch (Exception ex)
            {
                Log.Logger.Error("上传修改失败", ex);
            }
        }
        #endregion

        #region 新增
        /// <summary>
        /// Creates new target packages from the given local ids in batches and records each id the
        /// platform assigns against its local id.
        /// </summary>
        void AddTargetPackages(Prilarix.Common.Progress p_Progress, List<long> p_ids)
        {
            try
            {
                if (p_Progress == null || p_ids == null)
                {
                    return;
                }
                if (p_Progress.IsCancel)
                {
                    return;
                }
                // The batch size uses the limit configured for EMaterialType.关键词 with
                // EOperationType.添加.
                var quantityLimit = OperManager.GetQuantityLimit(Prilarix.Common.EPlatform.百度, EMaterialType.关键词, EOperationType.添加);
                var groupList = ListSplitHelper<long>.SplitByCount(p_ids, quantityLimit);
                var auth = AuthHelper.GetAuth(_authAccountId);

                int successCount = p_Progress.Value == -1 ? 0 : (int)p_Progress.Value;
                int failCount = p_Progress.Tag.ToInt(); ;
                foreach (var ids in groupList)
                {
                    if (p_Progress.IsCancel)
                    {
                        return;
                    }
                    var list = GetTargetPackageAdds(ids);
                    if (list == null)
                    {
                        foreach (var item in ids)
                        {
                            Interlocked.Increment(ref failCount);
                            p_Progress.Tag = failCount;
                            _logProgress.WriteLog((EMaterialType.推广计划).GetAttachBinderData(), item.ToString(), "查不到该推广计划", "3918", "当前账户所存在的编辑的数据已被删除");
                        }
                        p_Progress.SetText(string.Format("上传成功：{0}；上传失败：{1}", successCount, failCount));
                        return;
                    }
                    // Unlike the edit and delete phases, this request uses _authAccountId
                    // directly.
                    var r = SDK.SEM.Baidu.Ocpc.Add(_authAccountId, list);
                    // Each entry in Fails is logged and counted as one failure; failures are not
                    // derived from batch size minus saved count, so an id that is neither in Fails
                    // nor saved is counted in neither total.
                    if (r.Fails != null)
                    {
                        foreach (var item in r.Fails)
                        {
                            var name = "查不到该推广计划";
                            if (list.Length > item.Postion)
                            {
                                name = list[item.Postion].TargetPackageName;
                            }
                            _logProgress.WriteLog((EMaterialType.推广计划).GetAttachBinderData(), item.Id.ToString(), name, item.Code.ToString(), item.Message);
                            Interlocked.Increment(ref failCount);
                        }
                    }
                    var datas = r.Datas;
                    if (datas != null && datas.Length > 0)
                    {
                        // Datas is read by index and paired with list[k], so the k-th result is
                        // taken to belong to the k-th request; a null entry or a zero
                        // TargetPackageId is skipped and adds to neither count.
                        for (int k = 0; k < datas.Length; k++)
                        {
                            if (datas[k] != null)
                            {
                                var targetPackageId = datas[k].TargetPackageId;
                                if (targetPackageId != 0)
                                {
                                    // UploadSaveManager receives the local id together with the id
                                    // assigned by the platform, and each such pair adds one
                                    // success.
                                    UploadSaveManager.KXpbdXjOhD(_uploadDb, list[k].TargetPackageId.Value, datas[k].TargetPackageId.Value);
                                    successCount++;
                                }
                            }
                        }
                    }
                    p_Progress.Tag = failCount;
                    p_Progress.SetValue(successCount);
                    p_Progress.SetText(string.Format("上传成功：{0}；上传失败：{1}", successCount, failCount));
                }
            }
            catch (Exception ex)
            {
                Log.Logger.Error("上传新增失败", ex);
            }
        }
        #endregion
        #endregion

        #region 删除
        /// <summary>
        /// Deletes the given target packages on the platform in batches and passes the confirmed
        /// ids to UploadSaveManager.
        /// </summary>
        void DeleteTargetPackages(Prilarix.Common.Progress p_Progress, List<long> p_ids)
        {
            try
            {
                if (p_Progress == null || p_ids == null)
                {
                    return;
                }
                if (p_Progress.IsCancel)
                {
                    return;
                }
                // The batch size uses the limit for EOperationType.删除放弃修改 on EMaterialType.推广计划.
                var quantityLimit = OperManager.GetQuantityLimit(EPlatform.百度, EMaterialType.推广计划, EOperationType.删除放弃修改);
                var groupList = ListSplitHelper<long>.SplitByCount(p_ids, quantityLimit);

                var auth = AuthHelper.GetAuth(_authAccountId);

                int successCount = p_Progress.Value == -1 ? 0 : (int)p_Progress.Value;
                int failCount = p_Progress.Tag.ToInt(); ;

                foreach (var ids in groupList)
                {
                    if (p_Progress.IsCancel)
                    {
                        return;
                    }
                    var r = SDK.SEM.Baidu.Ocpc.Delete(auth.AccountId, ids.ToArray());
                    // Names are read from the local editor table after the remote call and are
                    // used only to label failure log entries.
                    var idsDic = GetTargetPackageNames(ids);
                    var btRest = new List<long>();
                    if (r.Fails != null && r.Fails.Length > 0)
                    {
                        foreach (var item in r.Fails)
                        {
                            // Failure code 50011 is not logged; its id is collected with the
                            // returned ids and handled like a successful deletion.
                            if (item.Code == 50011)
                            {
                                btRest.Add(item.Id.Value);
                            }
                            else
                            {
                                _logProgress.WriteLog((EMaterialType.推广计划).GetAttachBinderData(), item.Id.ToString(), idsDic[item.Id.Value], item.Code.ToString(), item.Message);
                            }
                        }
                    }

                    var datas = r.Datas;
                    var count = 0;
                    var tempList = new List<long>();
                    if (datas != null)
                    {
                        tempList = datas.Select(x => (long)x.TargetPackageId).ToList();
                    }
                    if (btRest.Count > 0)
                    {
                        tempList.AddRange(btRest);
                    }
                    if (tempList.Count > 0)
                    {
                        count = UploadSaveManager.YySbujwlXS(_uploadDb, tempList);
                    }
                    // e.g. a batch of 10 with 7 ids in Datas, 2 failures with code 50011 and 1
                    // other failure passes 9 ids on; if all 9 are saved, successes grow by 9 and
                    // failures by 1.
                    successCount += count;
                    failCount += ids.Count - count;
                    p_Progress.Tag = failCount;

                    p_Progress.SetValue(successCount);
                    p_Progress.SetText(string.Format("上传成功：{0}；上传失败：{1}", successCount, failCount));
                }
            }
            catch (Exception ex)
            {
                Log.Logger.Error("上传删除失败", ex);
            }
        }
        /// <summary>
        /// Maps each target package id in p_ids to its name in the editor table, and duplicate ids
        /// keep the last row read.
        /// </summary>
        Dictionary<long, string> GetTargetPackageNames(List<long> p_ids)
        {
            var cmd = Sem.OcpcEditor.Select(Sem.OcpcEditor.TargetPackageId, Sem.OcpcEditor.TargetPackageName);
            cmd.WhereBuilder = Sem.OcpcEditor.TargetPackageId == p_ids.ToArray();
            cmd.GetSqlText(_uploadDb);
            var reader = cmd.ExecuteDataReader(_uploadDb);
            var items = new Dictionary<long, string>();
            foreach (var readerItem in reader.Read())
            {
                items[(long)readerItem[Sem.OcpcEditor.TargetPackageId]] = (string)readerItem[Sem.OcpcEditor.TargetPackageName];
            }
            return items;
        }

        /// <summary>
        /// Builds edit requests for the given ids from the editor table joined with OcpcList, and
        /// returns an empty array, never null, when nothing matches.
        /// </summary>
        TargetPackageEdit[] GetTargetPackageEdits(List<long> p_ids, List<TargetPackageEdit> p_return = null)
        {
            var cmd = Sem.OcpcEditor.Select(oDZwgWmvXk);
            cmd.InnerJoin(Sem.OcpcList, new ColumnPair(Sem.OcpcEditor.TargetPackageId, Sem.OcpcList.TargetPackageId));
            cmd.WhereBuilder = Sem.OcpcEditor.TargetPackageId == p_ids.ToArray();
            cmd.GetSqlText(_uploadDb);
            var reader = cmd.ExecuteDataReader(_uploadDb);
            var items = new List<TargetPackageEdit>();
            foreach (var readerItem in reader.Read())
            {
                var item = new TargetPackageEdit();
                item.AccountId = (long?)readerItem[Sem.OcpcList.AccountId];
                item.TargetPackageId = (long?)readerItem[Sem.OcpcEditor.TargetPackageId];
                item.Scope = ((string)readerItem[Sem.OcpcEditor.Scope]).Deserialize<TargetPackageBindInfo[]>();
                item.DataFlowData = ((string)readerItem[Sem.OcpcEditor.DataFlowData]).Deserialize<TargetPackageDataflowInfo[]>();
                item.TargetPackageName = ((string)readerItem[Sem.OcpcEditor.TargetPackageName]);
                item.OcpcBidType = (Int32?)readerItem[Sem.OcpcEditor.OcpcBidType];
                item.OcpcBid = (double?)readerItem[Sem.OcpcEditor.OcpcBid];
                item.EquipmentType = (Int32?)readerItem[Sem.OcpcEditor.EquipmentType];

                // AdoptNoThreshold is always set to 1 on edits, while the add path leaves it
                // unset.
                item.AdoptNoThreshold = 1;
                item.DeepTransTypeMode = (Int32)readerItem[Sem.OcpcEditor.DeepTransTypeMode];
                // Assist types and OcpcDeepCpa are read only when DeepTransTypeMode is non-zero,
                // and OcpcDeepCpa also needs a non-empty list; with mode 0 both keep their
                // defaults.
                if (item.DeepTransTypeMode != 0)
                {
                    var list = ((string)readerItem[Sem.OcpcEditor.AssistTransTypes]).Deserialize<List<int>>();
                    item.AssistTransTypes = list?.ToArray();
                    if (list != null && list.Count > 0)
                    {
                        item.OcpcDeepCpa = ((string)readerItem[Sem.OcpcEditor.OcpcDeepCpa]).ToInt();
                    }
                }
                items.Add(item);
            }
            return items.ToArray();
        }
        #endregion

        #endregion
    }
}
