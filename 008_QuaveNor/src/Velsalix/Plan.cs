/*
 * Each campaign operation first converts its input through AdapterPlan if it has a request body.
 * It then passes the inherited Results helper two lambdas, one that calls CampaignService with the
 * request header and one that maps the response into the return items. After the call returns,
 * Add, Edit, Delete and List write to the local store through DataManager, so the store follows
 * what the platform answered rather than the input. List first checks account info and afterwards
 * fills in a region type for each campaign. SimpleList returns reduced items and does not touch
 * the store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveNor.Velsalix.Api;
using QuaveNor.Velsalix.Adapter;
using Prilarix.Data;
using Prilarix.Common;
using QuaveNor.Model;

namespace QuaveNor.Velsalix
{
    /// <summary>
    /// Campaign operations against the Velsalix platform. Add, Edit, Delete and List also keep the
    /// local store in step with what the platform returns.
    /// </summary>
    public class Plan : BasicApiVelsalix, Interface.IPlan
    {
        #region 计划
        /// <summary>
        /// A single CampaignService instance per Plan, shared by all its methods.
        /// </summary>
        readonly CampaignService Service = new CampaignService();

        /// <summary>
        /// 新建计划
        /// </summary>
        /// <param name="auth">身份验证信息</param>
        /// <param name="datas">新建数据</param>
        /// <returns>新建结果</returns>
        public ReturnArray<PlanInfo> Add(Auth auth, PlanEdit[] datas)
        {
            var planEdit = AdapterPlan.ToPlan(datas);
            var ret = this.Results(auth, head => Service.addCampaign(head, planEdit), data =>
            {
                // A null response or a null campaign list makes the mapper return null. Later code
                // checks ret.Datas for null before writing to the store, so the store step is then
                // skipped.
                if (data == null || data.campaignTypes == null)
                    return null;
                PlanInfo[] items = new PlanInfo[data.campaignTypes.Length];
                for (int i = 0; i < data.campaignTypes.Length; i++)
                {
                    items[i] = new AdapterPlan(data.campaignTypes[i]).ToModel();
                }
                return items;
            });
            // The store is written only when at least one campaign came back, and it receives the
            // models built from the platform's reply.
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                QuaveNor.DataManager.Methods.PlanInfo_AddArray(auth, ret.Datas);
            }
            return ret;
        }
        /// <summary>
        /// 编辑计划
        /// </summary>
        /// <param name="auth">身份验证信息</param>
        /// <param name="datas">编辑数据</param>
        /// <returns>编辑结果</returns>
        public ReturnArray<PlanInfo> Edit(Auth auth, PlanEdit[] datas)
        {
            var planEdit = AdapterPlan.ToPlan(datas);
            var ret = this.Results(auth, head => Service.updateCampaign(head, planEdit), data =>
            {
                if (data == null || data.campaignTypes == null)
                    return null;
                PlanInfo[] items = new PlanInfo[data.campaignTypes.Length];
                for (int i = 0; i < data.campaignTypes.Length; i++)
                {
                    items[i] = new AdapterPlan(data.campaignTypes[i]).ToModel();
                }
                return items;
            });
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                // Edit uses the update call, while Add and List use the add call for the same kind
                // of data.
                QuaveNor.DataManager.Methods.PlanInfo_UpdateArray(auth, ret.Datas);
            }
            return ret;
        }
        /// <summary>
        /// 删除计划
        /// </summary>
        /// <param name="auth">身份验证信息</param>
        /// <param name="ddata">计划编号</param>
        /// <returns>删除结果</returns>
        public ReturnArray<DeleteReturnItem> Delete(Auth auth, PlanDelete ddata)
        {
            // Here the mapper receives the failures. It returns the requested ids that match some
            // failure's Code. For example, PlanIds [1,2,3] with one failure whose Code is 2 give a
            // single item with id 2.
            var ret = this.Results(auth, head => Service.deleteCampaign(head, ddata.PlanIds), fails =>
            {
                var tfails = new List<Fail>(fails);
                return Enumerable.ToArray(Enumerable.Select(Array.FindAll(ddata.PlanIds, _ => tfails.Exists(fail => _ == fail.Code)), _ => new DeleteReturnItem() { id = _ }));
            });
            if (ret.Status == EStatus.Success)
            {
                // Runs only when the overall status is Success. It is given the whole ddata, not
                // just the ids the platform confirmed.
                QuaveNor.DataManager.Methods.PlanInfo_Delete(auth, ddata);
            }
            return ret;
        }
        /// <summary>
        /// 获取计划
        /// </summary>
        /// <param name="auth">身份验证信息</param>
        /// <param name="datas">计划管理</param>
        /// <returns>计划</returns>
        public ReturnArray<PlanInfo> List(Auth auth, PlanList datas)
        {
            // If account info fails, its Status, Code and Message are copied into the result,
            // along with a single Fail. The campaign service is then never called.
            var ret_info = QuaveNor.Account.Info(auth);
            if (ret_info.Status != EStatus.Success)
            {
                ReturnArray<PlanInfo> ret_plan = new ReturnArray<PlanInfo>();
                ret_plan.Status = ret_info.Status;
                ret_plan.Code = ret_info.Code;
                ret_plan.Message = ret_info.Message;
                ret_plan.Fails = new Fail[]{ new Fail()
                {
                     Message = ret_info.Message,
                     Code= ret_info.Code
                }};
                return ret_plan;
            }
            // A non-null Ids selects a lookup by id, even if the array is empty. A null Ids
            // fetches all campaigns.
            var ret = this.Results(auth, head => datas.Ids != null ? Service.getCampaignByCampaignId(head, datas.Ids) : Service.getAllCampaign(head), data =>
            {
                if (data == null || data.campaignTypes == null)
                    return null;
                PlanInfo[] items = new PlanInfo[data.campaignTypes.Length];
                for (int i = 0; i < data.campaignTypes.Length; i++)
                {
                    items[i] = new AdapterPlan(data.campaignTypes[i]).ToModel();
                }
                return items;
            });
            // Derives RegionType from each campaign's RegionTarget. A null target is left
            // unchanged. An empty array takes the account's RegionTarget and gets type 0. A first
            // element of 10009999 gives type 1, and anything else gives type 2. For example, []
            // gives the account list with 0, [10009999] gives 1, and [5] gives 2.
            if (ret_info != null && ret_info.Data != null && ret != null && ret.Datas != null)
            {
                foreach (var item in ret.Datas)
                {
                    if (item.RegionTarget != null)
                    {
                        if (item.RegionTarget.Length == 0)
                        {
                            item.RegionTarget = ret_info.Data.RegionTarget;
                            item.RegionType = 0;
                        }
                        else if (item.RegionTarget[0] == 10009999)
                        {
                            item.RegionType = 1;
                        }
                        else
                        {
                            item.RegionType = 2;
                        }
                    }
                }
            }
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                // This runs after the region fill-in, so the stored campaigns carry the derived
                // RegionType and RegionTarget.
                QuaveNor.DataManager.Methods.PlanInfo_AddArray(auth, ret.Datas);
            }
            return ret;
        }
        /// <summary>
        /// 获取计划精简信息
        /// </summary>
        /// <param name="auth">身份验证信息</param>
        /// <param name="ddata">计划管理</param>
        /// <returns>计划</returns>
        public ReturnArray<PlanSimpleInfo> SimpleList(Auth auth, PlanList ddata)
        {
            // Uses the same Ids rule as List, but skips the account check, the region fill-in and
            // the store.
            return this.Results(auth, head => ddata.Ids != null ? Service.getCampaignByCampaignId(head, ddata.Ids) : Service.getAllCampaign(head), data =>
            {
                if (data == null || data.campaignTypes == null)
                    return null;
                PlanSimpleInfo[] items = new PlanSimpleInfo[data.campaignTypes.Length];
                for (int i = 0; i < data.campaignTypes.Length; i++)
                {
                    PlanInfo model = new AdapterPlan(data.campaignTypes[i]).ToModel();
                    items[i] = new PlanSimpleInfo()
                    {
                        planId = model.PlanId.Value,
                        planName = model.PlanName,
                        pause = model.Pause,
                        status = QuaveNor.MyStatus.StatusManager.ToDesc(EPlatform.VelsaLix, EMaterialType.Plan, model.Status, EDevice.PC)
                    };
                }
                return items;
            });
        }
        #endregion
    }
}
