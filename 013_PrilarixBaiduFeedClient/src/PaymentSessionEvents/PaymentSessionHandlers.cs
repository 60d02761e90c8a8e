/*
 * Receives payment and session messages from the launcher. HandlePayComplete is registered as the
 * pay-complete receive handler in StartupHandler.InitializeClient. HandleUpdateSession parses a
 * JSON session payload into ResSession and passes its session id and access token to
 * QuaveNor.User.SetSessionId, the same call startup makes with the launcher's initial parameters.
 * Both ignore a null head or request and log exceptions instead of throwing.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Common.ClientShell.Actions;
using Prilarix.Common;
using Logging;
using System;
using IpcReqHead = Prilarix.IPC.IpcReqHead;
using ReqUpdateSession = Prilarix.IPC.ReqUpdateSession;

namespace PaymentSessionEvents
{
    internal class PaymentSessionHandlers
    {
        /// <summary>
        /// 支付完成事件 后端调用方法 提供用户接收事件参数
        /// </summary>
        /// <param name="head"></param>
        /// <param name="request"></param>
        internal static void HandlePayComplete(IpcReqHead head, Prilarix.IPC.ReqPayComplete request)
        {
            try
            {
                if (head == null || request == null) { return; }
                switch (request.ProductID)
                {
                    default:
                        break;
                }
            }
            catch (Exception ex)
            { ExportLog.ErrorLog.Error("支付完成事件", ex); }
        }

        /// <summary>
        /// 更新Session
        /// </summary>
        /// <param name="head"></param>
        /// <param name="request"></param>
        internal static void HandleUpdateSession(IpcReqHead head, ReqUpdateSession request)
        {
            try
            {
                // An empty payload, or one that deserializes to null below, leaves the current
                // session untouched.
                if (head == null || request == null || string.IsNullOrEmpty(request.Session)) { return; }
                var session = MyJson.Deserialize<ResSession>(request.Session);
                if (session == null) { return; }
                QuaveNor.User.SetSessionId(session.SessionID, session.Accesstoken);
            }
            catch (Exception ex)
            { ExportLog.ErrorLog.Error("更新Session", ex); }
        }
    }

}
