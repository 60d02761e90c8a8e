using System.Web;
using System.Runtime.CompilerServices;
using Startup;
using Strings;

namespace WeiboAuth
{
    internal class WeiboAuthUrls
    {
        internal static string CachedValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static WeiboAuthUrls()
        {
            // Runs before the lookup below so the string table is ready when CachedValue is
            // filled.
            StartupLoader.Initialize();
            WeiboAuthUrls.CachedValue = Strings.StringLookup.GetString(2072);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WeiboAuthUrls()
        {
            StartupLoader.Initialize();
        }

        /// <summary>
        /// Leaving out the optional arguments uses the preset id, permission and return address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string qkLLsIasok(
          string c,
          string o = "YOUR_CLIENT_ID",
          string s = "ads_read",
          string @as = "https://auth.example")
        {
            // Only the return address is URL-encoded; the id, caller value and permission are
            // joined as passed, so any reserved characters in them reach the link unchanged.
            // Pieces join in fixed order: id, return address, caller value, permission.
            return Strings.StringLookup.GetString(1858)
                        + o
                        + Strings.StringLookup.GetString(1966)
                        + HttpUtility.UrlEncode(@as)
                        + Strings.StringLookup.GetString(1998)
                        + c
                        + Strings.StringLookup.GetString(2054)
                        + s;
        }
    }
}
