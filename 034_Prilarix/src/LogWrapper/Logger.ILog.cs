using log4net;
using LogModel;

namespace LogWrapper
{
    /// <summary>
    /// The IPC library's own logger: the constructor Log.GetLogger() calls, and GetLog4NetLog(), the
    /// name under which PipeClient reaches the log4net log.
    /// </summary>
    internal partial class Logger
    {
        internal Logger(LogLevel aLogDebugLevel, string aLogName)
            : this(aLogDebugLevel, null, aLogName)
        {
        }

        internal ILog GetLog4NetLog()
        {
            return GetLog();
        }
    }
}
