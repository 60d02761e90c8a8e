/*
 * Keeps one process-wide named-pipe client for the data IPC channel in static state and relays its
 * events. Init marks the class as initialised, creates the PipeClient on the first call,
 * subscribes the connect, disconnect and receive handlers, and connects unless already connected.
 * Incoming messages reach RecvEvent only while connected. Connect and disconnect notifications go
 * to ConnectedEvent and DisconnectedEvent. Each step logs exceptions and converts them into false
 * or an error response. The Request object reaches the shared client through GetClientPipe.
 */
using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// 数据IPC客户端
    /// </summary>
    public class IpcClient
    {
        /// <summary>
        /// 客户端
        /// </summary>
        static PipeClient Client;

        /// <summary>
        /// 已经被初始化
        /// </summary>
        public static bool IsInited { get; set; } = false;

        /// <summary>
        /// 接入成功事件 
        /// </summary>
        public static Action ConnectedEvent;

        /// <summary>
        /// 断开连接事件
        /// </summary>
        public static Action DisconnectedEvent;

        /// <summary>
        /// 收到消息事件
        /// </summary>
        public static IpcRecv RecvEvent = new IpcRecv();

        /// <summary>
        /// 请求
        /// </summary>
        public static Prilarix.IPC.Client.IpcClientRequest Request = new Prilarix.IPC.Client.IpcClientRequest();

        internal static PipeClient GetClientPipe()
        {
            return Client;
        }

        internal static void SetClientPipe(PipeClient value)
        {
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
                // The flag is set before anything can fail, so it stays true even when
                // construction or Connect throws or returns false.
                IsInited = true;

                // Subscription happens once per client instance; later calls keep the first
                // aServerName, aAutoReconnect and aPulse.
                if (Client == null)
                {
                    Client = new PipeClient(aServerName, aAutoReconnect, aPulse);
                    Client.DisconnectedEvent += Client_DisconnectedEvent;
                    Client.ConnectedEvent += Client_ConnectedEvent;
                    Client.ReceiveMsgEvent += Client_ReceiveMsgEvent;
                }

                // Already connected means success without a new Connect call.
                if (Client.IsConnected()) return true;

                // The result of Connect becomes the Init result; the default timeout passed is 5 *
                // 60 * 1000 = 300000.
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
        /// </summary>
        private static Model.IpcResponse Client_ReceiveMsgEvent(Model.IpcMsgPackage o)
        {
            try
            {
                // A missing or disconnected client answers with NotConnect instead of dispatching
                // to RecvEvent.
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
        /// </summary>
        private static void Client_DisconnectedEvent()
        {
            try
            {
                // No subscriber means nothing happens; a subscriber exception is logged and
                // swallowed.
                DisconnectedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                Logging.Log.GetLogger().GetLog().Error(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// 上线事件
        /// </summary>
        private static void Client_ConnectedEvent()
        {
            try
            {
                // Same handling as the disconnect relay, for the connect notification.
                ConnectedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                Logging.Log.GetLogger().GetLog().Error(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
        }
    }
}
