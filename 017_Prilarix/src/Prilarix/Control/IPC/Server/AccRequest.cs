/*
 * Binds account and agent operations to fixed routes on the pipe server returned by
 * IpcServer.GetPipeServer(), sending each one to the process given by aPid. Add, delete and write
 * operations go through BaseRequest.RequestNoResponse and so only report whether sending worked.
 * AccIsBusy and AccIsUsing go through BaseRequest.Request<T> with the caller's timeout and decode
 * a typed reply. The class holds no fields, so one instance can serve any process id. Each method
 * wraps its BaseRequest call in its own try/catch, logs to the secondary log and returns Failure
 * with Code -1.
 */
using Prilarix.IPC;
using System;
using System.Runtime.CompilerServices;
using Logging;

namespace Prilarix.Control.IPC.Server
{
    public class AccRequest
    {
        #region 添加账号 - AddAcc
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IpcResult AddAcc(int aPid, ReqAddAcc aPostData)
        {
            try
            {
                // GetPipeServer is called inside the try, so a throw from it also becomes a
                // Failure result.
                return BaseRequest.RequestNoResponse(IpcServer.GetPipeServer(), aPid, "/api/soft/acc/Add", aPostData);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("IpcServerRequest.AddAcc异常", ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "执行失败！" };
            }
        }

        /// <summary>
        /// 添加多个账号到软件
        /// 添加失败返回 EIpcStatus.Failure
        /// </summary>
        /// <param name="aPid">进程Id</param>
        /// <param name="aPostData">账号数据</param>
        /// <returns>添加结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IpcResult AddAccs(int aPid, ReqAddAcc aPostData)
        {
            try
            {
                // Only the route differs from AddAcc; both methods send a ReqAddAcc payload
                // without waiting for a reply.
                return BaseRequest.RequestNoResponse(IpcServer.GetPipeServer(), aPid, "/api/soft/acc/Adds", aPostData);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("IpcServerRequest.AddAccs异常", ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "执行失败！" };
            }
        }

        #endregion

        /// <summary>
        /// 添加账号分组
        /// </summary>
        /// <param name="aPid">进程Id</param>
        /// <param name="aPostData">账号数据</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IpcResult AddAgent(int aPid, ReqAddAgent aPostData)
        {
            try
            {
                // Although it sits in this account class, AddAgent targets a route under
                // /api/soft/agent rather than /api/soft/acc.
                return BaseRequest.RequestNoResponse(IpcServer.GetPipeServer(), aPid, "/api/soft/agent/Add", aPostData);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("IpcServerRequest.AddAgent异常", ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "执行失败！" };
            }
        }

        #region 删除账号 - DeleteAcc

        /// <summary>
        /// 从软件中删除账号
        /// 删除失败返回 EIpcStatus.Failure
        /// </summary>
        /// <param name="aPid">进程Id</param>
        /// <param name="aPostData">账号数据</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IpcResult DeleteAcc(int aPid, ReqDeleteAcc aPostData)
        {
            try
            {
                // Because this is a send without reply, a Success status only means the delete
                // message was delivered to the pipe, not that an account was removed.
                return BaseRequest.RequestNoResponse(IpcServer.GetPipeServer(), aPid, "/api/soft/acc/Delete", aPostData);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("IpcServerRequest.AddAccs异常", ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "执行失败！" };
            }
        }
        #endregion

        /// <summary>
        /// 账号是否在运行中
        /// 请求失败返回 EIpcStatus.Failure
        /// </summary>
        /// <param name="aPid">进程Id</param>
        /// <param name="aPostData">账号数据</param>
        /// <returns>结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IpcResult<ResAccIsBusy> AccIsBusy(int aPid, ReqAccIsBusy aPostData, int aTimeout = 0)
        {
            try
            {
                // The protocol is fixed to EPipeProtocol.Pipe and only aTimeout comes from the
                // caller; BaseRequest.Request<T> fills Body with an empty ResAccIsBusy when the
                // reply carries no usable body.
                return BaseRequest.Request<ResAccIsBusy>(IpcServer.GetPipeServer(), aPid, "/api/soft/acc/IsBusy", aPostData, EPipeProtocol.Pipe, aTimeout);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("IpcServerRequest.AccIsBusy异常", ex);
                return new IpcResult<ResAccIsBusy> { Status = EIpcStatus.Failure, Code = -1, Desc = "执行失败！" };
            }
        }

        /// <summary>
        /// 判断指定的账号数据是否正在执行任务
        /// 请求失败返回 EIpcStatus.Failure
        /// </summary>
        /// <param name="aPid">进程Id</param>
        /// <param name="aPostData">账号数据</param>
        /// <returns>结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IpcResult<ResAccIsUsing> AccIsUsing(int aPid, ReqAccIsUsing aPostData, int aTimeout = 0)
        {
            try
            {
                // Same call shape as AccIsBusy; check Status before trusting Body, because on
                // failures inside BaseRequest Body is a default ResAccIsUsing.
                return BaseRequest.Request<ResAccIsUsing>(IpcServer.GetPipeServer(), aPid, "/api/soft/acc/IsUsing", aPostData, EPipeProtocol.Pipe, aTimeout);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("IpcServerRequest.JsIsUsing异常", ex);
                return new IpcResult<ResAccIsUsing> { Status = EIpcStatus.Failure, Code = -1, Desc = "执行失败！" };
            }
        }

        /// <summary>
        /// 写日志到软件中执行任务的账号
        /// 写入失败返回 EIpcStatus.Failure
        /// </summary>
        /// <param name="aPid">进程Id</param>
        /// <param name="aPostData">日志内容</param>
        /// <returns>写入结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IpcResult AccWrite(int aPid, ReqAccWrite aPostData)
        {
            try
            {
                // The log content is sent without waiting for the target process to handle it, so
                // a write failure on that side is not reported back.
                return BaseRequest.RequestNoResponse(IpcServer.GetPipeServer(), aPid, "/api/soft/acc/Write", aPostData);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("IpcServerRequest.JsWriteLog异常", ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "执行失败！" };
            }
        }
    }
}
