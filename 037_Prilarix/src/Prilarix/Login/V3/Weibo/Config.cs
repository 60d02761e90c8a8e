/*
 * Builds the Weibo OAuth authorisation URL from an app id, scope, redirect address and
 * caller-supplied state, and holds an internal static setting that the static constructor
 * initialises.
 */
using System.Web;

namespace Prilarix.Login.V3.Weibo
{
    public class Config
    {
        internal static string StaticSetting;

        static Config()
        {
            StaticSetting = "";
        }

        public static string GetOauthURL(string xlstate,
            string appid = "YOUR_WEIBO_APP_ID",
            string scope = "ads_read",
            string redirect_uri = "https://auth.example")
        {
            // Only redirect_uri is URL-encoded, while xlstate and scope are appended unchanged, so
            // they must already be URL-safe.
            return "https://api.weibo.com/oauth2/authorize?client_id=" + appid
                + "&response_type=code&redirect_uri=" + HttpUtility.UrlEncode(redirect_uri)
                + "&state=" + xlstate
                + "&scope=" + scope;
        }
    }
}
