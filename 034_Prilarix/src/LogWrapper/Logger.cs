/*
 * Holds one log4net ILog, built by LogConfigurator in the constructor and exposed through GetLog
 * and SetLog. DefaultLevel, WARN, is the starting level that Log uses.
 */
using log4net;
using LogModel;
using LogSetup;

namespace LogWrapper
{
    internal partial class Logger
    {
        internal static LogLevel DefaultLevel = LogLevel.WARN;
        private ILog log;

        internal ILog GetLog()
        {
            return log;
        }

        internal void SetLog(ILog aLog)
        {
            log = aLog;
        }

        internal Logger(LogLevel aLogDebugLevel, string aLogFilePath, string aLogName)
        {
            SetLog(LogConfigurator.CreateLogger(aLogDebugLevel, aLogFilePath, aLogName));
        }
    }
}
