using System;
using System.Collections.Generic;
using System.Linq;

using static QuaveNor.DataManager;
using QuaveNor.Model;
using QuaveNor.Toutiao.Adapter;
using QuaveNor.Toutiao.Api;
using static QuaveNor.Toutiao.Api.AdService;
using Prilarix.Common;
using Models=QuaveNor.Model;
// EReturnStatus is this file's name for the Return status enum (QuaveNor.EStatus, whose OK is Success).
using EReturnStatus = QuaveNor.EStatus;
using AdUpdateBidItem = QuaveNor.Toutiao.Api.AdService.AdUpdateBidItem;
using AdUpdateBudgetItem = QuaveNor.Toutiao.Api.AdService.AdUpdateBudgetItem;

#if PLATFORMJINRITOUTIAO
using QuaveNor.Toutiao;
#elif PLATFORMDOUYIN
#endif
namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 推广计划管理API
    /// </summary>
    public partial class Plan : BasicApiToutiao
    {
        static Plan Instance = new Plan();
        /// <summary>
        /// 广告计划的接口，增删改查
        /// </summary>
        readonly AdService AdServices = new AdService();


        #region 删除计划
        /// <summary>
        /// 删除计划
        /// </summary>
        /// <param name="accountId">账户编号</param>
        /// <param name="planIds">计划编号列表，例如：[11,22]</param>
        /// <returns>计划删除请求响应返回</returns>
        /// <exception cref="QuaveNor.CsException">接口返回异常编码Status=2,如需了解具体异常信息，请捕获异常对象Jw.SDK.CsException，访问其中的FailCode和FailMessage属性</exception> 
        public static ReturnArray<PlanTtInfo> Delete(long accountId, params long[] planIds)
        {
            return OperManager.BatchOper(EPlatform.TouTiao, accountId, planIds, (auth,edits) =>
            {
                return Instance.Plan_Deletes(auth,new PlanDelete() {
                    PlanIds = edits
                });
            },
            QuaveNor.EMaterialType.Group,
            EOperationType.Delete);
        }
        #endregion

        #region 查询计划
        /// <summary>
        /// 查询计划
        /// </summary>
        /// <param name="accountId">账户id</param>
        /// <param name="ddata">查询列表</param>
        /// <returns>计划数据返回</returns>
        /// <exception cref="QuaveNor.CsException">接口返回异常编码Status=2,如需了解具体异常信息，请捕获异常对象Jw.SDK.CsException，访问其中的FailCode和FailMessage属性</exception> 
        public static ReturnArray<PlanTtInfo> List(long accountId, PlanTtList ddata)
        {
            return Instance.Plan_Gets(Auth.GetAuth(EPlatform.TouTiao,accountId,0),ddata);
        }
        #endregion

        #region 创建计划

        /// <summary>
        /// 创建计划
        /// </summary>
        /// <param name="accountId">账户编号</param>
        /// <param name="datas">计划创建模型数组</param>
        /// <returns>计划编号</returns>
        /// <exception cref="QuaveNor.CsException">接口返回异常编码Status=2,如需了解具体异常信息，请捕获异常对象Jw.SDK.CsException，访问其中的FailCode和FailMessage属性</exception> 
        // The form 065 PlanControl's create and copy submits call: one new plan, through Add.
        public static ReturnArray<PlanTtInfo> Save(long accountId, PlanTtEdit data) => Add(accountId, new[] { data });

        public static ReturnArray<PlanTtInfo> Add(long accountId, PlanTtEdit[] datas)
        {
            return OperManager.BatchOper(
                EPlatform.TouTiao,
                accountId,
                datas,
                (auth, edits) =>
                {
                    return Instance.Plan_Adds(auth, edits);
                }, EMaterialType.Plan,
                EOperationType.Add);

        }
        #endregion

        #region 修改计划

        /// <summary>
        /// 修改计划
        /// </summary>
        /// <param name="datas">修改计划的模型数组</param>
        /// <param name="accountId">账户编号</param>
        /// <returns>被修改的计划Id</returns>
        /// <exception cref="QuaveNor.CsException">接口返回异常编码Status=2,如需了解具体异常信息，请捕获异常对象Jw.SDK.CsException，访问其中的FailCode和FailMessage属性</exception> 
        public static ReturnArray<PlanTtInfo> Edit(long accountId, PlanTtEdit[] datas)
        {
            return OperManager.BatchOper(
                EPlatform.TouTiao,
                accountId,
                datas,
                (auth, edits) =>
                {
                    return Instance.Plan_Updates(auth, edits);
                }, EMaterialType.Plan,
                EOperationType.Update);
        }

        // 065 PlanControl's batch edits pass the store mode of the edited plans as well: the same edit.
        public static ReturnArray<PlanTtInfo> Edit(long accountId, PlanTtEdit[] datas, DataOperation dType)
            => Edit(accountId, datas);
        #endregion

        #region 暂停计划

        /// <summary>
        /// 批量修改计划状态
        /// </summary>
        /// <param name="datas">计划编号</param>
        /// <param name="accountId">账户编号</param>
        /// <param name="status">目标状态</param>
        /// <returns>[修改成功的条数]</returns>
        /// <exception cref="QuaveNor.CsException">接口返回异常编码Status=2,如需了解具体异常信息，请捕获异常对象Jw.SDK.CsException，访问其中的FailCode和FailMessage属性</exception> 
        public static ReturnArray<PlanTtInfo> EditPaused(long accountId, long[] datas, EOptStatus status)
        {
            return OperManager.BatchOper(
                EPlatform.TouTiao,
                accountId,
                datas,
                (auth, edits) =>
                {
                    return Instance.Plan_EditPaused(auth, edits, status);
                }, EMaterialType.Plan,
                EOperationType.UpdateOther);
        }
        #endregion

        #region 修改出价

        /// <summary>
        /// 修改出价
        /// </summary>
        /// <param name="datas">修改出价模型数组</param>
        /// <param name="accountId">账户编号</param>
        /// <returns>[修改成功的条数]</returns>
        /// <exception cref="QuaveNor.CsException">接口返回异常编码Status=2,如需了解具体异常信息，请捕获异常对象Jw.SDK.CsException，访问其中的FailCode和FailMessage属性</exception> 
        public static ReturnArray<PlanTtInfo> UpdateBid(long accountId, PlanTtBidEdit[] datas)
        {
            return OperManager.BatchOper(
                EPlatform.TouTiao,
                accountId,
                datas,
                (auth, edits) =>
                {
                    return Instance.Plan_UpdateBids(auth, edits);
                }, EMaterialType.Plan,
                EOperationType.UpdateOther);
        }


        #endregion 修改出价

        #region 修改预算

        /// <summary>
        /// 批量修改预算
        /// </summary>
        /// <param name="accountId">账户编号</param>
        /// <param name="datas">修改预算计划模型集合</param>
        /// <returns>返回[修改成功数据]</returns>
        /// <exception cref="QuaveNor.CsException">接口返回异常编码Status=2,如需了解具体异常信息，请捕获异常对象Jw.SDK.CsException，访问其中的FailCode和FailMessage属性</exception> 
        public static ReturnArray<PlanTtInfo> UpdateBudget(long accountId, PlanTtBudgetEdit[] datas)
        {
            return OperManager.BatchOper(
                EPlatform.TouTiao,
                accountId,
                datas,
                (auth, edits) =>
                {
                    return Instance.Plan_UpdateBudgets(auth, edits);
                }, EMaterialType.Plan,
                EOperationType.UpdateOther);
        }

        #endregion

        #region 创意审核未通过原因

        /// <summary>
        /// 获取审核未通过原因
        /// </summary>
        /// <param name="accountId">账户编号</param>
        /// <param name="ddata">计划编号列表</param>
        /// <returns>返回审核未通过原因</returns>
        /// <exception cref="QuaveNor.CsException">接口返回异常编码Status=2,如需了解具体异常信息，请捕获异常对象Jw.SDK.CsException，访问其中的FailCode和FailMessage属性</exception> 
        public static ReturnArray<PlanTtInfo> ListRejectReason(long accountId, PlanList ddata)
        {
            return Instance.Plan_ListRejectReasons(Auth.GetAuth(EPlatform.TouTiao,accountId,0), ddata);
        }
        #endregion
        #region 计划列表v2
        /// <summary>
        /// 查询计划v2
        /// </summary>
        /// <param name="accountId">账户编号</param>
        /// <param name="ddata">查询列表</param>
        /// <returns>计划数据返回</returns>
        /// <exception cref="QuaveNor.CsException">接口返回异常编码Status=2,如需了解具体异常信息，请捕获异常对象Jw.SDK.CsException，访问其中的FailCode和FailMessage属性</exception> 
        public static ReturnArray<PlanTtInfo> List_v2(long accountId, PlanTtList ddata)
        {
            return Instance.Plan_Gets_v2(Auth.GetAuth(EPlatform.TouTiao, accountId, 0), ddata);
        }

        /// <summary>
        /// 创建计划v2
        /// </summary>
        /// <param name="accountId">账户编号</param>
        /// <param name="datas">计划创建模型数组</param>
        /// <returns>计划编号</returns>
        /// <exception cref="QuaveNor.CsException">接口返回异常编码Status=2,如需了解具体异常信息，请捕获异常对象Jw.SDK.CsException，访问其中的FailCode和FailMessage属性</exception> 
        public static ReturnArray<PlanTtInfo> Add_v2(long accountId, PlanTtEdit[] datas)
        {
            return OperManager.BatchOper(
                EPlatform.TouTiao,
                accountId,
                datas,
                (auth,edits) =>Instance.Plan_Adds_v2(auth, edits), 
                EMaterialType.Plan,
                EOperationType.Add);
        }
        /// <summary>
        /// 修改计划v2
        /// </summary>
        /// <param name="accountId">账户编号</param>
        /// <param name="datas">计划模型数组</param>
        /// <returns>计划编号</returns>
        /// <exception cref="QuaveNor.CsException">接口返回异常编码Status=2,如需了解具体异常信息，请捕获异常对象Jw.SDK.CsException，访问其中的FailCode和FailMessage属性</exception> 
        public static ReturnArray<PlanTtInfo> Edit_v2(long accountId, PlanTtEdit[] datas)
        {
            return OperManager.BatchOper(
                EPlatform.TouTiao,
                accountId,
                datas,
                (auth, edits) => Instance.Plan_Updates_v2(auth, edits), 
                EMaterialType.Plan,
                EOperationType.Update);
        }
#endregion
        #region Api

        /// <summary>
        /// Adds the plans.
        /// </summary>
        /// <param name="Auth">The authentic.</param>
        /// <param name="groupEdits">The plan edits.</param>
        /// <returns></returns>
        ReturnArray<PlanTtInfo> Plan_Adds(Auth Auth, PlanTtEdit[] groupEdits)
        {
            ReturnArray<PlanTtInfo> result = new ReturnArray<PlanTtInfo>();
            List<Fail> lstFail = new List<Fail>();
            List<PlanTtInfo> lstDatas = new List<PlanTtInfo>();
            for (int i = 0; i < groupEdits.Length; i++)
            {
                //创建广告计划Model
                var groupEdit = Adapter.AdapterPlan.ToCreateItem(groupEdits[i]);
                //调用SDKAPI,广告计划的创建
                var resultData = Result(Auth, (head) =>
                {   //执行创建
                    return AdServices.create(head, groupEdit);
                }, (data) =>
                {
                    if(data != null)
                    {
                        var info = groupEdits[i].ToInfo();
                        info.PlanId = data.ad_id;
                        return info;
                    }
                    return null;
                });
                //解析返回对象is.Return<PlanInfo>
                if (resultData.Status == EReturnStatus.OK)
                {
                    lstDatas.Add(resultData.Data);
                }
                else
                {
                    lstFail.Add(new Fail()
                    {
                        Code = resultData.Code,
                        Postion = i,
                        Message = resultData.Message
                    });
                }
            }
            //处理result返回值
            if (lstFail.Count > 0)
            {
                result.Status = lstDatas.Count > 0 ? EStatus.Partial : EStatus.Fails;

            }
            result.Datas = lstDatas.ToArray();
            result.Fails = lstFail.ToArray();
            //入库
            if (result.Datas != null && result.Datas.Length > 0)
            {
                Methods.PlanInfo_AddArray(Auth, result.Datas);
            }
            return result;
        }
        /// <summary>
        /// 修改计划
        /// </summary>
        /// <param name="Auth">The authentic.</param>
        /// <param name="groupEdits">The plan tt edits.</param>
        /// <returns></returns>
        /// <exception cref="QuaveNor.CsException">接口返回异常编码Status=2,如需了解具体异常信息，请捕获异常对象Jw.SDK.CsException，访问其中的FailCode和FailMessage属性</exception> 
        ReturnArray<PlanTtInfo> Plan_Updates(Auth Auth, PlanTtEdit[] groupEdits)
        {
            ReturnArray<PlanTtInfo> result = new ReturnArray<PlanTtInfo>();
            List<Fail> lstFail = new List<Fail>();
            List<PlanTtInfo> lstDatas = new List<PlanTtInfo>();
            for (int i = 0; i < groupEdits.Length; i++)
            {
                //创建计划修改Model
                var groupEdit = Adapter.AdapterPlan.ToUpdateItem(groupEdits[i]);
                //调用SDKAPI,计划的修改
                var resultData = Result(Auth, (head) =>
                {
                    return AdServices.update(head, groupEdit);
                }, (data) =>
                {
                    if(data != null)
                    {
                        var info = groupEdits[i].ToInfo();
                        info.PlanId = data.ad_id;
                        return info;
                    }
                    return null;
                });
                //解析返回对象is.Return<PlanInfo>
                if (resultData.Status == EReturnStatus.OK)
                {
                    lstDatas.Add(resultData.Data);
                }
                else
                {
                    lstFail.Add(new Fail()
                    {
                        Code = resultData.Code,
                        Postion = i,
                        Message = resultData.Message
                    });
                }
            }
            //处理result返回值
            if (lstFail.Count > 0)
            {
                result.Status = lstDatas.Count > 0 ? EStatus.Partial : EStatus.Fails;
            }
            else
            {
                result.Status = EStatus.Success;
            }
            result.Datas = lstDatas.ToArray();
            result.Fails = lstFail.ToArray();
            //入库
            if (result.Datas != null && result.Datas.Length > 0)
            {
                Methods.PlanInfo_UpdateArray(Auth, result.Datas);
            }
            return result;
        }
        /// <summary>
        /// Plans the edit paused.
        /// </summary>
        /// <param name="Auth">The authentic.</param>
        /// <param name="datas">The plan ids.</param>
        /// <param name="status">The status.</param>
        /// <returns></returns>
        /// <exception cref="QuaveNor.CsException">接口返回异常编码Status=2,如需了解具体异常信息，请捕获异常对象Jw.SDK.CsException，访问其中的FailCode和FailMessage属性</exception> 
        ReturnArray<PlanTtInfo> Plan_EditPaused(Auth Auth, long[] datas, EOptStatus status)
        {
            var result= Results(Auth, (head) =>
            {
                return AdServices.update_status(head, new AdUpdateStatusReq()
                {
                    advertiser_id = Auth.AccountId,
                    ad_ids = new List<long>(datas),
                    opt_status = status.ApiName()
                });
            }, data =>
            {
                if (data == null || data.ad_ids == null) { return new PlanTtInfo[0]; }
                return data.ad_ids.Select(a => new PlanTtInfo()
                {
                    PlanId = a,
                    OptStatus=(EPlanOperateStatus)(status==EOptStatus.disable?1:0)
                }).ToArray();
            });
            if (result.Status == EStatus.Success && status == EOptStatus.delete)
            {
                Methods.PlanInfo_Delete(Auth, new PlanDelete() { PlanIds = datas });
            }
            return result;
        }
        /// <summary>
        /// Plans the update bids.
        /// </summary>
        /// <param name="Auth">The authentic.</param>
        /// <param name="groupEdits">The plan tt bid edits.</param>
        /// <returns></returns>
        /// <exception cref="QuaveNor.CsException">接口返回异常编码Status=2,如需了解具体异常信息，请捕获异常对象Jw.SDK.CsException，访问其中的FailCode和FailMessage属性</exception> 
        ReturnArray<PlanTtInfo> Plan_UpdateBids(Auth Auth, PlanTtBidEdit[] groupEdits)
        {
            var result = Results(Auth, (head) =>
            {
                return AdServices.update_bid(head, new AdUpdateBidReq()
                {
                    advertiser_id = Auth.AccountId,
                    data = new List<AdUpdateBidItem>(AdapterPlan3.ToAdUpdateBidItems(groupEdits))
                });
            }, data => groupEdits.Select(a => a.ToInfo()).ToArray());
            //入库
            if (result.Datas != null && result.Datas.Length > 0)
            {
                Methods.PlanInfo_UpdateArray(Auth, result.Datas);
            }
            return result;
        }
        /// <summary>
        /// Plans the update budgets.
        /// </summary>
        /// <param name="Auth">The authentic.</param>
        /// <param name="groupEdits">The group edits.</param>
        /// <returns></returns>
        /// <exception cref="QuaveNor.CsException">接口返回异常编码Status=2,如需了解具体异常信息，请捕获异常对象Jw.SDK.CsException，访问其中的FailCode和FailMessage属性</exception> 
        ReturnArray<PlanTtInfo> Plan_UpdateBudgets(Auth Auth, PlanTtBudgetEdit[] groupEdits)
        {
            var result = Results(Auth, (head) =>
            {
                return AdServices.update_budget(head, new AdUpdateBudgetReq()
                {
                    advertiser_id = Auth.AccountId,
                    data = new List<AdUpdateBudgetItem>(AdapterPlan2.ToAdUpdateBudgetItems(groupEdits))
                });
            }, data => groupEdits.Select(a => a.ToInfo()).ToArray());
            //入库
            if (result.Datas != null && result.Datas.Length > 0)
            {
                Methods.PlanInfo_UpdateArray(Auth, result.Datas);
            }
            return result;
        }

        /// <summary>
        /// Deletes the plans.
        /// </summary>
        /// <param name="auth">The authentic.</param>
        /// <param name="plan">The plan.</param>
        /// <returns></returns>
        ReturnArray<PlanTtInfo> Plan_Deletes(Auth auth, PlanDelete plan)
        {
            return Plan_EditPaused(auth, plan.PlanIds, EOptStatus.delete);
        }

        /// <summary>
        /// 获取拒审原因
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        /// <exception cref="QuaveNor.CsException">接口返回异常编码Status=2,如需了解具体异常信息，请捕获异常对象Jw.SDK.CsException，访问其中的FailCode和FailMessage属性</exception> 
        ReturnArray<PlanTtInfo> Plan_ListRejectReasons(Auth auth, PlanList ddata)
        {
            var result= Results(auth, (head) =>
            {
                return AdServices.reject_reason(head, new AdRejectReasonReq()
                {
                    advertiser_id = auth.AccountId,
                    ad_ids = new List<long>(ddata.Ids)
                });
            }, data =>
            {
                if (data == null || data.list == null)
                {
                    return null;
                }
                List<PlanTtInfo> lstData = new List<PlanTtInfo>(data.list.Count);
                foreach (var item in data.list)
                {
                    var plan = new AdapterPlan1(item);
                    var model = plan.ToModel();
                    lstData.Add(new PlanTtInfo() {
                     PlanId=model.AdReject?.AdId,
                     AdReject=model.AdReject,
                     IsProcedualAd=model.IsProcedualAd,
                      CreativeReject =model.CreativeReject,
                       MaterialReject=model.MaterialReject
                    });

                }
                return lstData.ToArray();
            });
            //入库
            if (result.Datas != null)
            {
                Methods.PlanInfo_AddArray(auth, result.Datas);
            }
            return result;
        }
        /// <summary>
        /// Plans the get.
        /// </summary>
        /// <param name="Auth">The authentic.</param>
        /// <param name="ddata">The query.</param>
        /// <returns></returns>
        /// <exception cref="QuaveNor.CsException">接口返回异常编码Status=2,如需了解具体异常信息，请捕获异常对象Jw.SDK.CsException，访问其中的FailCode和FailMessage属性</exception> 
        ReturnArray<PlanTtInfo> Plan_Gets(Auth Auth, PlanTtList ddata)
        {
            //构建过滤条件
            AdGetFilterItem filtering = null;
            if (ddata.groupId.HasValue || (ddata.ids != null && ddata.ids.Length > 0))
            {
                filtering = new AdGetFilterItem()
                {
                    campaign_id = ddata.groupId,
                    ids = ddata.ids == null ? null : new List<long>(ddata.ids)
                };
            }
            var result = Results(Auth, (head) =>
            {
                return AdServices.get(head, new AdGetReq()
                {
                    advertiser_id = head.accountId,
                    filtering = filtering,
                    page = ddata.page,
                    page_size = ddata.pageSize,
                    fields = ddata.fields
                });
            }, data =>
            {
                if (data == null || data.list == null)
                {
                    return null;
                }
                List<PlanTtInfo> lstData = new List<PlanTtInfo>(data.list.Count);
                foreach (var item in data.list)
                {
                    lstData.Add(new Adapter.AdapterPlan(item).ToModel());
                }
                return lstData.ToArray();
            });
            //入库
            if (result.Datas != null && result.Datas.Length > 0)
            {
                Methods.PlanInfo_AddArray(Auth, result.Datas);
            }
            return result;
        }
        ReturnArray<PlanTtInfo> Plan_Gets_v2(Auth Auth, PlanTtList ddata)
        {
            //构建过滤条件
            AdGetFilterItem filtering = null;
            if (ddata.groupId.HasValue || (ddata.ids != null && ddata.ids.Length > 0))
            {
                filtering = new AdGetFilterItem()
                {
                    campaign_id = ddata.groupId,
                    ids = ddata.ids == null ? null : new List<long>(ddata.ids)
                };
            }
            var result = Results(Auth, (head) =>
            {
                return AdServices.get_v2(head, new AdGetReq()
                {
                    advertiser_id = head.accountId,
                    filtering = filtering,
                    page = ddata.page,
                    page_size = ddata.pageSize,
                    fields = ddata.fields
                });
            }, data =>
            {
                if (data == null || data.list == null)
                {
                    return null;
                }
                List<PlanTtInfo> lstData = new List<PlanTtInfo>(data.list.Count);
                foreach (var item in data.list)
                {
                    lstData.Add(new AdapterPlanNew(item).ToModel());
                }
                return lstData.ToArray();
            });
            //入库
            if (result.Datas != null && result.Datas.Length > 0)
            {
                Methods.PlanInfo_V2_AddArray(Auth, result.Datas);
            }
            return result;
        }
        ReturnArray<PlanTtInfo> Plan_Adds_v2(Auth Auth, PlanTtEdit[] datas)
        {
            ReturnArray<PlanTtInfo> result = new ReturnArray<PlanTtInfo>();
            List<Fail> lstFail = new List<Fail>();
            List<PlanTtInfo> lstDatas = new List<PlanTtInfo>();
            for (int i = 0; i < datas.Length; i++)
            {
                //创建广告计划Model
                var planEdit = AdapterPlanNew.ToAdCreateItem(datas[i]);
                //调用SDKAPI,广告计划的创建
                var resultData = Result(Auth, (head) =>
                {   //执行创建
                    return AdServices.create_v2(head, planEdit);
                }, (data) =>
                {
                    if (data != null)
                    {
                        var info = datas[i].ToInfo();
                        info.PlanId = data.ad_id;
                        return info;
                    }
                    return null;
                });
                //解析返回对象is.Return<PlanInfo>
                if (resultData.Status == EReturnStatus.OK)
                {
                    lstDatas.Add(resultData.Data);
                }
                else
                {
                    lstFail.Add(new Fail()
                    {
                        Code = resultData.Code,
                        Postion = i,
                        Message = resultData.Message
                    });
                }
            }
            //处理result返回值
            if (lstFail.Count > 0)
            {
                result.Status = lstDatas.Count > 0 ? EStatus.Partial : EStatus.Fails;

            }
            result.Datas = lstDatas.ToArray();
            result.Fails = lstFail.ToArray();
            //入库
            if (result.Datas != null && result.Datas.Length > 0)
            {
                Methods.PlanInfo_V2_AddArray(Auth, result.Datas);
            }
            return result;
        }
        ReturnArray<PlanTtInfo> Plan_Updates_v2(Auth Auth, PlanTtEdit[] datas)
        {
            ReturnArray<PlanTtInfo> result = new ReturnArray<PlanTtInfo>();
            List<Fail> lstFail = new List<Fail>();
            List<PlanTtInfo> lstDatas = new List<PlanTtInfo>();
            for (int i = 0; i < datas.Length; i++)
            {
                //创建计划修改Model
                var groupEdit = AdapterPlanNew.ToAdUpdateItem(datas[i]);
                //调用SDKAPI,计划的修改
                var resultData = Result(Auth, (head) =>
                {
                    return AdServices.update_v2(head, groupEdit);
                }, (data) =>
                {
                    if (data != null)
                    {
                        var info = datas[i].ToInfo();
                        info.PlanId = data.ad_id;
                        return info;
                    }
                    return null;
                });
                //解析返回对象is.Return<PlanInfo>
                if (resultData.Status == EReturnStatus.OK)
                {
                    lstDatas.Add(resultData.Data);
                }
                else
                {
                    lstFail.Add(new Fail()
                    {
                        Code = resultData.Code,
                        Postion = i,
                        Message = resultData.Message
                    });
                }
            }
            //处理result返回值
            if (lstFail.Count > 0)
            {
                result.Status = lstDatas.Count > 0 ? EStatus.Partial : EStatus.Fails;
            }
            else
            {
                result.Status = EStatus.Success;
            }
            result.Datas = lstDatas.ToArray();
            result.Fails = lstFail.ToArray();

            //入库
            if (result.Datas != null && result.Datas.Length > 0)
            {
                Methods.PlanInfo_V2_UpdateArray(Auth, result.Datas);
            }
            return result;
        }
        #endregion
    }
}
