/*
 * Shares one log4net logger across this SDK, named by a string-table entry.
 */
using log4net;
using Prilarix.SDKV3.Huichuan.Strings;

namespace Prilarix.SDKV3.Huichuan.Logs
{
    internal class Logger
    {
        internal static ILog Log = global::Prilarix.Common.MyLogBase.GetILog(Strings.StringTable.Get(0), "");
    }
}
