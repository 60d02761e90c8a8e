namespace Logging
{
    internal class ExportLog
    {
        internal static log4net.ILog ErrorLog;
        internal static log4net.ILog TraceLog;
        // The name the plan pause popup logs its errors by.
        internal static log4net.ILog Logger => ErrorLog;

        static ExportLog()
        {
            // Both loggers are resolved once, when the class is first touched, so every caller
            // shares the same two instances.
            ErrorLog = Prilarix.Common.MyLogBase.GetILog("LOG_REPOSITORY", "ERROR_LOG");
            TraceLog = Prilarix.Common.MyLogBase.GetILog("LOG_REPOSITORY", "TRACE_LOG");
        }
    }
}
