/*
 * Sends fire-and-forget notifications from the inner client to its server over the shared pipe
 * client held by InnerIpcClient. Each sends a command with no payload.
 */
using System;
using Prilarix.IPC.Model;

namespace Prilarix.IPC
{
    /// <summary>
    /// 请求
    /// </summary>
    public class IpcInnerClientRequest
    {
        /// <summary>
        /// 主应用激活通知
        /// </summary>
        public IpcResult Activated()
        {
            try
            {
                // Uses the client set up by InnerIpcClient.Init, with no payload and a timeout of
                // 0; the result comes from ClientNotifyRaw.
                return BaseRequest.ClientNotifyRaw(InnerIpcClient.GetPipeClient(), CommandStr.Activated, null, Enums.EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                Logging.Log.GetLogger().GetLog().Error(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                // Any exception becomes a Failure result with Code -1, so callers always get a
                // result object instead of an exception.
                return new IpcResult() { Status = EIpcStatus.Failure, Code = -1, Desc = "系统错误", };
            }
        }

        /// <summary>
        /// 跳转窗口通知
        /// </summary>
        public IpcResult GotoWindow()
        {
            try
            {
                // Same call as Activated, but with the GotoWindow command.
                return BaseRequest.ClientNotifyRaw(InnerIpcClient.GetPipeClient(), CommandStr.GotoWindow, null, Enums.EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                Logging.Log.GetLogger().GetLog().Error(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return new IpcResult() { Status = EIpcStatus.Failure, Code = -1, Desc = "系统错误", };
            }
        }
    }
}
