/*
 * Holds one shared log4net logger, which the static constructor creates once, before the field's
 * first use.
 */
using System.Runtime.CompilerServices;

namespace App.Logging
{
internal class LogHost
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    static LogHost()
    {
        LogHost.Log = Prilarix.Common.MyLogBase.GetILog(LogConfig.kemJXTYf4NOfJrVlvl.yZqw3YGohI5(0), "");
    }

    internal static log4net.ILog Log;
}
}
