/*
 * Builds one shared log4net logger named QH360Logger, once, in the static constructor.
 */
using Prilarix.Common;
using log4net;

namespace Diagnostics
{
    internal class LogHolder
    {
        private static ILog cachedLogger;

        internal static ILog Logger;

        static LogHolder()
        {
            Logger = cachedLogger ?? (cachedLogger = MyLogBase.GetILog("QH360Logger", ""));
        }
    }
}
