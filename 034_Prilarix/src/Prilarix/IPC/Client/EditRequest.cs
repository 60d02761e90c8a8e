/*
 * Reads and writes the edit plugin's copy data over the client pipe, using the same
 * log-and-return-Failure pattern as the account wrappers.
 */
using System;
using Prilarix.IPC.Client.Model;
using Prilarix.IPC.Enums;
using Prilarix.IPC.Server;
using Logging;

namespace Prilarix.IPC.Client
{
    public class EditRequest
    {
        /// <summary>
        /// Unlike the other queries, this sends no request body (null), lets the caller pick the
        /// protocol, and calls ClientRequestTyped rather than the object variant.
        /// </summary>
        public IpcResult<ResGetCopy> GetCopy(EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0)
        {
            try
            {
                var r = BaseRequest.ClientRequestTyped<ResGetCopy>(IpcClient.GetClientPipe(), MapQuery.PluginEditGetCopy(), null, aProtocol, aTimeout);
                return r;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(MapException.IpcError, ex);
                return new IpcResult<ResGetCopy> { Status = EIpcStatus.Failure, Code = -1, Desc = MapException.UnknownException };
            }
        }

        /// <summary>
        /// Always uses the Pipe protocol and a 0 timeout, whatever protocol GetCopy was called
        /// with.
        /// </summary>
        public IpcResult SetCopy(ReqSetCopy aPostData)
        {
            try
            {
                var r = BaseRequest.ClientNotify(IpcClient.GetClientPipe(), MapQuery.PluginEditSetCopy(), aPostData, EPipeProtocol.Pipe, 0);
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
