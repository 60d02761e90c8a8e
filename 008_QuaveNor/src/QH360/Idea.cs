/*
 * Carries out creative add, edit, delete and list calls by converting the model requests with
 * AdapterIdea, sending them through one CreativeService, and letting the inherited Results helper
 * turn each service response into a ReturnArray through a converter lambda. After each call the
 * resulting data is handed to a Methods routine: added or listed ideas go to IdeaInfo_AddArray,
 * edited ones to IdeaInfo_UpdateArray, and a successful delete request to IdeaInfo_Delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static QuaveNor.DataManager;
using QuaveNor.Model;
using QuaveNor.QH360.Api;
using QuaveNor.QH360.Adapter;
using System.Runtime.CompilerServices;

namespace QuaveNor.QH360
{
    /// <summary>
    /// 创意操作类
    /// </summary>
    public class Idea : BasicApiQH360, Interface.IIdea
    {
        /// <summary>
        /// Created once in the constructor and reused by every call on this instance.
        /// </summary>
        private readonly CreativeService _creativeService;

        /// <summary>
        /// 构造
        /// </summary>
        public Idea()
        {
            _creativeService = new CreativeService();
        }

        /// <summary>
        /// 添加Idea
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<IdeaInfo> Add(Auth auth, IdeaEdit[] datas)
        {
            var ideaEdit = AdapterIdea.ToCreativeAddInfo(datas);  // 创意转换
            // The converter wraps each returned creative id in a new IdeaInfo; a null response or
            // id list yields null Datas, which skips the hand-off below.
            var res = Results(auth, head => _creativeService.add(head, ideaEdit),
                data => data?.creativeIdList == null ? null 
                : data.creativeIdList.Select(c => new IdeaInfo() { IdeaId = c }).ToArray());
            if (res.Datas != null && res.Datas.Length > 0)
            {
                Methods.IdeaInfo_AddArray(auth, res.Datas);
            }
            return res;
        }

        /// <summary>
        /// 修改Idea
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<IdeaInfo> Edit(Auth auth, IdeaEdit[] datas)
        {
            var ideaEdit = AdapterIdea.ToCreativeUpdateInfo(datas);
            var res = Results(auth, head => _creativeService.update(head, ideaEdit),
                data =>
                {
                    if (data == null)
                        return null;

                    // Successful items are the submitted edits whose IdeaId is not in
                    // failCreativeIdArr; for example ids 5, 7, 9 with failures [7] return infos
                    // for 5 and 9, in input order.
                    return new List<IdeaEdit>(datas).FindAll(data1 => !Array.Exists(data.failCreativeIdArr, a => a == data1.IdeaId)).Select(a => a.ToInfo()).ToArray();
                });
            if (res.Fails != null && res.Fails.Length > 0)
            {
                foreach (var fail in res.Fails)
                {
                    // Maps each failure back to its index in the request, so a failure with Id 9
                    // in the example above gets Postion 2; failures with Id of zero or less, or
                    // ids not in the request, keep their Postion unchanged.
                    if (fail.Id > 0)
                    {
                        var pos = Array.FindIndex(datas, a => a.IdeaId == fail.Id);
                        if (pos >= 0)
                        {
                            fail.Postion = pos;
                        }
                    }
                }
            }
            if (res.Datas != null && res.Datas.Length > 0)
            {
                Methods.IdeaInfo_UpdateArray(auth, res.Datas);
            }
            return res;
        }

        /// <summary>
        /// 删除Idea
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<DeleteReturnItem> Delete(Auth auth, IdeaDelete ddata)
        {
            var res = Results(auth, head => _creativeService.deleteByIdList(head, ddata.IdeaIds),
                fails =>
                {
                    var tfails = new List<Fail>(fails);
                    // Builds one DeleteReturnItem for each requested id that equals the Code of
                    // some Fail in the converter's input.
                    return Array.FindAll(ddata.IdeaIds, _ => tfails.Exists(fail => _ == fail.Code)).Select(_ => new DeleteReturnItem() { id = _ }).ToArray();
                });
            // The whole request is passed on only when Status is Success.
            if (res.Status == EStatus.Success)
            {
                Methods.IdeaInfo_Delete(auth,ddata);
            }
            return res;
        }

        /// <summary>
        /// 获取Idea
        /// </summary> 
        /// <param name="auth"></param>
        /// <param name="idata"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<IdeaInfo> List(Auth auth, IdeaList idata)   // 获取Idea
        {
            var res = Results(auth, head => _creativeService.getInfoByIdList(head, idata.Ids),
                data => {
                    if (data == null || data.creativeList == null)
                        return null;
                    List<IdeaInfo> infos = new List<IdeaInfo>(data.creativeList.Count);
                    foreach (var a in data.creativeList)
                    {
                        // Each returned creative is converted through its own AdapterIdea
                        // instance, keeping the service's order.
                        infos.Add(new AdapterIdea(a).ToModel());
                    }
                    return infos.ToArray();
                });

            if (res.Datas != null)
            {
                foreach (var item in res.Datas)
                {
                    // Status becomes 301 only when Pause is true; any other value gives 300.
                    if (item.Pause == true)
                    {
                        item.Status = 301;
                    }
                    else
                        item.Status = 300;
                }
            }
            if (res.Datas!=null && res.Datas.Length > 0)
            {
                // Listed ideas are passed to the same IdeaInfo_AddArray routine that Add uses.
                Methods.IdeaInfo_AddArray(auth, res.Datas);
            }
            return res;
        }
    }
}
