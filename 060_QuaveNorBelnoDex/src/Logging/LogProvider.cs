/*
 * Lazily creates a log4net logger on the first call and returns that same cached instance on every
 * later call.
 */
using Prilarix.Common;
using log4net;
using iKXd8wr9xhWFG5Teqx;
using static Prilarix.Common.MyLogBase;

namespace Logging
{
    internal class LogProvider
    {
        /// <summary>
        /// Stays null until the first GetLogger call fills it.
        /// </summary>
        private static ILog logger;
        internal static ILog GetLogger()
        {
            if (logger == null)
            {
                logger = GetILog(LoggerNames.bPFYParh4Q(34), "");
            }
            return logger;
        }
    }
}
