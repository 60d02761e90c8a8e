/*
 * Keeps two shared log4net loggers, each fetched from MyLogBase.GetILog with "Login" as the first
 * argument.
 */
using log4net;
using Prilarix.Common;

namespace App.Logging
{
    internal class LoggerHolder

    {
        internal static ILog PrimaryLogger;
        internal static ILog SecondaryLogger;

        /// <summary>
        /// Runs once, before either logger field is first read.
        /// </summary>
        static LoggerHolder()
        {
            PrimaryLogger = Prilarix.Common.MyLogBase.GetILog("Login", "SampleLog");
            SecondaryLogger = Prilarix.Common.MyLogBase.GetILog("Login", "Deviceog");
        }

        public LoggerHolder()
        {
        }
    }


}
