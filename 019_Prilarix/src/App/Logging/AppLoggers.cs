using log4net;

namespace App.Logging
{
    /// <summary>
    /// 预置了一些常用的Appender介质,可以直接使用
    /// </summary>
    class AppLoggers
    {
        /// <summary>
        /// 错误级别ILog
        /// </summary>
        static ILog errorLog;
        /// <summary>
        /// 盘点日志级
        /// </summary>
        static ILog checkLog;

        /// <summary>
        /// 指定名称的日志级，在所有调用分开文件保存情况下使用。
        /// </summary>
        static ILog namedLog;

        /// <summary>
        /// 盘点统一日志
        /// </summary>
        internal static ILog GetPlainLogger() => checkLog ?? (checkLog = Prilarix.Data.V3.MyLogBase.GetILog("盘点统一日志", ""));

        /// <summary>
        /// 错误日志
        /// </summary>
        internal static ILog GetPathLogger() => errorLog ?? (errorLog = Prilarix.Data.V3.MyLogBase.GetILog("盘点统一日志", nameof(errorLog)));

        /// <summary>
        /// 盘点统一日志
        /// </summary>
        internal static ILog GetOtherLogger() => namedLog ?? (namedLog = Prilarix.Data.V3.MyLogBase.GetILog("盘点统一日志", nameof(namedLog)));

    }
}
