/*
 * Holds the static credentials and endpoints used to authenticate and address API calls, all read
 * from the endpoint table. TokenLibrary gets the XL token through RequestSigner and the SG
 * password through TokenCache. Config supplies hosts, URLs, timeout and proxy settings, and
 * serviceBaisc builds method URLs from Config.apiBaseUrl. Static field initializers run in text
 * order before the Config static constructor body, so each later field sees the host value from
 * the table.
 */
using System.Net;
using RequestSigning;
using TokenCaching;
using ApiRoutes;

namespace QuaveNor.Sogou
{
    public class TokenLibrary
    {
        private static string clientId = EndpointTable.GetString(2732);

        internal static string ClientId { get { return clientId; } set { clientId = value; } }

        internal static string agentUserName = EndpointTable.GetString(2800);
        
        public static string GetToken_XL(string accountName, string accountPassword)
        {
            // The agent user name goes into the signer's token slot and the client id into its API
            // key slot; the signer caches the result per account for 30 seconds.
            return RequestSigner.ResolveSignedToken(accountName, accountPassword, agentUserName, ClientId);
        }

        static string sgClientToken = EndpointTable.GetString(2852);

        internal static string SgClientToken { get { return sgClientToken; } set { sgClientToken = value; } }

        internal static string defaultApiHost = EndpointTable.GetString(2920);

        /// <summary>
        /// SG（企业版）密码转换
        /// </summary>
        /// <param name="accountName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        internal static string ResolveCachedPassword(string accountName, string password)
        {
            return TokenCache.ResolveToken(accountName, password);
        }
    }

    public partial class Config
    {
        internal static string apiHost = EndpointTable.GetString(2920);
        internal static string apiBaseUrl = apiHost + EndpointTable.GetString(2982);
        internal static string configUrl = EndpointTable.GetString(3000);
        /// <summary>
        /// Computed from apiHost during field initialization, so the static constructor's later
        /// change to apiHost reaches neither this field nor apiBaseUrl.
        /// </summary>
        internal static readonly string tokenUrlPrefix = apiHost + EndpointTable.GetString(3092);

        internal static string reserveSetting = EndpointTable.GetString(3136);

        /// <summary>
        /// 每秒每个账户调用次数 (搜狗默认是10)
        /// 注意：由于export任务等获取的token和账号不一样，会导致成倍的增加密码请求
        /// 为避免拒绝服务，此参数作废失效
        /// </summary>
        public static int APICountPerminute = 7;

        /// <summary>
        /// API request timeout(ms)
        /// </summary>
        public static int TimeOut = 60 * 1000;

        /// <summary>
        /// Indicate whether using the system proxy. Default value is false
        /// </summary>
        public static bool IsSysProxy = false;

        /// <summary>
        /// custom proxy，Only available if IsSysProxy=false
        /// </summary>
        public static IWebProxy Proxy = null;
        /// <summary>
        /// When the file named in the table exists, apiHost and configUrl are replaced, and
        /// configUrl is then built on apiHost, which its default value is not.
        /// </summary>
        static Config()
        {
            if (System.IO.File.Exists(EndpointTable.GetString(3150)))
            {
                apiHost = EndpointTable.GetString(3186);
                configUrl = apiHost + EndpointTable.GetString(3246);
            }

        }
    }

    public class serviceBaisc
    {
        private string serverName;

        internal serviceBaisc(string server)
        {
            serverName = server;
        }

        /// <summary>
        /// The services are made with no argument (new CpcService()); the service's own class name
        /// is its server name.
        /// </summary>
        internal serviceBaisc()
        {
            // GetType returns the runtime type, so a subclass gets its own class name, not
            // serviceBaisc.
            serverName = GetType().Name;
        }

        internal string BuildUrl(string method)
        {
            // For a subclass CpcService and a method m, this gives apiBaseUrl, then the table
            // string, then "CpcService", then the same table string again, then "m".
            return Config.apiBaseUrl + EndpointTable.GetString(3280) + serverName + EndpointTable.GetString(3280) + method;
        }
    }
}
