/*
 * Holds three static log4net loggers, each fetched from MyLogBase.GetILog with the same first
 * argument. The second argument is an empty string for Control, and ConfigLog and GridKeyDown for
 * the other two.
 */
using Prilarix.Common;

namespace Prilarix.Control.Logging
{
    internal class LogHolder
    {
        private static log4net.ILog controlLogCache;

        internal static log4net.ILog Control = controlLogCache ?? (controlLogCache = MyLogBase.GetILog("SaftPlus", ""));

        private static log4net.ILog configLogCache;

        internal static log4net.ILog configLog = configLogCache ?? (configLogCache = MyLogBase.GetILog("SaftPlus", "ConfigLog"));

        private static log4net.ILog eventLogCache;

        internal static log4net.ILog eventLog = eventLogCache ?? (eventLogCache = MyLogBase.GetILog("SaftPlus", "GridKeyDown"));
    }
}
