/*
 * Gives static entry points for looking up app names and IDs, recommended word packages and media
 * packages for an account. Each static method gets the account's Baidu auth from Auth.GetAuth and
 * calls the matching instance method on one shared static instance. Each instance method gives the
 * inherited Results helper two lambdas: one calls SearchFeedService and one turns the raw response
 * into model types through an adapter.
 */
using QuaveNor.Baidu.Feed.Api;
using QuaveNor.Model;

namespace QuaveNor.Baidu.Feed
{
    public class Search : BasicApiBaiduFeed
    {
        /// <summary>
        /// One shared instance serves every static call, so all of them go through the same
        /// SearchFeedService object.
        /// </summary>
        static Search instance = new Search();
        readonly SearchFeedService searchFeedService;
        /// <summary>
        /// 搜索App应用的名称和ID，建议开发者优先使用该接口，包名是App的标识，获取精确值，并且该包名具有唯一性
        /// </summary>
        public static ReturnArray<SearchAppInfo> GetAppInfo(long accountId, string query, int osType = 0)
        {
            // The account id is turned into Baidu auth first, and query and osType are passed on
            // unchanged.
            return instance.QueryAppInfo(Auth.GetAuth(Prilarix.Common.EPlatform.Baidu, accountId, 0), query, osType);
        }
        /// <summary>
        ///  根据抓取的内容，系统将自动推荐投放词包
        /// </summary>
        public static ReturnArray<RecmWordPackage> GetRecmWordPackage(long accountId, string query, long? planid = null, long? groupid = null)
        {
            return instance.QueryRecmWordPackage(Auth.GetAuth(Prilarix.Common.EPlatform.Baidu, accountId, 0), query, planid, groupid);
        }
        /// <summary>
        /// 获取媒体包信息
        /// </summary>
        public static ReturnArray<QuaveNor.Baidu.Feed.Model.MediaPackagesInfo> GetMediaPackages(long accountId, bool includeUnavailable)
        {
            return instance.QueryMediaPackages(Auth.GetAuth(Prilarix.Common.EPlatform.Baidu, accountId, 0), includeUnavailable);
        }
        /// <summary>
        /// 获取媒体包信息
        /// </summary>
        internal ReturnArray<QuaveNor.Baidu.Feed.Model.MediaPackagesInfo> QueryMediaPackages(QuaveNor.Auth a, bool includeUnavailable)
        {
            // The first lambda calls the service with the value Results supplies, and the second
            // converts the response it gets back.
            return Results(a, e => searchFeedService.getMediaPackages(e, includeUnavailable), x =>
                {
                    // A null response gives null instead of going to the adapter.
                    if (x == null)
                        return null;
                    return new AdapterSearchMediaPackages(x).ToModel();
                }
            );
        }
        /// <summary>
        /// 搜索App应用的名称和ID，建议开发者优先使用该接口，包名是App的标识，获取精确值，并且该包名具有唯一性
        /// </summary>
        internal ReturnArray<SearchAppInfo> QueryAppInfo(QuaveNor.Auth a, string query, int osType = 0)
        {
            return Results(a, e => searchFeedService.getAppIdNameFeed(e, query, osType), x =>
                {
                    if (x == null)
                        return null;
                    var tar = new AdapterSearchApp(x);
                    return tar.ToModel();
                }
            );
        }
        /// <summary>
        ///  根据抓取的内容，系统将自动推荐投放词包
        /// </summary>
        internal ReturnArray<RecmWordPackage> QueryRecmWordPackage(QuaveNor.Auth a, string query, long? planid = null, long? groupid = null)
        {
            return Results(a, e =>
            {
                // The request always carries query, while plan and unit ids are set only when the
                // caller supplies them.
                SearchFeedService.getRecmWordPackagesFeedRequest rq = new SearchFeedService.getRecmWordPackagesFeedRequest()
                {
                    query = query
                };
                if (planid.HasValue)
                {
                    rq.planid = planid.Value;
                }
                if (groupid.HasValue)
                {
                    // The caller's groupid goes into the request's unitid field.
                    rq.unitid = groupid.Value;
                }
                return searchFeedService.getRecmWordPackagesFeed(e, rq);
            },
            x =>
            {
                if (x == null)
                    return null;
                var tar = new AdapterSearchRecmWordPackage(x);
                return tar.ToModel();
            });
        }
        public Search()
        {
            // The service is created here, and the static instance is built through this
            // constructor.
            searchFeedService = new SearchFeedService();
        }
    }
}
