using System;
using log4net;

// The loggers and text lookups the ExControl code names, each under the name its callers use.
// The loggers are the ExControl logger (one log4net category); Cult and GetLogMessage are lookups
// of the hidden text table, which is not part of this build, and return an empty text.
namespace Prilarix.ExControl
{
    internal static class ExLogger
    {
        internal static readonly ILog Log = LogManager.GetLogger("Prilarix.ExControl");

        // 013 PlanControl's form: ExLogger.Error(message, ex).
        internal static void Error(string message, Exception ex)
        {
            Log.Error(message, ex);
        }
    }

    internal static class Library
    {
        internal static ILog ExLogging => ExLogger.Log;
    }

    internal static class LogHelper
    {
        internal static ILog Log => ExLogger.Log;

        // ExBatchTree's name for it.
        internal static ILog Logger => ExLogger.Log;

        // SitePageItem/SitePageSelector's name for it.
        internal static class LoggerProvider
        {
            internal static ILog Logger => ExLogger.Log;
        }
    }

    // WhereBuilderConvertExtensions' name for it (App3.Instance.Logger).
    internal sealed class App3
    {
        internal static readonly App3 Instance = new App3();

        internal ILog Logger => ExLogger.Log;
    }

    internal static class Log
    {
        internal static void Error(Exception ex)
        {
            ExLogger.Log.Error(ex);
        }

        internal static void Error(string message, Exception ex)
        {
            ExLogger.Log.Error(message, ex);
        }

        /// <summary>
        /// Logs with the tag (an error code such as "HC5301") and the place it came from.
        /// </summary>
        internal static void ErrorTag(string tag, string where, Exception ex)
        {
            ExLogger.Log.Error(tag + " " + where, ex);
        }
    }

    // More names the ExControl screens give the same logger (BatchContain/BatchEdit, the advanced
    // search template and item, ExEditPricePro, ExTypeModule/ExAndroidSelector).
    internal static class BLogger
    {
        internal static ILog Instance => ExLogger.Log;
    }

    internal static class DbLogger
    {
        internal static ILog Logger => ExLogger.Log;
    }

    internal static class MyLog
    {
        internal static ILog TradeUI => ExLogger.Log;
    }

    internal static class ApLogHelper
    {
        internal static class ApLog
        {
            internal static ILog IEMLog => ExLogger.Log;
        }
    }

    internal static class LogF
    {
        internal static void Error(string message, Exception ex)
        {
            ExLogger.Log.Error(message, ex);
        }
    }

    internal static class LoggerHelper
    {
        internal static void Error(string message)
        {
            ExLogger.Log.Error(message);
        }

        internal static void Error(string message, Exception ex)
        {
            ExLogger.Log.Error(message, ex);
        }
    }

    // The names ExAutoImageSelector (Log4Maker), ExAutoUrlText (Log4Helper), ExManualAndroidApp and
    // ExAutoAndroidSelector (Log4Net), SitePageItemSelector and WebLoginManager (_Log) and
    // ExGridMemColumn (MLogger.LOGGER) give the same logger.
    internal static class Log4Maker
    {
        internal static void Error(string message, Exception ex)
        {
            ExLogger.Log.Error(message, ex);
        }
    }

    internal static class Log4Helper
    {
        internal static void Error(string message, Exception ex)
        {
            ExLogger.Log.Error(message, ex);
        }

        internal static void Error(Exception ex)
        {
            ExLogger.Log.Error(ex);
        }
    }

    internal static class Log4Net
    {
        internal static void Error(string message, Exception ex)
        {
            ExLogger.Log.Error(message, ex);
        }
    }

    internal static class _Log
    {
        internal static void Error(string message, Exception ex)
        {
            ExLogger.Log.Error(message, ex);
        }
        // OcpcControl's _Log.Error(err): the exception alone, under its own message.
        internal static void Error(Exception ex) => ExLogger.Log.Error(ex?.Message, ex);
    }

    internal static class MLogger
    {
        internal static ILog LOGGER => ExLogger.Log;
    }

    internal static class UILogHelper
    {
        internal static void Error(string message, Exception ex)
        {
            ExLogger.Log.Error(message, ex);
        }
    }

    internal static class Cult
    {
        internal static string GetSetting(string key)
        {
            return string.Empty;
        }
    }

    internal static class GetLogMessage
    {
        internal static string Get()
        {
            return string.Empty;
        }
    }
}

namespace Prilarix.ExControl.Models
{
    internal static class Logger
    {
        internal static void Error(string message, Exception ex)
        {
            ExLogger.Log.Error(message, ex);
        }

        internal static void Error(Exception ex)
        {
            ExLogger.Log.Error(ex);
        }
    }
}

namespace Prilarix.ExControl.Controls
{
    /// <summary>
    /// The URL scheme prefixes the image and word editors test a link against.
    /// </summary>
    internal static class Final
    {
        internal const string HTTPS高安全 = "https://";
        internal const string HTTP普通 = "http://";
    }
}
