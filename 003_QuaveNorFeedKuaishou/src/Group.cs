/*
 * Calls the Kuaishou unit create, update, list, status and OCPC conversion-info endpoints for an
 * account and turns their responses into GroupInfo and DeepConvInfo models. Each public accountId
 * method resolves an Auth and calls an internal NotEvent method on the shared instance. That
 * method hands the request and a response mapper to the inherited Result or ResultArray helper.
 * The mapped data then goes to a public Auth overload, which raises a static event so subscribers
 * can record it and returns the handler's int, or 0 with no subscriber. Delete with a GroupDelete
 * never raises an event, and List skips it when dType is None.
 */
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QuaveNor.Feed.Kuaishou
{
    /// <summary>
    /// Inherits the Result and ResultArray helpers from BasicApi, which every NotEvent method below
    /// relies on to run the call and map the response.
    /// </summary>
    public class Group : BasicApi
    {
        /// <summary>
        /// Single shared instance through which the static API reaches the inherited instance
        /// helpers.
        /// </summary>
        static Group instance = new Group();
        /// <summary>
        /// 被编辑后的事件，一般用于扩展插件数据类，返回int类型表示预处理成功（1是成功，0是没预处理）- 参数：授权对象，编辑对象
        /// </summary>
        public static event DataRoutedEventHandler<GroupInfo> EditEvent;
        /// <summary>
        /// 被查询后的事件，一般用于扩展插件数据类，返回int类型表示预处理成功（1是成功，0是没预处理）- 参数：授权对象，数组数据
        /// </summary>
        public static event DataRoutedEventHandler<GroupInfo> ListEvent;
        /// <summary>
        /// 被修改开关状态后的事件，一般用于扩展插件数据类，返回int类型表示预处理成功（1是成功，0是没预处理） - 参数：授权对象，数据
        /// </summary>
        public static event DataRoutedEventHandler<GroupInfo> EditPutStatusEvent;
        /// <summary>
        /// 深度转化类型列表事件，一般用于扩展插件数据类，返回int类型表示预处理成功（1是成功，0是没预处理！） - 参数：授权对象，数据表
        /// </summary>
        public static event DataRoutedEventHandler<DeepConvInfo> ListDeepConvInfoEvent;
        /// <summary>
        /// 被删除后的事件，一般用于扩展插件数据类，返回int类型表示预处理成功（1是成功，0是没预处理） - 参数：授权对象，删除的数据
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteEvent;
        /// <summary>
        /// 被定向参考方案删除后的事件，一般用于扩展插件数据类，返回int类型表示预处理成功（1是成功，0是没预处理）
        /// </summary>
        public static event DataRoutedEventHandler DeleteTargetingEvent;
        /// <summary>
        /// 写入新增的数据，将返回结果录用
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="data">新增参数</param>
        /// <returns>返回的结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<GroupInfo> Add(long accountId, GroupEdit data)
        {
            // This Auth is the one handed to the event overload; the request itself is made with a
            // separately resolved Auth for the same account and operation, a pattern repeated in
            // the other accountId methods.
            Auth auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Edit, 0);
            Return<GroupInfo> r = instance.AddNotEvent(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Edit, 0), data);
            // Only a successful create with mapped data is reported, and it goes out through
            // ListEvent rather than EditEvent, wrapped as a one-element params array.
            if (r.Status == EStatus.Success && r.Data != null)
            {
                List(auth, r.Data);
            }
            return r;
        }
        /// <summary>
        /// 修改数据，将返回结果录用
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="data">修改的数据参数</param>
        /// <returns>返回的结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<GroupInfo> Edit(long accountId, GroupEdit data)
        {
            Auth auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Edit, 0);
            Return<GroupInfo> r = instance.EditNotEvent(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Edit, 0), data);
            // Unlike Add, the status is not checked here, so any non-null Data raises EditEvent.
            if (r.Data != null)
            {
                Edit(auth, r.Data);
            }
            return r;
        }
        /// <summary>
        /// 修改推广开关状态（色投放开关）
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="datas">要修改的广告组ID数组</param>
        /// <param name="status">修改的状态</param>
        /// <returns>返回的结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<GroupInfo> EditPutStatus(long accountId, long[] datas, EPutStatus status)
        {
            Auth auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Edit, 0);
            ReturnArray<GroupInfo> r = instance.EditPutStatusNotEvent(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Edit, 0), datas, status);
            if (r.Datas != null)
            {
                // A delete status reports the ids the platform returned through DeleteEvent, so
                // only confirmed ids are reported. None returned raises no DeleteEvent, as an
                // empty list would clear every local unit.
                if (status == EPutStatus.Delete)
                {
                    if (r.Datas.Length > 0)
                    {
                        Delete(auth, r.Datas.Select(o => o.GroupId.Value).ToArray());
                    }
                }
                else
                {
                    // For any status other than Delete, even an empty echo is passed on, because
                    // EditPutStatus(Auth, ...) stops only on null.
                    EditPutStatus(auth, r.Datas);
                }
            }
            return r;
        }
        /// <summary>
        /// 获取列表，将会返回列表数据
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="ldata">搜索的参数</param>
        /// <param name="dType">列表索引，如果类型为None,就不触发事件和录用数据了</param>
        /// <returns>返回的结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<GroupInfo> List(long accountId, GroupList ldata, DataOperation dType = DataOperation.Index)
        {
            // The Auth is resolved with DataOperation.Edit whatever dType is; dType only decides
            // whether ListEvent fires.
            Auth auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Edit, 0);
            ReturnArray<GroupInfo> r = instance.ListNotEvent(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Edit, 0), ldata);
            // A null Datas, which ListNotEvent's mapper gives when the response or its details are
            // missing, raises nothing.
            if (dType != DataOperation.None && r.Datas != null)
            {
                List(auth, r.Datas);
            }
            return r;
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="ddata">要删除的广告组ID列表</param>
        /// <returns>返回的结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<DeleteReturnItem> Delete(long accountId, GroupDelete ddata)
        {
            // Deletion reuses the status endpoint with EPutStatus.Delete and skips DeleteEvent;
            // the route that raises DeleteEvent is EditPutStatus with EPutStatus.Delete.
            ReturnArray<GroupInfo> r = instance.EditPutStatusNotEvent(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Edit, 0), ddata.GroupIds, EPutStatus.Delete);
            ReturnArray<DeleteReturnItem> rr = new ReturnArray<DeleteReturnItem>();
            rr.Code = r.Code;
            rr.Fails = r.Fails;
            rr.Message = r.Message;
            rr.Status = r.Status;
            // Each echoed id becomes a DeleteReturnItem; for example unit_ids [5, 7] give items
            // with Id 5 and 7, and an empty echo gives an empty array rather than null.
            rr.Datas = r.Datas == null ? null : r.Datas.Select(o => new DeleteReturnItem() { Id = o.GroupId.Value }).ToArray();
            return rr;
        }
        /// <summary>
        /// 获取深度优化转化目标
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="appId">App来源ID</param>
        /// <param name="planType">计划方式</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<DeepConvInfo> ListDeepConvInfo(long accountId, long? appId, EPlanType planType)
        {
            Auth auth = Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Edit, 0);
            Return<DeepConvInfo> r = instance.ListDeepConvInfoNotEvent(Auth.GetAuth(EPlatform.Kuaishou, accountId, DataOperation.Edit, 0), appId, planType);
            // The single DeepConvInfo reaches ListDeepConvInfoEvent as a one-element params array.
            if (r.Data != null)
            {
                ListDeepConvInfo(auth, r.Data);
            }
            return r;
        }


        /// <summary>
        /// 录用新增数据
        /// </summary>
        /// <param name="auth">授权对象</param>
        /// <param name="datas">列表数据</param>
        /// <returns>成功录用的数量</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int List(Auth auth, params GroupInfo[] datas)
        {
            // Null or empty input returns 0 without raising the event; with several subscribers, a
            // multicast invoke returns only the last handler's result.
            if (datas == null || datas.Length == 0) return 0;
            return ListEvent?.Invoke(auth, datas) ?? 0;
        }
        /// <summary>
        /// 录用编辑数据
        /// </summary>
        /// <param name="auth">授权对象</param>
        /// <param name="datas">列表数据</param>
        /// <returns>成功录用的数量</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Edit(Auth auth, params GroupInfo[] datas)
        {
            // Same guard as List: null or empty input yields 0 and no EditEvent.
            if (datas == null || datas.Length == 0) return 0;
            return EditEvent?.Invoke(auth, datas) ?? 0;
        }
        /// <summary>
        /// 录用编辑推广开关
        /// </summary>
        /// <param name="auth">授权对象</param>
        /// <param name="datas">列表数据</param>
        /// <returns>成功录用的数量</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int EditPutStatus(Auth auth, params GroupInfo[] datas)
        {
            // Only null is rejected here, so an empty array still reaches EditPutStatusEvent,
            // which happens when the status endpoint echoes no ids for a non-delete status.
            if (datas == null) return 0;
            return EditPutStatusEvent?.Invoke(auth, datas) ?? 0;
        }
        /// <summary>
        /// 录用按转换类型出的转换维度信息
        /// </summary>
        /// <param name="auth">授权对象</param>
        /// <param name="datas">列表数据</param>
        /// <returns>成功录用的数量</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ListDeepConvInfo(Auth auth, params DeepConvInfo[] datas)
        {
            // Only null short-circuits; an empty array still raises ListDeepConvInfoEvent.
            if (datas == null) return 0;
            return ListDeepConvInfoEvent?.Invoke(auth, datas) ?? 0;
        }
        /// <summary>
        /// 录用删除
        /// </summary>
        /// <param name="auth">授权对象</param>
        /// <param name="datas">广告组ID列表</param>
        /// <returns>成功录用的数量</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(Auth auth, params long[] datas)
        {
            // Only null short-circuits, so an empty id array would reach DeleteEvent;
            // EditPutStatus(long, ...) checks the length before calling this.
            if (datas == null) return 0;
            return DeleteEvent?.Invoke(auth, datas) ?? 0;
        }
        /// <summary>
        /// 记录被定向参考方案删除的，只有被参考方案在线才会删除的方案
        /// </summary>
        /// <param name="auth">授权对象</param>
        /// <returns>成功录用的数量</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteTargeting(Auth auth)
        {
            // Carries no payload beyond the Auth; the result is 0 when nothing is subscribed.
            return DeleteTargetingEvent?.Invoke(auth) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<GroupInfo> AddNotEvent(Auth auth, GroupEdit data)
        {
            // The request comes from data.ToCreateReq(). The result is rebuilt from the submitted
            // GroupEdit via ToInfo, and only unit_id is taken from the response, so other fields
            // reflect what was sent, not what the platform returned.
            return Result<QuaveNor.Kuaishou.Unit.Create.Data, GroupInfo>(auth, () => QuaveNor.Kuaishou.Unit.Create.Post(auth, data.ToCreateReq()),
                d =>
                {
                    if (d != null)
                    {
                        GroupInfo rd = data.ToInfo();
                        rd.GroupId = d.unit_id;
                        return rd;
                    }
                    return null;
                });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<GroupInfo> EditNotEvent(Auth auth, GroupEdit data)
        {
            // Mirrors AddNotEvent on the update endpoint: the returned GroupInfo is the submitted
            // edit plus the response's unit_id, and a null response maps to null Data.
            return Result<QuaveNor.Kuaishou.Unit.Update.Data, GroupInfo>(auth, () => QuaveNor.Kuaishou.Unit.Update.Post(auth, data.ToUpdateReq()),
                d =>
                {
                    if (d != null)
                    {
                        GroupInfo rd = data.ToInfo();
                        rd.GroupId = d.unit_id;
                        return rd;
                    }
                    return null;
                });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<GroupInfo> ListNotEvent(Auth auth, GroupList ldata)
        {
            // Filters map straight across: advertiser from the Auth's AccountId, campaign from
            // PlanId, and unit ids, page and page size from the GroupList; each detail row is
            // converted by ToGroupInfo.
            return ResultArray<QuaveNor.Kuaishou.Unit.List.Data, GroupInfo>(auth, () => QuaveNor.Kuaishou.Unit.List.Post(auth, new QuaveNor.Kuaishou.Unit.List.Model()
            {
                advertiser_id = auth.AccountId,
                campaign_id = ldata.PlanId,
                unit_ids = ldata.Ids,
                page = ldata.Page,
                page_size = ldata.PageSize,
            }), r => r == null || r.details == null ? null : r.details.Select(d => d.ToGroupInfo()).ToArray());

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<GroupInfo> EditPutStatusNotEvent(Auth auth, long[] datas, EPutStatus status)
        {
            // put_status is sent as the enum's integer value, and the mapper builds minimal
            // GroupInfo objects that hold only GroupId and Pause for the echoed unit_ids.
            return ResultArray<QuaveNor.Kuaishou.Unit.Update.Status.Data, GroupInfo>(auth, () => QuaveNor.Kuaishou.Unit.Update.Status.Post(auth, new QuaveNor.Kuaishou.Unit.Update.Status.Model()
            {
                advertiser_id = auth.AccountId,
                unit_ids = datas,
                put_status = (int)status
            }), d =>
            {
                // A missing response or id list maps to an empty array instead of null, so
                // EditPutStatus and Delete see non-null Datas in that case.
                if (d == null || d.unit_ids == null) return new GroupInfo[0];
                // Pause is false only for Enable; every other status, Delete included, marks the
                // unit paused. For example, Enable with unit_ids [3] gives GroupId 3 with Pause
                // false.
                return d.unit_ids.Select(id => new GroupInfo() { GroupId = id, Pause = status == EPutStatus.Enable ? false : true }).ToArray();
            });
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<DeepConvInfo> ListDeepConvInfoNotEvent(Auth auth, long? appId, EPlanType planType)
        {
            // campaign_type carries the EPlanType as its integer value, and app_id passes through
            // as given, null included.
            return Result<QuaveNor.Kuaishou.Unit.Ocpc.ConversionInfos.Data, DeepConvInfo>(auth, () => QuaveNor.Kuaishou.Unit.Ocpc.ConversionInfos.Post(auth, new QuaveNor.Kuaishou.Unit.Ocpc.ConversionInfos.Model()
            {
                advertiser_id = auth.AccountId,
                app_id = appId,
                campaign_type = (int)planType
            }), d =>
            {
                if (d == null) return null;
                // AppId and PlanType are copied from the arguments, not the response, so the
                // result records which query produced it. The flags copy one to one, and a null
                // deep_conversion_types list stays null.
                return new DeepConvInfo()
                {
                    AppId = appId,
                    PlanType = planType,

                    IsActivate = d.is_activate,
                    IsFormSubmit = d.is_form_submit,
                    IsCreditGrant = d.is_credit_grant,
                    IsPurchase = d.is_purchase,
                    IsWanJian = d.is_wan_jian,
                    IsValidClue = d.is_valid_clue,
                    IsFirstdayRoi = d.is_firstday_roi,
                    IsRegister = d.is_register,
                    IsOrderSubmit = d.is_order_submit,
                    IsAddWechat = d.is_add_wechat,
                    IsAppInvoked = d.is_app_invoked,
                    IsMultiConversion = d.is_multi_conversion,
                    IsAdWatchTimes = d.is_ad_watch_times,
                    IsOrderPaied = d.is_order_paied,
                    DeepConversionTypes = d.deep_conversion_types == null ? null : d.deep_conversion_types.Select(o => new DeepConvItem
                    {
                        DeepConversionType = o.deep_conversion_type,
                        Desc = o.desc
                    }).ToArray()
                };
            });
        }
    }
}
