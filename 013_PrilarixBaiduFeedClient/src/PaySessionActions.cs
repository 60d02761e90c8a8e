/*
 * IPC handlers for a completed payment and for a session update. Each handler is wrapped in its
 * own try block, and any exception is logged with a handler-specific message instead of being
 * passed back to the IPC caller.
 */
using System;
using Prilarix.Control.IPC;
using Prilarix.Common;
using Prilarix.Baidu.Feed.Client.Common;
using log4net;
using QuaveNor.Ellanix;
using IpcReqHead = Prilarix.IPC.IpcReqHead;
using ReqPayComplete = Prilarix.IPC.ReqPayComplete;
using ReqUpdateSession = Prilarix.IPC.ReqUpdateSession;

namespace Prilarix.Baidu.Feed.Client
{
    class PaySessionActions
    {
        //充值完成
        internal static void OnPayComplete(IpcReqHead ipcHead, ReqPayComplete aRequestData)
        {
            try
            {

                // A null header or payload counts as nothing to handle and returns silently.
                if (ipcHead == null || aRequestData == null)
                {
                    return;
                }

                var productId = aRequestData.ProductID;
            }
            catch (Exception errEx)
            {
                Log.Error("处理百度账户充值回调异常", errEx);
            }
        }
        // session变化
        internal static void OnSessionUpdated(IpcReqHead ipcHead, ReqUpdateSession aRequestData)
        {
            try
            {

                // The same null check as the payment handler applies here.
                if (ipcHead == null || aRequestData == null)
                {
                    return;
                }
                var session = aRequestData.Session;
            }
            catch (Exception errEx)
            {
                Log.Error("处理百度账户session变化异常", errEx);
            }
        }
    }
}
