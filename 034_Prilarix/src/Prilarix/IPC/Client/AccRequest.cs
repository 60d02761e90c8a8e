/*
 * Wraps each account operation as a call over the client pipe from IpcClient.GetClientPipe, sent
 * to a route taken from MapQuery with the Pipe protocol. Operations that change data go through
 * BaseRequest.ClientNotify with a fixed timeout of 0 and return a plain IpcResult. The three
 * queries go through ClientRequestObjectTyped, return an IpcResult typed to a response model, and
 * pass on the caller's timeout. Every method catches any exception, logs it under
 * MapException.IpcError and returns a Failure result with Code -1 and the UnknownException
 * description, so callers check Status instead of catching.
 */
using System;
using Prilarix.IPC.Client.Model;
using Prilarix.IPC.Enums;
using Prilarix.IPC.Server;
using Logging;

namespace Prilarix.IPC.Client
{
    public class AccRequest
    {
        /// <summary>
        /// Returns the result of ClientNotify unchanged; only a thrown exception produces the Code
        /// -1 failure built below.
        /// </summary>
        public IpcResult AddAcc(ReqAddAcc aPostData)
        {
            try
            {
                var r = BaseRequest.ClientNotify(IpcClient.GetClientPipe(), MapQuery.PluginAccAddAcc(), aPostData, EPipeProtocol.Pipe, 0);
                return r;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(MapException.IpcError, ex);
                // The exception is only logged, so the caller sees this fixed Failure with Code -1
                // and no exception detail.
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = MapException.UnknownException };
            }
        }
        public IpcResult AddAgent(ReqAddAgent aPostData)
        {
            try
            {
                var r = BaseRequest.ClientNotify(IpcClient.GetClientPipe(), MapQuery.PluginAccAddAgent(), aPostData, EPipeProtocol.Pipe, 0);
                return r;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(MapException.IpcError, ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = MapException.UnknownException };
            }
        }
        /// <summary>
        /// Sends the same ReqAddAcc model that AddAcc uses, but to the delete route.
        /// </summary>
        public IpcResult DeleteAcc(ReqAddAcc aPostData)
        {
            try
            {
                var r = BaseRequest.ClientNotify(IpcClient.GetClientPipe(), MapQuery.PluginAccDeleteAcc(), aPostData, EPipeProtocol.Pipe, 0);
                return r;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(MapException.IpcError, ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = MapException.UnknownException };
            }
        }
        /// <summary>
        /// aTimeout goes to the pipe call unchanged; its default of 0 is the same value the notify
        /// methods always pass.
        /// </summary>
        public IpcResult<ResGetAccList> GetAccList(ReqGetAccList aPostData, int aTimeout = 0)
        {
            try
            {
                var r = BaseRequest.ClientRequestObjectTyped<ResGetAccList>(IpcClient.GetClientPipe(), MapQuery.PluginAccGetAccList(), aPostData, EPipeProtocol.Pipe, aTimeout);
                return r;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(MapException.IpcError, ex);
                // Only Status, Code and Desc are set here, so any payload member of the typed
                // result keeps its default; check Status before reading it.
                return new IpcResult<ResGetAccList> { Status = EIpcStatus.Failure, Code = -1, Desc = MapException.UnknownException };
            }
        }

        public IpcResult UpdateTokenStatus(ReqUpdateTokenStatus aPostData)
        {
            try
            {
                var r = BaseRequest.ClientNotify(IpcClient.GetClientPipe(), MapQuery.PluginAccUpdateTokenStatus(), aPostData, EPipeProtocol.Pipe, 0);
                return r;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(MapException.IpcError, ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = MapException.UnknownException };
            }
        }
        /// <summary>
        /// Query form: the reply comes back typed as ResAccIsBusy, with the caller's timeout.
        /// </summary>
        public IpcResult<ResAccIsBusy> AccIsBusy(ReqAccIsBusy aPostData, int aTimeout = 0)
        {
            try
            {
                var r = BaseRequest.ClientRequestObjectTyped<ResAccIsBusy>(IpcClient.GetClientPipe(), MapQuery.PluginAccIsBusy(), aPostData, EPipeProtocol.Pipe, aTimeout);
                return r;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(MapException.IpcError, ex);
                return new IpcResult<ResAccIsBusy> { Status = EIpcStatus.Failure, Code = -1, Desc = MapException.UnknownException };
            }
        }
        /// <summary>
        /// Same query pattern as AccIsBusy, on the AccIsUsing route with a ResAccIsUsing reply.
        /// </summary>
        public IpcResult<ResAccIsUsing> AccIsUsing(ReqAccIsUsing aPostData, int aTimeout = 0)
        {
            try
            {
                var r = BaseRequest.ClientRequestObjectTyped<ResAccIsUsing>(IpcClient.GetClientPipe(), MapQuery.PluginAccIsUsing(), aPostData, EPipeProtocol.Pipe, aTimeout);
                return r;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(MapException.IpcError, ex);
                return new IpcResult<ResAccIsUsing> { Status = EIpcStatus.Failure, Code = -1, Desc = MapException.UnknownException };
            }
        }
        /// <summary>
        /// Same notify pattern as AddAcc, on the AccWrite route.
        /// </summary>
        public IpcResult AccWrite(ReqAccWrite aPostData)
        {
            try
            {
                var r = BaseRequest.ClientNotify(IpcClient.GetClientPipe(), MapQuery.PluginAccAccWrite(), aPostData, EPipeProtocol.Pipe, 0);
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
