/*
 * Holds one shared log4net logger, obtained through Prilarix.Common.MyLogBase.GetILog.
 */
namespace Logging
{
    internal class LogHolder
    {
        private static log4net.ILog mLog;
        internal static log4net.ILog Log = mLog ?? (mLog = Prilarix.Common.MyLogBase.GetILog("LOGGER_NAME", ""));
    }
}
