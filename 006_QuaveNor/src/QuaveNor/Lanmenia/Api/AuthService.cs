/*
 * Drives a captcha-protected login against an authorization server and turns its JSON replies into
 * typed results. getCaptchaImage downloads a captcha image along with the captchakey cookie sent
 * with it. confirmAuthorization then posts the user's credentials and typed code, sending that key
 * back as a cookie, so the image fetch must come first. accessToken exchanges an authorization
 * code for tokens, and accessTokenRefresh trades a refresh token for new ones; both wrap the reply
 * in a Result whose header status is 0 on success and 2 on any rejection. Endpoints, timeout and
 * proxy come from the static Config settings.
 */
using System;
using System.IO;
using System.Net;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Timers;
using System.Web;
using Prilarix.Common;
using System.Web.UI;

namespace QuaveNor.Lanmenia.Api
{
    /// <summary>
    /// The nested request and response classes below are the shapes that MyJson serializes and
    /// deserializes for these endpoints.
    /// </summary>
    public class AuthService : serviceBaisc
    {
        #region 授权

        /// <summary>
        /// 授权确认
        /// </summary>
        /// <param name="authorizationRequest"></param>
        public ConfirmAuthorizationResponse confirmAuthorization(ConfirmAuthorizationRequest authorizationRequest)
        {
            // Builds the query by appending "&name=value" pairs. Free-text fields are URL-encoded
            // as UTF-8, but response_type, client_id and checkCode are appended unchanged, so they
            // must already be query-safe.
            string url = string.Empty;
            url += "&username=" + HttpUtility.UrlEncode(authorizationRequest.username, Encoding.UTF8);
            url += "&password=" + HttpUtility.UrlEncode(authorizationRequest.password, Encoding.UTF8);
            url += "&response_type=" + authorizationRequest.response_type;
            // client_id is taken from Config, not from the request object.
            url += "&client_id=" + Config.ClientId;
            url += "&redirect_uri=" + HttpUtility.UrlEncode(authorizationRequest.redirect_uri, Encoding.UTF8);
            url += "&state=" + HttpUtility.UrlEncode(authorizationRequest.state, Encoding.UTF8);
            url += "&checkCode=" + authorizationRequest.checkCode;
            
            // The same string is sent both as the query and as the POST body. The captchakey
            // cookie, set on path "/", ties this confirmation to the image fetched earlier by
            // getCaptchaImage.
            string result = HttpUtil.httpURLConnectionPost(Config.AccessUrl + "/authorizeconfirm?" + url, url, false, 0, new CookieCollection() { new Cookie("captchakey", authorizationRequest.captchakey, "/", "openapi.baidu.com") });

            ConfirmAuthorizationResponse infoResponse = null;
            // An empty reply skips deserialization. Either that or a null from MyJson falls
            // through to the fallback below.
            if (!string.IsNullOrEmpty(result))
            {
                infoResponse = MyJson.Deserialize<ConfirmAuthorizationResponse>(result);
            }
            // Callers always get a non-null object. An unreachable server shows up as ret false, a
            // fixed network-failure message and an empty error code.
            if (infoResponse == null)
            {
                infoResponse = new ConfirmAuthorizationResponse() { ret = false, error_description = "网络请求失败", error = "" };
            }
            return infoResponse;
        }

        /// <summary>
        /// Access Token
        /// </summary>
        /// <param name="tokenRequest"></param>
        /// <returns></returns>
        public Result<AccessTokenResponse> accessToken(AccessTokenRequest tokenRequest)
        {
            // The initial header status is always overwritten below with 2 or 0, so only the
            // outcome branch decides what callers see.
            ResultStatus status = ResultStatus.Fail;
            ResHeader header = new ResHeader() { status = (int)status };

            string url = string.Empty;
            // grant_type is a get-only property that always yields "authorization_code".
            url += "grant_type=" + tokenRequest.grant_type;
            url += "&client_id=" + tokenRequest.client_id;
            url += "&redirect_uri=" + HttpUtility.UrlEncode(tokenRequest.redirect_uri, Encoding.UTF8);
            url += "&code=" + tokenRequest.code;
            // The form fields travel in the query string, while the body carries the request
            // object serialized as JSON; client_secret goes in the body only, so it stays out of
            // the URL.
            string resultStr = HttpUtil.httpURLConnectionPost(Config.AccessUrl + "/token?" + url, MyJson.SerializeObject(tokenRequest, ""));
            // A null from MyJson counts as failure in the next check.
            AccessTokenResponse tokenResponse = MyJson.Deserialize<AccessTokenResponse>(resultStr);

            // Success needs all of these: a parsed reply, ret true, and non-empty access and
            // refresh tokens. A reply with ret true but no refresh token still fails.
            if (tokenResponse == null || !tokenResponse.ret || string.IsNullOrEmpty(tokenResponse.access_token) || string.IsNullOrEmpty(tokenResponse.refresh_token))
            {
                status = ResultStatus.Fail;
                header.status = 2;
                // For example, error "invalid_grant" with description "code expired" gives desc
                // "invalid_grant：code expired", joined by a full-width colon. With no parsed
                // reply, desc stays empty.
                header.desc = tokenResponse == null ? string.Empty : tokenResponse.error + "：" + tokenResponse.error_description;
            }
            else
            {
                status = ResultStatus.Success;
                header.status = 0;
            }

            // body is returned even on failure, so callers can still read its error fields, or it
            // is null when nothing parsed.
            return new Result<AccessTokenResponse>
            {
                status = status,
                body = tokenResponse,
                header = header
            };
        }

