/*
 * Offers static List and Add calls for an account's OCPC transfer feed records, and both run
 * through one shared instance. List resolves the account's Auth itself, while Add passes the batch
 * to OperManager.BatchOper, which invokes AddMethod. Each SDK method runs its service call through
 * Results with a converter to the model type, and stores any non-empty result in DataManager
 * before returning it.
 */
using log4net;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace QuaveNor.Baidu.Feed
{
    public partial class Ocpc : BasicApiBaiduFeed
    {
        #region Fields
        /// <summary>
        /// A single shared instance whose service clients are reused by every static call.
        /// </summary>
        static Ocpc Instance = new Ocpc();
        Baidu.Feed.Api.OcpcTransFeedService ocpcTransFeedService = new Api.OcpcTransFeedService();
        Baidu.Feed.Api.SearchFeedService searchFeedService = new Api.SearchFeedService();
        #endregion

        #region Public
        public static ReturnArray<Model.OcpcTransFeedInfo> List(long accountId, int data)
        {
            var auth = QuaveNor.Auth.GetAuth(QuaveNor.EPlatform.BaiduFeed, accountId, 0);
            var re = Instance.ListMethod(auth,data);
            return re;

        }

        public static ReturnArray<Model.OcpcTransFeedInfo> Add(long accountId, Model.OcpcTransFeedEdit[] datas)
        {
            // The lambda routes BatchOper's Auth and item array to the shared instance's
            // AddMethod, and the call is tagged as a Group material Add operation.
            var re = OperManager.BatchOper<QuaveNor.Baidu.Feed.Model.OcpcTransFeedEdit, QuaveNor.Baidu.Feed.Model.OcpcTransFeedInfo>(QuaveNor.EPlatform.BaiduFeed, accountId, datas, (a, b) => Instance.AddMethod(a, b), EMaterialType.Group, QuaveNor.EOperationType.Add);
            return re;
        }
        #endregion

        #region SDK
        internal ReturnArray<Model.OcpcTransFeedInfo> AddMethod(Auth a, Model.OcpcTransFeedEdit[] b)
        {
            var re = Results<Api.SearchFeedService.OcpcTransFeedType, Model.OcpcTransFeedInfo>(a, (head) =>
            {
                //构造请求值
                Api.SearchFeedService.addOcpcTransFeedRequest req = new Api.SearchFeedService.addOcpcTransFeedRequest();
                // The edit models are converted into the service's request type before the call.
                req.ocpcTransFeedTypes = BasicAdapterBaiduFeed<Api.AdgroupFeedService.AdgroupFeedType>.ToOcpcTransFeedType(b);
                return ocpcTransFeedService.addOcpcTransFeed(head, req);
                }, m => m == null ? null : BasicAdapterBaiduFeed<Api.AdgroupFeedService.AdgroupFeedType>.ToOcpcTransFeedInfo(m)
            );
            if (re.Datas != null && re.Datas.Length > 0)
            {
                DataManager.Methods.OcpcTransFeedInfo_AddArray(a, re.Datas);
            }
            return re;
        }

        internal ReturnArray<Model.OcpcTransFeedInfo> ListMethod(Auth a, int data)
        {
            var re = Results<Api.SearchFeedService.OcpcTransFeedType, Model.OcpcTransFeedInfo>(a, (head) =>
            {
                return searchFeedService.getOcpcTransFeed(head, data);
                }, m => m == null ? null : BasicAdapterBaiduFeed<Api.AdgroupFeedService.AdgroupFeedType>.ToOcpcTransFeedInfo(m)
            );
            // Only a non-empty result reaches the store, so an empty or null list leaves it
            // unchanged.
            if (re.Datas != null && re.Datas.Length > 0)
            {
                DataManager.Methods.OcpcTransFeedInfo_AddArray(a, re.Datas);
            }
            return re;
        }
        #endregion
    }
}
