using Prilarix.Common;
using log4net;
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Baidu
{
    /// <summary></summary>
    public class serviceBaisc
    {
        private string _server;
        /// <summary>
        /// Initializes a new instance of the <see cref="serviceBaisc"/> class.
        /// </summary>
        /// <param name="server">The server.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal serviceBaisc(string server)
        {
            _server = server;
        }

        /// <summary>
        /// A service made without a server sends to Config.Server, read when each url is built.
        /// </summary>
        internal serviceBaisc()
        {
        }

        #region 百度API
        /// <summary>
        /// Builds the url.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="uri">The host to use instead of the server.</param>
        /// <returns>System.String.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string BuildUrl(string command, string uri = "")
        {
            string str = string.IsNullOrEmpty(uri) ? (_server ?? Config.Server) : uri;
            return $"http://{str}/sdk/?command={command}";
        }
        #endregion
    }
}
