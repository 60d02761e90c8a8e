using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Common.Extensions;

namespace Prilarix.QianChuan
{
    // PlatformForeignNames: the display name of each platform number, which 039's
    // DownloadSelector shows beside an account (its VPlatform column) and no part held; built
    // from Prilarix.Common.EPlatform and its descriptions (ToDesc), the first member of a value
    // winning.
    public partial class AppConfig
    {
        public static readonly Dictionary<int, string> PlatformForeignNames = Enum.GetValues(typeof(EPlatform)).Cast<EPlatform>()
            .GroupBy(p => (int)p).ToDictionary(g => g.Key, g => g.First().ToDesc());
    }
}
