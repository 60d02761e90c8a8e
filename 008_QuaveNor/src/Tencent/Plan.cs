/*
 * Sends batch create, update and delete requests for plans to the Tencent campaigns service one
 * item at a time, and reads plan lists back as full or simplified models. Each write method loops
 * over its input, calls Result with a request function and a response mapper, and sorts every item
 * into successes or failures keyed by its input index. The overall status is Success, Portion or
 * Fail depending on how many items succeeded. After each call the successful plans are passed to
 * DataManager so the local plan cache follows the remote state, except in SimpleList, which
 * returns its results without caching.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveNor.Tencent.Api;
using System.Runtime.CompilerServices;
using QuaveNor.Model;
using QuaveNor.MyStatus;
using Prilarix.Common;

namespace QuaveNor.Tencent
{
    public class Plan : BasicApiTencent
    {
        /// <summary>
        /// One service client is created per Plan instance and is shared by every call made through
        /// that instance.
        /// </summary>
        private readonly CampaignsService client;
        #region

        /// <summary>
        /// The constructor only creates the campaigns client, so a Plan is ready to use as soon as
        /// it is constructed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Plan()
        {
            client = new CampaignsService();
        }

        /// <summary>
        /// 批量新增计划
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<PlanTenInfo> Add(Auth auth, PlanTenEdit[] datas)
        {
            // The result keeps the successful items in Datas and the failed ones in Fails, so
            // callers can match each failure to its input by index.
            var ResArray = new ReturnArray<PlanTenInfo>();

            List<Fail> fails = new List<Fail>();
            List<PlanTenInfo> planIds = new List<PlanTenInfo>();
            for (var i = 0; i < datas.Length; i++)
            {
                // Each edit model is adapted separately and sent in its own request, so one bad
                // item does not stop the rest of the batch.
                var planEdit = AdapterPlan._Add(datas[i]);

                // 执行
                Return<PlanTenInfo> res = Result(auth,
                    (head) =>
                        client.Campaigns_add(head, planEdit),
                        data => new PlanTenInfo() { PlanId = data.campaign_id });
                if (res.Status == EStatus.Success)
                {
                    planIds.Add(res.Data);
                }
                else
                {
                    // Postion records the index into datas, not a plan id. A failed create has no
                    // id to report.
                    fails.Add(new Fail() { Code = res.Code, Postion = i });
                }
            }

            //判定成功状态
            if (fails.Count > 0)
            {
                // Status rule, traced: with 3 inputs where item 1 fails, there are 2 successes and
                // 1 failure, so the status is Portion. If all 3 fail, it is Fail. An empty datas
                // array has no failures, so it is Success with empty arrays.
                ResArray.Status =
                    planIds.Count > 0 ?
                    EStatus.Portion :
                    EStatus.Fail;
            }
            else
            {
                ResArray.Status = EStatus.Success;
            }
            // Datas holds only the successes, in input order. Its indexes do not line up with
            // datas once any item has failed.
            ResArray.Datas = planIds.ToArray();
            ResArray.Fails = fails.ToArray();

            //逻辑缓存

            DataManager.Methods.PlanInfo_AddArray(auth, ResArray.Datas);

            return ResArray;
        }

        /// <summary>
        /// 批量更新计划
        /// </summary>
        /// <param name="auth">OAuth</param>
        /// <param name="datas">要更新的计划数据</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<PlanTenInfo> Edit(Auth auth, PlanTenEdit[] datas)
        {
            var ResArray = new ReturnArray<PlanTenInfo>();
            List<Fail> fails = new List<Fail>();
            List<PlanTenInfo> planIds = new List<PlanTenInfo>();
            for (var i = 0; i < datas.Length; i++)
            {
                // This follows the same per-item pattern as Add, but it adapts the data for an
                // update and sends it to the update endpoint.
                var planEdit = AdapterPlan._Update(datas[i]);

                // 执行
                Return<PlanTenInfo> res = Result(auth,
                    (head) =>
                        client.Campaigns_update(head, planEdit),
                    data => new PlanTenInfo() { PlanId = data.campaign_id });
                if (res.Status == EStatus.Success)
                {
                    planIds.Add(res.Data);
                }
                else
                {
                    fails.Add(new Fail() { Code = res.Code, Postion = i });
                }
            }

            //判定成功状态
            if (fails.Count > 0)
            {
                // The status is derived the same way as in Add: Portion when successes and
                // failures are mixed, Fail when nothing succeeded, and Success otherwise,
                // including for empty input.
                ResArray.Status =
                    planIds.Count > 0 ?
                    EStatus.Portion :
                    EStatus.Fail;
            }
            else
            {
                ResArray.Status = EStatus.Success;
            }
            ResArray.Datas = planIds.ToArray();
            ResArray.Fails = fails.ToArray();
            //逻辑缓存

            DataManager.Methods.PlanInfo_UpdateArray(auth, ResArray.Datas);

            return ResArray;
        }


        /// <summary>
        /// 批量删除计划
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<DeleteReturnItem> Delete(Auth auth, PlanDelete ddata)
        {
            var ResArray = new ReturnArray<DeleteReturnItem>();
            List<Fail> fails = new List<Fail>();
            List<DeleteReturnItem> planIds = new List<DeleteReturnItem>();
            // Each id gets its own delete request, built from the caller's account id and that
            // single campaign id.
            for (int i = 0; i < ddata.PlanIds.Length; i++)
            {
                // 执行
                Return<PlanTenInfo> res = Result(auth,
                    (head) =>
                        client.Campaigns_delete(head, new CampaignsService.CampaignType_delete()
                        {
                            account_id = auth.AccountId,
                            campaign_id = ddata.PlanIds[i]
                        }),
                    data => new PlanTenInfo() { PlanId = data.campaign_id });

                if (res.Status == EStatus.Success)
                {
                    // A successful delete is reported with the id that was requested, not with the
                    // id mapped from the response.
                    planIds.Add(new DeleteReturnItem() { id = ddata.PlanIds[i] });
                }
                else
                {
                    // Postion is the index into ddata.PlanIds.
                    fails.Add(new Fail() { Code = res.Code, Postion = i });
                }
            }

            //判定成功状态
            if (fails.Count > 0)
            {
                // This uses the same three-way status rule as Add and Edit.
                ResArray.Status =
                    planIds.Count > 0 ?
                    EStatus.Portion :
                    EStatus.Fail;
            }
            else
            {
                ResArray.Status = EStatus.Success;
            }
            ResArray.Datas = planIds.ToArray();
            // Only ids that were actually deleted are removed from the cache, and the cache call
            // is skipped when none succeeded.
            ResArray.Fails = fails.ToArray();

            //逻辑缓存
            if (planIds.Count > 0)
                DataManager.Methods.PlanInfo_Delete(auth, new PlanDelete() { PlanIds = planIds.Select(p => p.id).ToArray() });

            return ResArray;
        }



        /// <summary>
        /// 获取计划
        /// 缓存逻辑适配
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<object> List(Auth auth, PlanList ddata)
        {

            // A null filter means no id restriction, so the request asks only for the given page
            // and page size.
            List<Filtering> filtering = null;

            // The IN filter is built only when ids are supplied. Its field name comes from IdType,
            // and each id is sent as a string.
            if (ddata.Ids != null && ddata.Ids.Length > 0)
            {
                filtering = new List<Filtering>(){
                    new Filtering(){
                        field=ddata.IdType.ToTenFiled(),
                        @operator=EOperator.IN.ToString(),
                        values = ddata.Ids.Select(a => a.ToString()).ToList()
                    }
                };
            }
            // Results receives a function that sends the paged get request using the header's
            // account id, and a mapper that turns the response list into models.
            ReturnArray<PlanTenInfo> rtn = Results(auth,
                    (head) =>
                        client.Campaigns_get(head, new CampaignsService.CampaignTypeGetInfoRequest
                        {
                            accountId = head.accountId,
                            filtering = filtering,
                            page = ddata.Page,
                            page_size = ddata.PageSize
                        }),
                    (data) =>
                    {
                        // A missing response or list maps to null rather than to an empty array.
                        if (data == null || data.list == null)
                            return null;

                        List<PlanTenInfo> list = new List<PlanTenInfo>(data.list.Count);
                        foreach (var plan in data.list)
                        {
                            // The adapter is given the caller's account id, which the response
                            // items are not relied on to supply.
                            var adptor = new AdapterPlan(plan)
                            {
                                AccountId = auth.AccountId
                            };
                            list.Add(adptor.ToModel());
                        }
                        return list.ToArray();
                    });


            // Only non-empty pages are written to the cache, so an empty or null result leaves
            // cached plans untouched.
            if (rtn.Datas != null && rtn.Datas.Length > 0)
            {
                DataManager.Methods.PlanInfo_AddArray(auth, rtn.Datas);
            }

            // The typed result is converted to an object array before it is returned.
            return rtn.ToObjectReturnArray();
        }

        /// <summary>
        /// 简版计划列表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<PlanSimpleInfo> SimpleList(Auth auth, PlanList ddata)
        {

            List<Filtering> filtering = null;

            // Unlike List, this filter always targets campaign_id, whatever IdType is set to.
            if (ddata.Ids != null && ddata.Ids.Length > 0)
            {
                filtering = new List<Filtering>(){
                    new Filtering(){
                        // The field name is the literal campaign_id, sent with the IN operator and
                        // the ids as strings.
                        field = "campaign_id",
                        @operator=EOperator.IN.ToString(),
                        values = ddata.Ids.Select(a => a.ToString()).ToList()
                    }
                };
            }
            ReturnArray<PlanSimpleInfo> rtn = Results(auth,
                    (head) =>
                        client.Campaigns_get(head, new CampaignsService.CampaignTypeGetInfoRequest
                        {
                            accountId = head.accountId,
                            filtering = filtering,
                            page = ddata.Page,
                            page_size = ddata.PageSize
                        }),
                    (data) =>
                    {
                        if (data == null || data.list == null)
                            return null;

                        List<PlanSimpleInfo> list = new List<PlanSimpleInfo>(data.list.Count);
                        foreach (var plan in data.list)
                        {
                            var adptor = new AdapterPlan(plan)
                            {
                                AccountId = auth.AccountId
                            };
                            // Each plan goes through the full adapter first, and the simple model
                            // is then taken from that result.
                            var pl = adptor.ToModel();

                            //数据适配

                            list.Add(new PlanSimpleInfo()
                            {
                                planId = pl.PlanId.Value,
                                planName = pl.PlanName,
                                pause = pl.Status.Value == 1,
                                status = StatusManager.ToDesc(EPlatform.Tencent, EMaterialType.Plan, pl.Status, EDevice.PC)
                            });
                        }
                        // The mapped array is returned as is, and these results are not written to
                        // the plan cache.
                        return list.ToArray();
                    });


            return rtn;
        }
        #endregion
    }
}
