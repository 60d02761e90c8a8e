/*
 * Defines the Tencent ad API base URLs for versions 1.1 to 1.3 and a separate download host, plus
 * static key, secret, client id, state and redirect settings that are visible only inside this
 * assembly.
 */
namespace Prilarix.Login.V3.Tencent
{
    public class Config
    {
        public const string ApiRequestUrlv13 = "https://api.e.qq.com/v1.3/";
        public const string ApiRequestUrlv12 = "https://api.e.qq.com/v1.2/";
        public const string ApiRequestUrlv11 = "https://api.e.qq.com/v1.1/";
        public const string ApiRequestUrlDlev11 = "https://dl.e.qq.com/v1.1/";

        /// <summary>
        /// These settings are static fields rather than constants, so code in the assembly can
        /// reassign them at run time.
        /// </summary>
        internal static string ApiKeyName = "YOUR_API_KEY";
        internal static string ApiSecretName = "YOUR_API_SECRET";
        internal static string RedirectUriName = "https://redirect.example/callback";
        internal static string ClientIdName = "YOUR_CLIENT_ID";
        internal static string StateName = "YOUR_STATE";
    }
}
