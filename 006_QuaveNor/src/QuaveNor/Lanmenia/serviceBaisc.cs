namespace QuaveNor.Lanmenia.Api
{
    /// <summary>
    /// Base of the Lanmenia API services: builds the address of a call from the API host setting
    /// and the call's path.
    /// </summary>
    public class serviceBaisc
    {
        /// <summary>
        /// API主机地址 (scheme and host, no trailing slash)
        /// </summary>
        public static string ApiHost = "https://e.lanmenia.example";

        /// <summary>
        /// The full address of a call: host, path, then the suffix (e.g. "/sdk") when one is given.
        /// </summary>
        protected string BuildUrl(string path, string suffix)
        {
            return ApiHost.TrimEnd('/') + path + (suffix ?? string.Empty);
        }
    }
}
