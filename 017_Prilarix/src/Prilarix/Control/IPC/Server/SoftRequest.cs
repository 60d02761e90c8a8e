/*
 * Sends payment and session messages to another process through the pipe server, one method per
 * process key. Each method passes the target process id and payload to
 * BaseRequest.RequestNoResponse with the pipe protocol and a final argument of zero, then returns
 * that result. Any exception is logged under the method's name and turned into a failure result
 * with code -1. Callers therefore check the returned IpcResult status instead of catching
 * exceptions.
 */
using System;
using System.Windows;
using Prilarix.Common;
using Prilarix.IPC;
using Logging;

namespace Prilarix.Control.IPC.Server
{
    public class SoftRequest
    {
        /// <summary>
        /// 支付完成
        /// </summary>
        public IpcResult PayComplete(int aPid, ReqPayComplete aPostData)
        {
            try
            {
                // The pipe server is looked up through IpcServer.GetPipeServer on each call rather
                // than kept in a field.
                return BaseRequest.RequestNoResponse(IpcServer.GetPipeServer(), aPid, ProcessKey.PayComplete, aPostData, EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("PayComplete", ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "操作失败" };
            }
        }

        /// <summary>
        /// 展示付款窗口
        /// </summary>
        public IpcResult ShowPaymentWindow(int aPid, ReqShowPaymentWindow aPostData)
        {
            try
            {
                return BaseRequest.RequestNoResponse(IpcServer.GetPipeServer(), aPid, ProcessKey.ShowPaymentWindow, aPostData, EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("ShowPaymentWindow", ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "操作失败" };
            }
        }

        /// <summary>
        /// Works the same way as the payment methods and differs only in its process key and
        /// payload type.
        /// </summary>
        public IpcResult UpdateSession(int aPid, ReqUpdateSession aPostData)
        {
            try
            {
                return BaseRequest.RequestNoResponse(IpcServer.GetPipeServer(), aPid, ProcessKey.UpdateSession, aPostData, EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("UpdateSession", ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "操作失败" };
            }
        }
    }
}