        /// <summary>
        /// Access Token刷新
        /// </summary>
        /// <param name="tokenRefreshRequest"></param>
        /// <returns></returns>
        public Result<AccessTokenResponse> accessTokenRefresh(AccessTokenRefreshRequest tokenRefreshRequest)
        {
            ResultStatus status = ResultStatus.Fail;
            ResHeader header = new ResHeader() { status = (int)status };

            string url = string.Empty;
            // grant_type always yields "refresh_token". The refresh token is appended without URL
            // encoding.
            url += "grant_type=" + tokenRefreshRequest.grant_type;
            url += "&refresh_token=" + tokenRefreshRequest.refresh_token;

            // Unlike accessToken, this posts to Config.defaultHost rather than Config.AccessUrl.
            // The body is the same query string instead of JSON, so no client_secret is sent.
            string resultStr = HttpUtil.httpURLConnectionPost(Config.defaultHost + "/token?" + url, url);
            AccessTokenResponse tokenResponse = MyJson.Deserialize<AccessTokenResponse>(resultStr);

            // Same success rule and header codes as accessToken: a refresh counts only if both new
            // tokens come back non-empty.
            if (tokenResponse == null || !tokenResponse.ret || string.IsNullOrEmpty(tokenResponse.access_token) || string.IsNullOrEmpty(tokenResponse.refresh_token))
            {
                status = ResultStatus.Fail;
                header.status = 2;
                header.desc = tokenResponse == null ? string.Empty : tokenResponse.error + "：" + tokenResponse.error_description;
            }
            else
            {
                status = ResultStatus.Success;
                header.status = 0;
            }

            return new Result<AccessTokenResponse>
            {
                status = status,
                body = tokenResponse,
                header = header
            };
        }

        /// <summary>
        /// 获得图像验证码
        /// </summary>
        /// <returns></returns>
        public Result<CaptchaImageRespone> getCaptchaImage()
        {
            byte[] data;
            string captchakey;
            // SavePicture returns null on any exception, and captchakey stays empty unless the
            // response carried cookies.
            data = SavePicture(Config.frameUrl + "/captcha", out captchakey);
            if (data == null || string.IsNullOrEmpty(captchakey))
            {
                // A null image only comes from SavePicture's catch block, which has already logged
                // it. This extra line marks the missing-key case.
                if (string.IsNullOrEmpty(captchakey))
                {
                    Config.GetInstance().GetLogger().Error("SavePicture Imagese:grant_type is empty!");
                }
                // Failure returns SystemFail with header status -1 and no body, distinct from the
                // 2 used by the token calls.
                return new Result<CaptchaImageRespone>() { status = ResultStatus.SystemFail, header = new ResHeader() { status = -1 } };
            }
            else
            {
                // CaptchaKey must be passed back as ConfirmAuthorizationRequest.captchakey,
                // together with the code the user reads from Image.
                CaptchaImageRespone captchaImageRespone = new CaptchaImageRespone() { CaptchaKey = captchakey, Image = data };
                return new Result<CaptchaImageRespone>() { status = ResultStatus.Success, body = captchaImageRespone, header = new ResHeader() { status = 0 } };
            }
        }


        /// <summary>
        /// 获得图像验证码
        /// </summary>
        /// <returns></returns>
        private static byte[] SavePicture(string url,out string captchakey)
        {
            HttpWebRequest request = null;
            byte[] buff = null;
            captchakey = string.Empty;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(url);
                // HttpWebRequest fills response.Cookies only when a CookieContainer is set.
                // Without this line the captchakey cookie could not be read.
                request.CookieContainer = new CookieContainer();
                request.Method = "GET";
                // A non-positive Config.TimeOut leaves the framework's default timeout in place.
                if (Config.TimeOut > 0) { request.Timeout = Config.TimeOut; }
                // The configured proxy replaces the system one only when IsSysProxy is false.
                if (!Config.IsSysProxy) { request.Proxy = Config.Proxy; }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.Cookies != null)
                    {
                        captchakey = response.Cookies["captchakey"].Value;
                    }
                    using (Stream S = response.GetResponseStream())
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            // Copies the body in 512-byte chunks until Read returns 0, so the
                            // whole image is collected in memory whatever its length.
                            byte[] buffer = new byte[512];
                            int bytesRead = 0;
                            while ((bytesRead = S.Read(buffer, 0, buffer.Length)) > 0)
                                ms.Write(buffer, 0, bytesRead);

