/*
 * Gives callers one shared log4net logger, obtained through MyLogBase.GetILog when the class first
 * initializes.
 */
namespace Diagnostics
{
    internal class LogProvider
    {
        /// <summary>
        /// Set by the static constructor, which assigns Log from it.
        /// </summary>
        private static log4net.ILog cachedLog;

        // 定义日志对象
        internal static log4net.ILog Log;

        // 构造函数
        static LogProvider() { Log = cachedLog ?? (cachedLog = Prilarix.Common.MyLogBase.GetILog(ResourceLookup.fcWleIN448(13056), "")); }
    }
}
