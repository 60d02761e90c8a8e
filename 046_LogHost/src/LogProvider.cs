/*
 * Fetches one log4net logger in the static constructor and shares it through the static Log field.
 */
using Prilarix.Common;
using log4net;

namespace LogHost
{
    /// <summary>
    /// 日志提供者
    /// </summary>
    internal class LogProvider
    {
        private static ILog logger;

        internal static ILog Log;

        static LogProvider()
        {
            // logger is still null when this runs, so GetILog is always called here.
            Log = logger ?? (logger = MyLogBase.GetILog("LOGGER_NAME_PLACEHOLDER", ""));
        }
    }
}
