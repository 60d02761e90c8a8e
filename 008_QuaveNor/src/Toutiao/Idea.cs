/*
 * Wraps the Toutiao creative endpoints of CreativeService for one advertiser account. Public
 * static methods either resolve an Auth for the account or go through OperManager.BatchOper,
 * naming the platform, material and operation kind. Both routes forward to private instance
 * methods on one shared Idea instance. Those methods build request objects and call the service
 * through the inherited Result/Results helpers, with a lambda that maps the response into
 * IdeaTtInfo models through the AdapterIdea classes. Most of them then mirror successful results
 * into the local store through DataManager.Methods. Batch create and edit paths send one request
 * per edit and fold the outcomes into a ReturnArray whose Fails carry each failed input index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor.Model;
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Api;
using static QuaveNor.Toutiao.Api.CreativeService;
using System.Runtime.CompilerServices;

namespace QuaveNor.Toutiao
{
    public partial class Idea : BasicApiToutiao
    {
        /// <summary>
        /// The single shared instance that every static entry point calls into; it and its Services
        /// client are created once with the class, and the account comes in through each call's
        /// Auth.
        /// </summary>
        static readonly Idea idea = new Idea();
        /// <summary>
        /// Client for the creative endpoints; every private method below reaches the API only
        /// through it.
        /// </summary>
        readonly CreativeService Services = new CreativeService();
        /// <summary>
        /// The EDataType store mode, Insert by default, is cast by value to DataOperation before
        /// the auth lookup, and CreativeV2 does the listing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<IdeaTtInfo> List(long accountId, IdeaTtList ddata, EDataType dType = EDataType.Insert)
            => idea.CreativeV2(Auth.GetAuth(EPlatform.Tt, accountId, (DataOperation)dType), ddata);
        /// <summary>
        /// BatchOper receives the edits with CreativeCreateV2New as the worker, tagged as an Idea
        /// Add; that worker calls the API and writes the results to the store.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<IdeaTtInfo> Add(long accountId, IdeaTtEdit[] datas)
            => OperManager.BatchOper<IdeaTtEdit, IdeaTtInfo>(EPlatform.Tt, accountId, datas, idea.CreativeCreateV2New, EMaterialType.Idea, EOperationType.Add);
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<IdeaTtInfo> Edit(long accountId, IdeaTtEdit[] datas)
            => OperManager.BatchOper<IdeaTtEdit, IdeaTtInfo>(EPlatform.Tt, accountId, datas, idea.CreativeUpdateV2New, EMaterialType.Idea, EOperationType.Update);
        /// <summary>
        /// Deletion goes through the first status endpoint with the status the caller passes, under
        /// the Delete operation kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<IdeaTtInfo> Delete(long accountId, long[] ideaIds, EOptStatus status)
            => OperManager.BatchOper<long, IdeaTtInfo>(EPlatform.Tt, accountId, ideaIds, (au, edits) => idea.CreativeUpdateStatus(au, ideaIds, status), EMaterialType.Idea, EOperationType.Delete);
        /// <summary>
        /// Uses update_status, which on a delete status removes the ids from the local store;
        /// UpdateStatusV2 below uses update_status_v2, which stores every status as an update.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<IdeaTtInfo> UpdateStatus(long accountId, long[] datas, EOptStatus status)
            => OperManager.BatchOper<long, IdeaTtInfo>(EPlatform.Tt, accountId, datas, (au, edits) => idea.CreativeUpdateStatus(au, edits, status), EMaterialType.Idea, EOperationType.UpdateOther);
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<IdeaTtInfo> UpdateStatusV2(long accountId, long[] datas, EOptStatus status)
            => OperManager.BatchOper<long, IdeaTtInfo>(EPlatform.Tt, accountId, datas, (au, edits) => idea.CreativeUpdateStatusV2(au, edits, status), EMaterialType.Idea, EOperationType.UpdateOther);
        /// <summary>
        /// Reads the creative record of one plan, ddata.PlanId, through read_v2; it is stored
        /// unless the mode resolves to Select.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<IdeaTtInfo> ListReadV2(long accountId, IdeaTtList ddata, EDataType dType = EDataType.Insert)
            => idea.CreativeReadV2New(Auth.GetAuth(EPlatform.Tt, accountId, (DataOperation)dType), ddata);
        // 065 EasyCopyHelper deletes a creative with the account's edit auth it already holds.
        public static ReturnArray<IdeaTtInfo> DeleteIdea(Auth auth, long[] ideaIds)
            => idea.CreativeUpdateStatus(auth, ideaIds, EOptStatus.delete);
        // The copy screens (065 ModuleCopy, EasyCopyHelper) pass the store mode as a DataOperation, whose first values are EDataType's.
        public static ReturnArray<IdeaTtInfo> List(long accountId, IdeaTtList ddata, DataOperation dType)
            => idea.CreativeV2(Auth.GetAuth(EPlatform.Tt, accountId, dType), ddata);
        /// <summary>
        /// Read counterpart of the DataOperation List overload above, passing the mode through
        /// unchanged.
        /// </summary>
        public static Return<IdeaTtInfo> ListReadV2(long accountId, IdeaTtList ddata, DataOperation dType)
            => idea.CreativeReadV2New(Auth.GetAuth(EPlatform.Tt, accountId, dType), ddata);
        /// <summary>
        /// Material and reject-reason reads resolve the account's Auth without a store mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<IdeaTtInfo> ListMaterialRead(long accountId, IdeaList ddata)
            => idea.CreativeMaterialRead(Auth.GetAuth(EPlatform.Tt, accountId), ddata);
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<IdeaTtInfo> ListRejectReason(long accountId, IdeaList ddata)
            => idea.CreativeRejectReason(Auth.GetAuth(EPlatform.Tt,accountId), ddata);
        /// <summary>
        /// Custom creation reports only the new id and the plan id, and writes nothing to the local
        /// store; EditCustom stores the edited values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<IdeaTtInfo> AddCustom(long accountId, IdeaTtEdit[] datas)
            => OperManager.BatchOper<IdeaTtEdit, IdeaTtInfo>(EPlatform.Tt, accountId, datas, idea.CustomCreativeCreateV2, EMaterialType.Idea, EOperationType.Add);
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<IdeaTtInfo> EditCustom(long accountId, IdeaTtEdit[] datas)
            => OperManager.BatchOper<IdeaTtEdit, IdeaTtInfo>(EPlatform.Tt, accountId, datas, idea.CustomCreativeUpdateV2, EMaterialType.Idea, EOperationType.Update);
        /// <summary>
        /// Procedural create and edit ignore the response body, so their results carry only the
        /// plan id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<IdeaTtInfo> AddProcedural(long accountId, IdeaTtEdit[] datas)
            => OperManager.BatchOper<IdeaTtEdit, IdeaTtInfo>(EPlatform.Tt, accountId, datas, idea.ProceduralCreativeCreate, EMaterialType.Idea, EOperationType.Add);
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<IdeaTtInfo> EditProcedural(long accountId, IdeaTtEdit[] datas)
            => OperManager.BatchOper<IdeaTtEdit, IdeaTtInfo>(EPlatform.Tt, accountId, datas, idea.ProceduralCreativeUpdate, EMaterialType.Idea, EOperationType.Update);

        /// <summary>
        /// Sends one create_v2 request per edit, in order, so a failing item does not stop later
        /// ones. For example, three edits where the second is rejected give Datas with two models,
        /// Fails with one entry whose Postion is 1, and status PartSuccess. Postion indexes into
        /// edits while Datas is compacted, so the two arrays' indexes do not line up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ReturnArray<IdeaTtInfo> CreativeCreateV2New(Auth auth, IdeaTtEdit[] edits)
        {
            var re = new ReturnArray<IdeaTtInfo>();
            var fails = new List<Fail>();
            var datas = new List<IdeaTtInfo>();
            for (int i = 0; i < edits.Length; i++)
            {
                var ideaEdit = AdapterIdea.ToCreateReq(edits[i]);
                var ret = Result(auth, (head) => Services.create_v2(head, ideaEdit), (data) => new AdapterIdea4(data).ToModel());
                if (ret.Status == EStatus.Success)
                    datas.Add(ret.Data);
                else
                    fails.Add(new Fail { Code = ret.Code, Postion = i, Message = ret.Message });
            }
            // No failures gives Success, which includes an empty edits array; failures alongside
            // at least one success give PartSuccess, and only failures give Fail.
            if (fails.Count > 0)
                re.Status = datas.Count > 0 ? EStatus.PartSuccess : EStatus.Fail;
            else
                re.Status = EStatus.Success;
            re.Datas = datas.ToArray();
            re.Fails = fails.ToArray();
            // Only successful models are added to the store, and the store call is skipped when
            // none succeeded.
            if (re.Datas != null && re.Datas.Length > 0)
            {
                DataManager.Methods.Plan_IdeaInfo_AddArray(auth, re.Datas);
            }
            return re;
        }
        /// <summary>
        /// Same per-edit loop and status rules as CreativeCreateV2New, but against update_v2 with
        /// AdapterIdea5 mapping, and successes go through the plan-level update call instead of the
        /// add call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ReturnArray<IdeaTtInfo> CreativeUpdateV2New(Auth auth, IdeaTtEdit[] edits)
        {
            var re = new ReturnArray<IdeaTtInfo>();
            var fails = new List<Fail>();
            var datas = new List<IdeaTtInfo>();
            for (int i = 0; i < edits.Length; i++)
            {
                var ideaEdit = AdapterIdea.ToUpdateReq(edits[i]);
                var ret = Result(auth, (head) => Services.update_v2(head, ideaEdit), (data) => new AdapterIdea5(data).ToModel());
                if (ret.Status == EStatus.Success)
                    datas.Add(ret.Data);
                else
                    fails.Add(new Fail { Code = ret.Code, Postion = i, Message = ret.Message });
            }
            if (fails.Count > 0)
                re.Status = datas.Count > 0 ? EStatus.PartSuccess : EStatus.Fail;
            else
                re.Status = EStatus.Success;
            re.Datas = datas.ToArray();
            re.Fails = fails.ToArray();
            if (re.Datas != null && re.Datas.Length > 0)
            {
                DataManager.Methods.Plan_IdeaInfo_UpdateArray(auth, re.Datas);
            }
            return re;
        }
        /// <summary>
        /// Sends the ids held by an IdeaDelete with the delete status.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ReturnArray<IdeaTtInfo> CreativeUpdateStatus(Auth auth, IdeaDelete data)
        {
            return CreativeUpdateStatus(auth, data.IdeaIds, EOptStatus.delete);
        }
        /// <summary>
        /// All ids go in one request, and the local store changes only when the returned status is
        /// Success. It then covers every requested id, not only the ids the response lists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ReturnArray<IdeaTtInfo> CreativeUpdateStatus(Auth auth, long[] datas, EOptStatus status)
        {
            // The status is sent as its API name. Each returned id becomes a model whose OptStatus
            // is found by casting status to EIdeaOperateStatus by number, then parsing that
            // member's name into QuaveNor.EIdeaOperateStatus, so the target enum needs a member of
            // the same name. A null response or null id list maps to an empty array, not null.
            var ret = Results(auth, (head) => Services.update_status(head, new CreativeUpdateStatusReq 
            { 
                advertiser_id = auth.AccountId, 
                creative_ids = new List<long>(datas), 
                opt_status = status.ApiName()
            }), (data) => data?.creative_ids?.Select(a => new IdeaTtInfo
            {
                IdeaId = a,
                OptStatus = EnumHelper.Parse<QuaveNor.EIdeaOperateStatus>(((EIdeaOperateStatus)status).ToString())
            }).ToArray() ?? new IdeaTtInfo[0]);
            if (ret.Status == EStatus.Success)
            {
                // A delete status removes the ids from the store; any other status writes a
                // minimal model holding only account, id and the new OptStatus.
                if (status == EOptStatus.delete)
                    DataManager.Methods.IdeaInfo_Delete(auth, new IdeaDelete { IdeaIds = datas });
                else
                    DataManager.Methods.Plan_IdeaInfo_UpdateArray(auth, datas.Select(a => new IdeaTtInfo
                    {
                        AccountId = auth.AccountId,
                        IdeaId = a,
                        OptStatus = EnumHelper.Parse<QuaveNor.EIdeaOperateStatus>(((EIdeaOperateStatus)status).ToString())
                    }).ToArray());
            }
            return ret;
        }
        /// <summary>
        /// Variant on update_status_v2, whose response lists the accepted ids under success; a null
        /// body or list again maps to an empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ReturnArray<IdeaTtInfo> CreativeUpdateStatusV2(Auth auth, long[] datas, EOptStatus status)
        {
            var ret = Results(auth, (head) => Services.update_status_v2(head, new CreativeUpdateStatusReq
            {
                advertiser_id = auth.AccountId,
                creative_ids = new List<long>(datas),
                opt_status = status.ApiName()
            }), (data) =>
            {
                return data?.success?.Select(a => new IdeaTtInfo
                {
                    IdeaId = a,
                    OptStatus = EnumHelper.Parse<QuaveNor.EIdeaOperateStatus>(((EIdeaOperateStatus)status).ToString())
                }).ToArray() ?? new IdeaTtInfo[0];
            });
            // There is no delete branch here: every status, delete included, is written as an
            // OptStatus update for all requested ids.
            if (ret.Status == EStatus.Success)
            {
                DataManager.Methods.Plan_IdeaInfo_UpdateArray(auth, datas.Select(a => new IdeaTtInfo
                {
                    AccountId = auth.AccountId,
                    IdeaId = a,
                    OptStatus = EnumHelper.Parse<QuaveNor.EIdeaOperateStatus>(((EIdeaOperateStatus)status).ToString())
                }).ToArray());
            }
            return ret;
        }
        /// <summary>
        /// Fetches one page of creatives and refreshes their status fields in the local store.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ReturnArray<IdeaTtInfo> CreativeV2(Auth auth, IdeaTtList ddata)
        {
            CreativeGetFilter filtering = null;
            // A filter is sent only when a plan id or at least one creative id is given; otherwise
            // filtering stays null and the page covers the whole account. Example: PlanId null
            // with Ids empty sends no filter, while PlanId 5 with Ids null filters on ad_id 5 with
            // creative_ids null.
            if (ddata.PlanId != null || (ddata.Ids != null && ddata.Ids.Length > 0))
            {
                filtering = new CreativeGetFilter
                {
                    ad_id = ddata.PlanId,
                    creative_ids = ddata.Ids == null ? null : new List<long>(ddata.Ids),
                };
            }
            // advertiser_id is taken from the request header's account; page, page_size and fields
            // pass through unchanged.
            var re = Results(auth, (head) => Services.get(head, new CreativeGetReq 
            { 
                advertiser_id = head.accountId,
                filtering = filtering,
                page = ddata.Page,
                page_size = ddata.PageSize,
                fields = ddata.Fields
            }), (data) => {
                // A missing body or list maps to null Datas, which also skips the store step
                // below.
                if (data == null || data.list == null)
                    return null;
                var re1 = new List<IdeaTtInfo>(data.list.Count);
                foreach (var item in data.list)
                {
                    re1.Add(new AdapterIdea(item).ToModel());
                }
                return re1.ToArray();
            });
            // There is no length check, so an empty page still calls the store with an empty
            // array. Only IdeaId, Status and OptStatus are copied into the stored models.
            if (re.Datas != null)
            {
                DataManager.Methods.IdeaInfo_UpdateArray(auth, re.Datas.Select(a => new IdeaTtInfo { IdeaId = a .IdeaId, Status = a.Status, OptStatus = a.OptStatus }).ToArray());
            }
            return re;
        }
        /// <summary>
        /// Reads the creative record of one plan through read_v2 and maps it with AdapterIdea1;
        /// only ad_id narrows the request.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Return<IdeaTtInfo> CreativeReadV2New(Auth auth, IdeaTtList ddata)
        {
            var ret = Result<CreativeReadV2Rsp, IdeaTtInfo>(auth, (head) => Services.read_v2(head, new CreativeReadV2Req { 
                advertiser_id = auth.AccountId,
                ad_id = ddata.PlanId,
            }), (data) => {
                if (data == null)
                    return null;
                return new AdapterIdea1(data).ToModel();
            });
            // Storing is skipped in Select mode and when nothing came back; any other mode adds
            // the record through the plan-level add call.
            if (auth.DataType != EDataType.Select && ret.Data != null)
            {
                DataManager.Methods.Plan_IdeaInfo_AddArray(auth, new [] {ret.Data});
            }
            return ret;
        }
        /// <summary>
        /// Reads material details for the given creative ids and adds them to the store.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ReturnArray<IdeaTtInfo> CreativeMaterialRead(Auth auth, IdeaList ddata)
        {
            // Building the List from a null ddata.Ids throws ArgumentNullException, so callers
            // must supply an array, even an empty one.
            var re = Results(auth, (head) => Services.material_read(head, new CreativeMaterialReadReq
            {
                advertiser_id = head.accountId,
                creative_ids =new List<long>(ddata.Ids),
                fields = ddata.Fields
            }), (data) => {
                // The response is itself the sequence of items, each mapped by AdapterIdea2; a
                // null response maps to null Datas.
                if (data == null)
                    return null;
                var re1 = new List<IdeaTtInfo>();
                foreach (var item in data)
                {
                    re1.Add(new AdapterIdea2(item).ToModel());
                }
                return re1.ToArray();
            });
            // Stored through the non-plan add call, and only when at least one item came back.
            if (re.Datas != null && re.Datas.Length>0)
            {
                DataManager.Methods.IdeaInfo_AddArray(auth, re.Datas);
            }
            return re;
        }
        /// <summary>
        /// Reads review rejection reasons for the given creative ids; Ids must be non-null here
        /// too, since it is copied into a new List.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ReturnArray<IdeaTtInfo> CreativeRejectReason(Auth auth, IdeaList ddata)
        {
            var re = Results<CreativeRejectReasonRsp, IdeaTtInfo>(auth, (head) => Services.reject_reason(head, new CreativeRejectReasonReq 
            { 
                advertiser_id = auth.AccountId,
                creative_ids = new List<long>(ddata.Ids),
            }), (data) => {
                if (data == null || data.list == null)
                    return null;
                var re1 = new List<IdeaTtInfo>();
                foreach (var item in data.list)
                {
                    var d = new AdapterIdea3(item);
                    var md = d.ToModel();
                    // Only the id and the two rejection fields are copied, so the stored model
                    // carries no other creative fields.
                    re1.Add(new IdeaTtInfo
                    {
                        IdeaId = md.IdeaId,
                        RejectData = md.RejectData,
                        MaterialReject = md.MaterialReject,
                    });
                }
                return re1.ToArray();
            });
            if (re.Datas != null && re.Datas.Length > 0)
            {
                DataManager.Methods.IdeaInfo_AddArray(auth, re.Datas);
            }
            return re;
        }
        /// <summary>
        /// Same per-item loop and status rules as CreativeCreateV2New, with requests built by
        /// ToCustomCreateReq and sent to custom_creative_create.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ReturnArray<IdeaTtInfo> CustomCreativeCreateV2(Auth auth, IdeaTtEdit[] datas)
        {
            var ret = new ReturnArray<IdeaTtInfo>();
            var fails = new List<Fail>();
            var lists = new List<IdeaTtInfo>();
            for (int i = 0; i < datas.Length; i++)
            {
                var ideaEdit = AdapterIdea.ToCustomCreateReq(datas[i]);
                // The request can yield several creative ids; the first is kept as the new id. A response without creative_ids gives null data for that item.
                var re = Result<CreativeCustomCreateV2Rsp, IdeaTtInfo>(auth, (head) => Services.custom_creative_create(head, ideaEdit), (data) => { if (data.creative_ids != null) return new IdeaTtInfo { IdeaId = data.creative_ids.FirstOrDefault(), PlanId = datas[i].PlanId }; return null; });
                if (re.Status == EStatus.Success)
                    lists.Add(re.Data);
                else
                    fails.Add(new Fail { Code = re.Code, Postion = i, Message = re.Message });
            }
            if (fails.Count > 0)
                ret.Status = lists.Count > 0 ? EStatus.PartSuccess : EStatus.Fail;
            else
                ret.Status = EStatus.Success;
            // Nothing is written to the local store here; each result holds only the first
            // returned id and the edit's plan id.
            ret.Datas = lists.ToArray();
            ret.Fails = fails.ToArray();
            return ret;
        }
        /// <summary>
        /// Edits custom creatives with one request each, using the same ToCustomCreateReq converter
        /// as creation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ReturnArray<IdeaTtInfo> CustomCreativeUpdateV2(Auth auth, IdeaTtEdit[] datas)
        {
            var ret = new ReturnArray<IdeaTtInfo>();
            var fails = new List<Fail>();
            var lists = new List<IdeaTtInfo>();
            for (int i = 0; i < datas.Length; i++)
            {
                var ideaEdit = AdapterIdea.ToCustomCreateReq(datas[i]);
                // On success the model is the edit's own ToInfo view with IdeaId replaced by the
                // first returned id, so the stored values come from the input rather than being
                // read back.
                var re = Result<CreativeCustomCreateV2Rsp, IdeaTtInfo>(auth, (head) => Services.custom_creative_update(head, ideaEdit), (data) => { if (data.creative_ids != null) { var ett = datas[i].ToInfo(); ett.IdeaId = data.creative_ids.FirstOrDefault(); return ett; } return null; });
                if (re.Status == EStatus.Success)
                    lists.Add(re.Data);
                else
                    fails.Add(new Fail { Code = re.Code, Postion = i, Message = re.Message });
            }
            if (fails.Count > 0)
                ret.Status = lists.Count > 0 ? EStatus.PartSuccess : EStatus.Fail;
            else
                ret.Status = EStatus.Success;
            ret.Datas = lists.ToArray();
            ret.Fails = fails.ToArray();
            // Successful edits are written through the plan-level update call; failed ones leave
            // the store untouched.
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                DataManager.Methods.Plan_IdeaInfo_UpdateArray(auth, ret.Datas);
            }
            return ret;
        }
        /// <summary>
        /// Creates procedural creatives with one procedural_creative_create request per edit, under
        /// the same status rules as the other batch paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ReturnArray<IdeaTtInfo> ProceduralCreativeCreate(Auth auth, IdeaTtEdit[] datas)
        {
            var ret = new ReturnArray<IdeaTtInfo>();
            var fails = new List<Fail>();
            var lists = new List<IdeaTtInfo>();
            for (int i = 0; i < datas.Length; i++)
            {
                var ideaEdit = AdapterIdea.ToProceduralCreateReq(datas[i]);
                // The mapper is empty, so nothing is read from the response and success comes from
                // the call status alone.
                var re = Result<object>(auth, (head) => Services.procedural_creative_create(head, ideaEdit), (data)=> { });
                if (re.Status == EStatus.Success)
                {
                    // The model holds only the edit's PlanId, since no creative id is taken from
                    // the response; no store call follows.
                    lists.Add(new IdeaTtInfo { PlanId = datas[i].PlanId});
                }
                else
                    fails.Add(new Fail { Code = re.Code, Postion = i, Message = re.Message });
            }
            if (fails.Count > 0)
                ret.Status = lists.Count > 0 ? EStatus.PartSuccess : EStatus.Fail;
            else
                ret.Status = EStatus.Success;
            ret.Datas = lists.ToArray();
            ret.Fails = fails.ToArray();
            return ret;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        ReturnArray<IdeaTtInfo> ProceduralCreativeUpdate(Auth auth, IdeaTtEdit[] datas)
        {
            // Each edit is sent in turn, with the same per-item status rules as the procedural
            // create.
            var ret = new ReturnArray<IdeaTtInfo>();
            var fails = new List<Fail>();
            var lists = new List<IdeaTtInfo>();
            for (int i = 0; i < datas.Length; i++)
            {
                // The request comes from ToCustomCreateReq, the converter the custom paths use,
                // rather than ToProceduralCreateReq.
                var ideaEdit = AdapterIdea.ToCustomCreateReq(datas[i]);
                // The response content is discarded, as in the create path; only PlanId is
                // reported and nothing is stored.
                var re = Result<object>(auth, (head) => Services.procedural_creative_update(head, ideaEdit), (data) => { });
                if (re.Status == EStatus.Success)
                    lists.Add(new IdeaTtInfo { PlanId = datas[i].PlanId });
                else
                    fails.Add(new Fail { Code = re.Code, Postion = i, Message = re.Message });
            }
            if (fails.Count > 0)
                ret.Status = lists.Count > 0 ? EStatus.PartSuccess : EStatus.Fail;
            else
                ret.Status = EStatus.Success;
            ret.Datas = lists.ToArray();
            ret.Fails = fails.ToArray();
            return ret;
        }
    }
}
