/*
 * Exposes an ad platform's campaign ("plan") operations as static per-account calls, and mirrors
 * each successful change into local storage through DataManager. Each static method resolves an
 * Auth for the account and forwards to one shared instance built in the static constructor. The
 * instance methods pass a request builder and a response mapper to Result or Results, and write
 * the mapped records to storage only when the mapping produced data. Deletion reuses the status
 * update with a delete status. SimpleList pages through List and reduces each plan to a short
 * summary.
 */
using EPutStatus = QuaveNor.Feed.Kuaishou.EPutStatus;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using QuaveNor.Model;
using static QuaveNor.Kuaishou.API.CampaignService;
using kuaishou = QuaveNor.Kuaishou.API;

namespace QuaveNor.Kuaishou
{
    public class Plan : BasicApiKuaishou
    {
        /// <summary>
        /// Created in the instance constructor; because the statics go through a single instance,
        /// they all share this one service object.
        /// </summary>
        readonly kuaishou.CampaignService _IService;

        #region 静态调用

        /// <summary>
        /// Assigned by the static constructor, which runs before any static method here executes,
        /// so the static wrappers find it set.
        /// </summary>
        static Plan instance;

        /// <summary>
        /// 获取广告组列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="ldata"></param>
        /// <returns></returns>
        public static ReturnArray<PlanKsInfo> List(long accountId, PlanksList ldata)
        {
            // Every static wrapper resolves credentials for the account the same way and forwards
            // to the internal method of the same name.
            return instance.List(Auth.GetAuth(EPlatform.KS, accountId, 0), ldata);
        }

        /// <summary>
        /// 获取简易数据列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public static ReturnArray<PlanSimpleInfo> SimpleList(long accountId)
        {
            return instance.SimpleList(Auth.GetAuth(EPlatform.KS, accountId, 0));
        }

        /// <summary>
        /// 创建广告组
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Return<PlanKsInfo> Add(long accountId, PlanKsEdit data)
        {
            return instance.Add(Auth.GetAuth(EPlatform.KS, accountId, 0), data);
        }

        /// <summary>
        /// 修改广告组
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Return<PlanKsInfo> Edit(long accountId, PlanKsEdit data)
        {
            return instance.Edit(Auth.GetAuth(EPlatform.KS, accountId, 0), data);
        }

        /// <summary>
        /// 修改广告组状态
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public static ReturnArray<PlanKsInfo> EditPutStatus(long accountId, long[] datas, EPutStatus status)
        {
            return instance.EditPutStatus(Auth.GetAuth(EPlatform.KS, accountId, 0), datas, status);
        }

        /// <summary>
        /// 删除广告组
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        public static ReturnArray<DeleteReturnItem> Delete(long accountId, PlanDelete ddata)
        {
            // Deleting is a status change to Delete, so storage cleanup happens inside
            // EditPutStatus. The result is reshaped into delete items that keep the code,
            // failures, message and status. Each id is taken from PlanId, which EditPutStatus
            // fills from the returned ids.
            var resp = instance.EditPutStatus(Auth.GetAuth(EPlatform.KS, accountId, 0), ddata.PlanIds, EPutStatus.Delete);
            return new ReturnArray<DeleteReturnItem>()
            {
                Code = resp.Code,
                Fails = resp.Fails,
                Message = resp.Message,
                Status = resp.Status,
                Datas = resp.Datas?.Select(v => new DeleteReturnItem { id = v.PlanId.Value }).ToArray()
            };
        }

        #endregion

        #region 内部类

        /// <summary>
        /// Each instance owns its own service object; only the static instance below is used by the
        /// public API.
        /// </summary>
        public Plan()
        {
            _IService = new kuaishou.CampaignService();
        }

        static Plan()
        {
            instance = new Plan();
        }

        /// <summary>
        /// 创建广告组
        /// </summary>
        /// <returns>1正常</returns>
        internal Return<PlanKsInfo> Add(Auth auth, PlanKsEdit data)
        {
            // The mapper builds the returned record from the caller's input rather than from the
            // response. Only the new campaign_id comes back from the service, so the stored record
            // reflects what was sent.
            var res = Result(auth, head => _IService.create(head, AdapterPlan.ToCreateRequest(data)), resp =>
            {
                if (resp != null)
                {
                    var info = data.ToInfo();
                    info.PlanId = resp.campaign_id;
                    return info;
                }
                return null;
            });
            // A null response maps to null Data, so nothing is written to storage when creation
            // fails.
            if (res.Data != null)
            {
                DataManager.Methods.PlanInfo_AddArray(auth, new PlanKsInfo[] { res.Data });
            }
            return res;
        }

