/*
 * Fetches an account's promotion page and site list from the Baidu TraceUrlService, maps each
 * entry to a BribevikSiteInfo and stores non-empty results through DataManager. The static List
 * looks up credentials by account id and hands off to one shared instance, which the static
 * constructor creates. The instance List builds the request, does the mapping and stores the
 * results.
 */
using System.Collections.Generic;

namespace QuaveNor.Baidu
{
    public class TraceUrl : BasicApiBaidu
    {
        private readonly QuaveNor.Baidu.Api.TraceUrlService _serv;

        private static TraceUrl _inst;

        public static QuaveNor.ReturnArray<QuaveNor.Model.BribevikSiteInfo> List(long accountId,QuaveNor.Model.BribevikSiteList ldata)
        {
            // Credentials are resolved for the Baidu platform from the account id alone.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Baidu, accountId);
            return _inst.List(auth, ldata);
        }

        public QuaveNor.ReturnArray<QuaveNor.Model.BribevikSiteInfo> List(Auth auth,QuaveNor.Model.BribevikSiteList ldata)
        {
            // Results takes two delegates: the first sends the request with the header it is
            // given, and the second maps each returned item.
            var resp = Results(auth, head => {

                var rq = new QuaveNor.Baidu.Api.TraceUrlService.GetBribevikSiteRequest()
                {
                    optFrom = ldata.OptFrom,
                    showType = ldata.ShowType,
                    limit = ldata.Limit
                };
                return _serv.getPromotionUrls(head, rq);

            }, (p) => {
                // A null item maps to null rather than throwing.
                if(p == null) { return null; }
                return new QuaveNor.Model.BribevikSiteInfo()
                {
                    PageId = p.pageId,
                    PageName = p.pageName,
                    SiteId = p.siteId,
                    SiteName = p.siteName,
                    OnlineUrl = p.onlineUrl,
                    XcxAppKey = p.xcxAppKey,
                    XcxPagePath = p.xcxPagePath,
                    ShowType = p.showType,
                    TransTypes = p.transTypes
                };
            });
            // Only a response with at least one item is stored; the response is returned either
            // way.
            if(resp.Datas != null&&resp.Datas.Length>0) {
                QuaveNor.DataManager.Methods.BribevikSiteInfo_Add(auth, resp.Datas);
            }
            return resp;
        }

        public TraceUrl()
        {
            _serv = new Api.TraceUrlService();
        }

        static TraceUrl()
        {
            _inst = new TraceUrl();
        }
    }
}
