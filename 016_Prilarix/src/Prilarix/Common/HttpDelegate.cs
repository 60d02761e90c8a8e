using System.Net;

namespace Prilarix.Common
{
    /// <summary>
    /// Callbacks of SimpleHttpClient: the request and response objects as they are made, and the
    /// bytes written and read so far.
    /// </summary>
    public static class HttpDelegate
    {
        public delegate void RequestInstance(HttpWebRequest request);

        public delegate void ResponseInstance(HttpWebResponse response);

        public delegate void RequestDataProgress(long current, long total);

        public delegate void ResponseDataProgress(long current);
    }
}
