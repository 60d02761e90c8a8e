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

namespace Prilarix.TouTiao.Client.Controls.Target.Control.IdeaType
{
    // Hidden texts of ThirdIndustryId (its request type, path separator and messages): each answers
    // "#" and its key; nothing is decoded.
    internal static class LanguageConfig
    {
        internal static string Pngホホリ丫Mptbtl => "#Pngホホリ丫Mptbtl";
        internal static string wqQFYCwtcP => "#wqQFYCwtcP";
        internal static string ZLefxkoqPq => "#ZLefxkoqPq";
        internal static string YWGSLnuSeP => "#YWGSLnuSeP";
    }

    // The log ThirdIndustryId's catch block writes to, written from that call: it hands on to the
    // client's error log (AyxLMgijV).
    internal sealed class SystemEnvironment
    {
        internal static SystemEnvironment Instance { get; } = new SystemEnvironment();

        internal void Error(object message, Exception ex) => SVitW2o8gjWqS8IfJx.d1iYVQmcmEWBJ7eDhN.AyxLMgijV.Error(message, ex);
    }
}

// The string-table lookup that the client's sync and report rows call (StringTable.Get); it stands in
// Prilarix.TouTiao because the global namespace StringTable would hide a class of that name there.
namespace Prilarix.TouTiao
{
    internal static class StringTable
    {
        internal static string Get(int aId) => "#" + aId;
    }
}
