/*
 * Fetches the list of advertiser entities for a long-lived access token from the Ocean Engine open
 * API. Get places the token both in an AuthToutiao object and in an access_token query string
 * built by P, then hands both to the shared ToutiaoApi.GetResult, which returns the response typed
 * as Data.
 */
using System;

namespace Prilarix.Login.V3.Toutiao.Api
{
    /// <summary>
    /// 主理人
    /// </summary>
    public class Majordomo
    {
        /// <summary>
        /// 广告主
        /// </summary>
        public class Advertiser
        {
            public class Select
            {
                /// <summary>
                /// 获取广告主主体列表
                /// 该接口用于在获得长期 access_token 之后，获取广告主主体列表。
                /// 调用方式
                /// GET /open_api/oauth2/advertiser/get/
                /// 鉴权方式：Auth Token / Header
                /// <see cref="https://open.oceanengine.com/openapi-doc/index.html?id=116464"/>
                /// </summary>
                public static Result<Data> Get(Int64 accountId, string token)
                {
                    var auth = new AuthToutiao() { AccessToken = token };
                    // The token travels twice: inside the auth object and again as the
                    // access_token query parameter.
                    return ToutiaoAuthHelpers.ToutiaoApi.GetResult<Data>(auth, "/open_api/oauth2/advertiser/get/", P(token).ToQueryString());
                }

                /// <summary>
                /// Builds a query collection holding only the access_token entry.
                /// </summary>
                private static Prilarix.Common.UrlQuerys P(string c)
                {
                    Prilarix.Common.UrlQuerys p = new Prilarix.Common.UrlQuerys();
                    p.Add("access_token", c);

                    return p;
                }

                [Serializable]
                public class Data
                {
                    /// <summary>
                    /// One Item per advertiser entity in the response.
                    /// </summary>
                    public Item[] list { get; set; }
                }
                [Serializable]
                public class Item
                {
                    public Int64 advertiser_id { get; set; }
                    public string advertiser_name { get; set; }
                }
            }
        }
    }
}
