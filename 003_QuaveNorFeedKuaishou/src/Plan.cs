/*
 * Plan wraps the Kuaishou campaign endpoints behind static methods keyed by account id. Each
 * public method gets an Auth for the account and passes it to an instance Impl method on the
 * shared Instance. The Impl methods call a Campaign endpoint through Result or ResultArray and map
 * the response to PlanInfo. The public method then raises one of the static events with the mapped
 * data, so subscribers can mirror what the platform reported. UpdateHostingProject(long, PlanInfo)
 * is the exception: it calls no endpoint and only raises its event.
 */
using QuaveNor.Kuaishou.Campaign;
using QuaveNor.Feed.Kuaishou.Model;
using System.Linq;
using Prilarix.Common;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace QuaveNor.Feed.Kuaishou
{
    /// <summary>
    /// 计划
    /// </summary>
    public class Plan : BasicApi
    {
        /// <summary>
        /// Single shared object that lets the static API reach the instance Impl methods, which
        /// rely on the inherited Result and ResultArray.
        /// </summary>
        private static readonly Plan Instance = new Plan();

        #region 事件

        /// <summary>
        /// 获取计划发生事件（获取计划，相当于数据同步）
        /// </summary>
        public static event DataRoutedEventHandler<PlanInfo> ListEvent;
        /// <summary>
        /// 编辑计划发生事件
        /// </summary>
        public static event DataRoutedEventHandler<PlanInfo> EditEvent;
        /// <summary>
        /// 删除计划发生事件
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteEvent;
        /// <summary>
        /// 更新计划托管状态发生事件（相当于数据同步）
        /// </summary>
        public static event DataRoutedEventHandler<PlanInfo> UpdateHostingProjectEvent;
        /// <summary>
        /// 获取计划发生事件（相当于数据同步状态）
        /// </summary>
        public static int List(Auth auth, params PlanInfo[] datas)
        {
            // Null or empty input returns 0 without invoking handlers, and having no subscribers
            // also gives 0. With several handlers, the int returned is the last handler's value,
            // per multicast delegate rules.
            if (datas == null || datas.Length == 0) return 0;
            return ListEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 编辑计划事件
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int Edit(Auth auth, params PlanInfo[] datas)
        {
            // Same guard as List: nothing to report means no handler call and a result of 0.
            if (datas == null || datas.Length == 0) return 0;
            return EditEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 删除计划事件
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int Delete(Auth auth, params long[] datas)
        {
            // Unlike the other raisers, only null is rejected here, so an empty id array still
            // reaches DeleteEvent handlers.
            if (datas == null) return 0;
            return DeleteEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 更新托管状态事件
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int UpdateHostingProject(Auth auth, params PlanInfo[] datas)
        {
            // Null or empty input is skipped, but a one-element array holding a null PlanInfo
            // passes this guard.
            if (datas == null || datas.Length == 0) return 0;
            return UpdateHostingProjectEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion

        #region 接口
        /// <summary>
        /// 获取计划列表（数据同步会根据业务需求时常调用）
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="ldata"></param>
        /// <param name="toDB">是否保存到数据库</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> List(long accountId, PlanList ldata, bool toDB = true)
        {
            // This auth is used only for raising the event, while ListImpl receives its own
            // freshly obtained Auth.
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Read, 0);
            var result = Instance.ListImpl(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Read, 0), ldata);
            // Datas is null when the call failed or the response had no details. With toDB false
            // the page is returned without raising ListEvent.
            if (result.Datas != null && toDB) List(auth, result.Datas);
            return result;
        }


        /// <summary>
        /// Returns every plan of the account in reduced form, gathered page by page. No event is
        /// raised, so nothing is synced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanSimpleInfo> SimpleList(long accountId)
        {
            Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Read, 0); return Instance.SimpleListImpl(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Read, 0));
        }

        /// <summary>
        /// 创建计划
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<PlanInfo> Add(long accountId, PlanEdit data)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Read, 0);
            var result = Instance.AddImpl(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Read, 0), data);
            // A created plan is raised through ListEvent rather than EditEvent, and only when both
            // the status is Success and Data is present.
            if (result.Status == EStatus.Success && result.Data != null) List(auth, result.Data);
            return result;
        }

        /// <summary>
        /// 修改计划
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<PlanInfo> Edit(long accountId, PlanEdit data)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Read, 0);
            var result = Instance.EditImpl(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Read, 0), data);
            // Unlike Add, only a non-null Data is checked before EditEvent fires, not the Status.
            if (result.Data != null) Edit(auth, result.Data);
            return result;
        }


        /// <summary>
        /// 修改托管状态 
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateHostingProject(long accountId, PlanInfo data)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Read, 0);
            // No platform call happens here; the given plan is only wrapped in a one-element array
            // and handed to UpdateHostingProjectEvent subscribers.
            UpdateHostingProject(auth, new[] { data });
        }

        /// <summary>
        /// 编辑计划【包括修改状态 和 删除】
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="datas"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditPutStatus(long accountId, long[] datas, EPutStatus status)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Read, 0);
            var result = Instance.EditPutStatusImpl(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Read, 0), datas, status);
            // For statuses other than Delete, the PlanInfo items built by EditPutStatusImpl carry
            // only AccountId, PlanId and Pause, and they go to EditEvent.
            if (result.Datas != null)
            {
                // On delete the ids the platform echoed back are passed on, so only confirmed ids
                // are removed locally. No ids back raises no DeleteEvent, as an empty list would
                // clear every local plan. The event only fires when the platform returned some
                // data.
                if (status == EPutStatus.Delete) { if (result.Datas.Length > 0) Delete(auth, result.Datas.Select(o => o.PlanId.Value).ToArray()); }//删除
                else Edit(auth, result.Datas);//编辑状态
            }
            return result;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<DeleteReturnItem> Delete(long accountId, PlanDelete ddata)
        {
            // Deletion reuses the status endpoint with EPutStatus.Delete. Unlike EditPutStatus,
            // this path raises no DeleteEvent.
            var result = Instance.EditPutStatusImpl(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Read, 0), ddata.PlanIds, EPutStatus.Delete);
            var r = new ReturnArray<DeleteReturnItem>();
            // The response envelope is copied field by field because the item type changes from
            // PlanInfo to DeleteReturnItem.
            r.Code = result.Code;
            r.Fails = result.Fails;
            r.Message = result.Message;
            r.Status = result.Status;
            // PlanId.Value is always set on these items, since EditPutStatusImpl fills it from
            // each returned campaign id.
            r.Datas = result.Datas == null ? null : result.Datas.Select(o => new DeleteReturnItem() { Id = o.PlanId.Value }).ToArray();
            return r;
        }
        #endregion

        #region Impl
        /// <summary>
        /// 获取计划
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ldata"></param>
        /// <returns></returns>
        internal ReturnArray<PlanInfo> ListImpl(Auth auth, PlanList ldata)
        {
            // Page and PageSize are passed through unchanged, and ldata.Id goes to campaign_id.
            return ResultArray(auth, () => QuaveNor.Kuaishou.Campaign.List.Post(auth, new QuaveNor.Kuaishou.Campaign.List.Model() { advertiser_id = auth.AccountId, campaign_id = ldata.Id, page = ldata.Page, page_size = ldata.PageSize }),
                 data =>
                 {
                     // A missing response or missing details gives null rather than an empty
                     // array, which the public List treats as nothing to sync.
                     if (data == null || data.details == null) return null;
                     return data.details.Select(o =>
                     {
                         var p = o.ToInfo();
                         // AccountId is stamped from auth after ToInfo on every converted item, so
                         // all items carry the queried advertiser.
                         p.AccountId = auth.AccountId;
                         return p;
                     }).ToArray();
                 });
        }
        internal ReturnArray<PlanSimpleInfo> SimpleListImpl(Auth auth)
        {
            // GetByPage calls ListImpl with a page size of 100 and no campaign id. A null Status
            // maps to the description of EPlanStatus.Unknown.
            return new ReturnArray<PlanSimpleInfo>().Add(OperManager.GetByPage<PlanInfo>((page, pageSize) => ListImpl(auth, new PlanList() { Page = page, PageSize = pageSize }), 100), o => new PlanSimpleInfo()
            {
                planId = o.PlanId.Value,
                planName = o.PlanName,
                pause = o.Pause,
                status = o.Status == null ? EPlanStatus.Unknown.ToDesc() : o.Status.Value.ToDesc()
            });
        }

        /// <summary>
        /// 添加计划
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="edata"></param>
        /// <returns></returns>
        internal Return<PlanInfo> AddImpl(Auth auth, PlanEdit edata)
        {
            // The request model comes from edata.ToModel(), and the reply is reduced to the new
            // campaign id.
            return Result(auth, () => QuaveNor.Kuaishou.Campaign.Create.Post(auth, edata.ToModel()),
               data =>
               {
                   if (data != null)
                   {
                       // The returned plan is rebuilt from the request data, so apart from PlanId
                       // it reflects what was sent, not what the platform stored.
                       var info = edata.ToInfo();
                       info.PlanId = data.campaign_id;
                       return info;
                   }
                   return null;
               });
        }

        /// <summary>
        /// 修改计划
        /// </summary>
        /// <param name="o"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        internal Return<PlanInfo> EditImpl(Auth o, PlanEdit p)
        {
            // Same shape as AddImpl, but against the Update endpoint.
            return Result(o, () => QuaveNor.Kuaishou.Campaign.Update.Post(o, p.ToModel()),
                data =>
                {
                    if (data != null)
                    {
                        var info = p.ToInfo();
                        // PlanId is overwritten with the id the platform echoes back, even if p
                        // already carried one.
                        info.PlanId = data.campaign_id;
                        return info;
                    }
                    return null;
                });
        }
        /// <summary>
        /// 更新计划状态
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        internal ReturnArray<PlanInfo> EditPutStatusImpl(Auth auth, long[] datas, EPutStatus status)
        {
            // put_status is sent as the numeric value of the EPutStatus member, and all ids go in
            // one request.
            return ResultArray(auth, () => QuaveNor.Kuaishou.Campaign.Update.Status.Post(auth, new QuaveNor.Kuaishou.Campaign.Update.Status.Model() { advertiser_id = auth.AccountId, campaign_ids = datas, put_status = (int)status }),
                data =>
                {
                    // Only ids the platform returns become items. Pause is false only for Enable
                    // and true for every other status, Delete included. For example, ids [5, 7]
                    // with Enable give two items with Pause false.
                    if (data != null && data.campaign_ids != null) return data.campaign_ids.Select(o => new PlanInfo() { AccountId = auth.AccountId, PlanId = o, Pause = status == EPutStatus.Enable ? false : true }).ToArray();
                    return null;
                });
        }
        #endregion
    }
}
