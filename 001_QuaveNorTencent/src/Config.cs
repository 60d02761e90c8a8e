using System;
using System.Net;

namespace QuaveNor.Tencent
{
    /// <summary>
    /// Global settings read by every request in ApiUtil. They are static and shared, so a change
    /// affects every caller at once.
    /// </summary>
    public class Config
    {
        /// <summary>
        /// 超时时间
        /// </summary>
        public static int TimeOut = 30 * 1000;

        /// <summary>
        /// 系统代理
        /// </summary>
        public static bool IsSysProxy = false;

        /// <summary>
        /// 代理
        /// </summary>
        public static IWebProxy Proxy = null;

        /// <summary>
        /// 接口地址（serviceBaisc.GetUrl 把接口路径接在其后）
        /// </summary>
        public static string ApiHost = "https://api.e.qq.com";

        /// <summary>
        /// 验证Token委托， 返回的就是改变后的token
        /// </summary>
        public static Func<int, long, long, string> VailTokenError { get; set; }

        /// <summary>
        /// A failed result with the shared auth-token failure code and message: what the request helpers
        /// (051 TencentApi.TencentRequests) answer, without sending, when no Tencent credentials can be read.
        /// </summary>
        public static Result<T> AuthTokenFail<T>() where T : class, new()
        {
            return new Result<T> { code = QuaveNor.Fail.AuthTokenFail.Code, message = QuaveNor.Fail.AuthTokenFail.Message };
        }

        /// <summary>
        /// The API version of a path (051 Http.GetUrl): V3 is the "v3.0" paths.
        /// </summary>
        public enum VersionGroup
        {
            V3
        }

        // The 051 calls under the names Config.Get / Config.Post: a query string by GET, a model as a JSON POST
        // (051 TencentApi.TencentRequests).
        internal static Result<T> Get<T>(Auth auth, string url, string query) where T : class, new()
            => TencentApi.TencentRequests.GetWithAuth<T>(auth, url, query);

        internal static Result<T> Get<T>(AuthTencent header, string url, string query) where T : class, new()
            => TencentApi.TencentRequests.GetWithToken<T>(header, url, query);

        internal static Result<T> Post<T>(AuthTencent header, string url, object data) where T : class, new()
            => TencentApi.TencentRequests.PostJson<T>(header, url, data);
    }
}