        /// <summary>
        /// 修改广告组
        /// </summary>
        /// <returns>1正常</returns>
        internal Return<PlanKsInfo> Edit(Auth auth, PlanKsEdit data)
        {
            // Mirrors Add: the record comes from the submitted edit plus the campaign_id echoed in
            // the response.
            var res = Result(auth, head => _IService.update(head, AdapterPlan.ToUpdateRequest(data)), resp =>
            {
                if (resp != null)
                {
                    var info = data.ToInfo();
                    info.PlanId = resp.campaign_id;
                    return info;
                }
                return null;
            });
            if (res.Data != null)
            {
                // The stored copy is updated rather than added, because the plan already exists.
                DataManager.Methods.PlanInfo_UpdateArray(auth, new PlanKsInfo[] { res.Data });
            }
            return res;
        }

        /// <summary>
        /// 修改广告组状态
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        internal ReturnArray<PlanKsInfo> EditPutStatus(Auth auth, long[] datas, EPutStatus status)
        {
            // One request changes the status of all given ids at once, and the enum is sent as its
            // integer value.
            var request = new updateStatusRequest()
            {
                advertiser_id = auth.AccountId,
                campaign_ids = datas,
                put_status = (int)status
            };
            // Only ids echoed back in the response become records. Pause is false only for Enable;
            // any other status, including Delete, yields true.
            var res = Results(auth, head => _IService.updateStatus(head, request), resp => resp?.campaign_ids?.Select(v => new PlanKsInfo
            {
                AccountId = auth.AccountId,
                PlanId = v,
                Pause = status == EPutStatus.Enable ? false : true
            }).ToArray());
            //更新数据
            if (res.Datas != null)
            {
                if (status == EPutStatus.Delete)
                {
                    // Removes stored records for every requested id, not only the ones the service
                    // returned.
                    DataManager.Methods.PlanInfo_Delete(auth, new PlanDelete { PlanIds = datas });
                }
                else
                {
                    DataManager.Methods.PlanInfo_UpdateArray(auth, res.Datas);
                }
            }
            return res;
        }

        /// <summary>
        /// 获取广告组列表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ldata"></param>
        /// <returns></returns>
        internal ReturnArray<PlanKsInfo> List(Auth auth, PlanksList ldata)
        {
            var res = Results(auth, head => _IService.list(head, new listRequest
            {
                advertiser_id = auth.AccountId,
                campaign_id = ldata.Id,
                page = ldata.Page,
                page_size = ldata.PageSize
            }), resp =>
            {
                // A missing response or missing details gives null Datas, which also skips the
                // storage step below.
                if (resp == null || resp.details == null)
                    return null;
                // The array is sized to the page's detail count. Each entry is converted through
                // AdapterPlan with the account id taken from auth.
                var list = new PlanKsInfo[resp.details.Count];
                for (int i = 0; i < resp.details.Count; i++)
                {
                    var adapter = new AdapterPlan(resp.details[i])
                    {
                        AccountId = auth.AccountId
                    };
                    list[i] = adapter.ToModel();
                }
                return list;
            });

            // Results are stored only when auth.DataType is non-zero and the page holds at least
            // one plan.
            if (auth.DataType != 0 && res.Datas != null && res.Datas.Length > 0)
            {
                DataManager.Methods.PlanInfo_AddArray(auth, res.Datas);
            }

            return res;
        }

        /// <summary>
        /// 简易列表
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        internal ReturnArray<PlanSimpleInfo> SimpleList(Auth auth)
        {
            // OperManager.GetByPage drives List with successive page numbers and a page size of
            // 100. Each plan is projected into a simple info. A plan with no status gets the
            // literal string "null". PlanId.Value assumes every listed plan carries an id.
            return new ReturnArray<PlanSimpleInfo>()
            .Add(OperManager.GetByPage((page, pageSize) =>
            {
                return List(auth, new PlanksList { Page = page, PageSize = pageSize });
            }, 100), v => new PlanSimpleInfo
            {
                planId = v.PlanId.Value,
                planName = v.PlanName,
                pause = v.Pause,
                status = v.Status?.GetAttachBinderData() ?? "null"
            });
        }

        #endregion
    }
}
