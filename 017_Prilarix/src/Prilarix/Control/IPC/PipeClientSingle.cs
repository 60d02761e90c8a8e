/*
 * Connects to a named-pipe server in two stages: a handshake stream on the server's pipe reads
 * back a per-client pipe name, then a second stream is opened on that name and wrapped in
 * PipeClient2, which carries all later traffic. mPipeCore is the shared state that IsConnected,
 * SendMsg and Close check, so they only act after Connect has got as far as creating it. Messages
 * and disconnects from PipeClient2 reach the public events through two private callbacks.
 * IsConnected, Connect, SendMsg and Close log exceptions instead of throwing, and those returning
 * bool return false.
 */
using Ipc.Pipes;
using Prilarix.Control.IPC;
using log4net;
using Logging;
using Native;
using PipeTransport;
using System;
using System.IO.Pipes;

namespace Prilarix.Control.IPC
{
    /// <summary>
    /// 管道客户端（单次连接）
    /// 核心功能说明：
    /// 1.连接成功并完成握手后，即会被系统自动分配独立的client管道名作为通讯管道名。
    ///   后续由于是独立的通讯管道，无论进行任何操作都不会影响另外与该管道服务端通讯的client
    /// </summary>
    public class PipeClientSingle : IPipeClient
    {
        /// <summary>
        /// Read only by Connect for the handshake stage, so a change takes effect on the next
        /// Connect call.
        /// </summary>
        public string ServerPipeName { get; set; } = null;
        /// <summary>
        /// 连接成功后，获取分配的client通讯管道名
        /// </summary>
        public string ClientPipeName { get; set; } = null;

        /// <summary>
        /// Only stored here and handed to the PipeClient2 constructor when Connect builds it.
        /// </summary>
        bool mAutoReconnect = false;
        NamedPipeClientStream mNamedPipeClient = null;
        PipeClient2 mPipeCore;
        public event Action<IpcMsgPackage> ReceiveMsgEvent;
        public event Action DisconnectEvent;
        public event Action<string> HandshakeSuccessEvent;

        /// <summary>
        /// 管道客户端（单次连接）
        /// </summary>
        /// <param name="aServerPipeName">连接的服务端管道名</param>
        /// <param name="aAutoReconnect">true 连接异常，将会自动尝试重连</param>
        public PipeClientSingle(string aServerPipeName, bool aAutoReconnect = false)
        {
            ServerPipeName = aServerPipeName;
            mAutoReconnect = aAutoReconnect;
        }

        /// <summary>
        /// 当前是否已连接
        /// </summary>
        /// <returns></returns>
        public bool IsConnected()
        {
            try
            {
                // mPipeCore stays null until Connect creates it, so calling this before any
                // Connect returns false without touching the pipe.
                if (mPipeCore != null && mPipeCore.IsConnected())
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error($"exception:{nameof(PipeClientSingle)}.{nameof(PipeClientSingle.IsConnected)}", ex);
                return false;
            }
        }

