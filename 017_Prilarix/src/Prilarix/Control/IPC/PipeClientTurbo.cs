/*
 * Connects to a named-pipe server on the local machine in two phases. A handshake pipe yields a
 * per-client name, and two further pipes built from that name are then opened: one that receives
 * messages and one that sends requests. Both pipes are held in a pair object. Incoming messages
 * surface through ReceiveMsgEvent, and a drop on either pipe surfaces through DisconnectEvent.
 * SendMsg only works after Connect has set the pair's primary side, and every public method logs
 * exceptions and returns false or nothing instead of throwing.
 */
using System;
using System.IO.Pipes;
using Ipc.Pairs;
using Ipc.Pipes;
using Logging;
using Native;
using PipeTransport;

namespace Prilarix.Control.IPC
{
    /// <summary>
    /// 使用turbocharged版管道客户端
    /// </summary>
    public class PipeClientTurbo : IPipeClient
    {
        /// <summary>
        /// 服务端管道名
        /// </summary>
        public string ServerPipeName { get; set; }

        /// <summary>
        /// 客户端管道名
        /// </summary>
        public string ClientPipeName { get; set; }

        /// <summary>
        /// 收到消息回调
        /// </summary>
        public event Action<IpcMsgPackage> ReceiveMsgEvent;

        /// <summary>
        /// 断开连接回调(收发两个管道任一断开都会回调)
        /// 现有逻辑是可以自动重连的,不需要必须监听该回调做其它的
        /// </summary>
        public event Action DisconnectEvent;

        /// <summary>
        /// 连接成功后回调
        /// </summary>
        public event Action<string> HandshakeSuccessEvent;

        /// <summary>
        /// 是否断开重连
        /// </summary>
        private bool mAutoReconnect;

        /// <summary>
        /// 客户端负责请求的管道流
        /// </summary>
        private NamedPipeClientStream mRequestClientStream;

        /// <summary>
        /// 客户端负责只接收的管道流
        /// </summary>
        private NamedPipeClientStream mReceiveClientStream;

        /// <summary>
        /// 收发消息类
        /// </summary>
        private PipeClientPair mRequestAndReceive;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="aServerPipeName"></param>
        /// <param name="aAutoReconnect"></param>
        public PipeClientTurbo(string aServerPipeName, bool aAutoReconnect = false)
        {
            // The constructor only stores settings, and no pipe is opened until Connect is called.
            ServerPipeName = aServerPipeName;
            // This flag is handed to each PipeClient2 that Connect creates, so reconnection is
            // handled per pipe rather than here.
            mAutoReconnect = aAutoReconnect;
        }

        /// <summary>
        /// 是否已连接
        /// </summary>
        /// <returns></returns>
        public bool IsConnected()
        {
            try
            {
                // The pair is null until Connect reaches the point of creating it, so this returns
                // false before the first Connect and otherwise reflects whatever the pair reports.
                if (mRequestAndReceive != null && mRequestAndReceive.IsReady())
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("PipeClientTurbo.IsConnected() exp: ", ex);
                return false;
            }
        }

