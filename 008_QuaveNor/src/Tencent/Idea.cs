/*
 * Wraps the creative endpoints of AdcreativesService for batches. Add, Edit and Delete send one
 * remote request per input item through the inherited Result helper, collect the successes and
 * per-index failures, and derive an overall status, while List sends one paged, optionally
 * filtered query through Results. After the remote calls, each method hands the resulting
 * creatives to the local Methods store (add, update, delete, or add again after a list), so the
 * local copy follows what the remote side accepted. All requests share the single service instance
 * built in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static QuaveNor.DataManager;
using QuaveNor.Model;
using System.Runtime.CompilerServices;
using QuaveNor.Tencent.Api;
using Newtonsoft.Json;
using static QuaveNor.Tencent.Api.AdcreativesService;

namespace QuaveNor.Tencent
{
    public class Idea : BasicApiTencent
    {
        /// <summary>
        /// Created once in the constructor and used by every request method of this instance.
        /// </summary>
        AdcreativesService service;
        /// <summary>
        /// 构造函数
        /// </summary>
        public Idea()
        {
            service = new AdcreativesService();
        }

        #region
        /// <summary>
        /// 添加创意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<IdeaTenInfo> Add(Auth auth, IdeaTenEdit[] datas)
        {
            ReturnArray<IdeaTenInfo> rt = new ReturnArray<IdeaTenInfo>();
            List<Fail> fails = new List<Fail>();
            List<IdeaTenInfo> success = new List<IdeaTenInfo>();
            // One request is sent per element, in order; Fail.Postion records the element's index
            // in datas, so callers can map each failure back to their input.
            for (int i = 0; i < datas.Length; i++)
            {
                // AdapterIdea._Add turns the edit model into the add request body before it is
                // sent.
                AdcreativesService.AdcreativeType_add ideaEdit = AdapterIdea._Add(datas[i]);
                // The mapper keeps only the creative id from the response, so the returned
                // IdeaTenInfo carries nothing else.
                Return<IdeaTenInfo> data = Result<AdcreativesService.AdcreativeType_updateRsp, IdeaTenInfo>(
                    auth, head => service.Adcreatives_add(head, ideaEdit), rsp =>
                new IdeaTenInfo()
                {
                    IdeaId = rsp.adcreative_id
                });
                if (data.Status == EStatus.Success)
                {
                    success.Add(data.Data);
                }
                else
                {
                    fails.Add(new Fail() { Code = data.Code, Postion = i });
                }
            }
            // With 3 items and 1 failure the result is SuccessPart, with all 3 failing it is Fail,
            // and with none failing it is Success; an empty datas array has no failures and so
            // yields Success with empty Datas and Fails.
            if (fails.Count > 0)
            {
                rt.Status = success.Count > 0 ? EStatus.SuccessPart : EStatus.Fail;
            }
            else
            {
                rt.Status = EStatus.Success;
            }
            rt.Datas = success.ToArray();
            rt.Fails = fails.ToArray();
            // Only the successful creatives are recorded locally, and this call is made even when
            // Datas is empty.
            Methods.IdeaInfo_AddArray(auth, rt.Datas);
            return rt;
        }
        #endregion
        #region
        /// <summary>
        /// 修改创意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<IdeaTenInfo> Edit(Auth auth, IdeaTenEdit[] datas)
        {
            ReturnArray<IdeaTenInfo> rt = new ReturnArray<IdeaTenInfo>();
            List<Fail> fails = new List<Fail>();
            List<IdeaTenInfo> success = new List<IdeaTenInfo>();
            for (int i = 0; i < datas.Length; i++)
            {
                // Same flow as Add, but the body comes from AdapterIdea._Update and is sent to the
                // update endpoint.
                AdcreativesService.AdcreativeType_update ideaEdit = AdapterIdea._Update(datas[i]);
                Return<IdeaTenInfo> data = Result<AdcreativesService.AdcreativeType_updateRsp, IdeaTenInfo>(
                       auth, head => service.Adcreatives_update(head, ideaEdit), rsp =>
                       new IdeaTenInfo()
                       {
                           IdeaId = rsp.adcreative_id
                       });
                if (data.Status == EStatus.Success)
                {
                    success.Add(data.Data);
                }
                else
                {
                    fails.Add(new Fail() { Code = data.Code, Postion = i });
                }
            }
            if (fails.Count > 0)
            {
                rt.Status = success.Count > 0 ? EStatus.SuccessPart : EStatus.Fail;
            }
            else
            {
                rt.Status = EStatus.Success;
            }
            rt.Datas = success.ToArray();
            rt.Fails = fails.ToArray();
            // Successful edits update the local copy rather than adding new entries to it.
            Methods.IdeaInfo_UpdateArray(auth, rt.Datas);
            return rt;
        }
        #endregion
        #region
        /// <summary>
        /// 删除创意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<DeleteReturnItem> Delete(Auth auth, IdeaDelete ddata)
        {
            ReturnArray<DeleteReturnItem> rt = new ReturnArray<DeleteReturnItem>();
            List<Fail> fails = new List<Fail>();
            List<DeleteReturnItem> success = new List<DeleteReturnItem>();
            // Each id is deleted with its own request, and the account id comes from auth rather
            // than from ddata.
            for (int i = 0; i < ddata.IdeaIds.Length; i++)
            {
                Return<IdeaTenInfo> data = Result<AdcreativesService.AdcreativeType_updateRsp, IdeaTenInfo>(
                   auth,
                   head =>
                   {
                       return service.Adcreatives_delete(head, new AdcreativesService.AdcreativeType_deleteInfo()
                       {
                           account_id = auth.AccountId,
                           adcreative_id = ddata.IdeaIds[i]
                       });
                   },
                   rsp => new IdeaTenInfo()
                   {
                       IdeaId = ddata.IdeaIds[i]
                   });
                if (data.Status == EStatus.Success)
                {
                    success.Add(new DeleteReturnItem() { id = ddata.IdeaIds[i] });
                }
                else
                {
                    fails.Add(new Fail() { Code = data.Code, Postion = i });
                }
            }
            if (fails.Count > 0)
            {
                rt.Status = success.Count > 0 ? EStatus.SuccessPart : EStatus.Fail;
            }
            else
            {
                rt.Status = EStatus.Success;
            }
            rt.Datas = success.ToArray();
            rt.Fails = fails.ToArray();
            // The local copy is cleared for every id that was deleted remotely; ids whose delete
            // failed stay in it.
            if (success.Count > 0)
            {
                Methods.IdeaInfo_Delete(auth, new IdeaDelete() { IdeaIds = success.Select(s => s.id).ToArray() });
            }
            return rt;
        }
        #endregion

        #region
        /// <summary>
        /// 检索创意列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<object> List(Auth auth, IdeaList ddata)
        {
            // Stays null unless ids are given, so the query then runs without a filter and returns
            // whatever page the service sends.
            List<Filtering> filtering = null;
            if (ddata.Ids != null && ddata.Ids.Length > 0)
            {
                filtering = new List<Filtering>() {
                    new Filtering()
                    {
                        // The field to match is derived from IdType, and every id is sent as a
                        // string in one IN condition; for example, ids 5 and 7 become the values
                        // "5" and "7".
                        field =ddata.IdType.ToTenFiled(),
                        @operator = "IN",
                        values = ddata.Ids.Select(a=>a.ToString()).ToList()
                    }
                };
            }
            ReturnArray<IdeaTenInfo> data = Results<AdcreativesService.AdcreativeType_getInfo, IdeaTenInfo>(
               auth, head => service.Adcreatives_get(head, new AdcreativesService.AdcreativeTypeGet()
               {
                   accountId = head.accountId,
                   filtering = filtering,
                   page = ddata.Page,
                   page_size = ddata.PageSize
               }), info =>
               {
                   // A missing response or list yields null instead of an empty array, which is
                   // why the check below also tests Datas for null.
                   if (info == null || info.list == null)
                   {
                       return null;
                   }
                   List<IdeaTenInfo> idealist = new List<IdeaTenInfo>(info.list.Count);
                   foreach (AdcreativesService.AdcreativeType_get item in info.list)
                   {
                       // Each listed item is converted to the local model through an AdapterIdea
                       // wrapper.
                       idealist.Add(new AdapterIdea(item).ToModel());
                   }
                   return idealist.ToArray();
               });

            if (data.Datas != null && data.Datas.Length > 0)
            {
                // Listed creatives are written to the local store through the same add call that
                // Add uses.
                Methods.IdeaInfo_AddArray(auth, data.Datas);
            }
            // The typed result is converted into an object-typed array for the caller.
            return data.ToObjectReturnArray();
        }
        #endregion
    }
}
