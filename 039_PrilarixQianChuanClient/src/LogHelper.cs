// Written for the QianChuan client (MainWindow, Services and the screens log through LogHelper under
// these names: Error/LogError, and the loggers Log, LogInstance, Logger, LoggerAccount, error, log,
// logger, mLog): Prilarix.QianChuan.Log.LoggerHelper's logger, not a second one on the same files.
using System;
using log4net;
using Prilarix.Common;

namespace Prilarix.QianChuan.Client
{
    internal static class LogHelper
    {
        internal static readonly ILog Log = global::Prilarix.QianChuan.Log.LoggerHelper.Logger;

        internal static ILog LogInstance => Log;
        internal static ILog Logger => Log;
        internal static ILog LoggerAccount => Log;
        internal static ILog error => Log;
        internal static ILog log => Log;
        internal static ILog logger => Log;
        internal static ILog mLog => Log;

        internal static void Error(string message)
        {
            Log.Error(message);
        }

        internal static void Error(string message, Exception ex)
        {
            Log.Error(message, ex);
        }

        internal static void LogError(Exception ex)
        {
            Log.Error(ex.Message, ex);
        }

        internal static void LogError(string message, Exception ex)
        {
            Log.Error(message, ex);
        }
    }

    // The name the client's user controls (AddNameCustom, CustomProgress) give the same logger.
    internal static class UCLog
    {
        internal static void Error(string message, Exception ex)
        {
            LogHelper.Log.Error(message, ex);
        }
    }
}

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// The logger name ImageThree asks for (Log4netHelper.Logpay): the client's one logger, as
    /// LogHelper hands it out.
    /// </summary>
    internal static class Log4netHelper
    {
        internal static ILog Logpay => LogHelper.Log;
    }
}
