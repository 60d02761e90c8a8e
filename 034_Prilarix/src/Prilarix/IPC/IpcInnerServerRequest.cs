/*
 * Sends commands to a child process, chosen by its pid, over the inner IPC server's pipe. Each
 * method passes InnerIpcServer.GetPipeServer(), the pid, a CommandStr constant and an optional
 * payload to BaseRequest with the Pipe protocol. Methods that return IpcResult turn any thrown
 * exception into a Failure result with Code -1. SetWindowPos and StateChanged only log the
 * exception.
 */
using System;
using Prilarix.IPC.Model;

namespace Prilarix.IPC
{
    /// <summary>
    /// 请求
    /// </summary>
    public class IpcInnerServerRequest
    {
        /// <summary>
        /// 应用停止1
        /// 给子应用发送停止通知
        /// </summary>
        public IpcResult Deactivated(int aPid)
        {
            try
            {
                // Sends no payload and passes 0 as the last argument. Only GetHandle lets the
                // caller choose that value.
                return BaseRequest.RequestNoResponse(InnerIpcServer.GetPipeServer(), aPid, CommandStr.Deactivated, null, Enums.EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                Logging.Log.GetLogger().GetLog().Error(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                // Reached only when the call throws. Otherwise the caller gets BaseRequest's own
                // result unchanged.
                return new IpcResult() { Status = EIpcStatus.Failure, Code = -1, Desc = "系统错误", };
            }
        }

        /// <summary>
        /// 获取句柄
        /// </summary>
        public IpcResult<ResGetHandle> GetHandle(int aPid,int aTimeout = 0)
        {
            try
            {
                // Uses the typed Request so the child's reply comes back as ResGetHandle. aTimeout
                // is passed through and defaults to 0.
                return BaseRequest.Request<ResGetHandle>(InnerIpcServer.GetPipeServer(), aPid, CommandStr.GetHandle, null, Enums.EPipeProtocol.Pipe, aTimeout);
            }
            catch (Exception ex)
            {
                Logging.Log.GetLogger().GetLog().Error(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                // The failure result sets only status, code and description. No ResGetHandle data
                // is filled in.
                return new IpcResult<ResGetHandle>() { Status =EIpcStatus.Failure, Code = -1, Desc = "系统错误", };
            }
        }

        /// <summary>
        /// 隐藏应用
        /// </summary>
        public IpcResult HideApp(int aPid)
        {
            try
            {
                // Sends a newly constructed ReqHideApp with its default values and no caller
                // input.
                return BaseRequest.RequestNoResponse(InnerIpcServer.GetPipeServer(), aPid, CommandStr.HideApp, new ReqHideApp(), Enums.EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                Logging.Log.GetLogger().GetLog().Error(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return new IpcResult() { Status = EIpcStatus.Failure, Code = -1, Desc = "系统错误", };
            }
        }

        /// <summary>
        /// 显示应用
        /// </summary>
        public IpcResult ShowApp(int aPid)
        {
            try
            {
                // Same pattern as HideApp, with a default ReqShowApp payload.
                return BaseRequest.RequestNoResponse(InnerIpcServer.GetPipeServer(), aPid, CommandStr.ShowApp, new ReqShowApp(), Enums.EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                Logging.Log.GetLogger().GetLog().Error(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return new IpcResult() { Status = EIpcStatus.Failure, Code = -1, Desc = "系统错误", };
            }
        }

        /// <summary>
        /// 调整窗口位置
        /// </summary>
        public void SetWindowPos(int aPid, ReqSetWindowPos aPostData)
        {
            try
            {
                // BaseRequest's result is discarded, so the caller cannot tell whether the child
                // received the position.
                BaseRequest.RequestNoResponse(InnerIpcServer.GetPipeServer(), aPid, CommandStr.SetWindowPos, aPostData, Enums.EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                Logging.Log.GetLogger().GetLog().Error(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// 状态改变通知
        /// </summary>
        public void StateChanged(int aPid,ReqStateChanged aPostData)
        {
            try
            {
                // aPostData is sent as given. Like SetWindowPos, the result is discarded and
                // errors are only logged.
                BaseRequest.RequestNoResponse(InnerIpcServer.GetPipeServer(), aPid, CommandStr.StateChanged, aPostData, Enums.EPipeProtocol.Pipe, 0);
            }
            catch (Exception ex)
            {
                Logging.Log.GetLogger().GetLog().Error(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
        }
    }
}
