/*
 * Connects to a server over named pipes in two stages: it opens the server's pipe, reads a
 * handshake text naming a per-client pipe, closes the server pipe, then opens that client pipe and
 * wraps it in a PipeClient2. PipeClient2 carries outgoing messages through Enqueue and reports
 * incoming messages and reconnect failures through callbacks, which this class re-raises as
 * ReceiveMsgEvent and DisconnectEvent. Connect must succeed before SendMsg can return true.
 * IsConnected, Connect, SendMsg and Close catch and log exceptions instead of throwing, returning
 * false where they return a value.
 */
using System;
using System.IO.Pipes;
using Prilarix.IPC.Model;
using Logging;
using PipeMessaging;
using PipeUtilities;
using PipeClients;

namespace Prilarix.IPC
{
    // PipeClient单体类，用于与服务器通信
    public class PipeClientSingle : IPipeClient
    {
        /// <summary>
        /// Set by the constructor and read only by Connect for the handshake stage.
        /// </summary>
        string _ServerPipeName = null;
        public string ServerPipeName { get => _ServerPipeName; set => _ServerPipeName = value; }

        /// <summary>
        /// Null until Connect reads it from the handshake.
        /// </summary>
        string _ClientPipeName = null;
        public string ClientPipeName { get => _ClientPipeName; set => _ClientPipeName = value; }

        /// <summary>
        /// Only stored and handed to PipeClient2 as its last constructor argument.
        /// </summary>
        private bool _mAutoReconnect = false;

        private NamedPipeClientStream _mClientPipeStream = null;

        // 客户端读写类
        private PipeClient2 _mPipeReadWrite = null;

        public event Action<IpcMsgPackage> ReceiveMsgEvent;
        public event Action DisconnectEvent;
        /// <summary>
        /// Raised with the client pipe name after the handshake, before the client pipe is opened,
        /// so subscribers get the name even if the later steps fail.
        /// </summary>
        public event Action<string> HandshakeSuccessEvent;

        public PipeClientSingle(string aServerPipeName, bool aAutoReconnect = false)
        {
             {
                     ServerPipeName = aServerPipeName;
                     _mAutoReconnect = aAutoReconnect;
                 }
        }

        /// <summary>
        /// Returns false before Connect has built a PipeClient2, when it reports itself unusable,
        /// or when the check throws.
        /// </summary>
        public bool IsConnected()
        {
            try
            {
                if (_mPipeReadWrite != null && _mPipeReadWrite.IsUsable())
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("IsConnected检查Pipe是否连接异常：", ex);
                return false;
            }
        }

        // 连接服务端
        public bool Connect(int aTimeout = -1)
        {
            try
            {
                var serverStream = PipeFactory.CreateClient(
                    ServerPipeName,
                    ".");
                if (serverStream == null)
                {
                    Log.GetLogger().GetLog().Error("连接服务器失败，无法连接serverStreamName");
                    return false;
                }

                try
                {
                    // Any failure, including a timeout, is logged and ends Connect with false.
                    serverStream.Connect(aTimeout);
                }
                catch (Exception ex)
                {
                    Log.GetLogger().GetLog().Error("连接服务器连接超时，可能服务端未启动", ex);
                    return false;
                }

                // The first text the server sends is the name of this client's own pipe; null or
                // empty ends Connect with false.
                ClientPipeName = PipeMessenger.ReadText(serverStream);
                if (string.IsNullOrEmpty(ClientPipeName))
                {
                    Log.GetLogger().GetLog().Error("连接服务器失败，握手信息获取失败");
                    return false;
                }

                // The server pipe is used only for the handshake and is closed once the name is
                // read.
                PipeFactory.ClosePipe(serverStream);
                HandshakeSuccessEvent?.Invoke(ClientPipeName);

                _mClientPipeStream = PipeFactory.CreateClient(ClientPipeName, ".");

                _mPipeReadWrite = new PipeClient2(_mClientPipeStream, ClientPipeName, true,
                    true, _mAutoReconnect);

                // Both callbacks are assigned before Connect2 is called.
                _mPipeReadWrite.ReconnectFailed = (self) =>
                {
                    OnPipeDisconnectEvent(self);
                };
                _mPipeReadWrite.MessageReceived = (self, msg) =>
                {
                    OnReceiveMsg(self, msg);
                };
                // The same aTimeout is reused for the second connection.
                if (_mPipeReadWrite.Connect2(aTimeout) == false)
                {
                    Log.GetLogger().GetLog().Error("mPipeReadWrite.Connect Fail");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("连接服务端异常：", ex);
                return false;
            }
        }

        // 发送数据, msg should be IpcMsg
        public bool SendMsg(IpcMsgPackage aMsg)
        {
            try
            {
                // A missing or unusable pipe is rejected before the message is checked.
                if (_mPipeReadWrite == null || _mPipeReadWrite.IsUsable() == false)
                {
                    Log.GetLogger().GetLog().Error("发送异常：Pipe未连接");
                    return false;
                }
                // A message with a null Head is rejected just like a null message.
                if (aMsg == null || aMsg.Head == null)
                {
                    Log.GetLogger().GetLog().Error("发送数据异常：aMsg为null");
                    return false;
                }

                return _mPipeReadWrite.Enqueue(aMsg);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("发送异常：", ex);
                return false;
            }
        }

        // 关闭Pipe
        public void Close()
        {
            try
            {
                // Close before any Connect does nothing; the field is not cleared afterward.
                if (_mPipeReadWrite == null)
                {
                    return;
                }

                _mPipeReadWrite.Close();
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("关闭异常：", ex);
            }
        }

        // 收到消息
        private void OnReceiveMsg(PipeClient2 aPipeRw, IpcMsgPackage aMsg)
        {
            try
            {
                ReceiveMsgEvent?.Invoke(aMsg);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("Client收到服务器Pipe消息异常", ex);
            }
        }

        // 断开连接
        private void OnPipeDisconnectEvent(PipeClient2 aPipeRw)
        {
            try
            {
                DisconnectEvent?.Invoke();
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("断开Pipe处理异常", ex);
            }
        }
    }
}
