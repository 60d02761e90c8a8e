/*
 * Holds three static loggers, each fetched once through MyLogBase.GetILog with ConstS.LogVSEdit
 * and a different second string when the class is first used.
 */
using Prilarix.Common;
using log4net;

#pragma warning disable 1591

namespace Logging
{
    internal class LogRegistry
    {
        private static ILog log_Control;
        internal static ILog Control;

        private static ILog log_SecondaryLog;
        internal static ILog SecondaryLog;

        private static ILog log_TertiaryLog;
        internal static ILog TertiaryLog;

        static LogRegistry()
        {
            // The private fields are still null when this constructor runs, so each ?? calls
            // GetILog and the public field gets that same logger.
            Control = log_Control ?? (log_Control = MyLogBase.GetILog(ConstS.LogVSEdit, ""));
            SecondaryLog = log_SecondaryLog ?? (log_SecondaryLog = MyLogBase.GetILog(ConstS.LogVSEdit, "C1FTWULQmO"));
            TertiaryLog = log_TertiaryLog ?? (log_TertiaryLog = MyLogBase.GetILog(ConstS.LogVSEdit, "IsKTsSKdiG"));
        }
    }
}
