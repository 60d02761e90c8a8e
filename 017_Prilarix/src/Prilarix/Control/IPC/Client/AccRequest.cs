using System;
using Prilarix.IPC;
using static Logging.LogRegistry;

namespace Prilarix.Control.IPC.Client
{
    /// <summary>
    /// Account requests from this software to the host, on the client pipe. The routes are the
    /// ones the host's Server.AccRequest sends the same messages on.
    /// </summary>
    public class AccRequest
    {
        /// <summary>
        /// Hands several accounts (ReqAddAcc.Acc as JSON) to the host; no reply is awaited.
        /// </summary>
        public IpcResult AddAccs(ReqAddAcc aPostData)
        {
            try
            {
                return BaseRequest.ClientNotify(IpcClient.GetPipeClient(), "/api/soft/acc/Adds", aPostData, EPipeProtocol.Pipe, 0);
            }
            catch (Exception e)
            {
                SecondaryLog.Error("AccRequest.AddAccs异常", e);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "执行IPC请求异常" };
            }
        }

        /// <summary>
        /// Asks the host for its account list of one platform and waits for the reply.
        /// </summary>
        public IpcResult<ResGetAccList> GetAccList(ReqGetAccList aPostData, int aTimeout = 0)
        {
            try
            {
                return BaseRequest.ClientRequestAs<ResGetAccList>(IpcClient.GetPipeClient(), "/api/soft/acc/GetList", aPostData, EPipeProtocol.Pipe, aTimeout);
            }
            catch (Exception e)
            {
                SecondaryLog.Error("AccRequest.GetAccList异常", e);
                return new IpcResult<ResGetAccList> { Status = EIpcStatus.Failure, Code = -1, Desc = "执行IPC请求异常" };
            }
        }
    }
}
