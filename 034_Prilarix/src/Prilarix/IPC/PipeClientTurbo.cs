/*
 * Connects to a named pipe server over three pipes and relays traffic through events. A handshake
 * pipe on ServerPipeName returns a client pipe name. A receive pipe and a send pipe, whose names
 * are formatted from that name, are then wrapped in PipeClient2 objects and held together in a
 * ClientPair. SendMsg queues messages on the pair's primary pipe, and Close closes the whole pair.
 * Connect must succeed before SendMsg works. Failures are logged and returned as false rather than
 * thrown.
 */
using System;
using System.IO.Pipes;
using Prilarix.IPC.Model;
using Logging;
using Resources;
using PipeUtilities;
using PipeClients;
using PipeMessaging;
using DualPipeClients;
using PipeChannels;

namespace Prilarix.IPC
{
    /// <summary>
    /// 管道连接客户端
    /// </summary>
    public class PipeClientTurbo : IPipeClient
    {
        /// <summary>
        /// 管道服务端
        /// </summary>
        public string ServerPipeName { get; set; }
        /// <summary>
        /// 管道客户端
        /// </summary>
        public string ClientPipeName { get; set; }
        /// <summary>
        /// 连接断开之后，是否自动重连
        /// </summary>
        private bool autoReconnect { get; set; } = false;
        /// <summary>
        /// 外发管道
        /// </summary>
        private NamedPipeClientStream StreamServer;
        /// <summary>
        /// 接收管道
        /// </summary>
        private NamedPipeClientStream StreamClient;
        /// <summary>
        /// 接收与外发管道
        /// </summary>
        private ClientPair PipeState;

        /// <summary>
        /// 接收到消息时，触发
        /// </summary>
        public event Action<IpcMsgPackage> ReceiveMsgEvent;
        /// <summary>
        /// 连接断开时，触发
        /// </summary>
        public event Action DisconnectEvent;
        /// <summary>
        /// 握手成功，触发
        /// </summary>
        public event Action<string> HandshakeSuccessEvent;