        /// <summary>
        /// 连接
        /// </summary>
        /// <param name="aTimeout"></param>
        /// <returns></returns>
        public bool Connect(int aTimeout = -1)
        {
            try
            {
                // 创建本地的管道客户端
                var lShakeHandStream = PipeFactory.CreateClientStream(ServerPipeName, ".");

                // A null stream from the factory aborts the connection before any wait takes
                // place.
                if (null == lShakeHandStream)
                {
                    LogRegistry.SecondaryLog.Error("PipeClientTurbo.Connect() shake_hand_stream is null.");
                    return false;
                }

                try
                {
                    // The timeout is passed through unchanged; the default of -1 is the infinite
                    // wait of NamedPipeClientStream.Connect.
                    lShakeHandStream.Connect(aTimeout);
                }
                catch (Exception ex)
                {
                    LogRegistry.SecondaryLog.Error("PipeClientTurbo.Connect() shake_hand_stream.Connect is exp: ", ex);
                    return false;
                }

                // The first string the server writes on the handshake pipe is the base name for
                // this client's data pipes, so an empty or null reply ends the attempt.
                ClientPipeName = PipeHelper.ReadString(lShakeHandStream);

                if (string.IsNullOrEmpty(ClientPipeName))
                {
                    LogRegistry.SecondaryLog.Error("PipeClientTurbo.Connect() client_pipe_name is null.");
                    return false;
                }

                // The handshake pipe is only needed to learn the name, so it is closed before the
                // data pipes are opened.
                PipeFactory.CloseStream(lShakeHandStream);

                // This fires before the data pipes connect, so subscribers can see it even when
                // Connect later returns false.
                HandshakeSuccessEvent?.Invoke(ClientPipeName);

                mRequestAndReceive = new PipeClientPair();

                {
                    // 创建本地的管道客户端-(接收回复的管道)
                    mReceiveClientStream = PipeFactory.CreateClientStream(string.Format("{0}_Response", ClientPipeName), ".");

                    var lRequestAndReceiveNet = new PipeClient2(mReceiveClientStream, ClientPipeName, true, false, mAutoReconnect);

                    lRequestAndReceiveNet.OnDisconnected = OnDisconnect;
                    // Only this pipe has OnMessage wired, so it is the single source of
                    // ReceiveMsgEvent.
                    lRequestAndReceiveNet.OnMessage = OnReceiveMsg;

                    var lConnectRes = lRequestAndReceiveNet.Connect2(aTimeout);

                    // On failure the method returns before the request pipe is created, leaving
                    // the pair without a primary side, so SendMsg will refuse to send.
                    if (!lConnectRes)
                    {
                        LogRegistry.SecondaryLog.Error("PipeClientTurbo.Connect() receive_client_stream.Connect is false.");
                        return false;
                    }

                    // The receiving pipe is stored as the pair's secondary side; SendMsg never
                    // uses it.
                    mRequestAndReceive.SetSecondary(lRequestAndReceiveNet);
                }

                {
                    // 创建本地的管道客户端-(发送请求的管道)
                    mRequestClientStream = PipeFactory.CreateClientStream(string.Format("{0}_Request", ClientPipeName), ".");

                    var lRequestAndReceiveNet = new PipeClient2(mRequestClientStream, ClientPipeName, false, true, mAutoReconnect);

                    // This pipe wires only OnDisconnected, so anything arriving on it is not
                    // forwarded to ReceiveMsgEvent.
                    lRequestAndReceiveNet.OnDisconnected = OnDisconnect;

                    var lConnectRes = lRequestAndReceiveNet.Connect2(aTimeout);

                    if (!lConnectRes)
                    {
                        LogRegistry.SecondaryLog.Error("PipeClientTurbo.Connect() request_client_stream.Connect is false.");
                        return false;
                    }

                    // Setting the primary side last means SendMsg can only succeed once both pipes
                    // have connected.
                    mRequestAndReceive.SetPrimary(lRequestAndReceiveNet);
                }

                return true;
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("PipeClientTurbo.Connect() exp: ", ex);
                return false;
            }
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="aMsg"></param>
        public bool SendMsg(IpcMsgPackage aMsg)
        {
            try
            {
                // The checks run from the outside in: pair, then primary side, then primary
                // connection. This keeps each later call from being made on null.
                if (null == mRequestAndReceive || null == mRequestAndReceive.GetPrimary() ||
                    !mRequestAndReceive.GetPrimary().IsConnected())
                {
                    LogRegistry.SecondaryLog.Error("PipeClientTurbo.SendMsg() request_client_stream is not connected.");
                    return false;
                }

                // A message without a Head is rejected before it reaches the pipe.
                if (null == aMsg || null == aMsg.Head)
                {
                    LogRegistry.SecondaryLog.Error("PipeClientTurbo.SendMsg() aMsg is null or aMsg.Head is null.");
                    return false;
                }

                // The caller receives the primary side's own send result.
                return mRequestAndReceive.GetPrimary().Send(aMsg);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("PipeClientTurbo.SendMsg() exp: ", ex);
                return false;
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public void Close()
        {
            try
            {
                // Calling Close before any Connect, or after a Connect that failed early, does
                // nothing.
                if (null == mRequestAndReceive)
                {
                    return;
                }

                mRequestAndReceive.Close();
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("PipeClientTurbo.Close() exp", ex);
            }
        }

        /// <summary>
        /// 收消息回调
        /// </summary>
        /// <param name="aStream"></param>
        /// <param name="aAckMsgRequest"></param>
        private void OnReceiveMsg(PipeClient2 aStream, IpcMsgPackage aAckMsgRequest)
        {
            try
            {
                // Exceptions thrown by subscribers are caught and logged here, so they do not
                // propagate back into PipeClient2.
                ReceiveMsgEvent?.Invoke(aAckMsgRequest);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("PipeClientTurbo.OnReceiveMsg exp: ", ex);
            }
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        /// <param name="aStream"></param>
        private void OnDisconnect(PipeClient2 aStream)
        {
            try
            {
                // Both pipes share this handler and aStream is ignored, so subscribers cannot tell
                // which pipe dropped.
                DisconnectEvent?.Invoke();
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("PipeClientTurbo.OnDisconnect exp: ", ex);
            }
        }

    }
}
