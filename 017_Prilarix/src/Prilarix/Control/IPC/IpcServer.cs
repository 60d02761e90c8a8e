/*
 * Hosts one process-wide named-pipe server through static state. Init builds the PipeServer once,
 * forwards its connect and disconnect notifications to the public Action fields, and passes
 * received messages to RecvEvent. Exceptions thrown by these handlers are logged and turned into
 * fixed error responses, so they do not reach the pipe server. TryParseRequest and BuildResponse
 * convert between UTF-8 JSON bytes and typed request or result objects. Because every member is
 * static, all callers share one server, one name and one set of handlers.
 */
using Prilarix.IPC;
using Prilarix.Common;
using Prilarix.Control.IPC;
using Prilarix.Control.IPC.Server;
using Logging;
using System;
using System.Text;

namespace Prilarix.Control.IPC
{
    public class IpcServer
    {
        /// <summary>
        /// 命名管道服务器
        /// </summary>
        static PipeServer PipeServer;

        /// <summary>
        /// 服务器名称
        /// </summary>
        static string Name;

        /// <summary>
        /// 标志客户端程序是否已经初始化
        /// </summary>
        public static bool IsInited { get; set; } = false;

        /// <summary>
        /// 命名管道客户端连接事件
        /// </summary>
        public static Action<IpcClientInfo> ConnectedEvent;
        /// <summary>
        /// 命名管道客户端断开连接事件
        /// </summary>
        public static Action<IpcClientInfo> DisconnectedEvent;
        /// <summary>
        /// 命名管道功能消息接收函数
        /// </summary>
        public static IpcRecv RecvEvent = new IpcRecv();

        public static IpcServerRequest Request = new IpcServerRequest();

        /// <summary>
        /// Exposes the shared server to the same assembly, so other code uses the instance Init
        /// created rather than building its own.
        /// </summary>
        internal static PipeServer GetPipeServer()
        {
            return PipeServer;
        }

        /// <summary>
        /// If a server is set here before Init runs, Init finds PipeServer non-null and attaches no
        /// forwarding handlers to it. Init then only starts that server.
        /// </summary>
        internal static void SetPipeServer(PipeServer value)
        {
            PipeServer = value;
        }

        /// <summary>
        /// 初始化IPC的连接
        /// <para>执行一次</para>
        /// </summary>
        /// <param name="aServerName">用于区分系统的管道名称</param>
        /// <returns></returns>
        public static bool Init(string aServerName)
        {
            try
            {
                IsInited = true;
                // On a repeated call the new name is stored, but an existing server keeps the name
                // it was created with.
                Name = aServerName;

                // The handlers are attached only when the server is created here, so calling Init
                // again does not subscribe them a second time.
                if (PipeServer == null)
                {
                    PipeServer = new PipeServer(Name);
                    //连接
                    PipeServer.ConnectedEvent += (a) =>
                    {
                        try
                        {
                            ConnectedEvent?.Invoke(a);
                        }
                        catch (Exception e)
                        {
                            LogRegistry.SecondaryLog.Error("命名管道客户端连接事件", e);
                        }
                    };

                    //断开
                    PipeServer.DisconnectedEvent += (a) =>
                    {
                        try
                        {
                            DisconnectedEvent?.Invoke(a);
                        }
                        catch (Exception e)
                        {
                            LogRegistry.SecondaryLog.Error("命名管道客户端断开连接事件", e);
                        }
                    };

                    //接收
                    PipeServer.ReceiveMsgEvent += (a, b) =>
                    {
                        try
                        {
                            // Answers NotStart instead of dispatching when the shared server has
                            // been cleared or is not running.
                            if (PipeServer == null || !PipeServer.IsStarted())
                            {
                                return IpcResponseLib.Server.NotStart;
                            }

                            return RecvEvent.RecvEvent(b);
                        }
                        catch (Exception e)
                        {
                            LogRegistry.SecondaryLog.Error("IpcServer ReceiveMsgEvent", e);

                            return IpcResponseLib.System.Error;
                        }
                    };
                }

                // Returns true without restarting an already running server, so repeated calls are
                // harmless.
                if (PipeServer.IsStarted())
                {
                    return true;
                }

                return PipeServer.Start();
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(PublicString.Init.Server, ex);

                return false;
            }
        }

        /// <summary>
        /// Returns false and leaves request at its default when the data is null or empty or
        /// deserializes to null. Parse exceptions are logged and also give false.
        /// </summary>
        static bool TryParseRequest<T>(IpcMsgPackage msgPackage, out T request)
        {
            request = default(T);

            try
            {
                if (msgPackage.Data == null || msgPackage.Data.Length == 0)
                {
                    return false;
                }

                var text = System.Text.Encoding.UTF8.GetString(msgPackage.Data);

                request = MyJson.Deserialize<T>(text);

                if (request == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(PublicString.String.XsNah, ex);

                return false;
            }
        }

        /// <summary>
        /// Returns ResponseDataIsNull when the result or its Body is null, and ResponseDataIllegal
        /// when the Body serializes to an empty string or serialization throws. Otherwise Body
        /// becomes UTF-8 JSON bytes, and Code, Desc and Status are copied unchanged.
        /// </summary>
        static IpcResponse BuildResponse<T>(IpcResult<T> response) where T : class, new()
        {
            try
            {
                if (response == null || response.Body == null)
                {
                    return IpcResponseLib.Server.ResponseDataIsNull;
                }

                string text = MyJson.SerializeObject(response.Body, "");

                if (string.IsNullOrEmpty(text))
                {
                    return IpcResponseLib.Server.ResponseDataIllegal;
                }

                return new IpcResponse()
                {
                    Body = System.Text.Encoding.UTF8.GetBytes(text),
                    Code = response.Code,
                    Desc = response.Desc,
                    Status = response.Status
                };
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(PublicString.String.LAeml, ex);

                return IpcResponseLib.Server.ResponseDataIllegal;
            }
        }
    }
}
