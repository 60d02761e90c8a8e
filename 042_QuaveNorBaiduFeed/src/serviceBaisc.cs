using System.Runtime.CompilerServices;
using System.Text;

namespace QuaveNor.Baidu.Feed
{
    public class serviceBaisc
    {
        /// <summary>
        /// schema:pass:host
        /// </summary>
        private string baiduHost = @"schema:pass:host";

        private string Server;
        internal serviceBaisc(string aServer)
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
    }
}
