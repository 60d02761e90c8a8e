/*
 * Static entry points for managing Baidu feed campaign plans per account: each one resolves an
 * Auth for the MediaBaiduFeed platform and hands it to an instance method on one shared Plan. The
 * instance methods call CampaignFeedService through the inherited Results helper, passing one
 * lambda that makes the remote call and another that maps each returned item into a local model.
 * After the call, Add and Edit write the mapped results to the local store through
 * DataManager.Methods, Delete writes when the call succeeded or returned items, and GetData writes
 * only when the auth's DataType is nonzero.
 */
using System;
using System.Linq;
using Prilarix.Common;
using QuaveNor.Baidu.Feed.Api;
using QuaveNor.Model;

namespace QuaveNor.Baidu.Feed
{
    public partial class Plan : BasicApiBaiduFeed
    {
        /// <summary>
        /// Shared instance that every static method routes through, so all of them use the one
        /// service created in the constructor.
        /// </summary>
        private static readonly Plan plan = new Plan();
        private readonly CampaignFeedService service;

        public Plan()
        {
            service = new CampaignFeedService();
        }
        public static ReturnArray<PlanBfInfo> List(long accountId, params long[] ldata) => plan.GetData(Auth.GetAuth(EPlatform.MediaBaiduFeed, accountId), ldata);
        public static ReturnArray<PlanSimpleInfo> SimpleList(long accountId)
            => plan.ToPlanSimpleInfos(Auth.GetAuth(EPlatform.MediaBaiduFeed, accountId));

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="planIds"></param>
        /// <returns></returns>
        public static ReturnArray<DeleteReturnItem> Delete(long accountId, params long[] planIds)
        {
            var auth = Auth.GetAuth(EPlatform.MediaBaiduFeed, accountId);
            // Each returned item is reduced to its campaignFeedId, which is then used to decide
            // which local records to remove.
            var r = plan.Results(auth, h => plan.service.deleteCampaignFeed(h, planIds), data => new DeleteReturnItem()
            {
                id = data.campaignFeedId
            });
            // The local store is only touched when the call returned data. On partial failure only
            // the ids the response lists are removed.
            long[] deleted = r.Status == EStatus.Success ? planIds : r.Datas?.Select(d => d.id).ToArray();
            // When the call failed and returned no items, deleted is null, the comparison is false
            // and the local store is left alone.
            if (deleted?.Length > 0)
            {
                DataManager.Methods.PlanInfo_Delete(auth, new PlanDelete()
                {
                    PlanIds = deleted
                });
            }

            return r;
        }

        /// <summary>
        /// 新增计划
        /// </summary>
        /// <returns></returns>
        public static ReturnArray<PlanBfInfo> Add(long accountId, params PlanBfEdit[] datas)
            => plan.AddCampaignFeed(Auth.GetAuth(EPlatform.MediaBaiduFeed, accountId), datas);

        /// <summary>
        /// 编辑计划
        /// </summary>
        /// <returns></returns>
        public static ReturnArray<PlanBfInfo> Edit(long accountId, params PlanBfEdit[] datas)
            => plan.UpdateCampaignFeed(Auth.GetAuth(EPlatform.MediaBaiduFeed, accountId), datas);

        #region Methods

        /// <summary>
        /// 计划新增
        /// </summary>
        /// <returns></returns>
        internal ReturnArray<PlanBfInfo> AddCampaignFeed(Auth a, PlanBfEdit[] datas)
        {
            // Each created item gets the caller's AccountId before conversion, so the stored
            // records carry the account they were added under.
            var rt = Results(a, head => service.addCampaignFeed(head, AdapterPlan.ToModel(datas)),
                data => new AdapterPlan(data) {AccountId = a.AccountId}.ToModel());
            // Only a non-empty result is written locally. A failed or empty response changes
            // nothing in the store.
            if (rt.Datas != null && rt.Datas.Length > 0)
            {
                DataManager.Methods.PlanInfo_AddArray(a, rt.Datas);
            }
            return rt;
        }

        /// <summary>
        /// 计划更新
        /// </summary>
        /// <returns></returns>
        internal ReturnArray<PlanBfInfo> UpdateCampaignFeed(Auth a, PlanBfEdit[] datas)
        {
            var rt = Results(a, head => service.updateCampaignFeed(head, AdapterPlan.ToModel(datas)),
                data =>
                {
                    if(data == null){
                        return null;
                    }
                    var p = new AdapterPlan(data).ToModel();
                    // Every edit request whose PlanId matches the returned id is checked. For
                    // example, an edit with EndTime 9999-12-31 makes the mapped model's EndTime
                    // 9999-01-01, whatever end time the response carried.
                    var planEdit = Array.FindAll(datas, w => w.PlanId == data.campaignFeedId);
                    if(planEdit != null){
                        foreach (var c in planEdit)
                        {
                            if (c.EndTime.HasValue)
                            {
                                if (c.EndTime.Value.ToString("yyyy-MM-dd").Equals("9999-12-31"))
                                {
                                    p.EndTime = new DateTime(9999, 1, 1);
                                }
                            }
                        }
                    }
                    return p;
                });
            // Updated models, including any adjusted EndTime, replace the local records only when
            // at least one item came back.
            if (rt.Datas != null && rt.Datas.Length > 0)
            {
                DataManager.Methods.PlanInfo_UpdateArray(a, rt.Datas);
            }
            return rt;
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="a"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        internal ReturnArray<PlanBfInfo> GetData(Auth a, params long[] datas)
        {
            // The requested ids are sent with a freshly constructed filter, so no filter fields
            // are set here. Null items in the response map to null.
            var rt = Results(a, head => service.getCampaignFeed(head, datas, new CampaignFeedService.CampaignFeedFilterType()),
                  data =>
                  {
                      if (data == null)
                      {
                          return null;
                      }
                      return new AdapterPlan(data) { AccountId = a.AccountId }.ToModel();
                  });
            // Fetched plans are stored locally only when the auth's DataType is nonzero. The same
            // call with DataType zero is a read that leaves the store unchanged.
            if (a.DataType != 0 && rt.Datas != null && rt.Datas.Length > 0)
            {
                DataManager.Methods.PlanInfo_AddArray(a, rt.Datas);
            }
            return rt;
        }


        internal ReturnArray<PlanSimpleInfo> ToPlanSimpleInfos(Auth auth)
        {
            // The given auth is rebuilt with DataOperation.Note for the same platform and account,
            // and no ids are passed.
            var res = GetData(Auth.GetAuth(auth.Plat, auth.AccountId, DataOperation.Note));
            return new ReturnArray<PlanSimpleInfo>().Add(res, (a) =>
            {
                // PlanId.Value throws if a fetched plan has no id, and a missing Status becomes an
                // empty string rather than a description.
                var pinfo = new PlanSimpleInfo() { planId = a.PlanId.Value, planName = a.PlanName, pause = a.Pause, status = a.Status == null ? "" : a.Status.Value.ToDesc() };
                return pinfo;
            });
        }
        #endregion
    }
}
