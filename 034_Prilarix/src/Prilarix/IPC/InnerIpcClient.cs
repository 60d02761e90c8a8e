/*
 * Keeps one process-wide named-pipe client for the inner IPC channel in static state and relays
 * its events. Init creates the PipeClient on the first call, subscribes the private disconnect and
 * receive handlers, and then connects unless a connection already exists. Incoming messages go to
 * RecvEvent, and disconnects go to DisconnectedEvent. Each step catches and logs exceptions and
 * turns them into false or an error response. Request helpers in the assembly reach the shared
 * client through GetPipeClient.
 */
using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// 内部IPC客户端
    /// </summary>
    public class InnerIpcClient
    {
        /// <summary>
        /// 客户端
        /// </summary>
        static PipeClient Client;

        /// <summary>
        /// 断开连接事件
        /// 子线程中
        /// </summary>
        public static Action DisconnectedEvent;

        /// <summary>
        /// 收到消息事件
        /// </summary>
        public static IpcRecv RecvEvent = new IpcRecv();

        /// <summary>
        /// 请求
        /// </summary>
        public static IpcInnerClientRequest Request = new IpcInnerClientRequest();

        internal static PipeClient GetPipeClient()
        {
            return Client;
        }

        internal static void SetPipeClient(PipeClient value)
        {
            // A client stored here is not wired to the handlers below, because Init subscribes
            // only when Client is null.
            Client = value;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="aServerName">命名管道服务名</param>
        /// <param name="aAutoReconnect">断线自动重连</param>
        /// <param name="aPulse">脉冲检测</param>
        public static bool Init(string aServerName, bool aAutoReconnect = false, bool aPulse = true, int aTimeout = 5 * 60 * 1000)
        {
            try
            {
                // Construction and subscription happen once, so later Init calls reuse the
                // existing client and ignore new aServerName, aAutoReconnect and aPulse values.
                if (Client == null)
                {
                    Client = new PipeClient(aServerName, aAutoReconnect, aPulse);
                    Client.DisconnectedEvent += Client_DisconnectedEvent;
                    Client.ReceiveMsgEvent += Client_ReceiveMsgEvent;
                }

                // An already connected client short-circuits, so repeated Init calls do not
                // reconnect.
                if (Client.IsConnected()) return true;

                // The default aTimeout is 5 * 60 * 1000 = 300000.
                return Client.Connect(aTimeout);
            }
            catch (Exception ex)
            {
                Logging.Log.GetLogger().GetLog().Error(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return false;
            }
        }

        /// <summary>
        /// 收到消息接收
        /// 子线程中
        /// </summary>
        private static Model.IpcResponse Client_ReceiveMsgEvent(Model.IpcMsgPackage o)
        {
            try
            {
                // Dispatch happens only while a connected client exists; otherwise the caller gets
                // the library's NotConnect response.
                if (Client == null || !Client.IsConnected()) return Model.IpcResponseLib.Client.NotConnect;

                return RecvEvent.RecvEvent(o);
            }
            catch (Exception ex)
            {
                Logging.Log.GetLogger().GetLog().Error(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return Model.IpcResponseLib.System.Error;
            }
        }

        /// <summary>
        /// 断开链接事件
        /// 子线程中
        /// </summary>
        private static void Client_DisconnectedEvent()
        {
            try
            {
                // With no subscriber this does nothing; an exception thrown by a subscriber is
                // logged here and not rethrown.
                DisconnectedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                Logging.Log.GetLogger().GetLog().Error(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
        }
    }
}
