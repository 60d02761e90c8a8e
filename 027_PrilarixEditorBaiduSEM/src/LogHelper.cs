using System;
using log4net;

namespace Prilarix.Editor.BaiduSEM
{
    /// <summary>
    /// Logging of the Baidu SEM editor's Bll, written from its callers over log4net as the Sogou
    /// editor's LogHelper is. The callers reach the editor's log under several names (Log,
    /// Log4Net, Instance, Net, Logger, ...); those all write to the editor's log. LoggerCsv is the one
    /// named log the import callers keep apart.
    /// </summary>
    public class LogHelper
    {
        public static readonly ILog Log = log4net.LogManager.GetLogger("Editor.BaiduSEM");

        public static ILog Log4Net { get { return Log; } }
        public static ILog ILog { get { return Log; } }
        public static ILog Info { get { return Log; } }
        public static ILog Instance { get { return Log; } }
        public static ILog LogManager { get { return Log; } }
        public static ILog Logger { get { return Log; } }
        public static ILog Net { get { return Log; } }
        public static ILog mLogger { get { return Log; } }

        public static readonly ILog LoggerCsv = log4net.LogManager.GetLogger("Editor.BaiduSEM.Csv");

        public static void Error(string message)
        {
            Log.Error(message);
        }

        public static void Error(string message, Exception ex)
        {
            Log.Error(message, ex);
        }

        public static void LogError(string message, Exception ex)
        {
            Log.Error(message, ex);
        }
    }

    /// <summary>
    /// The log the Baidu SEM editor's validation writes its caught exceptions to; the same log as
    /// LogHelper.
    /// </summary>
    public static class HyperLogger
    {
        public static ILog Log { get { return LogHelper.Log; } }
    }
}
