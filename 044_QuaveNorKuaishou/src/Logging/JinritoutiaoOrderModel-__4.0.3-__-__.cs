/*
 * Creates two static log4net loggers through MyLogBase.GetILog, named after JinritoutiaoOrderModel
 * and its nested JinritoutiaoAddressMap type.
 */
using Prilarix.Common;
using log4net;

namespace Logging
{
    partial class LogProvider
    {
        private static ILog cachedLog;
        /// <summary>
        /// cachedLog is still null when this initializer runs, so GetILog is called once here and
        /// both fields hold its result.
        /// </summary>
        internal static ILog Log = cachedLog ?? (cachedLog = MyLogBase.GetILog(typeof(JinritoutiaoOrderModel).FullName, ""));
    }
}

namespace Diagnostics
{
    class AppLog
    {
        internal static ILog Logger = MyLogBase.GetILog(typeof(JinritoutiaoOrderModel.JinritoutiaoAddressMap).FullName, "");
    }
}
