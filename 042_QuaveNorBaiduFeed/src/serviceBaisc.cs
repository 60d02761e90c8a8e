using System.Runtime.CompilerServices;
using System.Text;

namespace QuaveNor.Baidu.Feed
{
    public class serviceBaisc
    {
        /// <summary>
        /// The API address: the Config.ApiHost setting as it stands at each call.
        /// </summary>
        private string baiduHost => Config.ApiHost;

        private string Server;
        internal serviceBaisc(string aServer = "")
        {
            // The services are made with no argument; the service's own class name is its server segment.
            Server = string.IsNullOrEmpty(aServer) ? GetType().Name : aServer;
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

        /// <summary>
        /// GetUrl under the name CustomMPService calls.
        /// </summary>
        internal string BuildUrl(string strCmd, string aServer = "", string base0 = "") => GetUrl(strCmd, aServer, base0);

        /// <summary>
        /// The address of call number n of DpaCreativeFeedService: its command names are kept in the absent
        /// string table, so the command is the placeholder "#" and the number.
        /// </summary>
        internal string CPCADD(int n, string aServer = "", string base0 = "") => GetUrl("#" + n, aServer, base0);

        /// <summary>
        /// The scheme and host of the Config.ApiHost setting, before which the host-relative paths of
        /// TraceUrlService and VideoUploadService ("/json/feed/v1/...", "/v3/videos/get") go.
        /// </summary>
        private static string HostRoot()
        {
            System.Uri uri;
            return System.Uri.TryCreate(Config.ApiHost, System.UriKind.Absolute, out uri) ? uri.GetLeftPart(System.UriPartial.Authority) : Config.ApiHost.TrimEnd('/');
        }

        /// <summary>
        /// Posts a JSON body to a host-relative path (TraceUrlService). Every call here is a POST, the only
        /// method getMethodPath names.
        /// </summary>
        internal Result<T> _call<T>(string path, object data, string method) where T : class, new() => Http.HttpPost<T>(HostRoot() + path, data, 3);

        internal string getMethodPath(MethodType method) => method.ToString();

        /// <summary>
        /// Posts a JSON body to a host-relative path, with retries (VideoUploadService).
        /// </summary>
        internal Result<T> PostResult<T>(string path, object data, int retryCount) where T : class, new() => Http.HttpPost<T>(HostRoot() + path, data, retryCount);

        /// <summary>
        /// Sends a multipart form to a host-relative path (VideoUploadService's video upload).
        /// </summary>
        internal Result<T> PostResult<T>(string path, HttpUpload upload) where T : class, new() => Http.HttpUpload<T>(HostRoot() + path, upload);
    }

    /// <summary>
    /// The HTTP method of a call (TraceUrlService).
    /// </summary>
    public enum MethodType
    {
        POST
    }
}
