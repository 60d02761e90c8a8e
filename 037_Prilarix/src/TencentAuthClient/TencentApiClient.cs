/*
 * Sends a GET request to a Tencent login API and turns the JSON reply into a Result<T>.
 * FetchResult adds the client's access token, a Unix timestamp from GetTimestamp and a fresh nonce
 * to the query string before deserializing the reply.
 */
using System;
using System.Text;
using Prilarix.Common;
using Prilarix.Login.V3;
using Prilarix.Login.V3.Tencent.Api;

namespace TencentAuthClient
{
    /// <summary>
    /// 工具箱
    /// </summary>
    internal class TencentApiClient
    {
        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        private static Int64 GetTimestamp()
        {
            // Seconds since the Unix epoch in UTC, rounded to the nearest whole second by
            // Convert.ToInt64.
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds);
        }

        /// <summary>
        /// 带access_token数据结构
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="c"></param>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static Result<T> FetchResult<T>(AuthTencent c, string url, string data) where T : class, new()
        {
            // A missing client or URL returns a SystemFail result without sending any request.
            if (c == null || string.IsNullOrEmpty(url)) return new Result<T>() { code = Fail.SystemFail.Code, message_cn = Fail.SystemFail.Message };

            // A "?" is added only when the URL does not already end with one, so "…/api" becomes
            // "…/api?access_token=…".
            url = url + (url.EndsWith("?") ? "" : "?") + "access_token=" + c.AccessToken + "&timestamp=" + GetTimestamp().ToString() + "&nonce=" + MyGuid.NewGuid();
            // Extra query text is appended as-is after "&".
            if (!string.IsNullOrEmpty(data)) url = url +  "&" + data;

            string response = string.Empty;
            Prilarix.Login.V3.Common.MyRequest.Get(url, Encoding.UTF8, web => {
                web.ContentType = "application/json";
            }, out response);

            // A reply that deserializes to null is replaced by a DataIsEmpty result.
            var d = MyJson.Deserialize<Result<T>>(response);
            if (d == null)
            {
                d = new Result<T>();
                d.code = Fail.DataIsEmpty.Code;
                d.message = Fail.DataIsEmpty.Message;
            }
            return d;
        }
    }
}
