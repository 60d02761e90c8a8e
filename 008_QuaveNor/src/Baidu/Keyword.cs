/*
 * Wraps the remote keyword service. Each method converts its input to service types, calls the
 * service through the inherited Results helper with the caller's auth, and maps the reply into
 * model items. Successful results are then mirrored into the local DataManager store: Add and List
 * insert the returned items, Edit updates them, and Delete removes the keywords.
 */
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QuaveNor.Baidu
{
    public class Keyword : BasicApiBaidu, Interface.IKeyword
    {
        #region Api服务的API声明
        readonly Api.KeywordService KeywordAPI = new Api.KeywordService();
        #endregion

        #region 增修删
        [MethodImpl(MethodImplOptions.NoInlining)] public ReturnArray<KeywordInfo> Add(Auth auth, KeywordEdit[] datas)
        {
            var keywordEdit = Adapter.AdapterKeyword.ToDb(datas);
            var rt = Results<Api.KeywordService.KeywordType, KeywordInfo>
            (
                auth, head => KeywordAPI.addWord(head, keywordEdit),
                d => new Adapter.AdapterKeyword(d).ToModel()
            );
            // The local store is written only when the reply produced a non-empty KeywordInfo
            // array, so an empty or missing result changes nothing locally.
            if (rt.Datas is KeywordInfo[] items && items.Length > 0) DataManager.Methods.KeywordInfo_AddArray(auth, items);
            return rt;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public ReturnArray<KeywordInfo> Edit(Auth auth, KeywordEdit[] datas)
        {
            var keywordEdit = Adapter.AdapterKeyword.ToDb(datas);
            var rt = Results<Api.KeywordService.KeywordType, KeywordInfo>
            (
                auth, head => KeywordAPI.updateWord(head, keywordEdit),
                d => datas.Find(a => a.KeywordId == d?.keywordId)?.ToInfo()
            );
            if (rt.Datas is KeywordInfo[] items && items.Length > 0) DataManager.Methods.KeywordInfo_UpdateArray(auth, items);
            return rt;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public ReturnArray<DeleteReturnItem> Delete(Auth auth, KeywordDelete ddata)
        {
            var rt = Results<object, DeleteReturnItem>
            (auth,
                head => KeywordAPI.deleteWord(head, ddata.KeywordIds),
                fails =>
                {
                    var tfails = new List<Fail>(fails);
                    // Keeps only requested ids that equal some failure's Code. For example, ids
                    // [5, 7] with one failure coded 7 give a single item with id 7.
                    return Array.FindAll(ddata.KeywordIds, _ => tfails.Exists(fail => _ == fail.Code)).Select(_ => new DeleteReturnItem { id = _ }).ToArray();
                }
            );
            // The local delete runs only when the whole call reports Success, so a partly failed
            // delete leaves the local store unchanged.
            if (rt.Status == EStatus.Success) DataManager.Methods.KeywordInfo_Delete(auth, ddata);
            return rt;
        }
        #endregion

        #region List
        [MethodImpl(MethodImplOptions.NoInlining)] public ReturnArray<KeywordInfo> List(Auth auth, KeywordList data)
        {
            var rt = Results<Api.KeywordService.KeywordType, KeywordInfo>
            (
                auth, head => KeywordAPI.getWord(head, data.keywordIds, Api.KeywordService.GetKeywordIdType.KeywordId, new Api.KeywordService.KeywordField[] { }),
                d => new Adapter.AdapterKeyword(d).ToModel()
            );
            if (rt.Datas is KeywordInfo[] items && items.Length > 0) DataManager.Methods.KeywordInfo_AddArray(auth, items);
            return rt;
        }
        #endregion
    }
}
