/*
 * Wraps the Baidu creative service so ideas can be added, edited, deleted and listed, and mirrors
 * successful changes into the local store through DataManager. Each operation converts its
 * request, then hands a service call and a result mapper to the inherited Results helper. Local
 * data is touched only after that helper returns. Add and List map the returned CreativeType
 * records with AdapterIdea, while Edit rebuilds its results from the caller's own edit data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using QuaveNor.Model;

namespace QuaveNor.Baidu
{
    public class Idea : BasicApiBaidu, Interface.IIdea
    {
        #region Api服务的API声明
        /// <summary>
        /// One client instance, created with the object and shared by every method below.
        /// </summary>
        readonly Api.CreativeService CreativeAPI = new Api.CreativeService();
        #endregion

        #region 增修删
        [MethodImpl(MethodImplOptions.NoInlining)] public ReturnArray<IdeaInfo> Add(Auth auth, IdeaEdit[] datas)
        {
            var ideaEdit = Adapter.AdapterIdea.ToCreativeTypes(datas);
            var rt = Results<Api.CreativeService.CreativeType, IdeaInfo>
            (
                auth, head => CreativeAPI.addCreative(head, ideaEdit),
                d => new Adapter.AdapterIdea(d).ToModel()
            );
            // The type test also fails when Datas is null, so the local store is written only when
            // at least one idea came back.
            if (rt.Datas is IdeaInfo[] items && items.Length > 0) DataManager.Methods.IdeaInfo_AddArray(auth, items);
            return rt;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public ReturnArray<IdeaInfo> Edit(Auth auth, IdeaEdit[] datas)
        {
            var ideaEdit = Adapter.AdapterIdea.ToCreativeTypes(datas);
            var rt = Results<Api.CreativeService.CreativeType, IdeaInfo>
            (
                auth, head => CreativeAPI.updateCreative(head, ideaEdit),
                d => datas.Find(a => a.IdeaId == d?.creativeId)?.ToInfo()
            );
            if (rt.Datas is IdeaInfo[] items && items.Length > 0) DataManager.Methods.IdeaInfo_UpdateArray(auth, items);
            return rt;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public ReturnArray<DeleteReturnItem> Delete(Auth auth, IdeaDelete ddata)
        {
            var rt = Results<object, DeleteReturnItem>
            (auth,
                head => CreativeAPI.deleteCreative(head, ddata.IdeaIds),
                fails =>
                { 
                    var tfails = new List<Fail>(fails);
                    // Keeps the requested ids that equal some failure's Code; e.g. ids 11, 12, 13
                    // with one failure whose Code is 12 yield a single item with id 12.
                    return Array.FindAll(ddata.IdeaIds, _ => tfails.Exists(fail => _ == fail.Code)).Select(_ => new DeleteReturnItem { id = _ }).ToArray();
                }
            );
            // Local deletion uses the whole request and runs only on overall success, so a failed
            // delete leaves local copies as they were.
            if (rt.Status == EStatus.Success) DataManager.Methods.IdeaInfo_Delete(auth, ddata);
            return rt;
        }
        #endregion

        #region List
        [MethodImpl(MethodImplOptions.NoInlining)] public ReturnArray<IdeaInfo> List(Auth auth, IdeaList datas)
        {
            var rt = Results<Api.CreativeService.CreativeType, IdeaInfo>
            (
                auth, head => CreativeAPI.getCreative(head, datas.Ids, Api.CreativeService.GetCreativeIdType.groupId, new Api.CreativeService.CreativeField[] { }),
                d => new Adapter.AdapterIdea(d).ToModel()
            );
            return rt;
        }
        #endregion
    }
}
