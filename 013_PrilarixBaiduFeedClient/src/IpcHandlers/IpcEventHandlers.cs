/*
 * Handles IPC notifications pushed by the host. OnPayComplete is wired to the payment-complete
 * event at startup, and each handler guards against null arguments and logs exceptions rather than
 * letting them propagate into the IPC layer.
 */
using System;
using Prilarix.ClientShell.V3;
using Prilarix.Common;
using QuaveNor.Ellanix;

namespace IpcHandlers
{
    internal class IpcEventHandlers
    {
        internal static void OnPayComplete(Prilarix.IPC.IpcReqHead head, Prilarix.IPC.ReqPayComplete request)
        {
            try
            {
                // A missing header or body ends the handler silently, without logging.
                if (head == null || request == null)
                {
                    return;
                }
                int productID = request.ProductID;
            }
            catch (Exception ex)
            {
                Prilarix.Baidu.Feed.Client.Log.Error("消息通知,支付完成", ex);
            }
        }
        internal static void OnUpdateSession(Prilarix.IPC.IpcReqHead head, Prilarix.IPC.ReqUpdateSession request)
        {
            try
            {
                // A session refresh is considered only when the header, the body and a non-empty
                // Session string are all present.
                if (head != null && request != null && !string.IsNullOrEmpty(request.Session))
                {
                }
            }
            catch (Exception ex)
            {
                Prilarix.Baidu.Feed.Client.Log.Error("消息通知(sessionKey),刷新", ex);
            }
        }
    }
}
