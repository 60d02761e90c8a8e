// More names the HuiChuan client's screens give their error log (MyLog, Log4netUtil, AppLog, SystemLog,
// LoggerDef, FileLogger, LogOut, Program.Log, App.Log, ClientLogging.Log), written from those calls,
// in the form of Log in LogHolders.cs: every member writes to the client's shared logger.
using System;
using log4net;

namespace Prilarix.HuiChuan.Client
{
    internal static class MyLog
    {
        internal static ILog Log => HuiChuan.Client.Log.Logger;
        internal static ILog Logger => HuiChuan.Client.Log.Logger;
        internal static ILog Msg => HuiChuan.Client.Log.Logger;
        internal static ILog GetLogger() => HuiChuan.Client.Log.Logger;

        // MyLog.Instance.Logger / MyLog.Instance.Error, MyLog.output.Logger.
        internal static readonly LogHelper.LogInstance Instance = new LogHelper.LogInstance();
        internal static readonly LogHelper.LogInstance output = Instance;
    }

    internal static class Log4netUtil
    {
        internal static void Error(string message) => Log.Logger.Error(message);
        internal static void Error(Exception ex) => Log.Logger.Error(ex);
    }

    internal static class AppLog
    {
        internal static ILog Logger => Log.Logger;
    }

    internal static class LoggerDef
    {
        internal static ILog logger => Log.Logger;
    }

    internal static class SystemLog
    {
        internal static void Error(string message, Exception ex) => Log.Logger.Error(message, ex);
    }

    internal static class FileLogger
    {
        internal static void Error(string message, Exception ex) => Log.Logger.Error(message, ex);
    }

    internal static class LogOut
    {
        internal static void Error(string message, Exception ex) => Log.Logger.Error(message, ex);
    }

    internal static class Program
    {
        internal static ILog Log => Client.Log.Logger;
    }
}

// App.Log / App.log: the screens name the client App's log, which in the library is the namespace App.
namespace App
{
    internal static class Log
    {
        internal static void Error(string message, Exception ex) => Prilarix.HuiChuan.Client.Log.Logger.Error(message, ex);
    }

    internal static class log
    {
        internal static void Error(string message, Exception ex) => Prilarix.HuiChuan.Client.Log.Logger.Error(message, ex);
    }
}

namespace ClientLogging
{
    internal static class Log
    {
        internal static ILog Logger => Prilarix.HuiChuan.Client.Log.Logger;
    }
}
