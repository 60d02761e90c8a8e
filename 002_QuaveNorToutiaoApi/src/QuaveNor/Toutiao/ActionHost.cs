using System;

namespace QuaveNor.Common
{
    /// <summary>
    /// Full addresses of host-relative paths (OauthService's "/open_api/oauth2/..." calls).
    /// </summary>
    public static class ActionHost
    {
        /// <summary>
        /// The path on the Toutiao API host, which is the host of the QuaveNor.Toutiao.Config.ApiHost setting.
        /// </summary>
        public static string TouTiao(string path)
        {
            return new Uri(new Uri(QuaveNor.Toutiao.Config.ApiHost), path).ToString();
        }
    }
}
