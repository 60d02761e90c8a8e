/*
 * Sends one-way notifications from the pipe client to the server: one to activate the UI and one
 * to go to the window. Both reuse the pipe that InnerIpcClient.Init set up and send no payload.
 * Any exception is logged and turned into a failure IpcResult with Code -1 instead of being
 * thrown.
 */
using System;
using Logging;

namespace Prilarix.Control.IPC
{
    public class IpcInnerClientRequest
    {

        /// <summary>
        /// 请求: 激活程序UI
        /// </summary>
        /// <returns>IpcResult</returns>
        public IpcResult Activated()
        {
            try
            {
                return BaseRequest.ClientNotifyBytes(InnerIpcClient.GetPipeClient(), StaMethods.Activated, null, EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(@"Request Error", ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "执行IPC请求时发生异常。" };
            }
        }

        public IpcResult GotoWindow()
        {
            try
            {
                return BaseRequest.ClientNotifyBytes(InnerIpcClient.GetPipeClient(), StaMethods.GotoWindow, null, EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(@"GotoWindow Error", ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "执行IPC请求时发生异常。" };
            }
        }
    }


}
