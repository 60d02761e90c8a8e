/*
 * Sends route-addressed messages over a pipe and turns each reply into an IpcResult. The target is
 * either a PipeServer together with a process id, or a connected PipeClient. Each method first
 * checks the pipe, then serializes object payloads to UTF-8 JSON (byte[] overloads pass their data
 * through as given), calls SendMsg with EIpcMsgType.Request or RequestNoResponse, and copies Code,
 * Desc and Status from the reply. The generic methods also decode the reply body from UTF-8 JSON
 * into the requested type, and use a new instance when nothing usable arrives. Exceptions raised
 * inside are logged and turned into a Failure result with Code -1, and no state is kept between
 * calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using Prilarix.Common;
using Logging;

namespace Prilarix.Control.IPC
{
    /// <summary>
    /// The class has no fields and every member is static, so callers such as AccRequest use it
    /// without creating an instance.
    /// </summary>
    public class BaseRequest
    {
        #region FailureResult
        /// <summary>
        /// 请求服务器端执行某个方法
        /// 请求失败返回 EIpcStatus.Failure
        /// </summary>
        /// <param name="aInstance">服务器端管道实例</param>
        /// <param name="aPid">服务器进程Id</param>
        /// <param name="aRoute">请求路径</param>
        /// <param name="aData">请求对象</param>
        /// <param name="aProtocol">管道协议</param>
        /// <param name="aTimeout">请求超时时间</param>
        /// <returns>请求结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IpcResult Request(PipeServer aInstance, int aPid, string aRoute, object aData, EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0)
        {
            try
            {
                // A null instance and a server that reports it is not started give the same
                // Failure result with Code -1, and both are checked before any serialization work
                // is done.
                if (aInstance == null || !aInstance.IsStarted())
                {
                    return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "服务器端失去连接" };
                }

                // body stays null unless serialization produced text, so a null aData and an empty
                // serializer result both reach SendMsg as a null body rather than a zero-length
                // array.
                byte[] body = null;

                if (aData != null)
                {
                    string json = MyJson.SerializeObject(aData);

                    if (!string.IsNullOrEmpty(json))
                    {
                        // Example: an object that serializes to {"Id":5} becomes its 8 UTF-8
                        // bytes; non-ASCII characters such as Chinese text take more than one byte
                        // each.
                        body = Encoding.UTF8.GetBytes(json);
                    }
                }

                // The same aProtocol value is passed for both protocol arguments of SendMsg, and
                // EIpcMsgType.Request marks a call whose reply is waited for, unlike the
                // RequestNoResponse methods below.
                var response = aInstance.SendMsg(aPid, EIpcMsgType.Request, body, aRoute, aTimeout, aProtocol, aProtocol);

                // Only Code, Desc and Status are copied; in this non-generic overload any body the
                // server sent back is dropped.
                return new IpcResult { Code = response.Code, Desc = response.Desc, Status = response.Status };
            }
            catch (Exception ex)
            {
                // Exceptions from serialization, SendMsg or building the result all end here; they
                // are logged to the secondary log and reported as a Failure result instead of
                // being rethrown.
                LogRegistry.SecondaryLog.Error("BaseRequest.Request异常", ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "执行IPC请求异常" };
            }
        }

        /// <summary>
        /// 请求服务器端执行某个方法
        /// 请求失败返回 EIpcStatus.Failure
        /// </summary>
        /// <param name="aInstance">服务器端管道实例</param>
        /// <param name="aPid">服务器进程Id</param>
        /// <param name="aRoute">请求路径</param>
        /// <param name="aData">请求对象</param>
        /// <param name="aProtocol">管道协议</param>
        /// <param name="aTimeout">请求超时时间</param>
        /// <returns>请求结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IpcResult Request(PipeServer aInstance, int aPid, string aRoute, byte[] aData, EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0)
        {
            try
            {
                if (aInstance == null || !aInstance.IsStarted())
                {
                    return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "服务器端失去连接" };
                }

                // aData is sent exactly as given, with no JSON step, so the caller owns the
                // encoding and a null array goes to SendMsg unchanged.
                var response = aInstance.SendMsg(aPid, EIpcMsgType.Request, aData, aRoute, aTimeout, aProtocol, aProtocol);

                return new IpcResult { Code = response.Code, Desc = response.Desc, Status = response.Status };
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("BaseRequest.Request异常", ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "执行IPC请求异常" };
            }
        }

        /// <summary>
        /// 请求服务器端执行某个方法
        /// 请求失败返回 EIpcStatus.Failure
        /// </summary>
        /// <typeparam name="T">服务器端返回的对象类型</typeparam>
        /// <param name="aInstance">服务器端管道实例</param>
        /// <param name="aPid">服务器进程Id</param>
        /// <param name="aRoute">请求路径</param>
        /// <param name="aData">请求对象</param>
        /// <param name="aProtocol">管道协议</param>
        /// <param name="aTimeout">请求超时时间</param>
        /// <returns>请求结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IpcResult<T> Request<T>(PipeServer aInstance, int aPid, string aRoute, byte[] aData, EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0) where T : class, new()
        {
            try
            {
                if (aInstance == null || !aInstance.IsStarted())
                {
                    // Even on failure Body holds a fresh T, so every return path of this method
                    // gives a non-null Body, and callers must look at Status rather than at Body
                    // to detect a failure.
                    return new IpcResult<T> { Body = new T(), Status = EIpcStatus.Failure, Code = -1, Desc = "服务器端失去连接" };
                }

                var response = aInstance.SendMsg(aPid, EIpcMsgType.Request, aData, aRoute, aTimeout, aProtocol, aProtocol);

                // The status fields are copied before the body is decoded. If decoding throws, the
                // catch block replaces the whole result, so the server's own Code and Desc are
                // lost and the caller sees Failure with Code -1.
                var result = new IpcResult<T>();

                result.Code = response.Code;
                result.Desc = response.Desc;
                result.Status = response.Status;

                // A null or zero-length reply body yields new T() instead of null; this also
                // covers replies whose Status is Failure.
                if (response.Body == null || response.Body.Length == 0)
                {
                    result.Body = new T();
                }
                else
                {
                    // The reply is read as UTF-8 JSON, the reverse of the encoding used for object
                    // payloads on the way out.
                    string json = Encoding.UTF8.GetString(response.Body);

                    result.Body = MyJson.Deserialize<T>(json);

                    // A Deserialize result of null also falls back to new T(), keeping the
                    // non-null Body rule.
                    if (result.Body == null)
                    {
                        result.Body = new T();
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("BaseRequest.Request异常", ex);
                return new IpcResult<T> { Body = new T(), Status = EIpcStatus.Failure, Code = -1, Desc = "执行IPC请求异常" };
            }
        }

        /// <summary>
        /// 请求服务器端执行某个方法
        /// 请求失败返回 EIpcStatus.Failure
        /// </summary>
        /// <typeparam name="T">服务器端返回的对象类型</typeparam>
        /// <param name="aInstance">服务器端管道实例</param>
        /// <param name="aPid">服务器进程Id</param>
        /// <param name="aRoute">请求路径</param>
        /// <param name="aData">请求对象</param>
        /// <param name="aProtocol">管道协议</param>
        /// <param name="aTimeout">请求超时时间</param>
        /// <returns>请求结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IpcResult<T> Request<T>(PipeServer aInstance, int aPid, string aRoute, object aData, EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0) where T : class, new()
        {
            try
            {
                if (aInstance == null || !aInstance.IsStarted())
                {
                    return new IpcResult<T> { Body = new T(), Status = EIpcStatus.Failure, Code = -1, Desc = "服务器端失去连接" };
                }

                // Same payload rule as the non-generic object overload: a null aData or an empty
                // serializer result sends a null body.
                byte[] body = null;

                if (aData != null)
                {
                    string json = MyJson.SerializeObject(aData);

                    if (!string.IsNullOrEmpty(json))
                    {
                        body = Encoding.UTF8.GetBytes(json);
                    }
                }

                var response = aInstance.SendMsg(aPid, EIpcMsgType.Request, body, aRoute, aTimeout, aProtocol, aProtocol);

                var result = new IpcResult<T>();

                result.Code = response.Code;
                result.Desc = response.Desc;
                result.Status = response.Status;

                // From here on this method decodes the reply in the same way as the byte[] generic
                // overload, so a change to one should be mirrored in the other.
                if (response.Body == null || response.Body.Length == 0)
                {
                    result.Body = new T();
                }
                else
                {
                    string json = Encoding.UTF8.GetString(response.Body);

                    result.Body = MyJson.Deserialize<T>(json);

                    if (result.Body == null)
                    {
                        result.Body = new T();
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("BaseRequest.Request异常", ex);
                return new IpcResult<T> { Body = new T(), Status = EIpcStatus.Failure, Code = -1, Desc = "执行IPC请求异常" };
            }
        }

        /// <summary>
        /// 请求服务器端执行某个方法，不需要等待服务器返回响应，发送请求成功既返回 EIpcStatus.Success
        /// 请求失败返回 EIpcStatus.Failure
        /// </summary>
        /// <param name="aInstance">服务器端管道实例</param>
        /// <param name="aPid">服务器进程Id</param>
        /// <param name="aRoute">请求路径</param>
        /// <param name="aData">请求对象</param>
        /// <param name="aProtocol">管道协议</param>
        /// <param name="aTimeout">请求超时时间</param>
        /// <returns>请求结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IpcResult RequestNoResponse(PipeServer aInstance, int aPid, string aRoute, object aData, EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0)
        {
            try
            {
                if (aInstance == null || !aInstance.IsStarted())
                {
                    return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "服务器端失去连接" };
                }

                byte[] body = null;

                if (aData != null)
                {
                    string json = MyJson.SerializeObject(aData);

                    if (!string.IsNullOrEmpty(json))
                    {
                        body = Encoding.UTF8.GetBytes(json);
                    }
                }

                // EIpcMsgType.RequestNoResponse asks SendMsg not to wait for a handler reply;
                // according to the method's summary, a successful send alone is reported as
                // Success.
                var response = aInstance.SendMsg(aPid, EIpcMsgType.RequestNoResponse, body, aRoute, aTimeout, aProtocol, aProtocol);

                // The Code, Desc and Status returned here describe the send, not the outcome of
                // the work on the server side.
                return new IpcResult { Code = response.Code, Desc = response.Desc, Status = response.Status };
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("BaseRequest.Request异常", ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "执行IPC请求异常" };
            }
        }

        /// <summary>
        /// 请求服务器端执行某个方法，不需要等待服务器返回响应，发送请求成功既返回 EIpcStatus.Success
        /// 请求失败返回 EIpcStatus.Failure
        /// </summary>
        /// <param name="aInstance">服务器端管道实例</param>
        /// <param name="aPid">服务器进程Id</param>
        /// <param name="aRoute">请求路径</param>
        /// <param name="aData">请求对象</param>
        /// <param name="aProtocol">管道协议</param>
        /// <param name="aTimeout">请求超时时间</param>
        /// <returns>请求结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IpcResult RequestNoResponse(PipeServer aInstance, int aPid, string aRoute, byte[] aData, EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0)
        {
            try
            {
                if (aInstance == null || !aInstance.IsStarted())
                {
                    return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "服务器端失去连接" };
                }

                // Byte-array variant of the send without reply; the payload is passed through
                // unchanged, as in the other byte[] overloads.
                var response = aInstance.SendMsg(aPid, EIpcMsgType.RequestNoResponse, aData, aRoute, aTimeout, aProtocol, aProtocol);

                return new IpcResult { Code = response.Code, Desc = response.Desc, Status = response.Status };
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("BaseRequest.RequestNoResponse异常", ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "执行IPC请求异常" };
            }
        }

        // ===== 纯客户端 PipeClient 请求方法 =====

        /// <summary>
        /// 通过 PipeClient 发送请求（object 数据）—— 发后不理
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IpcResult ClientNotify(PipeClient aPipeClient, string route, object data, EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0)
        {
            try
            {
                // Client methods check IsConnected instead of IsStarted and take no process id,
                // because SendMsg on PipeClient is called without one.
                if (aPipeClient == null || !aPipeClient.IsConnected())
                {
                    return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "服务器端失去连接" };
                }

                byte[] body = null;

                if (data != null)
                {
                    string json = MyJson.SerializeObject(data);
                    if (!string.IsNullOrEmpty(json))
                    {
                        body = Encoding.UTF8.GetBytes(json);
                    }
                }

                // This is the client-side counterpart of RequestNoResponse: the message type says
                // no reply is waited for.
                var response = aPipeClient.SendMsg(EIpcMsgType.RequestNoResponse, body, route, aTimeout, aProtocol, aProtocol);

                return new IpcResult { Code = response.Code, Desc = response.Desc, Status = response.Status };
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("BaseRequest.Request异常", ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "执行IPC请求异常" };
            }
        }

        /// <summary>
        /// 通过 PipeClient 发送请求（byte[] 数据）—— 发后不理
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IpcResult ClientNotifyBytes(PipeClient aPipeClient, string route, byte[] data, EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0)
        {
            try
            {
                if (aPipeClient == null || !aPipeClient.IsConnected())
                {
                    return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "服务器端失去连接" };
                }

                // The raw bytes go out unchanged with the no-reply message type; the result only
                // reflects what SendMsg reports for the send.
                var response = aPipeClient.SendMsg(EIpcMsgType.RequestNoResponse, data, route, aTimeout, aProtocol, aProtocol);

                return new IpcResult { Code = response.Code, Desc = response.Desc, Status = response.Status };
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("BaseRequest.RequestNoResponse异常", ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "执行IPC请求异常" };
            }
        }

        /// <summary>
        /// 通过 PipeClient 发送请求（object 数据，等待响应）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IpcResult ClientRequest(PipeClient aPipeClient, string route, object data, EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0)
        {
            try
            {
                if (aPipeClient == null || !aPipeClient.IsConnected())
                {
                    return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "服务器端失去连接" };
                }

                byte[] body = null;

                if (data != null)
                {
                    string json = MyJson.SerializeObject(data);
                    if (!string.IsNullOrEmpty(json))
                    {
                        body = Encoding.UTF8.GetBytes(json);
                    }
                }

                // EIpcMsgType.Request waits for the reply, but as in the non-generic server
                // overloads, only Code, Desc and Status are kept and the reply body is discarded.
                var response = aPipeClient.SendMsg(EIpcMsgType.Request, body, route, aTimeout, aProtocol, aProtocol);

                return new IpcResult { Code = response.Code, Desc = response.Desc, Status = response.Status };
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("BaseRequest.Request异常", ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "执行IPC请求异常" };
            }
        }

        /// <summary>
        /// 通过 PipeClient 发送请求（byte[] 数据，等待响应）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IpcResult ClientRequestBytes(PipeClient aPipeClient, string route, byte[] data, EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0)
        {
            try
            {
                if (aPipeClient == null || !aPipeClient.IsConnected())
                {
                    return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "服务器端失去连接" };
                }

                // Byte-array form of ClientRequest; use ClientRequestBytesAs instead when the
                // reply body is needed.
                var response = aPipeClient.SendMsg(EIpcMsgType.Request, data, route, aTimeout, aProtocol, aProtocol);

                return new IpcResult { Code = response.Code, Desc = response.Desc, Status = response.Status };
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("BaseRequest.Request异常", ex);
                return new IpcResult { Status = EIpcStatus.Failure, Code = -1, Desc = "执行IPC请求异常" };
            }
        }

        /// <summary>
        /// 通过 PipeClient 发送请求（byte[] 数据，有返回值）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IpcResult<TResult> ClientRequestBytesAs<TResult>(PipeClient aPipeClient, string route, byte[] data, EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0) where TResult : class, new()
        {
            try
            {
                if (aPipeClient == null || !aPipeClient.IsConnected())
                {
                    // As with the server-side generic methods, every return path here gives a
                    // non-null Body, including this disconnected case.
                    return new IpcResult<TResult> { Body = new TResult(), Status = EIpcStatus.Failure, Code = -1, Desc = "服务器端失去连接" };
                }

                var response = aPipeClient.SendMsg(EIpcMsgType.Request, data, route, aTimeout, aProtocol, aProtocol);

                // Status fields are set first; if the decoding below throws, the catch block
                // returns a generic Failure result and these values are discarded.
                var result = new IpcResult<TResult>();
                result.Code = response.Code;
                result.Desc = response.Desc;
                result.Status = response.Status;

                if (response.Body == null || response.Body.Length == 0)
                {
                    result.Body = new TResult();
                }
                else
                {
                    string json = Encoding.UTF8.GetString(response.Body);
                    // A body that deserializes to null is replaced with new TResult() on the next
                    // lines, so callers never get a null Body.
                    result.Body = MyJson.Deserialize<TResult>(json);
                    if (result.Body == null)
                    {
                        result.Body = new TResult();
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("BaseRequest.Request异常", ex);
                return new IpcResult<TResult> { Body = new TResult(), Status = EIpcStatus.Failure, Code = -1, Desc = "执行IPC请求异常" };
            }
        }

        /// <summary>
        /// 通过 PipeClient 发送请求（object 数据，有返回值）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IpcResult<TResult> ClientRequestAs<TResult>(PipeClient aPipeClient, string route, object data, EPipeProtocol aProtocol = EPipeProtocol.Pipe, int aTimeout = 0) where TResult : class, new()
        {
            try
            {
                if (aPipeClient == null || !aPipeClient.IsConnected())
                {
                    return new IpcResult<TResult> { Body = new TResult(), Status = EIpcStatus.Failure, Code = -1, Desc = "服务器端失去连接" };
                }

                // Object payloads are serialized the same way as in the server-side overloads,
                // with a null body when there is nothing to send.
                byte[] body = null;

                if (data != null)
                {
                    string json = MyJson.SerializeObject(data);
                    if (!string.IsNullOrEmpty(json))
                    {
                        body = Encoding.UTF8.GetBytes(json);
                    }
                }

                var response = aPipeClient.SendMsg(EIpcMsgType.Request, body, route, aTimeout, aProtocol, aProtocol);

                var result = new IpcResult<TResult>();
                result.Code = response.Code;
                result.Desc = response.Desc;
                result.Status = response.Status;

                // An empty or missing reply body gives a default TResult, which can look like
                // valid data, so Status is the only reliable sign of success.
                if (response.Body == null || response.Body.Length == 0)
                {
                    result.Body = new TResult();
                }
                else
                {
                    string json = Encoding.UTF8.GetString(response.Body);
                    result.Body = MyJson.Deserialize<TResult>(json);
                    if (result.Body == null)
                    {
                        result.Body = new TResult();
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("BaseRequest.Request异常", ex);
                return new IpcResult<TResult> { Body = new TResult(), Status = EIpcStatus.Failure, Code = -1, Desc = "执行IPC请求异常" };
            }
        }
        #endregion
    }
}
