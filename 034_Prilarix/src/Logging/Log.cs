/*
 * Keeps one process-wide Logger, created on the first GetLogger call with the current level and
 * the executing assembly's name as the log name. SetLogLevel only affects a Logger created
 * afterwards, and SetLogger replaces the held instance outright.
 */
using LogModel;
using LogWrapper;
using System.Reflection;

namespace Logging
{
    internal class Log
    {
        private static readonly string logName = Assembly.GetExecutingAssembly().GetName().Name;
        private static LogLevel logLevel = Logger.DefaultLevel;
        private static Logger logger;

        internal static LogLevel GetLogLevel()
        {
            return logLevel;
        }

        internal static void SetLogLevel(LogLevel aLogLevel)
        {
            logLevel = aLogLevel;
        }

        internal static Logger GetLogger()
        {
            if (logger == null)
            {
                logger = new Logger(GetLogLevel(), logName);
            }
            return logger;
        }

        internal static void SetLogger(Logger aLogger)
        {
            logger = aLogger;
        }
    }
}
