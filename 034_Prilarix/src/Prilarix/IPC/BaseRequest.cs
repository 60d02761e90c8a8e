/*
 * Wraps each outgoing IPC message in one of twelve static helpers: six take a PipeServer plus a
 * target process id, and six take a PipeClient. Each helper first rejects a missing or unready
 * endpoint. It can turn an object payload into UTF-8 JSON bytes, then passes the bytes to the
 * endpoint's SendMsg as a Request or a RequestNoResponse message. Code, Desc and Status from the
 * reply are copied into an IpcResult, and the typed variants also decode the reply body from UTF-8
 * JSON into T. Exceptions raised inside each helper's try block are logged and reported as Status
 * Failure with Code -1.
 */
using System;
using System.IO.Pipes;
using System.Text;
using Prilarix.IPC.Enums;
using Prilarix.IPC.Model;
using Prilarix.IPC.Server;
using JsonHelpers;
using Logging;

namespace Prilarix.IPC
{
    /// <summary>
    /// Holds no state: every member is static and each call receives its endpoint as a parameter,
    /// so the same helpers serve any PipeServer or PipeClient instance.
    /// </summary>
    public class BaseRequest
    {
        // PipeServer
        public static IpcResult Request(PipeServer aInstance, int aPid, String aRoute, Object aData,
            EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0)
        {
            try
            {
                // The guard runs before any serialization, so a null server, or one whose
                // IsStarted is false, returns Failure with Code -1 and Desc "Not started" without
                // touching aData. Code -1 is also used on the exception path, so only Desc tells
                // the two cases apart.
                if (aInstance == null || !aInstance.IsStarted())
                {
                    return new IpcResult {Status = EIpcStatus.Failure, Code = -1, Desc = "Not started"};
                }

                // Stays null when aData is null or when JsonHelper.Serialize yields null or an
                // empty string, so SendMsg then receives a null body rather than an empty array.
                Byte[] lPostData = null;
                if (aData != null)
                {
                    var lJson = JsonHelper.Serialize(aData);
                    if (!String.IsNullOrEmpty(lJson))
                    {
                        lPostData = Encoding.UTF8.GetBytes(lJson);
                    }
                }


                // The same aProtocol value goes to both protocol arguments of SendMsg, and
                // aTimeout is forwarded unchanged with 0 as the default. Any Body in the reply is
                // dropped because the untyped IpcResult carries only Code, Desc and Status.
                var lResp = aInstance.SendMsg(aPid, EIpcMsgType.Request, lPostData, aRoute, aTimeout, aProtocol,
                    aProtocol);
                return new IpcResult {Code = lResp.Code, Desc = lResp.Desc, Status = lResp.Status};
            }
            catch (Exception e)
            {
                // Exceptions from serialization, SendMsg or building the result end here, and the
                // method then falls through to the failure result below.
                Log.GetLogger().GetLog().Error("Request Exception:", e);
            }

            // Reached only after an exception was caught, because the "Not started" case returns
            // early above.
            return new IpcResult {Status = EIpcStatus.Failure, Code = -1, Desc = "Request Exception"};
        }

        /// <summary>
        /// C# overload resolution picks this overload for any argument whose static type is Byte[],
        /// and it sends aData exactly as given, including null, with no JSON step. A byte array
        /// whose static type is Object would go to the JSON overload instead.
        /// </summary>
        public static IpcResult Request(PipeServer aInstance, int aPid, String aRoute, Byte[] aData,
            EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0)
        {
            try
            {
                if (aInstance == null || !aInstance.IsStarted())
                {
                    return new IpcResult {Status = EIpcStatus.Failure, Code = -1, Desc = "Not started"};
                }

                var lResp = aInstance.SendMsg(aPid, EIpcMsgType.Request, aData, aRoute, aTimeout, aProtocol, aProtocol);
                return new IpcResult {Code = lResp.Code, Desc = lResp.Desc, Status = lResp.Status};
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog().Error("Request Exception:", e);
            }

            return new IpcResult {Status = EIpcStatus.Failure, Code = -1, Desc = "Request Exception"};
        }

