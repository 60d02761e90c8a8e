// LoggerFactory and SdkLogger, which AppLog (011) builds its logger from and which no part holds:
// written from AppLog's calls. The factory makes a component's log4net logger the way the other
// parts make theirs (Prilarix.Common.MyLogBase: Logs/<name>/ beside the program).
using log4net;

namespace LoggingCore
{
    internal class LoggerFactory
    {
        internal ILog Create(string name)
        {
            return Prilarix.Common.MyLogBase.GetILog(name, "");
        }
    }
}

namespace LoggingSetup
{
    internal class SdkLogger
    {
        internal static readonly LoggingCore.LoggerFactory DefaultFactory = new LoggingCore.LoggerFactory();

        private readonly ILog log;

        /// <summary>
        /// A null factory falls back to DefaultFactory.
        /// </summary>
        internal SdkLogger(LoggingCore.LoggerFactory factory, string name)
        {
            log = (factory ?? DefaultFactory).Create(name);
        }

        internal ILog GetLog()
        {
            return log;
        }

        // The same logger under the name ToolKit reads it by.
        internal ILog GetLog4NetLog()
        {
            return GetLog();
        }
    }
}
