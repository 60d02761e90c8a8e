using System;
using System.Net;

namespace QuaveNor.Tencent
{
    /// <summary>
    /// Global settings read by every request in ApiUtil. They are static and shared, so a change
    /// affects every caller at once.
    /// </summary>
    public partial class Config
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

    }
}
