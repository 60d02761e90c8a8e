/*
 * Holds eight static log4net loggers. Each one comes from MyLogBase.GetILog with the same "WS"
 * first argument and a different second argument, one for each kind of client socket event, such
 * as login, send, receive, create, close, error and heartbeat.
 */
using Prilarix.Common;

namespace Logging
{
    class Loggers
    {
        #region 客户端日志Log事宜
        /// <summary>
        /// Static field initializers run before the class is first used, so every logger is set by
        /// the time a caller reads it.
        /// </summary>
        internal static log4net.ILog PrimaryLog = MyLogBase.GetILog("WS", "登录消息");
        internal static log4net.ILog SecondaryLog = MyLogBase.GetILog("WS", "Ws.发送");
        internal static log4net.ILog TertiaryLog = MyLogBase.GetILog("WS", "Ws.接收");
        internal static log4net.ILog QuaternaryLog = MyLogBase.GetILog("WS", "Ws.创建");
        internal static log4net.ILog QuinaryLog = MyLogBase.GetILog("WS", "Ws.关闭");
        internal static log4net.ILog SenaryLog = MyLogBase.GetILog("WS", "Ws.错误记录");
        internal static log4net.ILog SeptenaryLog = MyLogBase.GetILog("WS", "wsbeat心跳");
        internal static log4net.ILog OctonaryLog = MyLogBase.GetILog("WS", "登录请求");
        #endregion
    }
}
