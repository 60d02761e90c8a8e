/*
 * Holds one shared log4net logger, which the static constructor creates from an AppConfig value.
 */
using Prilarix.Common;
using log4net;
using System.Runtime.CompilerServices;

namespace Logging
{
    internal class LogHost
    {
        internal static ILog Log;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static LogHost()
        {
            // Runs once, before Log is first read.
            Log = MyLogBase.GetILog(AppConfig.HD2y2F37qYIyEKfySG.wHTVrwPRBI(0), "");
        }
    }
}
