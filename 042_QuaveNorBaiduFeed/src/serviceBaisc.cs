using System.Runtime.CompilerServices;
using System.Text;

namespace QuaveNor.Baidu.Feed
{
    public class serviceBaisc
    {
        /// <summary>
        /// The API address, read from the Config.ApiHost setting when the service is made.
        /// </summary>
        private string baiduHost = Config.ApiHost;

        private string Server;
        internal serviceBaisc(string aServer = "")
        {
            Server = aServer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetUrl(string strCmd, string aServer = "", string base0 = "")
        {
            StringBuilder objStr = new StringBuilder();
            if (!string.IsNullOrEmpty(base0))
            {
                objStr.Append(base0 + "/");
            }
            else
            {
                // No separator is added after the default host, so it goes straight in front of
                // the server segment.
                objStr.Append(baiduHost);
            }

            if (!string.IsNullOrEmpty(aServer))
            {
                objStr.Append(aServer + "/");
            }
            else
            {
                objStr.Append(Server + "/");
            }

            objStr.Append(strCmd);
            return objStr.ToString();
        }

        /// <summary>
        /// GetUrl under the obfuscated name that AppFeedService and AtpFeedService call.
        /// </summary>
        internal string AYPD13vuw(string strCmd, string aServer = "", string base0 = "") => GetUrl(strCmd, aServer, base0);
    }
}