        /// <summary>
        /// T needs a public parameterless constructor because every exit path fills Body with new
        /// T() when there is no usable reply object, so callers never get a null Body from this
        /// method.
        /// </summary>
        public static IpcResult<T> Request<T>(PipeServer aInstance, int aPid, String aRoute, Byte[] aData,
            EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0) where T : class, new()
        {
            try
            {
                if (aInstance == null || !aInstance.IsStarted())
                {
                    return new IpcResult<T>
                        {Body = new T(), Status = EIpcStatus.Failure, Code = -1, Desc = "Not started"};
                }

                var lResp = aInstance.SendMsg(aPid, EIpcMsgType.Request, aData, aRoute, aTimeout, aProtocol, aProtocol);
                var lRst = new IpcResult<T>();
                lRst.Code = lResp.Code;
                lRst.Desc = lResp.Desc;
                lRst.Status = lResp.Status;
                // A null or zero-length reply body gives Body = new T(), while Status, Code and
                // Desc still come from the reply. A non-empty body is decoded as UTF-8 text and
                // parsed as JSON into T.
                if (lResp.Body == null || lResp.Body.Length == 0)
                {
                    lRst.Body = new T();
                }
                else
                {
                    var lBody1 = Encoding.UTF8.GetString(lResp.Body);
                    lRst.Body = JsonHelper.Deserialize<T>(lBody1);
                    // A null result from Deserialize is replaced by a fresh T. A parse that throws
                    // lands in the catch block instead, and the Status copied from the reply is
                    // then replaced by Failure.
                    if (lRst.Body == null)
                    {
                        lRst.Body = new T();
                    }
                }

                return lRst;
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog().Error("Request Exception:", e);
            }

            // The fallback after a caught exception still fills Body with a fresh T, so callers
            // need no null check.
            return new IpcResult<T> {Body = new T(), Status = EIpcStatus.Failure, Code = -1, Desc = "Request Exception"};
        }

        /// <summary>
        /// Combines the JSON payload encoding of the first overload with the typed reply decoding
        /// of the overload above. The steps are repeated here rather than shared, so a change to
        /// either must be mirrored in this method.
        /// </summary>
        public static IpcResult<T> Request<T>(PipeServer aInstance, int aPid, String aRoute, Object aData,
            EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0) where T : class, new()
        {
            try
            {
                if (aInstance == null || !aInstance.IsStarted())
                {
                    return new IpcResult<T>
                        {Body = new T(), Status = EIpcStatus.Failure, Code = -1, Desc = "Not started"};
                }

                Byte[] lPostData = null;
                if (aData != null)
                {
                    var lJson = JsonHelper.Serialize(aData);
                    if (!String.IsNullOrEmpty(lJson))
                    {
                        lPostData = Encoding.UTF8.GetBytes(lJson);
                    }
                }

                var lResp = aInstance.SendMsg(aPid, EIpcMsgType.Request, lPostData, aRoute, aTimeout, aProtocol,
                    aProtocol);
                var lRst = new IpcResult<T>();
                lRst.Code = lResp.Code;
                lRst.Desc = lResp.Desc;
                lRst.Status = lResp.Status;
                // Uses the same empty-body and null-result fallbacks to new T() as the byte-array
                // typed overload.
                if (lResp.Body == null || lResp.Body.Length == 0)
                {
                    lRst.Body = new T();
                }
                else
                {
                    var lBody1 = Encoding.UTF8.GetString(lResp.Body);

                    lRst.Body = JsonHelper.Deserialize<T>(lBody1);
                    if (lRst.Body == null)
                    {
                        lRst.Body = new T();
                    }
                }

                return lRst;
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog().Error("Request Exception:", e);
            }

            return new IpcResult<T> {Body = new T(), Status = EIpcStatus.Failure, Code = -1, Desc = "Request Exception"};
        }

        /// <summary>
        /// Sends with EIpcMsgType.RequestNoResponse instead of Request and encodes the object
        /// payload as JSON as the Request overload does. Whatever SendMsg reports is passed back as
        /// Code, Desc and Status.
        /// </summary>
        public static IpcResult RequestNoResponse(PipeServer aInstance, int aPid, String aRoute, Object aData,
            EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0)
        {
            try
            {
                if (aInstance == null || !aInstance.IsStarted())
                {
                    return new IpcResult {Status = EIpcStatus.Failure, Code = -1, Desc = "Not started"};
                }

                Byte[] lPostData = null;
                if (aData != null)
                {
                    var lJson = JsonHelper.Serialize(aData);
                    if (!String.IsNullOrEmpty(lJson))
                    {
                        lPostData = Encoding.UTF8.GetBytes(lJson);
                    }
                }


                var lResp = aInstance.SendMsg(aPid, EIpcMsgType.RequestNoResponse, lPostData, aRoute, aTimeout,
                    aProtocol, aProtocol);
                return new IpcResult {Code = lResp.Code, Desc = lResp.Desc, Status = lResp.Status};
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog().Error("Request Exception:", e);
            }

            return new IpcResult {Status = EIpcStatus.Failure, Code = -1, Desc = "Request Exception"};
        }

