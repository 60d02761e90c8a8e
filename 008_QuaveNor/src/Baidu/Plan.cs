/*
 * Implements adding, editing, deleting and listing plans against the Baidu campaign service. Each
 * method passes auth, a call on the shared CampaignService and a converter into the inherited
 * Results helper, which builds the ReturnArray. Add, Edit, Delete and List then mirror the outcome
 * into the local store through Methods. Add and both list methods convert service campaigns with
 * AdapterPlan, while Edit returns the caller's own edit data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor.Baidu.Api;
using static QuaveNor.DataManager;
using QuaveNor.Model;
using QuaveNor.MyStatus;
using PlanIndex = QuaveNor.Model.PlanIndex;
using PlanInfo = QuaveNor.Model.PlanInfo;

namespace QuaveNor.Baidu
{
    /// <summary>
    /// 计划相关方法
    /// </summary>
    public class Plan : BasicApiBaidu, Interface.IPlan
    {
        /// <summary>
        /// One service instance is shared by every call made on this Plan object.
        /// </summary>
        private readonly CampaignService Service = new CampaignService();

        /// <summary>
        /// 添加计划
        /// </summary>
        /// <param name="auth">账号授权</param>
        /// <param name="datas">计划数据</param>
        /// <returns></returns>
        public ReturnArray<PlanInfo> Add(Auth auth, PlanEdit[] datas)
        {
            // Edit data is converted to Baidu campaign types before the request; Edit uses the
            // same conversion.
            var planEdit = AdapterPlan.ToCampaignTypes(datas);

            var res = Results<CampaignService.CampaignType, PlanInfo>(auth, (head) => Service.addCampaign(head, planEdit), (data) =>
            {
                var adapter = new AdapterPlan(data);
                return adapter.ToModel();
            });

            if (res.Datas != null && res.Datas.Length > 0)
            {
                // The local store gets only converted results, so an empty or failed reply leaves
                // it untouched.
                Methods.PlanInfo_AddArray(auth, res.Datas);
            }

            return res;
        }

        /// <summary>
        /// 编辑计划
        /// </summary>
        /// <param name="auth">账号授权</param>
        /// <param name="datas">计划编辑数据</param>
        /// <returns></returns>
        public ReturnArray<PlanInfo> Edit(Auth auth, PlanEdit[] datas)
        {
            var planEdit = AdapterPlan.ToCampaignTypes(datas);

            var res = Results<CampaignService.CampaignType, PlanInfo>(auth, (head) => Service.updateCampaign(head, planEdit), (data) =>
            {
                // Each returned campaign is matched to the submitted edit by campaignId, and that
                // edit's own info is returned instead of the service's data; a campaign with no
                // matching edit yields null.
                return datas.Find(a => a.PlanId == data?.campaignId)?.ToInfo();
            });

            if (res.Datas != null && res.Datas.Length > 0)
            {
                Methods.PlanInfo_UpdateArray(auth, res.Datas);
            }

            return res;
        }

        /// <summary>
        /// 删除计划
        /// </summary>
        /// <param name="auth">账号授权</param>
        /// <param name="ddata">数据</param>
        /// <returns></returns>
        public ReturnArray<DeleteReturnItem> Delete(Auth auth, PlanDelete ddata)
        {
            var res = Results<object, DeleteReturnItem>(auth, head => Service.deleteCampaign(head, ddata.PlanIds), fails =>
            {
                var tfails = new List<Fail>(fails);
                // The converter receives the failure list and returns a DeleteReturnItem for each
                // requested id that equals some failure Code; for example, ids [5,7] with one
                // failure of Code 7 give a single item with id 7.
                return Array.FindAll(ddata.PlanIds, _ => tfails.Exists(fail => _ == fail.Code)).Select(_ => new DeleteReturnItem() { id = _ }).ToArray();
            });

            // The local delete runs only on full success and removes every id in the request.
            if (res.Status == EStatus.Success)
            {
                Methods.PlanInfo_Delete(auth, ddata);
            }

            return res;
        }

        /// <summary>
        /// 计划列表
        /// </summary>
        /// <param name="auth">账号授权</param>
        /// <param name="datas">列表服务数据</param>
        /// <returns></returns>
        public ReturnArray<PlanInfo> List(Auth auth, PlanList datas)
        {
            var res = QuaveNor.Account.Info(auth);
            // Account info is fetched first because its region targets fill plans that have none;
            // if that call fails, its status, code and message are copied into an empty result
            // with a single Fail.
            if (res.Status != EStatus.Success)
            {
                var _res = new ReturnArray<PlanInfo>();
                _res.Status = res.Status;
                _res.Code = res.Code;
                _res.Message = res.Message;
                _res.Fails = new Fail[] { new Fail() { Message = res.Message, Code = res.Code } };
                return _res;
            }
            var _results = Results<CampaignService.CampaignType, PlanInfo>(auth, (head) => Service.getCampaign(head, datas.Ids, Array.Empty<CampaignService.CampaignFields>()), (data) =>
            {
                var adapter = new AdapterPlan(data);
                return adapter.ToModel();
            });

            // Region type comes from the targets. An empty list takes the account's targets and
            // type 0, a list starting with 10009999 gets type 1, any other list gets type 2, and
            // null targets clear the type; for example, [3,5] gives type 2.
            if (res != null && res.Data != null && _results != null && _results.Datas != null)
            {
                foreach (var data in _results.Datas)
                {
                    if (data.RegionTarget != null)
                    {
                        if (data.RegionTarget.Length == 0)
                        {
                            data.RegionTarget = res.Data.RegionTarget;
                            data.RegionType = 0;
                        }
                        else if (data.RegionTarget[0] == 10009999)
                        {
                            data.RegionType = 1;
                        }
                        else
                        {
                            data.RegionType = 2;
                        }
                    }
                    else
                    {
                        data.RegionType = null;
                    }
                }
            }

            if (_results.Datas != null && _results.Datas.Length > 0)
            {
                // Listed plans are written back with the add routine, not the update one.
                Methods.PlanInfo_AddArray(auth, _results.Datas);
            }

            return _results;
        }

        /// <summary>
        /// 精简计划列表
        /// </summary>
        /// <param name="auth">账号授权</param>
        /// <param name="ddata">列表服务数据</param>
        /// <returns></returns>
        public ReturnArray<PlanSimpleInfo> SimpleList(Auth auth, PlanList ddata)
        {
            // Same service query as List, but without the account lookup, region handling or local
            // store write.
            return Results<CampaignService.CampaignType, PlanSimpleInfo>(auth, (head) => Service.getCampaign(head, ddata.Ids, Array.Empty<CampaignService.CampaignFields>()), (data) =>
            {
                var info = new AdapterPlan(data).ToModel();
                // PlanId.Value assumes the adapter produced a plan id, and a null there throws;
                // the status code is turned back into its description for Baidu plans on PC.
                return new PlanSimpleInfo
                {
                    planId = info.PlanId.Value,
                    planName = info.PlanName,
                    pause = info.Pause,
                    status = StatusManager.ToDesc(EPlatform.Baidu, EMaterialType.Plan, info.Status, EDevice.PC)
                };
            });
        }
    }
}
