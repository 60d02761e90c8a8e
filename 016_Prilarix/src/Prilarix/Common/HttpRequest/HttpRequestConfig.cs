/*
 * Holds the process-wide proxy switch that GetHttpRequest checks for every request.
 */
namespace Prilarix.Common.HttpRequest
{
    public static class HttpRequestConfig
    {
        #region 网络请求代理二期
        /// <summary>
        /// 判定是否全局代理（true：全局开启代理）
        /// </summary>
        public static bool IsProxyOpen { get; set; }

        #endregion
    }
}
