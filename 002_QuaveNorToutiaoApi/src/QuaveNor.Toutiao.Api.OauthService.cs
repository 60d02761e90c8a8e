/*
 * Wraps the OAuth calls of the Toutiao open API: exchanging an authorization code for an access
 * token, refreshing that token, and two lookups on the advertiser endpoint. Each public method
 * picks an endpoint path and passes it, with the header and the request data, to
 * HttpApiClient.SendJsonRequest, always with the same trailing arguments 3 and false. The two
 * advertiser lookups first flatten their request into a query string through reqParamToUrl. The
 * nested classes are the request and response shapes, and each request type fixes its own
 * grant_type.
 */
using System.Collections.Generic;
using System.Text;
using ApiClient;

namespace QuaveNor.Toutiao.Api
{
    public class OauthService : serviceBaisc
    {
        #region 获取access_token
        /// <summary>
        /// 获取access_token
        /// </summary>
        /// <param name="header"></param>
        /// <param name="reqData"></param>
        /// <returns></returns>
        public Result<AccessTokenRsp> access_token(AuthHeader header, AccessTokenReq reqData)
        {
            var url = Common.ActionHost.TouTiao("/open_api/oauth2/access_token/");//获取access_token

            // The request object is passed as it is; grant_type comes from the getter-only
            // property rather than from the caller.
            return HttpApiClient.SendJsonRequest<AccessTokenRsp>(header, url, reqData, 3, false);
        }
        #endregion

        #region 刷新access_token
        /// <summary>
        /// 刷新access_token
        /// </summary>
        /// <param name="header"></param>
        /// <param name="reqData"></param>
        /// <returns></returns>
        public Result<RefreshAccessTokenRsp> refresh_token(AuthHeader header, RefreshAccessTokenReq reqData)
        {
            var url = "/open_api/oauth2/refresh_token/";//刷新access_token

            return HttpApiClient.SendJsonRequest<RefreshAccessTokenRsp>(header, url, reqData, 3, false);
        }
        #endregion

        #region 获取授权子用户信息
        /// <summary>
        /// 获取授权子用户信息
        /// </summary>
        /// <param name="header"></param>
        /// <param name="reqData"></param>
        /// <returns></returns>
        public Result<AuthUserInfoRsp> info(AuthHeader header, AccessTokenAdvertiserGetReq reqData)
        {
            // This path and the query string are identical to advertiser_get's; the two methods
            // differ only in the response type the reply is read into.
            var url = "/open_api/oauth2/advertiser/get/";//获取授权子用户

            string reqParam = reqParamToUrl(reqData);

            return HttpApiClient.SendJsonRequest<AuthUserInfoRsp>(header, url, reqParam, 3, false);
        }
        #endregion

        #region 获取授权账户列表
        /// <summary>
        /// 获取授权账户列表
        /// </summary>
        /// <param name="header"></param>
        /// <param name="reqData"></param>
        /// <returns></returns>
        public Result<AuthAdvertiserRsp> advertiser_get(AuthHeader header, AccessTokenAdvertiserGetReq reqData)
        {
            // Sends the same request as info, but reads the reply as a list of AdvertiserItem
            // entries.
            var url = "/open_api/oauth2/advertiser/get/";//获取授权账户列表

            string reqParam = reqParamToUrl(reqData);

            return HttpApiClient.SendJsonRequest<AuthAdvertiserRsp>(header, url, reqParam, 3, false);
        }
        #endregion

        /// <summary>
        /// Builds a key=value query string in a fixed order; for example app_id 42, secret "s" and
        /// token "t" give "app_id=42&amp;secret=s&amp;access_token=t".
        /// </summary>
        string reqParamToUrl(AccessTokenAdvertiserGetReq o)
        {
            StringBuilder url = new StringBuilder();
            // The value under app_id is taken from app_id, so a request whose app_id is
            // unset sends 0.
            url.Append("app_id=" + o.app_id.ToString());
            // Values are appended as they stand, and concatenating a null string yields nothing,
            // so a null secret produces "secret=" with an empty value.
            url.Append("&secret=" + o.secret);
            url.Append("&access_token=" + o.access_token);

            return url.ToString();
        }

        #region 实体类
        public class AccessTokenReq
        {
            public long app_id { get; set; }
            public string secret { get; set; }
            /// <summary>
            /// This property has no setter, so every AccessTokenReq reports auth_code and callers
            /// set only app_id, secret and auth_code.
            /// </summary>
            public string grant_type { get => "auth_code"; }
            public string auth_code { get; set; }
        }

        public class AccessTokenRsp
        {
            public string access_token { get; set; }
            public int expires_in { get; set; }//access_token过期时间，单位为秒
            public string refresh_token { get; set; }
            /// <summary>
            /// Only the code-exchange reply carries the advertiser id and name;
            /// RefreshAccessTokenRsp has neither.
            /// </summary>
            public long advertiser_id { get; set; }
            public string advertiser_name { get; set; }
            public int refresh_token_expires_in { get; set; }//refresh_token过期时间，单位为秒
        }

        public class RefreshAccessTokenReq
        {
            public long app_id { get; set; }
            public string secret { get; set; }
            /// <summary>
            /// This property is fixed to refresh_token and has no setter; the token being renewed
            /// goes in the refresh_token property below.
            /// </summary>
            public string grant_type { get => "refresh_token"; }
            public string refresh_token { get; set; }
        }

        public class RefreshAccessTokenRsp
        {
            public string access_token { get; set; }
            public int expires_in { get; set; }//access_token过期时间，单位为秒
            public string refresh_token { get; set; }
            public int refresh_token_expires_in { get; set; }//refresh_token过期时间，单位为秒
        }

        /// <summary>
        /// Shared by info and advertiser_get; only these three fields reach the query string.
        /// </summary>
        public class AccessTokenAdvertiserGetReq
        {
            public long app_id { get; set; }
            public string secret { get; set; }
            public string access_token { get; set; }

        }
        public class AccessTokenAdvertiserGetRsp
        {
            public List<AdvertiserItem> list { get; set; }
        }

        public class AuthAdvertiserRsp
        {
            public List<AdvertiserItem> list { get; set; }
        }
        public class AuthUserInfoRsp
        {
            public long id { get; set; }//	用户id
            public string display_name { get; set; }//	用户昵称
            public string email { get; set; }//	用户邮箱
        }

        /// <summary>
        /// is_valid and advertiser_role are taken from the reply as they are, with no filtering
        /// applied here.
        /// </summary>
        public class AdvertiserItem
        {
            public long advertiser_id { get; set; }
            public string advertiser_name { get; set; }
            public ETouTiao.Advertiser.Role advertiser_role { get; set; }
            public bool is_valid { get; set; }
        }



        #endregion
    }
}
