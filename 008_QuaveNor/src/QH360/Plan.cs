/*
 * Wraps a campaign service to add, edit, delete and look up plans, converting between local plan
 * models and service records through AdapterPlan. Add and Delete make one service call per item
 * and record each failure with its index in the input. Edit sends a single batch and then maps
 * failure positions back by plan id. List and SimpleList fetch plan details by id list, with
 * SimpleList splitting the ids into chunks of 100. Add, Edit and List write their results into
 * DataManager, Delete does so only when every id succeeds, and SimpleList never does.
 */
using QuaveNor.QH360.Api;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.QH360
{
    /// <summary>
    /// 计划 相关操作
    /// </summary>
    public class Plan : BasicApiQH360, Interface.IPlan
    {
        #region 构造

        /// <summary>
        /// 接口类
        /// </summary>
        readonly CampaignService Service;

        /// <summary>
        /// 初始化
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Plan()
        {
            // This one service instance is created per Plan object and shared by every method
            // below.
            Service = new CampaignService();
        }

        #endregion

        #region 方法 接口

        /// <summary>
        /// 新增计划
        /// </summary>
        /// <param name="auth">授权认证</param>
        /// <param name="datas">要添加的数据项</param>
        /// <returns>返回新增的数据</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<Model.PlanInfo> Add(Auth auth, Model.PlanEdit[] datas)
        {
            var ret = new ReturnArray<Model.PlanInfo>();
            var fails = new List<Fail>();
            var rets = new List<Model.PlanInfo>();

            // Convert runs once on the credentials before any per-item request is made.
            Convert(auth);

            // A failing item does not stop the loop, and Postion records its index i in datas so
            // the caller can match failures to inputs.
            for (var i = 0; i < datas.Length; i++)
            {
                var planEdit = AdapterPlan.PlanAdd(datas[i]);

                var ret1 = Result(auth, head => Service.Add(head, planEdit), data =>
                {
                    // Only the new id from the response is kept, so the other PlanInfo fields stay
                    // unset.
                    return new Model.PlanInfo { PlanId = data.id };
                });

                if (ret1.Status == EStatus.Success)
                    rets.Add(ret1.Data);
                else
                    fails.Add(new Fail { Code = ret1.Code, Postion = i });
            }

            if (fails.Count > 0) //如果有失败的了
            {
                // Example: with 3 items of which 1 fails, the status is PartSuccess, and if all 3
                // fail it is Failed. An empty datas array produces no failures, so the status is
                // Success with empty arrays.
                ret.Status = rets.Count > 0 ? EStatus.PartSuccess : EStatus.Failed;
            }
            else
            {
                ret.Status = EStatus.Success;
            }

            ret.Datas = rets.ToArray();
            ret.Fails = fails.ToArray();

            // Datas comes from ToArray and so is not null here, which means the store write is
            // skipped only when nothing succeeded.
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                DataManager.Methods.PlanInfo_AddArray(auth, ret.Datas);
            }

            return ret;
        }

        /// <summary>
        /// 编辑计划
        /// </summary>
        /// <param name="auth">授权认证</param>
        /// <param name="datas">要编辑的数据项</param>
        /// <returns>返回编辑的数据</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<Model.PlanInfo> Edit(Auth auth, Model.PlanEdit[] datas)
        {
            // The whole input array becomes one batch update request, unlike Add, which calls the
            // service per item.
            var planEdit = AdapterPlan.PlanUpdate(datas);

            var ret = Results(auth, head => Service.batchUpdate(head, planEdit), data =>
            {
                if (data == null || data.affectedRecords == null) return null;

                var plans = new Model.PlanInfo[data.affectedRecords.Count];

                for (var i = 0; i < data.affectedRecords.Count; i++)
                {
                    // Each affected id is matched to the input item with the same PlanId, and that
                    // item is converted with ToInfo. When no item matches, the slot stays null.
                    plans[i] = datas.Find(j => j.PlanId == data.affectedRecords[i])?.ToInfo();
                }

                return plans;
            });

            //这里调整失败的
            if (ret.Fails != null && ret.Fails.Length > 0)
            {
                foreach (var fail in ret.Fails)
                {
                    // Only failures that carry a positive id can be located in the input, and the
                    // others keep whatever position they already had.
                    if (fail.Id > 0) //仅可以调整，有的构造
                    {
                        // Example: if datas has PlanIds [5, 8] and fail.Id is 8, then Postion
                        // becomes 1.
                        var postion = Array.FindIndex(datas, d => d.PlanId == fail.Id);

                        if (postion >= 0) fail.Postion = postion;
                    }
                }
            }

            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                DataManager.Methods.PlanInfo_UpdateArray(auth, ret.Datas);
            }

            return ret;
        }

        /// <summary>
        /// 删除计划
        /// </summary>
        /// <param name="auth">授权认证</param>
        /// <param name="ddata">删除项</param>
        /// <returns>删除成功返回ID值</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<Model.DeleteReturnItem> Delete(Auth auth, Model.PlanDelete ddata)
        {
            var ret = new ReturnArray<Model.DeleteReturnItem>();
            var fails = new List<Fail>();
            var rets = new List<Model.DeleteReturnItem>();

            // The lambdas read ddata.PlanIds[i] for the current index, so each request deletes a
            // single id.
            for (var i = 0; i < ddata.PlanIds.Length; i++)
            {
                var ret1 = Result(auth, head => Service.deleteById(head, ddata.PlanIds[i]), data =>
                {
                    // Success items are built from the id directly, and this converted value is
                    // used only through the call's status.
                    return new Model.PlanInfo { PlanId = ddata.PlanIds[i] };
                });
                if (ret1.Status == EStatus.Success)
                    rets.Add(new Model.DeleteReturnItem { id = ddata.PlanIds[i] });
                else
                    fails.Add(new Fail { Code = ret1.Code, Postion = i });
            }

            if (fails.Count > 0) //如果有失败的了
            {
                ret.Status = rets.Count > 0 ? EStatus.PartSuccess : EStatus.Failed;
            }
            else
            {
                ret.Status = EStatus.Success;
            }

            ret.Datas = rets.ToArray();
            ret.Fails = fails.ToArray();

            // A partial failure leaves the local store untouched, because the whole ddata is
            // passed to PlanInfo_Delete and that would also remove ids the service failed to
            // delete.
            if (ret.Status == EStatus.Success) //全部删除成功才能调整
            {
                DataManager.Methods.PlanInfo_Delete(auth, ddata);
            }

            return ret;
        }

        #endregion

        #region 方法 接口 详情

        /// <summary>
        /// 获取计划详情
        /// </summary>
        /// <param name="auth">授权认证</param>
        /// <param name="pdata">详情项</param>
        /// <returns success="true">返回计划详情对象</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<Model.PlanInfo> List(Auth auth, Model.PlanList pdata)
        {
            // All requested ids go to the service in a single request, so there is no chunking
            // here.
            var ret = Results(auth, head => Service.getInfoByIdList(head, pdata.Ids), data =>
            {
                if (data == null || data.campaignList == null) return null;

                var plans = new List<Model.PlanInfo>(data.campaignList.Length);

                foreach (var item in data.campaignList) plans.Add(new AdapterPlan(item).ToModel());

                return plans.ToArray();
            });

            if (ret.Datas != null)
            {
                foreach (var data in ret.Datas)
                {
                    if (data.RegionTarget != null && data.RegionTarget.Any())
                    {
                        // If the first region value is 0, the target is replaced by the
                        // single-value array {10009999} and RegionType is set to 1. Any other
                        // first value sets RegionType to 2. A null or empty RegionTarget leaves
                        // RegionType unchanged.
                        if (data.RegionTarget[0] == 0)
                        {
                            data.RegionTarget = new int[] { 10009999 };
                            data.RegionType = 1;
                        }
                        else
                        {
                            data.RegionType = 2;
                        }
                    }

                    // Status is set to 102 when Pause is true, and to 100 when Pause is false or
                    // null.
                    if (data.Pause == true)
                        data.Status = 102;
                    else
                        data.Status = 100;
                }
            }

            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                // The fetched details are stored with the same add call that Add uses.
                DataManager.Methods.PlanInfo_AddArray(auth, ret.Datas);
            }

            return ret;
        }

        /// <summary>
        /// 获取计划简要数据
        /// </summary>
        /// <param name="auth">授权认证</param>
        /// <param name="ddata">请求项</param>
        /// <returns>返回数据 success="true"</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<Model.PlanSimpleInfo> SimpleList(Auth auth, Model.PlanList ddata)
        {
            var ret = new ReturnArray<Model.PlanSimpleInfo>();

            // Ids supplied in the request are used as given. Otherwise the full id list is fetched
            // from the service.
            long[] ids = null;

            if (ddata != null && ddata.Ids != null)
            {
                ids = ddata.Ids;
            }
            else
            {
                // The return value of Result is ignored here, and ids is filled only inside the
                // callback. A failed call or a missing list leaves ids null.
                Result(auth, head => Service.getCampaignIdList(head), data =>
                {
                    if (data == null || data.campaignIdList == null) return;
                    ids = data.campaignIdList.ToArray();
                });
            }

            // With no ids, the method returns the freshly created ReturnArray and makes no detail
            // requests.
            if (ids == null) return ret;

            //这里要分页处理
            var tids = new List<long>();

            foreach (var id in ids)
            {
                tids.Add(id);

                // Example: 250 ids produce requests of 100 and 100 in this loop, and the remaining
                // 50 are sent after it.
                if (tids.Count >= 100)
                {
                    // tids.ToArray copies the current chunk before the request, and each chunk's
                    // result is added into ret.
                    ret.Add(Results(auth, head => Service.getInfoByIdList(head, tids.ToArray()), data =>
                    {
                        if (data == null || data.campaignList == null) return null;

                        var plans = new List<Model.PlanSimpleInfo>(data.campaignList.Length);

                        foreach (var item in data.campaignList)
                        {
                            var plan = new AdapterPlan(item).ToModel();

                            plans.Add(new Model.PlanSimpleInfo
                            {
                                planId = plan.PlanId.Value,
                                planName = plan.PlanName,
                                pause = plan.Pause,
                            });
                        }

                        return plans.ToArray();
                    }));
                    // Clearing the buffer after each request lets the next chunk start empty, so
                    // no id is sent twice.
                    tids.Clear();
                }
            }

            // This sends the final partial chunk of fewer than 100 ids, using the same mapping as
            // the loop above.
            if (tids.Count > 0)
            {
                ret.Add(Results(auth, head => Service.getInfoByIdList(head, tids.ToArray()), data =>
                {
                    if (data == null || data.campaignList == null) return null;

                    var plans = new List<Model.PlanSimpleInfo>(data.campaignList.Length);

                    foreach (var item in data.campaignList)
                    {
                        var plan = new AdapterPlan(item).ToModel();

                        plans.Add(new Model.PlanSimpleInfo
                        {
                            planId = plan.PlanId.Value,
                            planName = plan.PlanName,
                            pause = plan.Pause,
                        });
                    }

                    return plans.ToArray();
                }));
                // The buffer is cleared to match the in-loop path, and nothing reads it
                // afterwards.
                tids.Clear();
            }

            return ret;
        }

        #endregion
    }
}
