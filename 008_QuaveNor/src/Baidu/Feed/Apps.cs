/*
 * Fetches an account's promoted apps from the Baidu feed API through a shared static instance,
 * converting each response item with AdapterAppList and tagging it with the account id.
 * QueryAppList also hands the non-null app infos to ListEvent, GetAppTypes reshapes the list into
 * AppFeedService.AppFeedType records, and the static GetAppList builds the Baidu auth for an
 * account id.
 */
using Prilarix.Common;
using QuaveNor.Baidu.Feed.Api;
using QuaveNor.Model;
using System.Linq;

namespace QuaveNor.Baidu.Feed
{
    public partial class Apps : BasicApiBaiduFeed
    {
        static Apps instance = new Apps();
        readonly AppFeedService appFeedService;
        /// <summary>
        /// 应用
        /// </summary>
        internal ReturnArray<PlanBfInfo> QueryAppList(QuaveNor.Auth a)
        {
            var r = Results(a, e => appFeedService.getJsKpAppList(e), x =>
            {
                // A null response item yields null instead of an adapter.
                if (x != null)
                    return new AdapterAppList(x)
                    {
                        AccountId = a.AccountId
                    }.ToModel();
                return null;
            });
            // The apps are stored through ListEvent (the data store's App table): no QuaveNor.DataManager
            // slot saves them. Diy requests are not stored, as on the report path.
            if (a.DataType != EDataType.Diy && r.Datas != null && r.Datas.Length > 0)
            {
                // Null items and items without Appinfo are filtered out here only; r.Datas itself
                // is returned unfiltered.
                ListEvent?.Invoke(a, r.Datas.Where(p => p?.Appinfo != null).Select(p => p.Appinfo).ToArray());
            }
            return r;
        }
        /// <summary>
        /// 请求获取推广应用列表
        /// </summary>
        internal ReturnArray<AppFeedService.AppFeedType> GetAppTypes(QuaveNor.Auth a)
        {
            // Builds a new auth with DataOperation.Note from only the caller's platform and
            // account id; every item must carry Appinfo with ChannelId and DocId set, since .Value
            // is read.
            return new ReturnArray<AppFeedService.AppFeedType>().Add(QueryAppList(QuaveNor.Auth.GetAuth(a.Plat, a.AccountId, DataOperation.Note, 0)), p => new AppFeedService.AppFeedType() { apkName = p.Appinfo.ApkName, appName = p.Appinfo.AppName, appUrl = p.Appinfo.AppUrl, channelId = p.Appinfo.ChannelId.Value, docId = p.Appinfo.DocId.Value });
        }
        /// <summary>
        /// 请求获取推广应用列表
        /// </summary>
        public static ReturnArray<AppFeedService.AppFeedType> GetAppList(long accountId)
        {
            return instance.GetAppTypes(Auth.GetAuth(EPlatform.Baidu, accountId, 0));
        }
        public Apps()
        {
            appFeedService = new AppFeedService();
        }
    }
}
