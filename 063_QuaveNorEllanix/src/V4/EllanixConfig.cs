/*
 * Holds the SDK's process-wide settings as static members: service endpoints read once from
 * application settings with fixed fallbacks, the current product, the access and refresh tokens, a
 * proxy, and the machine and OS identifiers. Because the members are static, every value is shared
 * by all threads and callers in the process, and a change made through a setter is seen by every
 * later read. The two Get...Syn methods block until other code has filled in the identifiers, so
 * those fields must be assigned before or alongside such calls.
 */
using System.Net;
using System.Threading;
using Prilarix.Common;
using log4net;

namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// SDK基本配置类
    /// </summary>
    public class EllanixConfig
    {
        #region 静态URL
        /// <summary>API接口入口</summary>
        internal static string BaseUrl = System.Configuration.ConfigurationManager.AppSettings["Ellanix.BaseUrl"] ?? "https://api.service.example/";
        /// <summary>API接口入口（Account 以 ApiHost、OAuth 以 sk 读取）</summary>
        internal static string ApiHost => BaseUrl;
        /// <summary>
        /// Like ApiHost, this property re-reads BaseUrl on every access, so assigning BaseUrl later
        /// also changes what sk returns.
        /// </summary>
        internal static string sk => BaseUrl;
        /// <summary>认证中心</summary>
        internal static string BaseUrlSso = "https://sso.service.example/";
        /// <summary>授权中心</summary>
        internal static string BaseUrlOff = System.Configuration.ConfigurationManager.AppSettings["Ellanix.BaseUrlOff"] ?? "https://off.service.example/";
        /// <summary>授权中心（OAuth.UserItem 以 auth 读取）</summary>
        internal static string auth => BaseUrlOff;
        /// <summary>授权中心二维码</summary>
        internal static string BaseUrlOffQrcode = "https://off.service.example/";
        /// <summary>管理后台（授权账户页），按设置 Ellanix.MgrUrl</summary>
        internal static string MgrUrl = System.Configuration.ConfigurationManager.AppSettings["Ellanix.MgrUrl"] ?? "https://mgr.service.example/";
        /// <summary>应用标识，按设置 Ellanix.AppKey；未设置时为空</summary>
        internal static string AppKey = System.Configuration.ConfigurationManager.AppSettings["Ellanix.AppKey"] ?? "";

        #endregion

        /// <summary>
        /// Backing field for SdkProduct; it holds the enum's default value until code in this
        /// assembly assigns SdkProduct, since the setter is internal.
        /// </summary>
        private static Prilarix.Common.EProduct _sdplt;
        /// <summary>SDK调用产品方法</summary>
        public static Prilarix.Common.EProduct SdkProduct
        {
            get { return _sdplt; }
            internal set { _sdplt = value; }
        }
        /// <summary>当前帐号唯一令牌</summary>
        internal static string AccessToken { get; set; }
        /// <summary>刷新TOKEN</summary>
        internal static string RefreshToken { get; set; }
        /// <summary>当前帐号唯一令牌</summary>
        public static string GetAccessToken()
        {
            return AccessToken;
        }
        /// <summary>当前帐号唯一令牌</summary>
        public static void SetAccessToken(string atoken)
        {
            // Replaces the shared token for every caller in the process; null or empty is stored
            // as given.
            AccessToken = atoken;
        }
        internal static void SetBaseUrl(string url = "")
        {
            // An empty string (the default argument) or null leaves BaseUrlSso unchanged; any
            // other value replaces it, e.g. SetBaseUrl() keeps the fixed address.
            if (!string.IsNullOrEmpty(url))
            {
                BaseUrlSso = url;
            }
        }

        /// <summary>单机唯一识别号</summary>
        internal static string comp_key = string.Empty;
        /// <summary>操作系统码</summary>
        internal static string os_key = string.Empty;

        /// <summary>标识SDK是否走了调度服务的初始化</summary>
        internal static bool isJoinPlatForm = false;
        internal static IWebProxy WebProxy = null;
        /// <summary>
        /// 当前SDK标识; HttpOper sends it as the CurrentSdkId header when it is set. Nothing in
        /// the part sets it yet, so the header stays off until a caller does.
        /// </summary>
        internal static string CurrentSdkId { get; set; }
        internal static string GetCurrentSdkId()
        {
            return CurrentSdkId;
        }
        /// <summary>
        /// 操作系统码(异步方式获取)
        /// </summary>
        public static string GetOSKeySyn()
        {
            if (string.IsNullOrEmpty(os_key))
            {
                // Polls every 10 ms with no timeout, so the caller's thread stays blocked until
                // another thread assigns a non-empty os_key; if that never happens, the call never
                // returns.
                while (string.IsNullOrEmpty(os_key))
                {
                    Thread.Sleep(10);
                }
                return os_key;
            }
            else
            {
               return os_key;
            }
        }
        /// <summary>
        /// 单机唯一识别号(异步方式获取)
        /// </summary>
        public static string GetComputerKeySyn()
        {
            if (string.IsNullOrEmpty(comp_key))
            {
                // Same unbounded 10 ms wait as GetOSKeySyn, applied to comp_key.
                while (string.IsNullOrEmpty(comp_key))
                {
                    Thread.Sleep(10);
                }
                return comp_key;
            }
            else
            {
                return comp_key;
            }
        }
    }
}
