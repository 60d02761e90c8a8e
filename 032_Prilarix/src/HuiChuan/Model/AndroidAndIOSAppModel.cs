/*
 * Holds app details and links as public settable properties with no logic or validation; each
 * string property starts as null until assigned.
 */
namespace Prilarix.HuiChuan.Model
{
    public class AndroidAndIOSAppModel
    {
        public string targeturl { get; set; }

        public string schemeUrl { get; set; }

        /// <summary>
        /// siteId, appKey and packageKey are non-nullable longs, so they read zero when never set.
        /// </summary>
        public long siteId { get; set; }

        public long appKey { get; set; }

        public long packageKey { get; set; }

        public string appName { get; set; }

        public string downloadUrl { get; set; }

        public string packageName { get; set; }

        public string versionName { get; set; }

        public string developer { get; set; }

        public string permission { get; set; }

        public string privacy { get; set; }

        public string updateTime { get; set; }

        public string appLogo { get; set; }
    }
}
