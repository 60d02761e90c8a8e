/*
 * Holds one app's numeric id, name, logo string and its channel packages for the app-selection
 * dialog.
 */
using System.Collections.Generic;

namespace Prilarix.ExControl
{
    public class ExAndroidApps
    {
        public int appId { get; set; }
        public string appName { get; set; }
        public string appLogo { get; set; }

        public List<ChannelPackages> channelPackages { get; set; }
    }
}