                            buff = ms.ToArray();
                        }
                    }
                }

                // buff is never null on this path. An empty body yields a zero-length array, which
                // getCaptchaImage accepts as success if a key was found.
                return buff;
            }
            catch (Exception ex)
            {
                Config.GetInstance().GetLogger().Error("SavePicture down picture exception:" + url, ex);
                return null;
            }
            finally
            {
                // Abort runs on success too. Any exception it throws is logged and swallowed, so
                // it cannot replace the method's return value or exception.
                try
                {
                    if (request != null)
                    {
                        request.Abort();
                        request = null;
                    }
                }
                catch (Exception ex)
                {
                    Config.GetInstance().GetLogger().Error("SavePicture down picture exception finally ", ex);
                }
            }
        }
        #endregion

        #region 实体类
        [Serializable]
        public class CaptchaImageRespone
        {
            /// <summary>
            /// Raw image bytes exactly as read from the response stream.
            /// </summary>
            public byte[] Image { get; set; }
            public string CaptchaKey { get; set; }
        }

        [Serializable]
        public class ConfirmAuthorizationRequest
        {
            //用户的账号
            public string username { get; set; }

            //用户的密码
            public string password { get; set; }

            /// <summary>
            /// 授权类型，此处的值固定为"token"
            /// </summary>
            public string response_type { get { return "token"; } }

            /// <summary>
            /// 授权后要回调的URI，必须是在开发者平台配置的安全域名下的URI。
            ///建议通过 https 协议对传值进行加密。
            /// </summary>
            public string redirect_uri { get; set; }

            //私有类型参数。得到access token后会原样返回
            public string state { get; set; }

            /// <summary>
            ///验证码
            /// </summary>
            public string checkCode { get; set; }

            /// <summary>
            /// 图形验证码的cookie
            /// </summary>
            public string captchakey { get; set; }
        }

        [Serializable]
        public class ConfirmAuthorizationResponse
        {
            /// <summary>
            /// When ret is false, error and error_description carry the rejection. The network
            /// fallback in confirmAuthorization sets error to an empty string.
            /// </summary>
            public bool ret { get; set; }
            public string error { get; set; }
            public string error_description { get; set; }
        }

        /// <summary>
        /// accessToken copies grant_type, client_id, redirect_uri and code into the query. Callers
        /// fill code, client_id, redirect_uri and client_secret; grant_type is fixed by its
        /// get-only property.
        /// </summary>
        [Serializable]
        public class AccessTokenRequest
        {
            /// <summary>
            /// 授权类型
            /// </summary>
            public string grant_type { get { return "authorization_code"; } }

            /// <summary>
            /// 授权成功后返回的code
            /// </summary>
            public string code { get; set; }

            /// <summary>
            ///  客户端的ID，在开发者平台进行开发者资质认证后生成
            /// </summary>
            public string client_id { get; set; }

            /// <summary>
            /// 重定向URI,原样返回即可
            /// </summary>
            public string redirect_uri { get; set; }

            /// <summary>
            ///客户端的Key，在开发者平台进行开发者资质认证后生成
            /// </summary>
            public string client_secret { get; set; }

        }

        [Serializable]
        public class AccessTokenResponse
        {
            /// <summary>
            /// accessToken and accessTokenRefresh join error and error_description into the header
            /// description on failure.
            /// </summary>
            public bool ret { get; set; }
            public string error { get; set; }
            public string error_description { get; set; }

            /// <summary>
            /// scope（应用所申请的权限）
            /// </summary>
            public List<int> scope { get; set; }

            /// <summary>
            /// 获取到的Access Token
            /// </summary>
            public string access_token { get; set; }

            /// <summary>
            /// Access Token类型
            /// </summary>
            public int token_type { get; set; }

            /// <summary>
            /// Access Token的有效时长，单位：秒
            /// </summary>
            public long expires_in { get; set; }

            /// <summary>
            /// 用于刷新 Access Token 的
            /// </summary>
            public string refresh_token { get; set; }

        }

        /// <summary>
        /// Callers set only refresh_token, since grant_type is fixed by its get-only property.
        /// </summary>
        [Serializable]
        public class AccessTokenRefreshRequest
        {
            /// <summary>
            /// 授权类型
            /// </summary>
            public string grant_type { get { return "refresh_token"; } }

            /// <summary>
            /// 用于刷新 Access Token 的
            /// </summary>
            public string refresh_token { get; set; }
        }
        #endregion
    }
}
