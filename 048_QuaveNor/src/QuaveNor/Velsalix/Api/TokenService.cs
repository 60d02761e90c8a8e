/*
 * Exchanges OAuth codes for access tokens by posting a URL-encoded form and parsing the JSON reply
 * into MAPIAccessToken. Both public methods look up the client's id, secret and redirect URL by
 * appkey, build the form body, and hand it to PostForm, which does the HTTP POST and returns the
 * raw reply text. PostForm turns any failure into an empty string after logging it, so the two
 * token methods never see the exception and just deserialize whatever text comes back.
 */
using System.Web;
using System;
using System.Net;
using System.IO;
using System.Text;
using Prilarix.Common;

namespace QuaveNor.Velsalix.Api
{
    public class TokenService
    {
        /// <summary>
        /// 获取AccessToken
        /// </summary>
        /// <param name="appkey"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public MAPIAccessToken getAccessToken(string appkey, string code)
        {
            // Client id, secret and redirect URL all come from the per-appkey settings, so one
            // service instance can serve several registered clients.
            Config.ClientConfig info = Config.GetClientInfo(appkey);

            // The body is built as name=value pairs joined by '&'; only redirect_uri is
            // URL-encoded here, so code and the client values are sent exactly as given.
            StringBuilder sb = new StringBuilder();
            sb.Append("&client_id=").Append(info.ClientID);
            sb.Append("&grant_type=authorization_code");
            sb.Append("&client_secret=").Append(info.ClientSecret);
            sb.Append("&code=").Append(code);
            sb.Append("&redirect_uri=").Append(HttpUtility.UrlEncode(info.ClientRedirectUrl));

            // The reply is deserialized directly; on a failed request PostForm returns an empty
            // string, and the result then depends on how MyJson handles that.
            return MyJson.Deserialize<MAPIAccessToken>(PostForm(
                "https://oauth.sm.cn/token", 
                sb.ToString()
            ));
        }


        /// <summary>
        /// 通过refreshCode获取token
        /// </summary>
        /// <param name="appkey"></param>
        /// <param name="refresh_code"></param>
        /// <returns></returns>
        public MAPIAccessToken getTokenByRefreshCode(string appkey, string refresh_code)
        {
            // Same client lookup as getAccessToken, but this uses the refresh_token grant and
            // posts to a different token path.
            Config.ClientConfig info = Config.GetClientInfo(appkey);

            StringBuilder sb = new StringBuilder();
            sb.Append("&client_id=").Append(info.ClientID);
            sb.Append("&client_secret=").Append(info.ClientSecret);
            sb.Append("&grant_type=refresh_token");
            sb.Append("&refresh_token=").Append(refresh_code);
            sb.Append("&redirect_uri=").Append(HttpUtility.UrlEncode(info.ClientRedirectUrl));

            return MyJson.Deserialize<MAPIAccessToken>(PostForm(
                "https://oauth.sm.cn/token/refresh_grant", 
                sb.ToString()
            ));
        }


        /// <summary>
        /// HTTP客户端调用小本API
        /// </summary>
        /// <param name="url"></param>
        /// <param name="urlConts"></param>
        /// <returns></returns>
        private string PostForm(string url, string urlConts)
        {
            // Every step, from creating the request to reading the reply, is inside this try, so
            // network, timeout and HTTP error-status exceptions all end in the catch below.
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "post";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ProtocolVersion = HttpVersion.Version10;
                // 15000 ms is a 15-second limit on the request.
                request.Timeout = 15000;
                

                //poastData
                byte[] contentBytes = Encoding.UTF8.GetBytes(urlConts);
                // ContentLength is the UTF-8 byte count rather than the character count; for
                // example, one non-ASCII character adds two or three bytes. It must be set before
                // the request stream is opened.
                request.ContentLength = contentBytes.Length;


                // The request stream is disposed before GetResponse is called, so the whole body
                // has been written when the reply is awaited.
                using (Stream reqsteam = request.GetRequestStream())
                {
                    reqsteam.Write(contentBytes, 0, contentBytes.Length);
                }


                using (WebResponse response = request.GetResponse())
                {
                    // The reply text is read before the using block disposes the response.
                    return ApiClient.VelsalixRequest.ReadGzipText(
                        response.GetResponseStream(),
                        Encoding.UTF8
                    );
                }
            }
            catch (Exception e)
            {
                global::Logging.LogHolder.Log.Error(
                    "oauth.sm.cn", 
                    e
                );
                // Callers cannot tell a failed call from an empty reply, because both give an
                // empty string.
                return string.Empty;
            }
        }

        
        
        /// <summary>
        /// Reply shape for both grants: on success it carries access_token, refresh_token,
        /// expire_in, scope and token_type, and on failure error and error_description; the
        /// property names match the reply's JSON field names.
        /// </summary>
        [Serializable]
        public class MAPIAccessToken
        {
            /// <summary>
            /// Api 回传的 Token
            /// </summary>
            public string access_token
            {
                get;
                set;
            }


            /// <summary>
            /// API 回传的 Error
            /// </summary>
            public string error
            {
                get;
                set;
            }


            /// <summary>
            /// API 回传的 Error Description
            /// </summary>
            public string error_description
            {
                get;
                set;
            }


            /// <summary>
            /// 过期时间
            /// </summary>
            public long expire_in
            {
                get;
                set;
            }


            /// <summary>
            /// 刷新Code
            /// </summary>
            public string refresh_token
            {
                get;
                set;
            }


            /// <summary>
            /// 权限范围
            /// </summary>
            public string[] scope
            {
                get;
                set;
            }


            /// <summary>
            /// Token类型，就是access_token的类型，为bearer
            /// </summary>
            public string token_type
            {
                get;
                set;
            }
        }
    }
}
