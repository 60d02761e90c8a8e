using System;
using log4net;
using Prilarix.Common;

namespace QuaveNor
{
    /// <summary>
    /// The error log of QuaveNor's own helpers (FileManager, BaiduTokenManager, BaiduFeedEnumManager),
    /// written from their calls: LogProvider.Error([message,] ex) writes to the library's log.
    /// </summary>
    internal static class LogProvider
    {
        private static readonly ILog log = MyLogBase.GetILog("QuaveNor", "");

        internal static void Error(Exception ex)
        {
            log.Error(ex.Message, ex);
        }

        internal static void Error(string message, Exception ex)
        {
            log.Error(message, ex);
        }
    }
}
