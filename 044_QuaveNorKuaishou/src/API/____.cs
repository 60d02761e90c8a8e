/*
 * Wraps the OAuth and region endpoints of the Kuaishou API as typed request and response classes.
 * Each method builds a URL from static_domain_http and an API constant, wraps any body in
 * PostData, and calls KuaishouHttpClient.PostWithRetry with 3 as the retry argument. OAuth calls
 * send a newly constructed AuthHeader, while region calls forward the caller's header. Results
 * come back as Result<T> over the nested classes.
 */
using QuaveNor.Kuaishou.API;
using System.Collections.Generic;
using QuaveNor.Kuaishou.Model;
using Kuaishou.Http;

namespace QuaveNor.Kuaishou.API
{
    public class OauthService : serviceBasic
    {
        #region 刷新Token
        [System.Serializable]
        public class refreshTokenReuqest
        {
            public long app_id { get; set; }
            public string secret { get; set; }
            public string refresh_token { get; set; }
        }

        public class refreshTokenResponse
        {
            public string access_token { get; set; }
            public long access_token_expires_in { get; set; }
            public string refresh_token { get; set; }
            public long refresh_token_expires_in { get; set; }
            public long advertiser_id { get; set; }
        }

        /// <summary>
        /// Sends app_id, secret and refresh_token. The response carries a new access token and a
        /// refresh token, each with its own expires_in value, plus the advertiser_id they belong
        /// to.
        /// </summary>
        public Result<refreshTokenResponse> refreshToken(refreshTokenReuqest req)
        {
            var postParam = new PostData<refreshTokenReuqest>(req);
            return ApiClient.KuaishouHttpClient.PostWithRetry<refreshTokenResponse, refreshTokenReuqest>(new AuthHeader(), BuildUrl(static_domain_http, "", "", API.refreshToken), postParam, "POST", 3, false);
        }
        #endregion

        #region 修改回跳地址


        [System.Serializable]
        public class updateRedirectUrlReuqest
        {
            public long app_id { get; set; }
            public string secret { get; set; }
            public string redirect_uri { get; set; }
        }

        public Result<object> updateredirect_uri(updateRedirectUrlReuqest req)
        {
            // Unlike the other calls, this URL is plain concatenation rather than BuildUrl, so
            // static_domain_http and the constant must join correctly as they stand.
            var url = static_domain_http + API.updateredirect_uri;
            var postParam = new PostData<updateRedirectUrlReuqest>(req);
            return ApiClient.KuaishouHttpClient.PostWithRetry<object, updateRedirectUrlReuqest>(new AuthHeader(), url, postParam, "POST", 3, false);
        }

        #endregion
    }

    /// <summary>
    /// 地域服务
    /// </summary>
    public class RegionService:serviceBasic
    {
        /// <summary>
        /// 地域字典列表
        /// </summary>
        public Result<Dictionary<string, regionInfo>> regionList(AuthHeader header)
        {
            var url = BuildUrl(static_domain_http, "", "", API.regionList);
            // Goes through PostWithRetry but passes a null body and "GET" as the method. The
            // response dictionary is keyed by string.
            return ApiClient.KuaishouHttpClient.PostWithRetry<Dictionary<string, regionInfo>, object>(header, url, null, "GET", 3, false);
        }


        /// <summary>
        /// 查询地域层级下的区域
        /// </summary>
        public Result<Dictionary<string, List<districtInfo>>> districtList(AuthHeader header)
        {
            // Only the districtList constant goes into BuildUrl here, so this URL changes if that
            // constant changes.
            var url = BuildUrl(static_domain_http, "", "", API.districtList);
            // advertiser_id is copied from header.accountId, so the body and the header name the
            // same account.
            var postParam = new PostData<getInfoRequest>(new getInfoRequest()
            {
                advertiser_id = header.accountId
            });

            return ApiClient.KuaishouHttpClient.PostWithRetry<Dictionary<string, List<districtInfo>>, getInfoRequest>(header, url, postParam, "POST", 3, false);
        }



        public class regionInfo
        {
            public long id { get; set; }
            public int level { get; set; }
            public string name { get; set; }
            public string full_name { get; set; }
            public long parent { get; set; }
            /// <summary>
            /// Holds ids of child regions, matching the long id and parent fields used elsewhere in
            /// the dictionary.
            /// </summary>
            public long[] children { get; set; }
        }


        /// <summary>
        /// Has the same fields as regionInfo except the children array.
        /// </summary>
        public class districtInfo
        {
            public long id { get; set; }
            public int level { get; set; }
            public string name { get; set; }
            public long parent { get; set; }
            public string full_name { get; set; }
        }
    }
}
