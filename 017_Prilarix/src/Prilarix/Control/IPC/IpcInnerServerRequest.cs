/*
 * Lets the pipe server address one client process, chosen by its pid, with UI commands:
 * deactivate, show, hide, reposition, report state and ask for its handle. Every method sends
 * through the server that InnerIpcServer.Init created. Only GetHandle waits for a typed reply; the
 * rest send without waiting for an answer. Exceptions are logged and, where a result is returned,
 * turned into a failure IpcResult with Code -1.
 */
using Prilarix.IPC;
using System;
using Logging;

namespace Prilarix.Control.IPC
{
    public class IpcInnerServerRequest
    {

        /// <summary>
        /// 请求: 刚停用本程序UI
        /// </summary>
        /// <param name="aPid">目标Pid</param>
        /// <returns>IpcResult</returns>
        public IpcResult Deactivated(int aPid)
        {
            try
            {
                // Deactivated carries no payload; the target pid alone selects the receiving
                // client.
                return BaseRequest.RequestNoResponse(InnerIpcServer.GetPipeServer(), aPid, StaMethods.Deactivated, null, EPipeProtocol.Pipe);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(@"Request Error", ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "执行IPC请求时发生异常。" };
            }
        }

        /// <summary>
        /// 请求: 获取目标程序的句柄
        /// </summary>
        /// <param name="aPid">目标Pid</param>
        /// <param name="aTimeout">超时</param>
        /// <returns>IpcResult</returns>
        public IpcResult<ResGetHandle> GetHandle(int aPid, int aTimeout = 0)
        {
            try
            {
                // This is the one request that waits for an answer. The reply is read as
                // ResGetHandle, and aTimeout, which defaults to 0 here, is handed to BaseRequest
                // unchanged.
                return BaseRequest.Request<ResGetHandle>(InnerIpcServer.GetPipeServer(), aPid, StaMethods.GetHandle, null, EPipeProtocol.Pipe, aTimeout);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(@"GetHandle Error", ex);
                return new IpcResult<ResGetHandle> { Status = EIpcStatus.Failure, Code = -1, Desc = "执行IPC请求时发生异常。" };
            }
        }

        /// <summary>
        /// 请求: 隐藏目标程序UI
        /// </summary>
        /// <param name="aPid">目标Pid</param>
        /// <returns>IpcResult</returns>
        public IpcResult HideApp(int aPid)
        {
            try
            {
                // The payload is a fresh ReqHideApp with default values, so the caller cannot pass
                // options. ShowApp below does the same with ReqShowApp.
                return BaseRequest.RequestNoResponse(InnerIpcServer.GetPipeServer(), aPid, StaMethods.HideApp, new ReqHideApp(), EPipeProtocol.Pipe);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(@"HideApp Error", ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "执行IPC请求时发生异常。" };
            }
        }


        /// <summary>
        /// 请求: 显示目标程序UI
        /// </summary>
        /// <param name="aPid">目标Pid</param>
        /// <returns>IpcResult</returns>
        public IpcResult ShowApp(int aPid)
        {
            try
            {
                return BaseRequest.RequestNoResponse(InnerIpcServer.GetPipeServer(), aPid, StaMethods.ShowApp, new ReqShowApp(), EPipeProtocol.Pipe);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(@"ShowApp Error", ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "执行IPC请求时发生异常。" };
            }
        }

        /// <summary>
        /// 请求: 通知目标程序设置程序位置
        /// </summary>
        /// <param name="aPid">目标Pid</param>
        /// <param name="aPostData">位置数据</param>
        public void SetWindowPos(int aPid, ReqSetWindowPos aPostData)
        {
            try
            {
                // The result of RequestNoResponse is discarded, so the caller learns of neither
                // failure nor success. Exceptions are only logged.
                BaseRequest.RequestNoResponse(InnerIpcServer.GetPipeServer(), aPid, StaMethods.SetWindowPos, aPostData, EPipeProtocol.Pipe);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(@"SetWindowPos Error", ex);
            }
        }


        /// <summary>
        /// 请求: 通知目标程序当前状态变更
        /// </summary>
        /// <param name="aPid">目标Pid</param>
        /// <param name="aPostData">状态数据</param>
        public void StateChanged(int aPid, ReqStateChanged aPostData)
        {
            try
            {
                // As in SetWindowPos, aPostData is passed through exactly as given, and the
                // outcome is not reported back.
                BaseRequest.RequestNoResponse(InnerIpcServer.GetPipeServer(), aPid, StaMethods.StateChanged, aPostData, EPipeProtocol.Pipe);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(@"StateChanged Error", ex);
            }
        }
    }


}
