/*
 * Plain data holder describing an app for an objective, with its target and scheme links, site id,
 * app and package keys and display fields such as name, version, developer and logo; it has no
 * behaviour.
 */
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class ModuleAndroidIOSAppItem
    {
        public EObjectiveType ObjectiveType { get; set; }
        public string targeturl { get; set; }
        public string schemeUrl { get; set; }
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
