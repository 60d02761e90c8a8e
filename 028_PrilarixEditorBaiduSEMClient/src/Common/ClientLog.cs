using log4net;
using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Client.Common {
    internal class ClientLog {
        /// <summary>
        /// Both loggers share one logger-name argument and are told apart only by the second
        /// argument.
        /// </summary>
        internal static ILog ErrorLog = MyLogBase.GetILog("Prilarix.Editor.BaiduSEM.Client.Common.MyLogBase", "ErrorLog");
        internal static ILog InfoLog = MyLogBase.GetILog("Prilarix.Editor.BaiduSEM.Client.Common.MyLogBase", "InfoLog");
    }

    // Common.Log.Error(message, ex) (Controls/ModuleTab): the client's error log.
    internal static class Log {
        internal static void Error(object message, System.Exception ex) { ClientLog.ErrorLog.Error(message, ex); }
        // Read as Log.AppLog.Logger beside it (Common/ClientShell/Program): the client's Log.AppLog.
        internal static class AppLog { internal static ILog Logger => Client.Log.AppLog.Logger; }
    }
}
