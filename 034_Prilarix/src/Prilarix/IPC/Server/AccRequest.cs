/*
 * Sends account operations from the server side to a given process id, each on a fixed route under
 * /Acc/ through BaseRequest and the IpcServer singleton. AddAcc, AddAgent, DeleteAcc and AccWrite
 * go out as RequestNoResponse messages with the payload encoded as JSON and the default timeout.
 * AccIsBusy and AccIsUsing use the typed Request path, pass the caller's timeout through, and
 * return a decoded reply body. Each method's own try/catch only catches exceptions that escape
 * BaseRequest, such as one thrown by IpcServer.GetInstance.
 */
using System;
using System.IO.Pipes;
using Prilarix.IPC.Enums;
using Logging;

namespace Prilarix.IPC.Server
{
    /// <summary>
    /// Holds no state, and IpcServerRequest keeps one instance of it in its Acc field.
    /// </summary>
    public class AccRequest
    {
        public IpcResult AddAcc(int aPid, ReqAddAcc aPostData)
        {
            try
            {
                // aPostData has a request type rather than Byte[], so the Object overload is
                // chosen and the payload is sent as JSON. No timeout is passed, which leaves the
                // default of 0.
                var lResult = BaseRequest.RequestNoResponse(IpcServer.GetInstance(), aPid, "/Acc/AddAcc", aPostData);
                return lResult;
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog().Error("AddAcc Exception:", e);
                return new IpcResult {Status = EIpcStatus.Failure, Code = -1, Desc = "Request Exception"};
            }
        }

        public IpcResult AddAgent(int aPid, ReqAddAgent aPostData)
        {
            try
            {
                var lResult = BaseRequest.RequestNoResponse(IpcServer.GetInstance(), aPid, "/Acc/AddAgent", aPostData);
                return lResult;
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog().Error("AddAgent Exception:", e);
                return new IpcResult {Status = EIpcStatus.Failure, Code = -1, Desc = "Request Exception"};
            }
        }

        public IpcResult DeleteAcc(int aPid, ReqDeleteAcc aPostData)
        {
            try
            {
                var lResult = BaseRequest.RequestNoResponse(IpcServer.GetInstance(), aPid, "/Acc/DeleteAcc",
                    aPostData);
                return lResult;
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog().Error("DeleteAcc Exception:", e);
                return new IpcResult {Status = EIpcStatus.Failure, Code = -1, Desc = "Request Exception"};
            }
        }

        public IpcResult<ResAccIsBusy> AccIsBusy(int aPid, ReqAccIsBusy aPostData, int aTimeout = 0)
        {
            try
            {
                // Resolves to BaseRequest.Request<T> with an Object payload, so the request is
                // JSON-encoded and any failure result built inside BaseRequest still carries a
                // non-null ResAccIsBusy.
                var lResult = BaseRequest.Request<ResAccIsBusy>(IpcServer.GetInstance(), aPid, "/Acc/AccIsBusy",
                    aPostData, EPipeProtocol.Pipe, aTimeout);
                return lResult;
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog().Error("AccIsBusy Exception:", e);
                // This fallback sets no Body, unlike the failure results built in BaseRequest, so
                // Body is whatever IpcResult<ResAccIsBusy> initializes it to.
                return new IpcResult<ResAccIsBusy>
                    {Status = EIpcStatus.Failure, Code = -1, Desc = "Request Exception"};
            }
        }

        public IpcResult<ResAccIsUsing> AccIsUsing(int aPid, ReqAccIsUsing aPostData, int aTimeout = 0)
        {
            try
            {
                var lResult = BaseRequest.Request<ResAccIsUsing>(IpcServer.GetInstance(), aPid, "/Acc/AccIsUsing",
                    aPostData, EPipeProtocol.Pipe, aTimeout);
                return lResult;
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog().Error("AccIsUsing Exception:", e);
                // As with AccIsBusy, Body is left at the default of IpcResult<ResAccIsUsing> when
                // this catch runs.
                return new IpcResult<ResAccIsUsing>
                    {Status = EIpcStatus.Failure, Code = -1, Desc = "Request Exception"};
            }
        }

        public IpcResult AccWrite(int aPid, ReqAccWrite aPostData)
        {
            try
            {
                // A write is sent as a notification, so the result only reports whether the send
                // succeeded and carries no data from the receiver.
                var lResult = BaseRequest.RequestNoResponse(IpcServer.GetInstance(), aPid, "/Acc/AccWrite",
                    aPostData);
                return lResult;
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog().Error("AccWrite Exception:", e);
                return new IpcResult {Status = EIpcStatus.Failure, Code = -1, Desc = "Request Exception"};
            }
        }
    }
}
