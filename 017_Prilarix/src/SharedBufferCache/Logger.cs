using System;

namespace SharedBufferCache
{
    /// <summary>
    /// The error log of the shared buffer cache: the library's secondary log.
    /// </summary>
    internal static class Logger
    {
        internal static void Error(string message, Exception ex)
        {
            global::Logging.LogRegistry.SecondaryLog.Error(message, ex);
        }
    }
}
