// Two holders this client's ModulePlanSchedule names and no part held, written from that caller:
// LogProvider.Logger, the log its caught errors go to, and StringConstantPool.GetString, a lookup
// of the client's hidden text table. That table is not part of these sources, so the lookup
// answers "#" and the key it was given; nothing is decoded here.
using log4net;

namespace Prilarix.Editor.SogouSEM.Client
{
    internal static class LogProvider
    {
        internal static readonly ILog Logger = LogManager.GetLogger(typeof(LogProvider));
    }

    internal static class StringConstantPool
    {
        internal static string GetString(string aKey) => "#" + aKey;
    }
}
