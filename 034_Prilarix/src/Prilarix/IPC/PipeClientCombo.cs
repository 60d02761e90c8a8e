/*
 * Connects to a named-pipe server through a handshake and then two per-client channels. Connect
 * first reads a client pipe name assigned by the server over a short-lived pipe, then hosts a
 * server pipe under that name to receive messages and opens a client pipe to that name plus
 * "_test" to send them. Both ends are stored in one PipeMemoryPair, which IsConnected, SendMsg and
 * Close consult. Incoming messages, drops and failed reconnects are relayed through events. Public
 * methods catch and log exceptions; those returning bool return false instead of throwing.
 */
using Prilarix.IPC.Model;
using log4net;
using Logging;
using PipeAndMemoryClients;
using PipeClients;
using PipeMessaging;
using PipeServer2;
using PipeUtilities;
using System;
using System.Collections.Concurrent;
using System.IO.Pipes;

namespace Prilarix.IPC
{
    public class PipeClientCombo : IPipeClient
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
        /// 是否开启自动重连
        /// </summary>
        private bool AutoReconnect { get; set; }
        /// <summary>
        /// Outgoing pipe to "&lt;assigned name&gt;_test", wrapped by the PipeClient2 that SendMsg
        /// queues onto.
        /// </summary>
        private NamedPipeClientStream _clientStream;
        /// <summary>
        /// Pipe hosted under the assigned client name, on which the server's messages arrive.
        /// </summary>
        private NamedPipeServerStream _serverStream;
        /// <summary>
        /// Stays null until a handshake has returned a name, so IsConnected, SendMsg and Close all
        /// test it for null first.
        /// </summary>
        private PipeMemoryPair _ipcMessages;
        /// <summary>
        /// 接收到下位机消息的事件
        /// </summary>
        public event Action<Prilarix.IPC.Model.IpcMsgPackage> ReceiveMsgEvent;

        /// <summary>
        /// Raised both when the hosted connection drops and when the outgoing client fails to
        /// reconnect.
        /// </summary>
        public event Action DisconnectEvent;
        public event Action<string> HandshakeSuccessEvent;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="aServerPipeName">服务端管道名</param>
        public PipeClientCombo(string aServerPipeName, bool aAutoReconnect = false)
        {

            this.ServerPipeName = aServerPipeName;
            // Only used when Connect builds the PipeClient2 for the outgoing channel.
            this.AutoReconnect = aAutoReconnect;
        }

