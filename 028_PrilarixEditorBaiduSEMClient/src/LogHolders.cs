// The log holders the Baidu SEM client's files name, each under the name its callers use (AccountControl's
// AppLogger.Instance.Log, PlanControl's XLog and LogMethods.WriteError, KeywordEdit's BaiduSEMLog, ControlHelper's
// ErrorLog, KeywordReport's Log4netHelper, PreviewHelper's ExcptLogger, IdeaAdd's LogNet, ImportCsv's Log4JHelper, DeleteManager's LogHelperV3.Log,
// KeywordControl's ILogHelper; the Logger, Log, AppLog and MyLog forms the client's screens write, beside the
// members of the editor's own holders of those names in 027's LogHolders). All of them write to
// the client's log (LogHelper.Log), as the client's other files do.
using System;
using log4net;

namespace Prilarix.Editor.BaiduSEM.Client
{
    internal sealed class AppLogger
    {
        internal static readonly AppLogger Instance = new AppLogger();

        internal ILog Log => LogHelper.Log;
    }

    // One log holder in the form its callers write: Error with a message, an exception, or both.
    internal static class XLog
    {
        internal static void Error(object message) { LogHelper.Log.Error(message); }
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    internal static class ErrorLog
    {
        internal static void Error(object message) { LogHelper.Log.Error(message); }
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    internal static class BaiduSEMLog
    {
        internal static void Error(object message) { LogHelper.Log.Error(message); }
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    internal static class Log4netHelper
    {
        internal static void Error(object message) { LogHelper.Log.Error(message); }
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    internal static class ExcptLogger
    {
        internal static void Error(object message) { LogHelper.Log.Error(message); }
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    internal static class LogNet
    {
        internal static void Error(object message) { LogHelper.Log.Error(message); }
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    internal static class LogMethods
    {
        internal static void WriteError(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    // ApplyForATrial's Ioc.Logger.
    internal static class Ioc
    {
        internal static ILog Logger => LogHelper.Log;
    }

    // ModuleSelectorGroup's LogInfo.Error.
    internal static class LogInfo
    {
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    // ModuleIdeaImage's DialogBox.Ioc.
    internal static class DialogBox
    {
        internal static ILog Ioc => LogHelper.Log;
    }

    // ImportCsv's Log4JHelper.Logger.
    internal static class Log4JHelper
    {
        internal static ILog Logger => LogHelper.Log;
    }

    internal static class LogHelperV3
    {
        internal static ILog Log => LogHelper.Log;
    }

    internal static class ILogHelper
    {
        internal static void Error(object message) { LogHelper.Log.Error(message); }
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    internal static class Logger
    {
        internal static ILog Ins => LogHelper.Log;
        internal static ILog Log => LogHelper.Log;

        internal static void Error(object message) { LogHelper.Log.Error(message); }
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    internal static class Log
    {
        internal static ILog Logger => LogHelper.Log;
        internal static ILog Ic16V1Bxx => LogHelper.Log;
        internal static ILog Ic => LogHelper.Log;
        internal static ILog Log4Show => LogHelper.Log;
        internal static ILog Default => LogHelper.Log;

        internal static void Error(object message) { LogHelper.Log.Error(message); }
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }

        // Read as Log.AppLog.Logger.
        internal static class AppLog
        {
            internal static ILog Logger => LogHelper.Log;
        }
    }

    // CopyManager's "".Error(ex): the exception written to the client's log under the text.
    internal static class StringLogExtensions
    {
        internal static void Error(this string message, Exception ex) { LogHelper.Log.Error(message, ex); }

        // PlanControl's ex.Error(): the exception written under its message.
        internal static void Error(this Exception ex) { LogHelper.Log.Error(ex.Message, ex); }
    }

    internal static class AppLog
    {
        internal static ILog Log => LogHelper.Log;
        internal static ILog Logger => LogHelper.Log;
        internal static ILog log => LogHelper.Log;
    }

    // SetTrackUrl's log.ExceptionLog(ex): the exception written as an error under its message.
    internal static class LogExceptionExtensions
    {
        internal static void ExceptionLog(this ILog log, Exception ex) { log.Error(ex.Message, ex); }
    }

    // ExportHelpers' and SettingManager's ExConfig.GetLog(): the client's log.
    internal static class ExConfig
    {
        internal static ILog GetLog() => LogHelper.Log;
    }

    internal static class MyLog
    {
        internal static ILog Instance => LogHelper.Log;
        internal static ILog Ins => LogHelper.Log;
        internal static ILog Log => LogHelper.Log;

        internal static void Error(object message) { LogHelper.Log.Error(message); }
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }
}

// TaskProgress's Prilarix.Data.Core.Logger.Log4net: the client's log as well.
namespace Prilarix.Data.Core
{
    internal static class Logger
    {
        internal static ILog Log4net => Prilarix.Editor.BaiduSEM.LogHelper.Log;
    }
}
