/*
 * Lists the account's promotion pages from the Baidu feed API and saves them. The static List
 * builds a Baidu auth and forwards to the instance overload. That overload sends optFrom, showType
 * and limit from the BribevikSiteList, copies each returned item field by field into a
 * BribevikSiteInfo, and stores the results.
 */
using Prilarix.Common;
using QuaveNor.Baidu.Feed.Api;
using static QuaveNor.DataManager;
using QuaveNor.Model;
using System.Collections.Generic;

namespace QuaveNor.Baidu.Feed
{
    public partial class TraceUrl : BasicApiBaiduFeed
    {

        static TraceUrl instance = new TraceUrl();
        readonly TraceUrlService traceUrlService;
        /// <summary>
        /// 我的推广方案列表
        /// </summary>
        public static ReturnArray<BribevikSiteInfo> List(long accountId, BribevikSiteList ldata)
        {
            return instance.List(Auth.GetAuth(EPlatform.Baidu, accountId, 0), ldata);
        }
        /// <summary>
        /// 我的推广方案列表
        /// </summary>
        public ReturnArray<BribevikSiteInfo> List(Auth auth, BribevikSiteList ldata)
        {
            var r = Results(auth,
                e => traceUrlService.getPromotionUrls(e, new TraceUrlService.GetBribevikSiteRequest() { optFrom = ldata.OptFrom, showType = ldata.ShowType, limit = ldata.Limit }),
                x => x == null ? null : new BribevikSiteInfo()
                {
                    PageId = x.pageId,
                    PageName = x.pageName,
                    SiteId = x.siteId,
                    SiteName = x.siteName,
                    OnlineUrl = x.onlineUrl,
                    XcxAppKey = x.xcxAppKey,
                    XcxPagePath = x.xcxPagePath,
                    ShowType = x.showType,
                    TransTypes = x.transTypes
                });
            // Unlike the app and report paths, there is no Diy check: any non-empty result is
            // saved through Methods.BribevikSiteBfInfo_Add.
            if ((r.Datas != null) && (r.Datas.Length > 0))
            {
                Methods.BribevikSiteBfInfo_Add(auth, r.Datas);
            }
            return r;
        }
        public TraceUrl()
        {
            traceUrlService = new TraceUrlService();
        }
    }
}
