/*
 * Sends Baidu feed requests for 氢程 records and keeps a local store in line with what the service
 * returns. Static entry points either resolve an Auth for the account themselves (List, Bind) or
 * hand the data to OperManager.BatchOper, which calls back into the matching instance method with
 * an auth and the edits. Each instance method builds a service request and runs it through the
 * inherited Results helper. It passes a converter that maps each returned item to AtpFeedInfo and
 * leaves null items as null. The returned records are then written to DataManager.Methods. Every
 * static call goes through one shared instance and its single service object.
 */
using Prilarix.Common;
using QuaveNor.Baidu.Feed.Api;
using QuaveNor.Baidu.Feed.Model;
using System.Linq;

namespace QuaveNor.Baidu.Feed
{
    /// <summary>
    /// 氢程
    /// </summary>
    public partial class AtpFeed : BasicApiBaiduFeed
    {
        #region 静态访问
        /// <summary>
        /// One process-wide instance, so every caller shares the same S_ApiService.
        /// </summary>
        static AtpFeed Instance = new AtpFeed();
        private AtpFeedService S_ApiService = new AtpFeedService();
       
        /// <summary>
        /// The ids, null included, are passed unchanged as the request's ids.
        /// </summary>
        public static ReturnArray<AtpFeedInfo> List(long accountId, long[] datas = null)
        {
            return Instance.List(QuaveNor.Auth.GetAuth(EPlatform.BaiduFeed, accountId), datas);
        }
        public static ReturnArray<AtpFeedInfo> Add(long accountId, AtpFeedEdit[] datas)
        {
             // BatchOper receives the auth source and the operation tags (TargetPackage, Add), and
             // the lambda runs the real call once it has an Auth and edits.
             return OperManager.BatchOper(
           EPlatform.BaiduFeed,
           accountId,
           datas,
          (auth, edits) => Instance.Add(auth, edits),
           EMaterialType.TargetPackage,
          EOperationType.Add);
        }

        public static ReturnArray<AtpFeedInfo> Edit(long accountId, AtpFeedEdit[] datas)
        {
            return OperManager.BatchOper(
                EPlatform.BaiduFeed,
                accountId,
                datas,
               (auth, edits) => Instance.Edit(auth, edits),
               EMaterialType.TargetPackage,
               EOperationType.Update);
        }

        /// <summary>
        /// Because of params, callers can write Delete(accountId, 5, 7) as well as pass an array.
        /// </summary>
        public static ReturnArray<AtpFeedInfo> Delete(long accountId, params long[] datas)
        {
            return OperManager.BatchOper(
                EPlatform.BaiduFeed,
                accountId,
                datas,
               (auth, edits) => Instance.Delete(auth, edits),
               EMaterialType.TargetPackage,
               EOperationType.Delete);
        }

        /// <summary>
        /// Unlike Add, Edit and Delete, Bind bypasses OperManager and resolves the auth directly,
        /// as List does.
        /// </summary>
        public static ReturnArray<AtpFeedInfo> Bind(long accountId, BindAtpEdit[] datas)
        {
            return Instance.Bind(QuaveNor.Auth.GetAuth(EPlatform.BaiduFeed, accountId), datas);
        }
        #endregion

        #region 本体调用
        /// <summary>
        /// 创建氢程动态
        /// </summary>
        /// <param name="datas">编辑项</param>
        internal ReturnArray<AtpFeedInfo> Add(Auth a, AtpFeedEdit[] datas)
        {
            // The edits are converted to service types by the adapter before sending, and reply
            // items are converted back one by one.
            ReturnArray<AtpFeedInfo> result = Results(a, (head) => S_ApiService.addAtpFeed(
                head,
                 new AtpFeedService.addAtpFeedRequest
                 {
                     atpFeedTypes = BasicAdapterBaiduFeed<AdgroupFeedService.AdgroupFeedType>.ToAtpFeedInfo(datas)
                 }
                ), d => d == null ? null : BasicAdapterBaiduFeed<AdgroupFeedService.AdgroupFeedType>.ToAtpFeedInfo(d)
            );
            // The store is touched only when the service returned at least one record, so a reply
            // with null or empty Datas changes nothing locally.
            if (result.Datas != null && result.Datas.Length > 0)
                DataManager.Methods.AtpFeedInfo_AddArray(a, result.Datas);
            return result;
        }

