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
    }
}
