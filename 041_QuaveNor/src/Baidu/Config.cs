using System.Net;
using System.Runtime.CompilerServices;

namespace QuaveNor.Baidu {
    /// <summary>
    /// Class Config.
    /// </summary>
    public class Config {

        /// <summary>
        /// Initializes a new instance of the <see cref="Config"/> class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Config () { }

        /// <summary>
        /// The time out
        /// </summary>
        public static int TimeOut = 30000;
        /// <summary>
        /// The is system proxy
        /// </summary>
        public static bool IsSysProxy = false;
        /// <summary>
        /// The proxy
        /// </summary>
        public static IWebProxy Proxy = null;
        /// <summary>
        /// The API host that serviceBaisc.BuildUrl puts in front of each command when a service
        /// is made without one.
        /// </summary>
        public static string Server = "api.baidu.com";
        /// <summary>
        /// The host (and port) of the time service that NetworkTime asks.
        /// </summary>
        public static string TimeServer = "127.0.0.1:57310";
        /// <summary>
        /// Whether the request helpers (043 BaiduSdk.BaiduRequests) log each address, request and answer; off unless set.
        /// </summary>
        public static bool IsOpenLog = false;

        /// <summary>
        /// A failed result with the shared auth-token failure code and message: what the request helpers
        /// answer, without sending, when no Baidu credentials can be read from the account.
        /// </summary>
        public static Result<T> AuthTokenFail<T>() where T : class, new()
        {
            return new Result<T>(QuaveNor.Fail.AuthTokenFail.Code, QuaveNor.Fail.AuthTokenFail.Message);
        }
    }
}
