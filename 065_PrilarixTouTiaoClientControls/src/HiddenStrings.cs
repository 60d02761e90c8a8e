// Hidden lookups of the TouTiao client's screens and IPC handlers: the texts are kept in a table out of
// a reader's sight that is not part of these sources, so each lookup answers "#" and the number it was
// given; nothing is decoded here (as 064 HiddenStrings.cs). AyxLMgijV is the name their catch blocks
// log errors through; written from those calls, it writes to a log4net logger of the client.
using System;
using log4net;

namespace t6e5ywWKXeEM19hsxc
{
    internal static class X5eoojyO50OBJMJRy4
    {
        internal static string dHAPkMCuhwp(int aId) => "#" + aId;
    }
}

namespace SVitW2o8gjWqS8IfJx.d1iYVQmcmEWBJ7eDhN
{
    internal static class AyxLMgijV
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(AyxLMgijV));

        internal static void Error(object message, Exception ex)
        {
            Log.Error(message, ex);
        }
    }
}

namespace Prilarix.TouTiao.Client.Entity
{
    // Another hidden lookup of the screens (Account/ModuleDescriptSet): answers "#" and the number.
    internal static class NetHelper
    {
        internal static string GetNetFeed(int aId) => "#" + aId;
    }
}
