using System;
using System.Net;

namespace QuaveNor.Lanmenia
{
    /// <summary>
    /// Settings of the Lanmenia API client, shared by every service in the process.
    /// </summary>
    public class Config
    {
        /// <summary>
        /// Request timeout in milliseconds; zero or less keeps the WebRequest default.
        /// </summary>
        public static int TimeOut = 60000;

        /// <summary>
        /// 是否用系统代理
        /// </summary>
        public static bool IsSysProxy = true;

        /// <summary>
        /// 代理地址
        /// </summary>
        public static IWebProxy Proxy = null;

        /// <summary>
        /// access token出错: called with the platform number, the account and the error code;
        /// answers a new token to retry with, or null.
        /// </summary>
        public static Func<int, long, long, string> VailTokenError { get; set; }
    }
}
