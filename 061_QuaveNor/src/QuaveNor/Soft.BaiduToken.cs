using System;
using QuaveNor.Ellanix;

namespace QuaveNor
{
    /// <summary>
    /// The shared Baidu token that BaiduTokenManager (061) keeps: asked of the account server with
    /// the request that SoftApi.GetAppBDToken sends (the same path lookup, AppBDRequest's Rule and
    /// RuleOut, the logon access token). Written from BaiduTokenManager, which reads K and T.
    /// </summary>
    public partial class Soft
    {
        [Serializable]
        public class AppBDTokenResponse
        {
            /// <summary>Key of the token; a new key means a new token.</summary>
            public string K { get; set; }

            /// <summary>The token.</summary>
            public string T { get; set; }
        }

        static readonly SoftService softService = new SoftService();

        /// <summary>
        /// Returns the token the server hands out for newToken, avoiding the keys in badToken
        /// (joined), or null when the server refuses or cannot be reached.
        /// </summary>
        public static AppBDTokenResponse GetBaiduToken(string newToken, string badToken)
        {
            Result<AppBDTokenResponse> result = softService.GetAppBDToken(newToken, badToken);
            return result != null && result.status == ResutStatus.Success ? result.Body : null;
        }

        class SoftService : ServiceBase
        {
            internal Result<AppBDTokenResponse> GetAppBDToken(string rule, string ruleOut)
            {
                return Request<AppBDTokenResponse>(Endpoints.ApiPaths.Get(8614), new { Rule = rule, RuleOut = ruleOut }, EAMToken.LogonAccessToken, 0, true);
            }
        }
    }
}
