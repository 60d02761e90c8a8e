/*
 * Keeps one process-wide named-pipe server for the inner IPC channel in static state and relays
 * its events. Init records the name, creates the PipeServer on the first call, subscribes the
 * connect, disconnect and receive handlers, and starts the server unless it is already started.
 * Each handler forwards to a public event: ConnectedEvent, DisconnectedEvent or RecvEvent. Every
 * handler catches and logs exceptions so they do not reach the pipe server. IpcInnerServerRequest
 * reaches the shared server through GetPipeServer to send commands to a client by process id.
 */
using System;
using Prilarix.IPC.Model;

namespace Prilarix.IPC
{
    /// <summary>
    /// 内部IPC服务器
    /// </summary>
    public class InnerIpcServer
    {
        /// <summary>
        /// 服务端
        /// </summary>
        static PipeServer Server;

        /// <summary>
        /// 服务名
        /// </summary>
        static string TmpServerName;

        /// <summary>
        /// 断开链接事件
        /// </summary>
        public static Action<IpcClientInfo> DisconnectedEvent;

        /// <summary>
        /// 连接接入事件
        /// </summary>
        public static Action<IpcClientInfo> ConnectedEvent;

        /// <summary>
        /// 收到消息事件
        /// </summary>
        public static IpcRecv RecvEvent = new IpcRecv();

        /// <summary>
        /// 请求
        /// </summary>
        public static IpcInnerServerRequest Request = new IpcInnerServerRequest();

        internal static PipeServer GetPipeServer()
        {
            return Server;
        }

        internal static void SetPipeServer(PipeServer value)
        {
            Server = value;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="aServerName">服务名</param>
        /// <returns>初始化是否成功</returns>
        public static bool Init(string aServerName)
        {
            try
            {
                // The name is overwritten on every call, even when Server already exists, so it
                // can differ from the name the running server was built with.
                TmpServerName = aServerName;

                // Handlers are subscribed only when the server is first created; a server set
                // through SetPipeServer is not wired by Init.
                if (Server == null)
                {
                    Server = new PipeServer(TmpServerName);
                    Server.ConnectedEvent += Server_ConnectedEvent;
                    Server.DisconnectedEvent += Server_DisconnectedEvent;
                    Server.ReceiveMsgEvent += Server_ReceiveMsgEvent;
                }

                // A started server short-circuits, so calling Init twice does not start it again.
                if (Server.IsStarted()) return true;

                return Server.Start();
            }
            catch (Exception ex)
            {
                Logging.Log.GetLogger().GetLog().Error(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return false;
            }
        }

        /// <summary>
        /// 收到消息接收
        /// </summary>
        private static IpcResponse Server_ReceiveMsgEvent(IpcClientInfo o, IpcMsgPackage s)
        {
            try
            {
                // Messages that arrive when no server exists or it has stopped get the NotStart
                // response instead of being dispatched.
                if (Server == null || !Server.IsStarted()) return Prilarix.IPC.Model.IpcResponseLib.Server.NotStart;

                // Only the package goes to RecvEvent; the sender info o is dropped here, so
                // receive handlers cannot tell which client sent the message.
                return RecvEvent.RecvEvent(s);
            }
            catch (Exception ex)
            {
                Logging.Log.GetLogger().GetLog().Error(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return Prilarix.IPC.Model.IpcResponseLib.System.Error;
            }
        }

        /// <summary>
        /// 断开链接事件
        /// </summary>
        private static void Server_DisconnectedEvent(IpcClientInfo o)
        {
            try
            {
                // With no subscriber this does nothing; subscriber exceptions are logged, not
                // rethrown.
                DisconnectedEvent?.Invoke(o);
            }
            catch (Exception ex)
            {
                Logging.Log.GetLogger().GetLog().Error(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// 上线事件
        /// </summary>
        private static void Server_ConnectedEvent(IpcClientInfo o)
        {
            try
            {
                // Same pattern as the disconnect relay: a missing subscriber is skipped, and a
                // subscriber exception is logged.
                ConnectedEvent?.Invoke(o);
            }
            catch (Exception ex)
            {
                Logging.Log.GetLogger().GetLog().Error(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
        }
    }
}
