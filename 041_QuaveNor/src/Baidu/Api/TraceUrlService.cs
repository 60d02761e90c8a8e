/*
 * Asks the Baidu API for the promotion URLs of sites and pages, following the same pattern as
 * OcpcService. The auth header and request are wrapped in PostData, the URL is built from a method
 * name looked up by numeric key, and the body is posted with a retry argument of 3. The nested
 * request carries optional filter fields, and each response entry describes one page with its
 * site, online URL and transTypes.
 */
using System;
using System.Text;
using Transport;

namespace QuaveNor.Baidu.Api
{
    public class TraceUrlService : serviceBaisc
    {
        /*TraceUrlService*/
        public Result<GetBribevikSiteResponse> getPromotionUrls(AuthHeader header, GetBribevikSiteRequest getBribevik)
        {
            var postData = new PostData<GetBribevikSiteRequest>(
                header,
                getBribevik
            );
            var url = BuildUrl(Endpoints.MethodNames.GetString(15674), "");
            return HttpPoster.PostWithRetry<GetBribevikSiteResponse>(url, postData.Data(), 3);
        }

        /*GetBribevikSiteRequest*/
        [Serializable]
        public class GetBribevikSiteRequest
        {
            public int? optFrom { get; set; }
            public int? showType { get; set; }
            public int[] limit { get; set; }
        }

        /*GetBribevikSiteResponse*/
        public class GetBribevikSiteResponse
        {
            /// <summary>
            /// The ids and showType are nullable, so a missing value stays null and can be told
            /// apart from a real zero.
            /// </summary>
            public long? pageId { get; set; }
            public string pageName { get; set; }
            public long? siteId { get; set; }
            public string siteName { get; set; }
            public string onlineUrl { get; set; }
            public string xcxAppKey { get; set; }
            public string xcxPagePath { get; set; }
            public int? showType { get; set; }
            public int[] transTypes { get; set; }
        }
    }
}
