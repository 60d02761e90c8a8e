/*
 * Keeps one shared pipe client for the whole process. Init creates it on the first call, hooks its
 * connect, disconnect and receive callbacks to the static handlers below, and then connects unless
 * it is already connected. Later calls reuse that client, so a different server name, reconnect or
 * pulse setting has no effect once it exists. Handler exceptions are logged and never rethrown.
 */
using Prilarix.Control.IPC.Client;
using Logging;
using System;

namespace Prilarix.Control.IPC
{
    public partial class IpcClient
    {
        public static bool IsInited { get; set; } = false;

        private static PipeClient _client;

        internal static PipeClient GetPipeClient()
        {
            return _client;
        }

        internal static void SetPipeClient(PipeClient value)
        {
            _client = value;
        }

        #region 初始化
        /// <summary>
        /// 初始化 Ipc
        /// </summary>
        /// <param name="aServerName">服务端名称</param>
        /// <param name="aAutoReconnect">自动重连</param>
        /// <param name="aPulse">健康检测</param>
        /// <param name="aTimeout">超时时间</param>
        public static bool Init(string aServerName, bool aAutoReconnect = false, bool aPulse = true, int aTimeout = 5 * 60 * 1000)
        {
            // 初始化 Ipc
            try
            {
                // Set before the client is created or connected, so it stays true even when
                // connecting fails or throws.
                IsInited = true;

                if (_client == null)
                {
                    _client = new PipeClient(aServerName, aAutoReconnect, aPulse);

                    _client.DisconnectedEvent += ClientDisconnectedEvent;

                    _client.ConnectedEvent += ClientConnectedEvent;
                    _client.ReceiveMsgEvent += ClientReceiveReqEvent;
                }

                // An already connected client returns true at once, without waiting on the
                // timeout.
                if (_client.IsConnected()) { return true; }

                // The default timeout is 5 * 60 * 1000 = 300000, and the result of Connect is
                // returned as it is.
                return _client.Connect(aTimeout);
            }
            catch (Exception e)
            {
                LogRegistry.SecondaryLog.Error("Ipc 执行失败", e);
                // An exception gives the same false as a failed connection, so callers cannot tell
                // the two apart.
                return false;
            }

        }

        /// <summary>
        /// 初始化 Ipc
        /// </summary>
        /// <param name="aServerName">服务端名称</param>
        /// <param name="aAutoReconnect">自动重连</param>
        /// <param name="aPulse">健康检测</param>
        /// <param name="aTimeout">超时时间</param>
        public static bool Connect(string aServerName, bool aAutoReconnect = false, bool aPulse = true, int aTimeout = 5 * 60 * 1000)
        {
            return Init(aServerName, aAutoReconnect, aPulse, aTimeout);
        }

        #endregion

        #region 事件处理
        /// <summary>
        /// 客户端收到请求事件
        /// </summary>
        private static IpcResponse ClientReceiveReqEvent(IpcMsgPackage a)
        {
            try
            {
                // 没连接时，不可用
                if (_client == null || !_client.IsConnected())
                {
                    return IpcResponseLib.Client.NotConnect;
                }

                return RecvEvent.RecvEvent(a);
            }
            catch (Exception exception)
            {
                LogRegistry.SecondaryLog.Error("Ipc 事件处理失败", exception);
                // A failure while handling a message still sends the peer a System.Error response.
                return IpcResponseLib.System.Error;

            }

        }

        /// <summary>
        /// 客户端断开时触发，通知界面更新连接状态
        /// </summary>
        private static void ClientDisconnectedEvent()
        {
            try
            {
                // Nothing happens when no handler is subscribed, and a subscriber's exception is
                // logged.
                DisconnectedEvent?.Invoke();
            }
            catch (Exception e)
            {
                LogRegistry.SecondaryLog.Error("Ipc 执行失败", e);
            }
        }

        /// <summary>
        /// 连接成功后，通知界面更新连接状态
        /// </summary>
        private static void ClientConnectedEvent()
        {
            try
            {
                ConnectedEvent?.Invoke();
            }
            catch (Exception e)
            {
                LogRegistry.SecondaryLog.Error("Ipc 执行失败", e);
            }
        }
        #endregion
    }
}