        public bool IsConnected()
        {
            try
            {
                if (_ipcMessages != null && _ipcMessages.AreConnected())
                {
                    return true;
                }
                else return false;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("IsConnected Exception!!!", ex);
                return false;
            }
        }
        /// <summary>
        /// 连接到服务端
        /// </summary>
        /// <returns></returns>
        public bool Connect(int aTimeout = -1)
        {
            try
            {
                // Handshake pipe to ServerPipeName on the local machine ("."); it only carries the
                // assigned name.
                var handshakeStream = PipeFactory.CreateClient(this.ServerPipeName, ".");
                if (handshakeStream == null)
                {
                    Log.GetLogger()
                        .GetLog()
                        .Error("PipeClient._pipeStream Null");
                    return false;
                }

                try
                {
                    // The same aTimeout is also given to the second connect below, so each connect
                    // waits up to the full timeout.
                    handshakeStream.Connect(aTimeout);
                }
                catch (Exception ex)
                {
                    Log.GetLogger()
                        .GetLog()
                        .Error("_clientStream.Connect Exception :", ex);
                    return false;
                }

                //获取为客户端自动分配的管道名称
                this.ClientPipeName = PipeMessenger.ReadText(handshakeStream);
                if (string.IsNullOrEmpty(this.ClientPipeName))
                {
                    Log.GetLogger().GetLog().Error("ClientPipeStream.PipeGetName Null");
                    return false;
                }

                // The pair is created only after the handshake pipe is closed, so earlier failures
                // leave _ipcMessages as it was.
                PipeFactory.ClosePipe(handshakeStream);//切断跟对端的连接
                this._ipcMessages = new PipeMemoryPair();
                // Handlers receive the assigned name before the per-client pipes exist.
                HandshakeSuccessEvent?.Invoke(this.ClientPipeName);

                this._serverStream = PipeFactory.CreateServer(string.Format(@"{0}", this.ClientPipeName));
                var serverGuardThread = new PipeConnection(_serverStream, this.ClientPipeName, true, false);
                // The callbacks must be set before Start so that no message or drop is missed.
                serverGuardThread.OnReceived = OnGuardThreadReceiveMessage;
                serverGuardThread.OnDisconnected = OnDisconnect;

                // On failure the pair already exists but holds no clients.
                if (!serverGuardThread.Start())
                {
                    Log.GetLogger().GetLog().Error("serverGuardThread.Start() false");
                    return false;
                }

                _ipcMessages.SetMemoryClient(serverGuardThread);

                // For an assigned name "abc" this connects to "abc_test".
                this._clientStream = PipeFactory.CreateClient(string.Format(@"{0}_test", this.ClientPipeName), ".");
                var testConnectionThread = new PipeClient2(_clientStream, ClientPipeName, false, true, AutoReconnect);
                testConnectionThread.ReconnectFailed = OnReconnectFailed;
                // On failure the pair has a receiving side but no pipe client, so SendMsg refuses
                // to send.
                if (testConnectionThread.Connect2(aTimeout) == false)
                {
                    Log.GetLogger().GetLog().Error("testConnectionThread.Connect(aTimeout) Failed ");
                    return false;
                }
                _ipcMessages.SetPipeClient(testConnectionThread);
                return true;
            }
            catch (Exception ex)
            {
                Log.GetLogger()
                    .GetLog()
                    .Error("PipeClient.Connect Exception :", ex);
                return false;
            }
        }
        /// <summary>
        /// 发送消息给服务端
        /// </summary>
        /// <param name="aMsg"></param>
        /// <returns></returns>
        public bool SendMsg(IpcMsgPackage aMsg)
        {
            try
            {
                // All three checks are needed: no pair, no client, or a client that is not usable
                // each mean the message cannot be sent.
                if (_ipcMessages == null || _ipcMessages.GetPipeClient() == null || !_ipcMessages.GetPipeClient().IsUsable())
                {
                    Log.GetLogger().GetLog().Error($"SendMsg Failed Disconnected");
                    return false;
                }

                if (aMsg == null || aMsg.Head == null)
                {
                    Log.GetLogger().GetLog().Error($"SendMsg Failed Msg null");
                    return false;
                }
                // The result reports whether the message was queued, not whether the server
                // received it.
                return _ipcMessages.GetPipeClient().Enqueue(aMsg);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("SendMsg", ex);
                return false;
            }
        }

        public void Close()
        {
            try
            {
                // Calling Close before a successful handshake does nothing.
                if (_ipcMessages == null) return;
                _ipcMessages.CloseAll();
            }
            catch (Exception ex)
            {
                Log.GetLogger()
                    .GetLog()
                    .Error($"IpcMessages.ShutDown Exception", ex);
            }
        }



        /// <summary>
        /// Subscriber exceptions are caught here so that they do not propagate into the
        /// PipeConnection's receive loop.
        /// </summary>
        private void OnGuardThreadReceiveMessage(PipeConnection o, Prilarix.IPC.Model.IpcMsgPackage s)
        {
            try
            {
                this.ReceiveMsgEvent?.Invoke(s);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("Invoke ReceiveMsg Exception", ex);
            }
        }
        private void OnDisconnect(PipeConnection o)
        {
            try
            {
                this.DisconnectEvent?.Invoke();
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("OnDisconnect Event Error", ex);
            }
        }
        /// <summary>
        /// Reported to subscribers as an ordinary disconnect, the same as OnDisconnect.
        /// </summary>
        private void OnReconnectFailed(PipeClient2 o)
        {
            try
            {
                this.DisconnectEvent?.Invoke();
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error("OnDisconnect Event Error", ex);
            }
        }


    }
}
