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
}