        /// <summary>
        /// The catch here logs under "RequestNoResponse Exception:", but the returned Desc is still
        /// "Request Exception", the same text every helper returns on its exception path.
        /// </summary>
        public static IpcResult RequestNoResponse(PipeServer aInstance, int aPid, String aRoute, Byte[] aData,
            EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0)
        {
            try
            {
                if (aInstance == null || !aInstance.IsStarted())
                {
                    return new IpcResult {Status = EIpcStatus.Failure, Code = -1, Desc = "Not started"};
                }

                var lResp = aInstance.SendMsg(aPid, EIpcMsgType.RequestNoResponse, aData, aRoute, aTimeout, aProtocol,
                    aProtocol);
                return new IpcResult {Code = lResp.Code, Desc = lResp.Desc, Status = lResp.Status};
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog().Error("RequestNoResponse Exception:", e);
            }

            return new IpcResult {Status = EIpcStatus.Failure, Code = -1, Desc = "Request Exception"};
        }

        // PipeClient
        internal static IpcResult ClientRequest(PipeClient aInstance, String aRoute, Object aData,
            EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0)
        {
            // The client helpers from here on follow the server ones but are internal and take no
            // process id, since PipeClient.SendMsg is called without one.
            try
            {
                // A client is checked with IsConnected rather than IsStarted, but the failure
                // result still reuses the "Not started" text.
                if (aInstance == null || !aInstance.IsConnected())
                {
                    return new IpcResult {Status = EIpcStatus.Failure, Code = -1, Desc = "Not started"};
                }

                Byte[] lPostData = null;
                if (aData != null)
                {
                    var lJson = JsonHelper.Serialize(aData);
                    if (!String.IsNullOrEmpty(lJson))
                    {
                        lPostData = Encoding.UTF8.GetBytes(lJson);
                    }
                }


                var lResp = aInstance.SendMsg(EIpcMsgType.Request, lPostData, aRoute, aTimeout, aProtocol, aProtocol);
                return new IpcResult {Code = lResp.Code, Desc = lResp.Desc, Status = lResp.Status};
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog().Error("Request Exception:", e);
            }

            return new IpcResult {Status = EIpcStatus.Failure, Code = -1, Desc = "Request Exception"};
        }

        /// <summary>
        /// Unlike the server helpers, the client helpers are not overloads, so the caller chooses
        /// raw bytes or JSON encoding by method name. A Byte[] passed to ClientRequest would go
        /// through JsonHelper.Serialize rather than being sent as it is.
        /// </summary>
        internal static IpcResult ClientRequestRaw(PipeClient aInstance, String aRoute, Byte[] aData,
            EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0)
        {
            try
            {
                if (aInstance == null || !aInstance.IsConnected())
                {
                    return new IpcResult {Status = EIpcStatus.Failure, Code = -1, Desc = "Not started"};
                }

                var lResp = aInstance.SendMsg(EIpcMsgType.Request, aData, aRoute, aTimeout, aProtocol, aProtocol);
                return new IpcResult {Code = lResp.Code, Desc = lResp.Desc, Status = lResp.Status};
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog().Error("Request Exception:", e);
            }

            return new IpcResult {Status = EIpcStatus.Failure, Code = -1, Desc = "Request Exception"};
        }

        /// <summary>
        /// Takes raw request bytes and returns a typed reply, with the same fallbacks to new T()
        /// for an empty body or a null parse result as the server-side Request&lt;T&gt;.
        /// </summary>
        internal static IpcResult<T> ClientRequestTyped<T>(PipeClient aInstance, String aRoute, Byte[] aData,
            EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0) where T : class, new()
        {
            try
            {
                if (aInstance == null || !aInstance.IsConnected())
                {
                    return new IpcResult<T>
                        {Body = new T(), Status = EIpcStatus.Failure, Code = -1, Desc = "Not started"};
                }

                var lResp = aInstance.SendMsg(EIpcMsgType.Request, aData, aRoute, aTimeout, aProtocol, aProtocol);
                var lRst = new IpcResult<T>();
                lRst.Code = lResp.Code;
                lRst.Desc = lResp.Desc;
                lRst.Status = lResp.Status;
                if (lResp.Body == null || lResp.Body.Length == 0)
                {
                    lRst.Body = new T();
                }
                else
                {
                    var lBody1 = Encoding.UTF8.GetString(lResp.Body);

                    lRst.Body = JsonHelper.Deserialize<T>(lBody1);
                    if (lRst.Body == null)
                    {
                        lRst.Body = new T();
                    }
                }

                return lRst;
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog().Error("Request Exception:", e);
            }

            return new IpcResult<T> {Body = new T(), Status = EIpcStatus.Failure, Code = -1, Desc = "Request Exception"};
        }

