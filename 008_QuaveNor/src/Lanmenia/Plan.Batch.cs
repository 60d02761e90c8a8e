/*
 * Runs batch operations on the plans of one account, each wrapped in a Progress whose work lambda
 * hands the items to OperManager.BatchOper, together with a call into planManager for each chunk
 * and a failure logger. Each chunk call adds its item count to a counter captured by the lambda
 * and reports the total through SetValue, so the Progress value is the number of items sent so
 * far. The BatchOper result is stored in the task's Tag, and the lambda returns SUCCESS even when
 * items fail; failures are only written to the task log. The status, bid, region and network
 * updates also pass each chunk's result through OperManager.Check, along with a call that handles
 * a single id.
 */
using Prilarix.Common;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Lanmenia
{
    public partial class Plan : BasicApiHuichuan
    {
        #region 批量修改方法
        /// <summary>
        /// 批量创建计划
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public Progress BatchAdd(long accountId, PlanHcEdit[] datas)
        {
            // The Progress is created and returned to the caller at once; the result is read later
            // from its Tag, which the work lambda fills in.
            Progress task = new Progress();
            task.DoWork((_task, parent) =>
            {
                // Running total of the items sent so far, captured by the chunk lambda so that it
                // keeps growing across chunks; if BatchOper passes chunks of 100 and 40 plans, the
                // value reported is 100 and then 140.
                int count = 0;
                // BatchOper receives the platform, the account and all the edits, plus a call that
                // creates one chunk of plans, the material and operation kinds, a failure logger
                // and a final callback that does nothing here.
                _task.Tag = OperManager.BatchOper<PlanHcEdit, PlanHcInfo>(plat, accountId, datas
                    , (auth, edits) =>
                    {
                        var ret = planManager.Add(auth, edits);
                        count += edits.Length;
                        _task.SetValue(count);
                        return ret;
                    }, EMaterialType.Plan, EOperationType.Add
                    , (auth, fail, edits) =>
                    {
                        // New plans are logged by name and the ID column is left empty; the
                        // null-conditional chain yields null when GetItem finds no matching edit
                        // or the edit has no name.
                        _task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), string.Empty, fail.GetItem(edits)?.PlanName?.ToString(), fail.Code.ToString(), fail.Message);
                    }, (totalCount, item) => { });
                // Returned even when some plans failed, so callers must inspect the ReturnArray in
                // Tag for failures.
                return ProgressState.SUCCESS;
            });
            return task;
        }
        /// <summary>
        /// 批量更新计划
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public Progress BatchUpdate(long accountId, PlanHcEdit[] datas)
        {
            Progress task = new Progress();
            task.DoWork((_task, parent) =>
            {
                int count = 0;
                // Same flow as BatchAdd, except that each chunk goes to planManager.Update.
                _task.Tag = OperManager.BatchOper<PlanHcEdit, PlanHcInfo>(plat, accountId, datas
                    , (auth, edits) =>
                    {
                        var ret = planManager.Update(auth, edits);
                        count += edits.Length;
                        _task.SetValue(count);
                        return ret;
                    }, EMaterialType.Plan, EOperationType.Update
                    , (auth, fail, edits) =>
                    {
                        // Updates are logged by PlanId; when no edit matches the failure, the
                        // nullable id becomes 0 through GetValueOrDefault.
                        _task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), (fail.GetItem(edits)?.PlanId).GetValueOrDefault().ToString(), string.Empty, fail.Code.ToString(), fail.Message);
                    }, (totalCount, item) => { });
                return ProgressState.SUCCESS;
            });
            return task;
        }
        /// <summary>
        /// 批量删除计划
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="planIds"></param>
        /// <returns></returns>
        public Progress BatchDel(long accountId, long[] planIds)
        {
            Progress task = new Progress();
            task.DoWork((_task, parent) =>
            {
                int count = 0;
                // Deletes take bare IDs, so each chunk is wrapped in a PlanDelete and the results
                // come back as DeleteReturnItem; no final callback is passed here.
                _task.Tag = OperManager.BatchOper<long, DeleteReturnItem>(plat, accountId, planIds
                    , (auth, edits) =>
                    {
                        var ret = planManager.Del(auth, new PlanDelete() { PlanIds = edits });
                        count += edits.Length;
                        _task.SetValue(count);
                        return ret;
                    }, EMaterialType.Plan, EOperationType.Delete
                    , (auth, fail, edits) =>
                    {
                        // The failed item is the plan ID itself, so it is written straight into
                        // the ID column.
                        _task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), fail.GetItem(edits).ToString(), string.Empty, fail.Code.ToString(), fail.Message);
                    });
                return ProgressState.SUCCESS;
            });
            return task;
        }
        /// <summary>
        /// 批量修改计划的投放状态
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public Progress BatchPausePlan(long accountId, HcPauseEdit data)
        {
            Progress task = new Progress();
            task.DoWork((_task, parent) =>
            {
                int count = 0;
                // The IDs from the edit are the batch items, while the single Pause value is
                // applied to every chunk.
                _task.Tag = OperManager.BatchOper<long, PlanHcInfo>(plat, accountId, data.Ids
                    , (auth, edits) =>
                    {
                        // The batch PausePlan call runs first and its result goes to Check,
                        // together with the chunk's IDs, a call that pauses one ID, and a matcher
                        // that treats an ID as handled when a returned plan has the same PlanId.
                        ReturnArray<PlanHcInfo> ret = OperManager.Check<long, PlanHcInfo>(planManager.PausePlan(auth, edits, data.Pause)
                            , edits, (_edit) => { return planManager.PausePlan(auth, new long[] { _edit }, data.Pause); }
                            , (_idata, _datas) => { return _datas.Any(_data => _data.PlanId == _idata); }, EMaterialType.Plan);
                        count += edits.Length;
                        _task.SetValue(count);
                        return ret;
                    }, EMaterialType.Plan, EOperationType.Update
                    , (auth, fail, edits) =>
                    {
                        _task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), fail.GetItem(edits).ToString(), string.Empty, fail.Code.ToString(), fail.Message);
                    });
                return ProgressState.SUCCESS;
            });
            return task;
        }
        /// <summary>
        /// 批量设置出价方式
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public Progress BatchSetBid(long accountId, HcBidTypeEdit[] datas)
        {
            Progress task = new Progress();
            task.DoWork((_task, parent) =>
            {
                int count = 0;
                // Each bid group has its own bid stage and bid, so each group runs its own
                // BatchOper; this array gathers their outcomes.
                ReturnArray<PlanHcInfo> rets = new ReturnArray<PlanHcInfo>();
                foreach (var item in datas)
                {
                    // Ids is turned into an array here because BatchOper takes an array of items.
                    var ret = OperManager.BatchOper<long, PlanHcInfo>(plat, accountId, item.Ids.ToArray()
                        , (auth, edits) =>
                        {
                            ReturnArray<PlanHcInfo> checkRet = OperManager.Check<long, PlanHcInfo>(planManager.SetBid(auth, edits, item.BidStage, item.Bid)
                                , edits, (_edit) => { return planManager.SetBid(auth, new long[] { _edit }, item.BidStage, item.Bid); }
                                , (_idata, _datas) => { return _datas.Any(_data => _data.PlanId == _idata); }, EMaterialType.Plan);
                            // count is shared by all groups, so progress keeps rising across them;
                            // groups of 3 and 2 plans end at 5, not at 2.
                            count += edits.Length;
                            _task.SetValue(count);
                            return checkRet;
                        }, EMaterialType.Plan, EOperationType.Update
                        , (auth, fail, edits) =>
                        {
                            _task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), fail.GetItem(edits).ToString(), string.Empty, fail.Code.ToString(), fail.Message);
                        });
                    // Each group's ReturnArray is merged into rets, so the final result covers
                    // every group rather than only the last one.
                    rets.Add(ret, EReturnAddMode.AppendFail);
                }
                // Tag is set only after all groups have finished, whereas the other methods assign
                // the BatchOper result directly.
                _task.Tag = rets;
                return ProgressState.SUCCESS;
            });
            return task;
        }
        /// <summary>
        /// 批量修改计划定向之地域定向
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <param name="data"></param>
        /// <returns></returns>
        public Progress BatchSetRegion(long accountId, HcRegionEdit data)
        {
            Progress task = new Progress();
            task.DoWork((_task, parent) =>
            {
                int count = 0;
                // RegionType, Regions and RegionPepole are the same for every chunk; only the IDs
                // vary.
                _task.Tag = OperManager.BatchOper<long, PlanHcInfo>(plat, accountId, data.Ids
                    , (auth, edits) =>
                    {
                        // Same Check pattern as BatchPausePlan, with SetRegion used both for the
                        // batch call and for the single-ID call.
                        ReturnArray<PlanHcInfo> ret = OperManager.Check<long, PlanHcInfo>(planManager.SetRegion(auth, edits, data.RegionType, data.Regions, data.RegionPepole)
                            , edits, (_edit) => { return planManager.SetRegion(auth, new long[] { _edit }, data.RegionType, data.Regions, data.RegionPepole); }
                            , (_idata, _datas) => { return _datas.Any(_data => _data.PlanId == _idata); }, EMaterialType.Plan);
                        count += edits.Length;
                        _task.SetValue(count);
                        return ret;
                    }, EMaterialType.Plan, EOperationType.Update
                    , (auth, fail, edits) =>
                    {
                        _task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), fail.GetItem(edits).ToString(), string.Empty, fail.Code.ToString(), fail.Message);
                    });
                return ProgressState.SUCCESS;
            });
            return task;
        }
        /// <summary>
        /// 批量修改计划网络定向
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <param name="data"></param>
        /// <returns></returns>
        public Progress BatchSetNet(long accountId, HcNetEdit data)
        {
            Progress task = new Progress();
            task.DoWork((_task, parent) =>
            {
                int count = 0;
                _task.Tag = OperManager.BatchOper<long, PlanHcInfo>(plat, accountId, data.Ids
                    , (auth, edits) =>
                    {
                        // Same Check pattern again, using SetNetwork with the one data.Net value
                        // for both the batch call and the single-ID call.
                        ReturnArray<PlanHcInfo> ret = OperManager.Check<long, PlanHcInfo>(planManager.SetNetwork(auth, edits, data.Net)
                            , edits, (_edit) => { return planManager.SetNetwork(auth, new long[] { _edit }, data.Net); }
                            , (_idata, _datas) => { return _datas.Any(_data => _data.PlanId == _idata); }, EMaterialType.Plan);
                        count += edits.Length;
                        _task.SetValue(count);
                        return ret;
                    }, EMaterialType.Plan, EOperationType.Update
                    , (auth, fail, edits) =>
                    {
                        _task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), fail.GetItem(edits).ToString(), string.Empty, fail.Code.ToString(), fail.Message);
                    });
                return ProgressState.SUCCESS;
            });
            return task;
        }
        /// <summary>
        /// 批量修改计划根据年龄定向
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public Progress BatchSetAge(long accountId, HcAgeEdit data)
        {
            Progress task = new Progress();
            task.DoWork((_task, parent) =>
            {
                return ProgressState.SUCCESS;
            });
            return task;
        }
        #endregion
    }
}
