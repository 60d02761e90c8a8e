using System;
using log4net;

// The loggers the Baidu SEM editor's code names, each under the name its callers use. All of them
// write to the editor's log (LogHelper.Log); LogMessages holds the two log texts PlanValid names.
namespace Prilarix.Editor.BaiduSEM
{
    internal static class Logger
    {
        internal static ILog Log => LogHelper.Log;
        internal static ILog log => LogHelper.Log;

        internal static void Error(object message) { LogHelper.Log.Error(message); }
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
        // BIdea.Add's name for it.
        internal static ILog DDD => LogHelper.Log;
    }

    // BGroup's (Server.GetCurLogger().Error).
    internal static class Server
    {
        internal static ILog GetCurLogger() => LogHelper.Log;
    }

    // BIdea.WordEdit's (LOG.File.Error).
    internal static class LOG
    {
        internal static ILog File => LogHelper.Log;
    }

    // BKeyword's (SystemLog.Error).
    internal static class SystemLog
    {
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    // BKeyword.Dedupe's.
    internal static class Log4netHelper
    {
        internal static ILog CreateLogger() => LogHelper.Log;
    }

    internal static class Ln
    {
        internal static void Error(object message) { LogHelper.Log.Error(message); }
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    internal static class Log
    {
        internal static ILog GetLog(string name) => LogManager.GetLogger("Editor.BaiduSEM." + name);

        internal static void Error(object message) { LogHelper.Log.Error(message); }
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    internal static class MyLog
    {
        internal static ILog Log => LogHelper.Log;

        internal static void Error(object message) { LogHelper.Log.Error(message); }
        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }

    // HuichuanAccountImport's.
    internal static class Log4Helper
    {
        internal static ILog mCommonLogger => LogHelper.Log;
    }

    internal static class LibLogContainer
    {
        internal static ILog Log => LogHelper.Log;
    }

    internal static class Log4NetHelper
    {
        internal static ILog LOG => LogHelper.Log;
    }

    internal static class MyLogger
    {
        internal static ILog KeyFloatBarLogger => LogHelper.Log;
        internal static ILog Log => LogHelper.Log;
    }

    internal static class log4net_
    {
        internal static ILog Log => LogHelper.Log;
    }

    // The Sogou CSV import's log.
    internal static class ImportExportCommon
    {
        internal static ILog SOHUOG_FileLogger => LogHelper.LoggerCsv;
    }

    internal static class LogMessages
    {
        internal const string PlanValidError = "PlanValid error";
        internal const string PlanValidColumnsError = "PlanValid columns error";
    }

    // FileHelper, LIFOTaskTimer and FilterWhereManager's name for it.
    internal static class DDS
    {
        internal static class Logger
        {
            internal static class SoftLog
            {
                internal static class MLog
                {
                    internal static ILog IGatGNaS4 => LogHelper.Log;
                }
            }
        }
    }

    // BKeyword.UrlParam's name for it.
    internal static class d63qWSIyIZL3H9ICWt
    {
        internal static class Bsq4mULBmHMX50bRdw
        {
            internal static ILog IGatGNaS4 => LogHelper.Log;
        }
    }
}

namespace Prilarix.Editor.BaiduSEM.Common
{
    // BImage's name for it.
    internal static class SingletonLog<T>
    {
        internal static ILog GetInstale() => LogHelper.Log;
    }

    internal static class LoggerHelper
    {
        internal static ILog Log => LogHelper.Log;

        internal static void Error(object message, Exception ex) { LogHelper.Log.Error(message, ex); }
    }
}

namespace Prilarix.Common
{
    // BPlan.SameWords's name for the editor's log.
    internal sealed class ULog
    {
        internal static ILog Instance => Prilarix.Editor.BaiduSEM.LogHelper.Log;
    }
}
