using System.Net;

namespace QuaveNor
{
    /// <summary>
    /// Small IO helpers, written from their one caller (Kuaishou Video.UploadVideo: the video cover saved
    /// next to the cached video).
    /// </summary>
    internal static class IOX
    {
        internal static class HttpM
        {
            /// <summary>
            /// Downloads the file at url to path; a failure throws to the caller.
            /// </summary>
            internal static void SaveRemoteImage(string url, string path)
            {
                using (var client = new WebClient())
                {
                    client.DownloadFile(url, path);
                }
            }
        }
    }
}