        /// <summary>
        /// Encodes the object payload as JSON and then decodes the reply into T, matching the
        /// server-side Request&lt;T&gt; that takes an Object.
        /// </summary>
        internal static IpcResult<T> ClientRequestObjectTyped<T>(PipeClient aInstance, String aRoute, Object aData,
            EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0) where T : class, new()
        {
            try
            {
                if (aInstance == null || !aInstance.IsConnected())
                {
                    return new IpcResult<T>
                        {Body = new T(), Status = EIpcStatus.Failure, Code = -1, Desc = "Not started"};
                }
                Byte[] lPostData = null;
                if (aData != null)
                {
                    var lJson = JsonHelper.Serialize(aData);
                    if (!String.IsNullOrEmpty(lJson))
                    {
                        lPostData = Encoding.UTF8.GetBytes(lJson);
                    }
                }

                var lResp = aInstance.SendMsg(EIpcMsgType.Request, lPostData, aRoute, aTimeout, aProtocol, aProtocol);
                var lRst = new IpcResult<T>();
                lRst.Code = lResp.Code;
                lRst.Desc = lResp.Desc;
                lRst.Status = lResp.Status;
                if (lResp.Body == null || lResp.Body.Length == 0)
                {
                    lRst.Body = new T();
                }
                else
                {
                    var lBody1 = Encoding.UTF8.GetString(lResp.Body);

                    lRst.Body = JsonHelper.Deserialize<T>(lBody1);
                    if (lRst.Body == null)
                    {
                        lRst.Body = new T();
                    }
                }

                return lRst;
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog().Error("Request Exception:", e);
            }

            return new IpcResult<T> {Body = new T(), Status = EIpcStatus.Failure, Code = -1, Desc = "Request Exception"};
        }

        /// <summary>
        /// Sends the object payload as JSON with the RequestNoResponse type, so only the send
        /// outcome comes back.
        /// </summary>
        internal static IpcResult ClientNotify(PipeClient aInstance, String aRoute, Object aData,
            EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0)
        {
            try
            {
                if (aInstance == null || !aInstance.IsConnected())
                {
                    return new IpcResult {Status = EIpcStatus.Failure, Code = -1, Desc = "Not started"};
                }

                Byte[] lPostData = null;
                if (aData != null)
                {
                    var lJson = JsonHelper.Serialize(aData);
                    if (!String.IsNullOrEmpty(lJson))
                    {
                        lPostData = Encoding.UTF8.GetBytes(lJson);
                    }
                }


                var lResp = aInstance.SendMsg(EIpcMsgType.RequestNoResponse, lPostData, aRoute, aTimeout, aProtocol,
                    aProtocol);
                return new IpcResult {Code = lResp.Code, Desc = lResp.Desc, Status = lResp.Status};
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog().Error("Request Exception:", e);
            }

            return new IpcResult {Status = EIpcStatus.Failure, Code = -1, Desc = "Request Exception"};
        }

        /// <summary>
        /// Sends raw bytes with the RequestNoResponse type. Its log label differs from its returned
        /// Desc, as in the server-side raw notify.
        /// </summary>
        internal static IpcResult ClientNotifyRaw(PipeClient aInstance, String aRoute, Byte[] aData,
            EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0)
        {
            try
            {
                if (aInstance == null || !aInstance.IsConnected())
                {
                    return new IpcResult {Status = EIpcStatus.Failure, Code = -1, Desc = "Not started"};
                }

                var lResp = aInstance.SendMsg(EIpcMsgType.RequestNoResponse, aData, aRoute, aTimeout, aProtocol,
                    aProtocol);
                return new IpcResult {Code = lResp.Code, Desc = lResp.Desc, Status = lResp.Status};
            }
            catch (Exception e)
            {
                Log.GetLogger().GetLog().Error("RequestNoResponse Exception:", e);
            }

            return new IpcResult {Status = EIpcStatus.Failure, Code = -1, Desc = "Request Exception"};
        }
    }
}
