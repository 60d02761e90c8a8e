/*
 * Sends authenticated calls to a remote API and wraps each reply in an ApiResult carrying a code,
 * a message and optional data. Get checks its inputs and appends a signed query that GetQuery
 * builds from the advertiser id, the access token and a timestamp from ServerTimeClock. It then
 * deserializes the body as TResult. Post sends a JSON body with the token in a header and
 * deserializes the reply as the whole ApiResult envelope. Bad input and unreadable replies come
 * back as failure codes instead of exceptions.
 */
using System;
using System.Net;
using System.Text;
using Prilarix.Login.V3.Common;
using static Prilarix.Login.V3.Fail;
using Prilarix.Login.V3;
using Prilarix.Login.V3.Welvozo.Api;
using Prilarix.Control;
using Prilarix.Common;
using ServerTime2;

namespace SignedApiRequests
{
    internal class ApiRequestHelper
    {
        #region 接口调用相关
        /// <summary>
        /// Ads Api Get
        /// </summary>
        internal static ApiResult<TResult> Get<TResult>(ApiHeader header, string urlPath, string urlparamStr) where TResult : BaseResponse, new()
        {
            // The checks run in this order, so a request with several problems reports only the
            // first: empty path, then non-positive advertiser id, then empty token.
            if (string.IsNullOrEmpty(urlPath))
            {
                return new ApiResult<TResult> { code = SystemFail.Code, message = SystemFail.Message };
            }

            if (header.AdvertiserId <= 0)
            {
                return new ApiResult<TResult> { code = AccIdIllegal.Code, message = AccIdIllegal.Message };
            }

            if (string.IsNullOrEmpty(header.AccessToken))
            {
                return new ApiResult<TResult> { code = AuthTokenFail.Code, message = AuthTokenFail.Message };
            }

            // The signed parameters always come first, and caller parameters follow after '&'.
            // urlparamStr is inserted as given, so a leading '?' or '&' would be duplicated.
            var header_query = GetQuery(header.AdvertiserId, header.AccessToken);
            if (!string.IsNullOrEmpty(urlparamStr))
            {
                urlPath = urlPath + "?" + header_query.ToQueryString() + "&" + urlparamStr;
            }
            else
            {
                urlPath = urlPath + "?" + header_query.ToQueryString();
            }

            string response = "";
            // The empty header action leaves the request as MyRequest builds it.
            MyRequest.Get(urlPath, Encoding.UTF8, (web) => { }, out response);

            // A reply that deserializes to null yields DataIsIllegal.
            TResult result_obj = MyJson.Deserialize<TResult>(response);
            if (result_obj == null)
            {
                return new ApiResult<TResult> { code = DataIsIllegal.Code, message = DataIsIllegal.Message };
            }

            var result = new ApiResult<TResult>();
            if (result_obj != null)
            {
                result.code = result_obj.code;
                result.message = result_obj.msg;
                // Only codes 100 and 101 attach the parsed object as data; other codes pass
                // through the code and message with data unset.
                if (result_obj.code == 100 || result_obj.code == 101)
                {
                    result.data = result_obj;
                }
            }

            if (result == null)
            {
                result = new ApiResult<TResult>();
                result.code = DataIsEmpty.Code;
                result.message = DataIsEmpty.Message;
            }
            return result;
        }

        /// <summary>
        /// Ads Api Post
        /// </summary>
        internal static ApiResult<TResult> Post<TResult>(string accessToken, string urlPath, object postParamObj) where TResult : BaseResponse, new()
        {
            if (string.IsNullOrEmpty(urlPath) || postParamObj == null)
            {
                return new ApiResult<TResult> { code = DataIsEmpty.Code, message = DataIsEmpty.Message };
            }

            // Properties that are null are left out of the JSON body.
            var header_json = MyJson.SerializeObjectIgnoreNull(postParamObj, "");
            byte[] reqbyte = Encoding.UTF8.GetBytes(header_json);

            string response = "";
            MyRequest.Post(urlPath, Encoding.UTF8, reqbyte,
                //header action
               (WebRequest web) =>
               {
                   web.ContentType = "application/json";
                   web.Headers.Set("charset", "UTF-8");
                   // Without a token the request is still sent, only without the Access-Token
                   // header.
                   if (!string.IsNullOrEmpty(accessToken))
                   {
                       web.Headers.Set("Access-Token", accessToken);
                   }
               }, out response);

            // Unlike Get, the reply is read directly as the ApiResult envelope, so the code,
            // message and data come from the server's JSON fields and no code check is made here.
            var result = MyJson.Deserialize<ApiResult<TResult>>(response);
            if (result == null)
            {
                result = new ApiResult<TResult>();
                result.code = DataIsEmpty.Code;
                result.message = DataIsEmpty.Message;
            }
            return result;
        }
        #endregion

        #region private
        /// <summary>
        /// Api Get Query
        /// </summary>
        private static UrlQuerys GetQuery(long app_id,string secret)
        {
            // The timestamp is read once, in seconds, because the same number must appear both in
            // the timestamp parameter and inside the signature.
            var time = ServerTimeClock.GetTimestamp();
            UrlQuerys q = new UrlQuerys();
            q.Add("advertiser_id", app_id);
            q.Add("timestamp", time);
            // The signature is the lowercased MyMD5.Encrypt output over id, secret and time joined
            // together. For id 42, secret abc and time 1000, the hashed text is 42abc1000. Get
            // passes the access token as secret.
            q.Add("sign", MyMD5.Encrypt(app_id.ToString() + secret + time.ToString()).ToLower());
            return q;
        }

        #endregion


    }
}