        /// <summary>
        /// 连接服务端
        /// </summary>
        /// <returns></returns>
        public bool Connect(int aTimeout = -1)
        {
            try
            {
                // This stream on the server's pipe is used only to learn the assigned client pipe
                // name; a null result means creation failed and Connect stops.
                NamedPipeClientStream tHandshakeClient = PipeFactory.CreateClientStream(ServerPipeName, Strings.StringTable.GetText(30510));
                if (tHandshakeClient == null)
                {
                    LogRegistry.SecondaryLog.Error("##@@ 创建客户端管道失败");
                    return false;
                }
                // With the default aTimeout of -1 the stream's Connect waits indefinitely; a
                // positive value is a millisecond limit, and a timeout raises an exception caught
                // below.
                try
                {
                    // 尝试连接到服务器
                    tHandshakeClient.Connect(aTimeout);
                }
                catch (Exception ex)
                {
                    LogRegistry.SecondaryLog.Error("##@@ 连接超时或失败连接服务端失败.", ex);
                    return false;
                }
                // An empty or null name means the handshake produced nothing usable, so no second
                // stream is opened.
                ClientPipeName = PipeHelper.ReadString(tHandshakeClient);
                if (string.IsNullOrEmpty(ClientPipeName))
                {
                    LogRegistry.SecondaryLog.Error($"##@@ 未获取到通讯管道名");
                    return false;
                }
                // The name is all the handshake stream was needed for, so it is closed before the
                // second connection is made.
                PipeFactory.CloseStream(tHandshakeClient);     //尝试销毁原有的管道对象
                // Raised before the second connection, so subscribers receive the name even if
                // Connect2 below then fails.
                HandshakeSuccessEvent?.Invoke(ClientPipeName);
                //创建新的管道供同步通讯，连接服务端分配的管道名
                mNamedPipeClient = PipeFactory.CreateClientStream(ClientPipeName, Strings.StringTable.GetText(30510));
                // mPipeCore is assigned before Connect2, so after a failed Connect2 it is non-null
                // and IsConnected reports whatever PipeClient2 says.
                mPipeCore = new PipeClient2(mNamedPipeClient, ClientPipeName, true, true, mAutoReconnect);
                // Handlers are attached before Connect2 so they are in place before the assigned
                // pipe is connected.
                mPipeCore.OnMessage = f2cGetMsgEvent;
                mPipeCore.OnDisconnected = f2cDisconnectEvent;
                //连接新的管道，进行同步管道通讯
                if (mPipeCore.Connect2(aTimeout) == false)
                {
                    // aTimeout was passed again in full rather than what the handshake left over,
                    // so the two stages do not share one time budget.
                    LogRegistry.SecondaryLog.Error($"##@@ 管道配置为同步通讯时，不允许异步接收消息");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error($"exception:{nameof(PipeClientSingle)}.{nameof(PipeClientSingle.Connect)}", ex);
                return false;
            }
        }

        /// <summary>
        /// 发送消息给另外的管道
        /// </summary>
        /// <param name="aMsg"></param>
        /// <returns></returns>
        public bool SendMsg(IpcMsgPackage aMsg)
        {
            try
            {
                // The connection is checked first, so a disconnected client logs not-connected
                // even when the message is also null.
                if(mPipeCore == null || mPipeCore.IsConnected() == false)
                {
                    LogRegistry.SecondaryLog.Error($"##@@ 客戶端未连接 ");
                    return false;
                }
                if (aMsg == null || aMsg.Head == null)
                {
                    LogRegistry.SecondaryLog.Error($"##@@ 消息或消息头为 null ");
                    return false;
                }
                return mPipeCore.Send(aMsg);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error($"exception:{nameof(PipeClientSingle)}.{nameof(PipeClientSingle.SendMsg)}", ex);
                return false;
            }
        }

        /// <summary>
        /// 关闭与服务端的连接
        /// </summary>
        public void Close()
        {
            try
            {
                // Close before any Connect is a no-op; mPipeCore is not cleared afterwards.
                if (mPipeCore == null)
                {
                    return;
                }
                mPipeCore.Close();
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error($"exception:{nameof(PipeClientSingle)}.{nameof(PipeClientSingle.Close)}", ex);
            }
        }

        /// <summary>
        /// 收到消息的回调
        /// </summary>
        void f2cGetMsgEvent(PipeClient2 aPipe, IpcMsgPackage msg)
        {
            try
            {
                // Exceptions thrown by subscribers are logged here and do not propagate back into
                // PipeClient2.
                ReceiveMsgEvent?.Invoke(msg);
            }
            catch(Exception ex)
            {
                LogRegistry.SecondaryLog.Error($"exception:", ex);
            }
        }
        /// <summary>
        /// 连接断开的回调
        /// </summary>
        void f2cDisconnectEvent(PipeClient2 aPipe)
        {
            try
            {
                // As with messages, a subscriber exception is logged and kept from reaching
                // PipeClient2.
                DisconnectEvent?.Invoke();
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error($"exception:", ex);
            }
        }
    }
}