        /// <summary>
        /// 更新氢程动态
        /// </summary>
        /// <param name="datas">编辑项</param>
        internal ReturnArray<AtpFeedInfo> Edit(Auth a, AtpFeedEdit[] datas)
        {
            ReturnArray<AtpFeedInfo> result = Results(a, (head) => S_ApiService.updateAtpFeed(
                head,
                 new AtpFeedService.updateAtpFeedRequest
                 {
                     atpFeedTypes = BasicAdapterBaiduFeed<AdgroupFeedService.AdgroupFeedType>.ToAtpFeedInfo(datas)
                 }
                ), d => d == null ? null : BasicAdapterBaiduFeed<AdgroupFeedService.AdgroupFeedType>.ToAtpFeedInfo(d)
            );
            // Updated records replace their stored copies through UpdateArray rather than being
            // added again.
            if (result.Datas != null && result.Datas.Length > 0)
                DataManager.Methods.AtpFeedInfo_UpdateArray(a, result.Datas);
            return result;
        }

        /// <summary>
        /// 删除氢程动态
        /// </summary>
        /// <param name="datas">编辑项</param>
        internal ReturnArray<AtpFeedInfo> Delete(Auth a, params long[] datas)
        {
            ReturnArray<AtpFeedInfo> results = Results(a, (head) => S_ApiService.deleteAtpFeed(
                head,
                 new AtpFeedService.deleteAtpFeedRequest
                 {
                     atpFeedIds = datas
                 }
                ), d => d == null ? null : BasicAdapterBaiduFeed<AdgroupFeedService.AdgroupFeedType>.ToAtpFeedInfo(d)
            );
            // The store drops every id passed in on success, and on partial failure only the ids
            // of the returned records.
            long[] deleted = results.Status == EStatus.Success ? datas : results.Datas?.Where(d => d != null).Select(d => d.AtpFeedId).ToArray();
            // The null-conditional check also skips the store when the ids are null on success or
            // when Datas is null on failure, since null > 0 is false.
            if (deleted?.Length > 0)
                QuaveNor.DataManager.Methods.AtpFeedInfo_DeleteArray(a, deleted);
            return results;
        }

        internal ReturnArray<AtpFeedInfo> Bind(Auth a, BindAtpEdit[] datas)
        {
            ReturnArray<AtpFeedInfo> result = Results(a, (head) => S_ApiService.bindAtpFeed(
                head,
                 new AtpFeedService.bindAtpFeedRequest
                 {
                     atpBindFeedTypes = datas.Select(data =>

                     new AtpFeedService.AtpBindFeedTypes()
                     {
                         adgroupFeedIds = data.GroupIds,
                         atpFeedId = data.AtpFeedId
                     })
                   .ToArray()
                 }
                ), d => d == null ? null : BasicAdapterBaiduFeed<AdgroupFeedService.AdgroupFeedType>.ToAtpFeedInfo(d)
            );
            // Binding changes existing records, so the returned records go through UpdateArray.
            if (result.Datas != null && result.Datas.Length > 0)
                DataManager.Methods.AtpFeedInfo_UpdateArray(a, result.Datas);

            return result;
        }


        /// <summary>
        /// 获取氢程动态
        /// </summary>
        /// <param name="data">编辑项</param>
        internal ReturnArray<AtpFeedInfo> List(Auth a, long[] data=null)
        {
            var results= Results(a, (head) => S_ApiService.getAtpFeed(
               head,
                new AtpFeedService.getAtpFeedRequest
                {
                    ids = data
                }
               ), d => d == null ? null : BasicAdapterBaiduFeed<AdgroupFeedService.AdgroupFeedType>.ToAtpFeedInfo(d)
           );

            // Listed records are written with AddArray, the same store call that Add uses.
            if (results.Datas != null && results.Datas.Length > 0)
                DataManager.Methods.AtpFeedInfo_AddArray(a, results.Datas);

            return results;
        }
        #endregion
    }
}
