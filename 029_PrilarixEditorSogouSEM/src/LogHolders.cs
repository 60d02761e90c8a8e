using System;
using log4net;

// The loggers the Sogou SEM editor's code names, each under the name its callers use. All of them
// write to the editor's log (LogHelper.Log); 日志汉化 holds the one log text a paste handler names.
namespace Prilarix.Editor.SogouSEM
{
    internal static class AppLog
    {
        internal static ILog Logger => LogHelper.Log;
        internal static ILog Common => LogHelper.Log;

        internal static void Error(object message) { LogHelper.Log.Error(message); }
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    // TrackURLSplit logs its failures through ApplicationInclude.log.
    internal static class ApplicationInclude
    {
        internal static ILog log => LogHelper.Log;
    }

    internal static class AppLogger
    {
        internal static ILog Log => LogHelper.Log;
        // 030 UploadManager names it so.
        internal static ILog DefaultLog => LogHelper.Log;
    }

    // 030 UploadSaveManager logs its failures through JWLogger.Error.
    internal static class JWLogger
    {
        internal static void Error(object message) { LogHelper.Log.Error(message); }
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    internal static class ExceptionLog
    {
        internal static void LogError(string message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    internal static class Log
    {
        internal static ILog Logger => LogHelper.Log;
        // BIdea.UrlParam and others name it Log.log.
        internal static ILog log => LogHelper.Log;

        internal static void Error(object message) { LogHelper.Log.Error(message); }
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    // VelsalixAccountImport logs its failures through MyLog4Net.Error.
    internal static class MyLog4Net
    {
        internal static void Error(object message) { LogHelper.Log.Error(message); }
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    internal static class Log4
    {
        internal static void DataError(object message) { LogHelper.Log.Error(message); }
        internal static void DataError(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    internal static class Log4NetHelper
    {
        internal static ILog ErrorLog => LogHelper.Log;

        // The client's screens (030 MainControl and its controls) log through Log4NetHelper.Error.
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    // The same logger under the holder's obscured name (BKeyword, CsvImportHelperQH360).
    internal static class RA7Q76ulCTDsFnxweD
    {
        internal static class cdrX2UxHoolg26ybVL
        {
            internal static ILog ErrorLog => LogHelper.Log;
        }
    }

    internal static class LogAdapter
    {
        internal static ILog Loger => LogHelper.Log;
    }

    internal static class LogEx
    {
        internal static ILog Default => LogHelper.Log;

        internal static void Error(object message) { LogHelper.Log.Error(message); }
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    internal static class LogService
    {
        internal static ILog Log => LogHelper.Log;

        internal static void LogError(string message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    internal static class Logger
    {
        internal static void Error(object message) { LogHelper.Log.Error(message); }
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    internal static class LoggerSem
    {
        internal static void Error(object message) { LogHelper.Log.Error(message); }
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    internal static class McLog
    {
        internal static void Error(object message) { LogHelper.Log.Error(message); }
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    internal static class MyLog
    {
        internal static ILog mLogFile => LogHelper.Log;
        internal static ILog Default => LogHelper.Log;
        internal static ILog Logger => LogHelper.Log;

        internal static void Error(object message) { LogHelper.Log.Error(message); }
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    internal static class MyLogger
    {
        internal static ILog ErrorLog => LogHelper.Log;

        internal static ILog GetDefaultLogger() => LogHelper.Log;
    }

    // AllowDomainFactory's name for it.
    internal static class Global
    {
        internal static ILog gLog => LogHelper.Log;
    }

    // GroupValid's log text.
    internal static class Resx
    {
        internal const string A01 = "GroupValid error";
    }

    // 030 ModuleDescriptSet logs a failure as "text".LogError(ex).
    internal static class LogExtensions
    {
        internal static void LogError(this string message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    // BTag's error log.
    internal static class SProgram
    {
        internal static ILog log4 => LogHelper.Log;
    }

    internal static class 日志汉化
    {
        internal const string PasteFromGridError = "Paste from grid error";
    }
}
