/*
 * Server-side calls that push a message to one connected client, chosen by its process id, through
 * the IpcServer singleton. Each method sends with BaseRequest.RequestNoResponse on the Pipe
 * protocol and passes no timeout. On an exception it logs under MapException.IpcError and returns
 * a Failure result with Code -1 instead of throwing.
 */
using System;
using Prilarix.IPC.Enums;
using Prilarix.IPC.Server;
using Prilarix.IPC.Server.Model;
using Logging;

namespace Prilarix.IPC.Server
{
    public class SoftRequest
    {
        /// <summary>
        /// aPid picks the client process that receives the message; the result of RequestNoResponse
        /// is returned as is.
        /// </summary>
        public IpcResult PayComplete(int aPid, ReqPayComplete aPostData)
        {
            try
            {
                var r = BaseRequest.RequestNoResponse(IpcServer.GetInstance(), aPid, MapQuery.ClientSoftPayComplete(), aPostData, EPipeProtocol.Pipe);
                return r;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(MapException.IpcError, ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = MapException.UnknownException };
            }
        }

        /// <summary>
        /// Same pattern as PayComplete, sent on the ShowPaymentWindow route.
        /// </summary>
        public IpcResult ShowPaymentWindow(int aPid, ReqShowPaymentWindow aPostData)
        {
            try
            {
                var r = BaseRequest.RequestNoResponse(IpcServer.GetInstance(), aPid, MapQuery.ClientSoftShowPaymentWindow(), aPostData, EPipeProtocol.Pipe);
                return r;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(MapException.IpcError, ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = MapException.UnknownException };
            }
        }

        /// <summary>
        /// Same pattern as PayComplete, sent on the UpdateSession route.
        /// </summary>
        public IpcResult UpdateSession(int aPid, ReqUpdateSession aPostData)
        {
            try
            {
                var r = BaseRequest.RequestNoResponse(IpcServer.GetInstance(), aPid, MapQuery.ClientSoftUpdateSession(), aPostData, EPipeProtocol.Pipe);
                return r;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(MapException.IpcError, ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = MapException.UnknownException };
            }
        }
    }
}
