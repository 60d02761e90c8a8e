// LogHelper of the Baidu SEM client, written from its callers (App and the controls: Error with a message,
// a message and an exception, or an exception; the logger as Log/Logger/log), over log4net as the other parts' LogHelper classes are.
using System;
using log4net;

namespace Prilarix.Editor.BaiduSEM.Client
{
    /// <summary>
    /// 日志帮助类
    /// </summary>
    public class LogHelper
    {
        private static readonly ILog _log = LogManager.GetLogger("BaiduSEMEditor");

        // The logger itself, under the names the client's files read it by (EditorConfig, the controls).
        public static ILog Log => _log;
        public static ILog Logger => _log;
        public static ILog log => _log;
        // ModuleImageSelector reads it as LogHelper.Ic.
        public static ILog Ic => _log;
        // UploadManager reads it as LogHelper.Or.
        public static ILog Or => _log;
        // BaseReportControl reads it as LogHelper.Default.
        public static ILog Default => _log;
        // CommonFilterHelper reads it as LogHelper.GetLogger().
        public static ILog GetLogger() => _log;
        // ImageAssetsControl reads it as LogHelper.Instance.Log.
        internal static AppLogger Instance => AppLogger.Instance;

        public static void Error(string message)
        {
            _log.Error(message);
        }

        public static void Error(string message, Exception ex)
        {
            _log.Error(message, ex);
        }

        public static void Error(Exception ex)
        {
            _log.Error(ex?.Message, ex);
        }
    }
}
