using System;

namespace QuaveNor.Common
{
    /// <summary>
    /// The error log that QuaveNor.Common's managers write to (ScheduleManager, DataLinkManager),
    /// written from their calls: the library's error log, QuaveNor.LogProvider.
    /// </summary>
    internal static class Log
    {
        internal static void Error(Exception ex) => LogProvider.Error(ex);

        internal static void Error(string message, Exception ex) => LogProvider.Error(message, ex);
    }
}