        /// <summary>
        /// Only stores the server name and the reconnect flag; no pipe is opened until Connect. The
        /// flag is later passed to both PipeClient2 instances.
        /// </summary>
        public PipeClientTurbo(string aServerPipeName, bool aAutoReconnect = false)
        {
            ServerPipeName = aServerPipeName;
            autoReconnect = aAutoReconnect;
        }
        /// <summary>
        /// 是否已连接
        /// </summary>
        public bool IsConnected()
        {
            try
            {
                // PipeState stays null until Connect gets past the handshake, so before that this
                // returns false. Any exception from AreConnected is logged and also reported as
                // false.
                if (PipeState != null && PipeState.AreConnected())
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.Get(90), ex);
                return false;
            }
        }
        /// <summary>
        /// 管道连接服务端
        /// </summary>
        /// <param name="aTimeout">连接超时</param>
        public bool Connect(int aTimeout = -1)
        {
            try
            {
                #region 打开第一条管道：握手，获取客户端管道名称
                // The handshake pipe is opened on the server's own pipe name; if the factory
                // returns null, Connect stops here.
                NamedPipeClientStream streamHandshake = PipeFactory.CreateNamedPipeClientStream(ServerPipeName, Messages.Get(980));
                if (streamHandshake == null)
                {
                    Log.GetLogger().GetLog().Error(Messages.Get(986));
                    return false;
                }

                try
                {

                    // With the default of -1, NamedPipeClientStream.Connect waits without a time
                    // limit. A timeout or any other connection error is logged and returns false.
                    streamHandshake.Connect(aTimeout);
                }
                catch (Exception ex)
                {
                    Log.GetLogger().GetLog().Error(Messages.Get(1058), ex);
                    return false;
                }
                // The server must answer with a non-empty name. The value is assigned before the
                // check, so after a failure ClientPipeName holds the empty or null result.
                ClientPipeName = PipeMessenger.ReadText(streamHandshake);
                if (string.IsNullOrEmpty(ClientPipeName))
                {
                    Log.GetLogger().GetLog().Error(Messages.Get(1098));
                    return false;
                }
                // The reply goes out only after the name has been read. The success event fires
                // before the data pipes are opened, so its handlers run even if a later step
                // fails.
                PipeFactory.SendString(streamHandshake);
                HandshakeSuccessEvent?.Invoke(ClientPipeName);

                #endregion

                #region 打开第二条管道：接收消息
                // A new pair replaces any earlier one here. A failure later in Connect leaves
                // PipeState holding only the pipes added so far.
                PipeState = new ClientPair();
                StreamClient = PipeFactory.CreateNamedPipeClientStream(string.Format(Messages.Get(1138), ClientPipeName), Messages.Get(980));
                // The receive pipe forwards both incoming messages and reconnect failures. Its
                // name is built by formatting ClientPipeName into a text from Messages.
                var winPipeLintener = new PipeClient2(StreamClient, ClientPipeName, true, false, autoReconnect)
                {
                    ReconnectFailed = Pw_ReadCloseEvent,
                    MessageReceived = Pw_ReceiveMsgEvent
                };
                if (!winPipeLintener.Connect2(aTimeout))
                {
                    Log.GetLogger().GetLog().Error(Messages.Get(1152));
                    return false;
                }
                PipeState.AddReadPipe(winPipeLintener);

                #endregion

                #region 打开外发管道
                StreamServer = PipeFactory.CreateNamedPipeClientStream(string.Format(Messages.Get(1204), ClientPipeName), Messages.Get(980));
                // The send pipe has no message handler and only reports reconnect failures. A
                // failure on either pipe therefore raises DisconnectEvent through the same
                // handler.
                var winPipeSender = new PipeClient2(StreamServer, ClientPipeName, false, true, autoReconnect)
                {
                    ReconnectFailed = Pw_ReadCloseEvent
                };
                if (!winPipeSender.Connect2(aTimeout))
                {
                    Log.GetLogger().GetLog().Error(Messages.Get(1218));
                    return false;
                }
                PipeState.AddSendPipe(winPipeSender);

                #endregion
                return true;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.Get(58), ex);
                return false;
            }
        }
        /// <summary>
        /// 发送消息
        /// </summary>
        public bool SendMsg(Model.IpcMsgPackage aMsg)
        {
            try
            {
                // The pipe state is checked before the message, so a message sent while
                // unconnected is rejected with the connection error.
                if (PipeState == null || PipeState.GetPrimary() == null || !PipeState.GetPrimary().IsUsable())
                {
                    Log.GetLogger().GetLog().Error(Messages.Get(1270));
                    return false;
                }

                if (aMsg == null || aMsg.Head == null)
                {
                    Log.GetLogger().GetLog().Error(Messages.Get(1304));
                    return false;
                }

                // Returns whatever Enqueue reports; a message is only accepted here if it is
                // non-null and has a Head.
                return PipeState.GetPrimary().Enqueue(aMsg);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.Get(168), ex);
                return false;
            }
        }
        /// <summary>
        /// 关闭连接
        /// </summary>
        public void Close()
        {
            try
            {
                // Calling Close before Connect does nothing. PipeState is not cleared afterwards,
                // so IsConnected still asks the closed pair.
                if (PipeState == null) return;
                PipeState.CloseAll();
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.Get(76), ex);
            }
        }
        /// <summary>
        /// 读出通道，  接收到管道消息
        /// </summary>
        /// <param name="aPipe"></param>
        /// <param name="aMsg"></param>
        private void Pw_ReceiveMsgEvent(PipeClient2 aPipe, IpcMsgPackage aMsg)
        {
            try
            {
                // An exception thrown by a subscriber is logged here and does not propagate back
                // into PipeClient2.
                ReceiveMsgEvent?.Invoke(aMsg);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.Get(1350), ex);
            }
        }
        /// <summary>
        /// 断开连接
        /// </summary>
        /// <param name="aPipe"></param>
        private void Pw_ReadCloseEvent(PipeClient2 aPipe)
        {
            try
            {
                // Subscriber exceptions are logged and swallowed, as for received messages.
                DisconnectEvent?.Invoke();
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.Get(1390), ex);
            }
        }
    }
}
