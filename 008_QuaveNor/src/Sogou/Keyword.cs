/*
 * Wraps the keyword operations of a CpcService client behind the IKeyword interface: add, edit,
 * delete and fetch by ID. Each method converts model input with AdapterKeyword where needed and
 * passes the remote call and a response converter to the inherited Results helper. When the result
 * holds data, or for Delete when it succeeds, the method forwards the outcome to a matching
 * Methods call. The one CpcService created in the constructor serves every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using static QuaveNor.DataManager;
using QuaveNor.Model;
using QuaveNor.Sogou.Adapter;
using QuaveNor.Sogou.Api;

namespace QuaveNor.Sogou
{
    public class Keyword : BasicApiSogou, Interface.IKeyword
    {
        private readonly CpcService cpcService;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<KeywordInfo> Add(Auth auth, KeywordEdit[] datas)
        {
            // Converted before the call, so the lambda below captures the finished array.
            CpcService.cpcType[] keywordEdit = AdapterKeyword.FromModel(datas);

            ReturnArray<KeywordInfo> ret = Results<CpcService.addCpcResponse, KeywordInfo>(
                auth,
                head => cpcService.addCpc(head, new CpcService.addCpcRequest { cpcTypes = keywordEdit }),
                data =>
                {
                    // A missing response or keyword list yields null rather than an empty array.
                    if (data == null || data.cpcTypes == null)
                    {
                        return null;
                    }

                    // Maps each submitted group ID to its plan ID. A null GroupId or PlanId
                    // becomes 0, and when two edits share a group the later one wins: group 4 with
                    // plans 1 then 2 maps 4 to 2.
                    Dictionary<long, long> tDic = new Dictionary<long, long>();
                    foreach (KeywordEdit edit in datas)
                    {
                        tDic[edit.GroupId.GetValueOrDefault()] = edit.PlanId.GetValueOrDefault();
                    }

                    // Each returned keyword gets its PlanId from its group ID in that map, or 0
                    // when the group was not among the submitted edits.
                    return data.cpcTypes.Select(p => new AdapterKeyword(p) { PlanId = tDic.TryGetValue(p.cpcGrpId.GetValueOrDefault(), out long l) ? l : 0 }
                        .ToModel()).ToArray();
                }
            );

            // Methods.KeywordInfo_AddArray is skipped when nothing came back.
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                Methods.KeywordInfo_AddArray(auth, ret.Datas);
            }

            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<KeywordInfo> Edit(Auth auth, KeywordEdit[] datas)
        {
            CpcService.cpcType[] keywordEdit = AdapterKeyword.FromModel(datas);

            ReturnArray<KeywordInfo> ret = Results<CpcService.updateCpcResponse, KeywordInfo>(
                auth,
                head => cpcService.updateCpc(head, keywordEdit),
                data =>
                {
                    // Same null rule as Add, but there is no plan lookup, so each keyword is
                    // converted as returned.
                    if (data == null || data.cpcTypes == null) { return null; }
                    KeywordInfo[] info = new KeywordInfo[data.cpcTypes.Length];
                    for (int i = 0; i < data.cpcTypes.Length; ++i)
                    {
                        info[i] = new AdapterKeyword(data.cpcTypes[i]).ToModel();
                    }

                    return info;
                }
            );

            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                // Edited keywords go to the update call, not the add call.
                Methods.KeywordInfo_UpdateArray(auth, ret.Datas);
            }

            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<DeleteReturnItem> Delete(Auth auth, KeywordDelete ddata)
        {
            ReturnArray<DeleteReturnItem> ret = Results<object, DeleteReturnItem>(
                auth,
                head => cpcService.deleteCpc(head, ddata.KeywordIds),
                fails =>
                {
                    List<Fail> tfails = new List<Fail>(fails);
                    // Keeps the requested IDs that match no failure Code. For example, IDs 5, 7
                    // and 9 with one failure coded 7 give items for 5 and 9.
                    return Array.FindAll(ddata.KeywordIds, _ => !tfails.Exists(fail => _ == fail.Code)).Select(_ => new DeleteReturnItem { id = _ }).ToArray();
                }
            );

            // Only a Success status triggers Methods.KeywordInfo_Delete, which receives the whole
            // request, including any IDs listed as failures.
            if (ret.Status == EStatus.Success)
            {
                Methods.KeywordInfo_Delete(auth, ddata);
            }

            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<KeywordInfo> List(Auth auth, KeywordList kdata)
        {
            ReturnArray<KeywordInfo> ret = Results<CpcService.getCpcByCpcIdResponse, KeywordInfo>(
                auth,
                head => cpcService.getCpcByCpcId(head, new CpcService.getCpcByCpcIdRequest { cpcIds = kdata.keywordIds, getTemp = 1 }),
                data =>
                {
                    if (data == null || data.cpcTypes == null) { return null; }
                    KeywordInfo[] info = new KeywordInfo[data.cpcTypes.Length];
                    for (int i = 0; i < data.cpcTypes.Length; ++i)
                    {
                        info[i] = new AdapterKeyword(data.cpcTypes[i]).ToModel();
                    }

                    return info;
                }
            );

            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                // Fetched keywords are passed to the add call, as after Add.
                Methods.KeywordInfo_AddArray(auth, ret.Datas);
            }

            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Keyword()
        {
            cpcService = new CpcService();
        }
    }
}
