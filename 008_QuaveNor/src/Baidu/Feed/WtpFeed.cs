/*
 * Wraps the Baidu feed WTP package service behind static entry points keyed by account id. List
 * gets the account's Baidu credentials and fetches directly, while Add, Edit and Delete go through
 * OperManager.BatchOper, which receives the matching instance method along with the WtpPackage
 * material type and an operation type. Each instance method passes Results a service call on a
 * header and a converter to WtpFeedInfo items. It then mirrors the returned items into the local
 * store through Methods. All calls share one static instance and so one service object.
 */
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using QuaveNor.Baidu.Feed.Model;
using QuaveNor.Baidu.Feed.Api;
using Prilarix.Common;
using static QuaveNor.DataManager;
using QuaveNor.Model;

namespace QuaveNor.Baidu.Feed
{
    public partial class WtpFeed : BasicApiBaiduFeed
    {
        /// <summary>
        /// Created once at type initialization; every static entry point routes through it, so they
        /// all share its single service.
        /// </summary>
        private static WtpFeed _Instance=new WtpFeed();

        private WtpFeedService _WtpFeedService;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WtpFeed()
        {
            _WtpFeedService = new WtpFeedService();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<WtpFeedInfo> List(long accountId, long[] datas = null)
        {
            return _Instance.List(Auth.GetAuth(EPlatform.Baidu, accountId), datas);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<WtpFeedInfo> Add(long accountId, WtpFeedEdit[] datas)
        {
            return OperManager.BatchOper(EPlatform.Baidu, accountId, datas, _Instance.Add, EMaterialType.WtpPackage, EOperationType.Add);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<WtpFeedInfo> Edit(long accountId, WtpFeedEdit[] datas)
        {
            return OperManager.BatchOper(EPlatform.Baidu, accountId, datas, _Instance.Edit, EMaterialType.WtpPackage, EOperationType.Update);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<WtpFeedInfo> Delete(long accountId, params long[] datas)
        {
            return OperManager.BatchOper(EPlatform.Baidu, accountId, datas, _Instance.Delete, EMaterialType.WtpPackage, EOperationType.Delete);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<WtpFeedInfo> List(Auth a, long[] b = null)
        {
            // A null id array is handed to getWtpFeed unchanged; a null response converts to null
            // Datas, which the check below skips.
            var result = Results(a, head => _WtpFeedService.getWtpFeed(head, b), data => data == null ? null : AdapterMaterial.JwFromBf_WtpFeedInfo(data));
            if (result.Datas?.Length > 0)
            {
                Methods.WtpFeedInfo_AddArray(a, result.Datas);
            }
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<WtpFeedInfo> Add(Auth a, WtpFeedEdit[] datas)
        {
            // The null-conditional chain yields null Datas when the response or its wtpFeedTypes
            // is null, so nothing is written to the local store.
            var result = Results(a, head => _WtpFeedService.addWtpFeed(head, AdapterMaterial.JwToBaidufeed_WtpFeedTypes(datas)), data => data?.wtpFeedTypes?.Select(s => AdapterMaterial.JwFromBf_WtpFeedInfo(s)).ToArray());
            if (result.Datas?.Length > 0)
            {
                Methods.WtpFeedInfo_AddArray(a, result.Datas);
            }
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<WtpFeedInfo> Edit(Auth a, WtpFeedEdit[] datas)
        {
            var result = Results(a, head => _WtpFeedService.updateWtpFeed(head, AdapterMaterial.JwToBaidufeed_WtpFeedTypes(datas)), data => data?.wtpFeedTypes?.Select(s => AdapterMaterial.JwFromBf_WtpFeedInfo(s)).ToArray());
            if (result.Datas?.Length > 0)
            {
                // Edits update existing local records instead of adding them, unlike Add and List.
                Methods.WtpFeedInfo_UpdateArray(a, result.Datas);
            }
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<WtpFeedInfo> Delete(Auth a, params long[] datas)
        {
            var result = Results(a, head => _WtpFeedService.deleteWtpFeed(head, datas), data => data?.wtpFeedTypes?.Select(s => AdapterMaterial.JwFromBf_WtpFeedInfo(s)).ToArray());
            // The local store is cleared for every requested id on success, and on partial failure
            // only for the packages the platform returned.
            long[] deleted = result.Status == EStatus.Success ? datas : result.Datas?.Where(d => d?.WtpId != null).Select(d => d.WtpId.Value).ToArray();
            // On failure with no returned Datas, deleted is null and the local store is left
            // untouched.
            if (deleted?.Length > 0)
                Methods.WtpFeedInfo_DeleteArray(a, deleted);
            return result;
        }
    }
}
