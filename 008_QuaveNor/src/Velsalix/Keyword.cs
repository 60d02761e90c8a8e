/*
 * Sends keyword add, edit, delete and lookup requests to a KeywordService and keeps local keyword
 * records in step through DataManager.Methods. Each method gives the shared Results helper two
 * lambdas: one makes the remote call, and the other maps the response's keywordTypes to
 * KeywordInfo models through AdapterKeyword. Add also sets each keyword's PlanId from
 * group-to-plan pairs taken from the request. Add and List store non-empty results with
 * KeywordInfo_AddArray and Edit uses KeywordInfo_UpdateArray. Delete removes local records after a
 * successful call.
 */
using QuaveNor.Velsalix.Adapter;
using QuaveNor.Velsalix.Api;
using System.Linq;
using System.Collections.Generic;
using QuaveNor.Model;
using static QuaveNor.DataManager;

namespace QuaveNor.Velsalix
{
    public class Keyword : BasicApiVelsalix,Interface.IKeyword
    {
        private readonly KeywordService _serviceClass;
        public Keyword()
        {
            _serviceClass = new KeywordService();
        }
        public ReturnArray<KeywordInfo> Add(Auth auth, KeywordEdit[] datas)
        {
            var keywordEdit = AdapterKeyword.ToApi(datas);
            var re = Results<KeywordService.keywordInfo, KeywordInfo>(auth,
             head => _serviceClass.addKeyword(head, keywordEdit), data =>
             {
                 if (data?.keywordTypes == null) return null;
                 // Maps each request GroupId to its PlanId, with null treated as 0. If two edits
                 // share a group, the later PlanId wins: (5,9) then (5,12) leaves group[5] = 12.
                 var group = new Dictionary<long, long>();
                 foreach (var item in datas)
                 {
                     group[item.GroupId ?? 0] = item.PlanId ?? 0;
                 }
                 var list = new List<KeywordInfo>();
                 foreach (var one in data.keywordTypes)
                 {
                     // A returned adgroupId that is not in the map leaves _planid at 0.
                     group.TryGetValue(one.adgroupId ?? 0, out var _planid);
                     // Entries without a positive keywordId are dropped, so the result can be
                     // shorter than the request.
                     if (one.keywordId != null && one.keywordId > 0)
                     {
                         list.Add(new AdapterKeyword(one) { PlanId = _planid }.ToModel());
                     }

                 }
                 return list.ToArray();

             });

            if (re.Datas != null && re.Datas.Length > 0)
            {
                Methods.KeywordInfo_AddArray(auth, re.Datas);              
            }

            return re;

        }

        public ReturnArray<KeywordInfo> Edit(Auth auth, KeywordEdit[] datas)
        {
            var keywordEdit = AdapterKeyword.ToApi(datas);
            var re = Results<KeywordService.keywordInfo, KeywordInfo>(auth,
             head => _serviceClass.updateKeyword(head, keywordEdit), data =>
             {
                 return data?.keywordTypes == null ? null : data.keywordTypes.Select(one => new AdapterKeyword(one).ToModel()).ToArray();
             });

            if (re.Datas != null && re.Datas.Length > 0)
            {
                Methods.KeywordInfo_UpdateArray(auth, re.Datas);
            }

            return re;      
        }

        public ReturnArray<DeleteReturnItem> Delete(Auth auth, KeywordDelete ddata)
        {
            var re = Results<KeywordService.keywordDeleteResponse, DeleteReturnItem>(auth,
            head => _serviceClass.deleteKeyword(head, ddata.KeywordIds), data =>
             {
                 // Returns the requested ids that equal some Fail entry's Code in the delete
                 // response. The local delete below still uses every id in ddata once Status is
                 // Success.
                 var fails = new List<Fail>(data);
                 var returnArray = System.Array.FindAll(ddata.KeywordIds, _ => {
                     return fails.Exists(fail => _ == fail.Code);
                 }).Select(one=>new DeleteReturnItem { id=one}).ToArray();
                 return returnArray;

             });
            if (re.Status == EStatus.Success)
            {
                Methods.KeywordInfo_Delete(auth,ddata);
            }
            return re;

        }

        public ReturnArray<KeywordInfo> List(Auth auth, KeywordList kdata)
        {
            var re= Results<KeywordService.keywordInfo, KeywordInfo>(auth,
                head => _serviceClass.getKeywordByKeywordId(head, kdata.keywordIds),
                data =>
                {
                    return data?.keywordTypes == null ? null : data.keywordTypes.Select(one => new AdapterKeyword(one).ToModel()).ToArray();
                });
            if (re.Datas != null && re.Datas.Length > 0)
            {
                Methods.KeywordInfo_AddArray(auth, re.Datas);
            }

            return re;


        }
    }
}
