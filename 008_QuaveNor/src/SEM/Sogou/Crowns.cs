using System;
using System.Linq;
using Newtonsoft.Json;
using QuaveNor.Model;
using QuaveNor.Sogou;
using QuaveNor.Sogou.Api;
using QuaveNor.SEM.Model;

// The Sogou SEM crown clients that 030's UploadManager calls (QuaveNor.SEM.Sogou.CrownStyle/CrownList/
// CrownCommonKey Add/Edit/Delete); no part held them: written in the form of 008's
// QuaveNor.Sogou.Keyword, through BasicApiSogou.Results on 049's API services, which post JSON to the
// configured Sogou API host (Config.apiBaseUrl).
namespace QuaveNor.SEM.Sogou
{
    internal static class CrownMap
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

        /// <summary>The model items as the API types of the same fields (fields the API lacks are dropped).</summary>
        internal static TTo[] To<TTo>(object datas)
            => datas == null ? null : JsonConvert.DeserializeObject<TTo[]>(JsonConvert.SerializeObject(datas, Settings), Settings);

        /// <summary>A delete's ids that no failure names, as the built Sogou clients count them.</summary>
        internal static DeleteReturnItem[] Deleted(long[] ids, Fail[] fails)
            => ids.Where(id => fails == null || !fails.Any(f => f.Id == id || f.Code == id)).Select(id => new DeleteReturnItem { id = id }).ToArray();
    }

    /// <summary>组合样式</summary>
    public class CrownStyle : BasicApiSogou
    {
        private static readonly CrownStyle Api = new CrownStyle();
        private readonly CpcExtraIdeaService service = new CpcExtraIdeaService();

        public static ReturnArray<CpcExtraIdeaType> Add(Auth auth, CpcExtraIdeaType[] datas)
            => Api.Results<System.Collections.Generic.List<CpcExtraIdeaService.cpcExtraIdeaType>, CpcExtraIdeaType>(auth,
                head => Api.service.addExtraIdea(head, new CpcExtraIdeaService.addExtraIdeaRequest { extraIdeas = CrownMap.To<CpcExtraIdeaService.cpcExtraIdeaType>(datas) }),
                (System.Collections.Generic.List<CpcExtraIdeaService.cpcExtraIdeaType> data) => CrownMap.To<CpcExtraIdeaType>(data));

        public static ReturnArray<CpcExtraIdeaType> Edit(Auth auth, CpcExtraIdeaType[] datas)
            => Api.Results<System.Collections.Generic.List<CpcExtraIdeaService.cpcExtraIdeaType>, CpcExtraIdeaType>(auth,
                head => Api.service.updateExtraIdea(head, new CpcExtraIdeaService.updateExtraIdeaRequest { extraIdeas = CrownMap.To<CpcExtraIdeaService.cpcExtraIdeaType>(datas) }),
                (System.Collections.Generic.List<CpcExtraIdeaService.cpcExtraIdeaType> data) => CrownMap.To<CpcExtraIdeaType>(data));

        public static ReturnArray<DeleteReturnItem> Delete(Auth auth, long[] ids)
            => Api.Results<object, DeleteReturnItem>(auth,
                head => Api.service.deleteExtraIdea(head, new CpcExtraIdeaService.deleteExtraIdeaRequest { exIdeaIds = ids }),
                (Fail[] fails) => CrownMap.Deleted(ids, fails));
    }

    /// <summary>皇冠列表</summary>
    public class CrownList : BasicApiSogou
    {
        private static readonly CrownList Api = new CrownList();
        private readonly CrownListService service = new CrownListService();

        public static ReturnArray<CrownListType> Add(Auth auth, CrownListType[] datas)
            => Api.Results<CrownListService.addCrownListResponse, CrownListType>(auth,
                head => Api.service.addCrownList(head, new CrownListService.addCrownListRequest { crownListList = CrownMap.To<CrownListService.crownListType>(datas), deviceType = 1 }),
                data => CrownMap.To<CrownListType>(data?.crownListList));

        public static ReturnArray<CrownListType> Edit(Auth auth, CrownListType[] datas)
            => Api.Results<CrownListService.updateCrownListResponse, CrownListType>(auth,
                head => Api.service.updateCrownList(head, new CrownListService.updateCrownListRequest { crownListList = CrownMap.To<CrownListService.crownListType>(datas), deviceType = 1 }),
                data => CrownMap.To<CrownListType>(data?.crownListList));

        public static ReturnArray<DeleteReturnItem> Delete(Auth auth, long[] ids)
            => Api.Results<object, DeleteReturnItem>(auth,
                head => Api.service.deleteCrownList(head, new CrownListService.deleteCrownListRequest { crownListIds = ids, deviceType = 1 }),
                (Fail[] fails) => CrownMap.Deleted(ids, fails));
    }

    /// <summary>皇冠通用关键词</summary>
    public class CrownCommonKey : BasicApiSogou
    {
        private static readonly CrownCommonKey Api = new CrownCommonKey();
        private readonly CrownCommonKeyService service = new CrownCommonKeyService();

        public static ReturnArray<CrownCommonKeyType> Add(Auth auth, CrownCommonKeyType[] datas)
            => Api.Results<CrownCommonKeyService.addCrownCommonKeyResponse, CrownCommonKeyType>(auth,
                head => Api.service.addCrownCommonKey(head, new CrownCommonKeyService.addCrownCommonKeyRequest { crownCommonKeyList = CrownMap.To<CrownCommonKeyService.crownCommonKeyTypeDto>(datas), deviceType = 1 }),
                data => CrownMap.To<CrownCommonKeyType>(data?.crownCommonKeyList));

        public static ReturnArray<CrownCommonKeyType> Edit(Auth auth, CrownCommonKeyType[] datas)
            => Api.Results<CrownCommonKeyService.updateCrownCommonKeyResponse, CrownCommonKeyType>(auth,
                head => Api.service.updateCrownCommonKey(head, new CrownCommonKeyService.updateCrownCommonKeyRequest { crownCommonKeyList = CrownMap.To<CrownCommonKeyService.crownCommonKeyTypeDto>(datas), deviceType = 1 }),
                data => CrownMap.To<CrownCommonKeyType>(data?.crownCommonKeyList));

        public static ReturnArray<DeleteReturnItem> Delete(Auth auth, long[] ids)
            => Api.Results<object, DeleteReturnItem>(auth,
                head => Api.service.deleteCrownCommonKey(head, new CrownCommonKeyService.deleteCrownCommonKeyRequest { crownCommonKeyIds = ids, deviceType = 1 }),
                (Fail[] fails) => CrownMap.Deleted(ids, fails));
    }
}
