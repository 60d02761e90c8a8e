/*
 * Connects to a server over named pipes in three steps and then passes messages both ways. Connect
 * first opens a handshake pipe to ServerPipeName and reads a per-client name from it. It then
 * opens a pipe server for messages coming in, under a name built from that client name, and a pipe
 * client for messages going out, under a second name built the same way. Both channels are stored
 * in one MixedPipeClient. SendMsg writes on the outgoing channel, incoming messages are raised as
 * ReceiveMsgEvent, and a drop on either channel raises DisconnectEvent.
 */
using System;
using System.IO.Pipes;
using System.Threading;

using Channels;
using Ipc.Pipes;
using Ipc.Mixed;
using Native;
using PipeTransport;
using Logging;
namespace Prilarix.Control.IPC
{
    // 客戶端的管道通信通道，最終目的是包含一个client courier channel以及command channel
    public class PipeClientCombo : IPipeClient
    {
        public string ServerPipeName { get; set; }
        public string ClientPipeName { get; set; }
        /// <summary>
        /// Passed to the outgoing PipeClient2 when Connect creates it. It is not used anywhere else
        /// here.
        /// </summary>
        private bool _autoReconnect;

        private NamedPipeClientStream _clientStream;
        private NamedPipeServerStream _serverStream;
        /// <summary>
        /// Created partway through Connect, before either channel is attached. A Connect that fails
        /// after that point leaves it non-null but only partly set up.
        /// </summary>
        private MixedPipeClient _courierChannel;

        public event Action<IpcMsgPackage> ReceiveMsgEvent;
        public event Action DisconnectEvent;
        public event Action<string> HandshakeSuccessEvent;

        public PipeClientCombo(string aServerPipeName, bool aAutoReconnect = false)
        {
            ServerPipeName = aServerPipeName;
            _autoReconnect = aAutoReconnect;
        }

        public bool IsConnected()
        {
            try
            {
                // Readiness is left to MixedPipeClient. An exception thrown while checking is
                // logged and reported as not connected.
                return _courierChannel != null && _courierChannel.IsReady();
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(LogLang.PipeClientCombo_IsConnected_Excption_Happened, ex);
                return false;
            }
        }

        /// <summary>
        /// The same timeout is applied twice, once to the handshake connect and once to the
        /// outgoing channel's Connect2. The whole call can therefore wait up to twice aTimeout.
        /// Every failure is logged and returns false rather than throwing.
        /// </summary>
        public bool Connect(int aTimeout = Timeout.Infinite)
        {
            try
            {
                var handshakeStream = PipeFactory.CreateClientStream(ServerPipeName, Lang.Server);
                if (handshakeStream == null)
                {
                    LogRegistry.SecondaryLog.Error(LogLang.PipeClientCombo_Connect_Create_Client_Pipe_Failed);
                    return false;
                }
                try
                {
                    handshakeStream.Connect(aTimeout);
                }
                catch (Exception taskEx)
                {
                    LogRegistry.SecondaryLog.Error(LogLang.PipeClientCombo_Connect_Connect_Failed, taskEx);
                    return false;
                }

                // The server's first and only use of the handshake pipe is to send this per-client
                // name. A null or empty reply ends Connect, since the two pipe names below are
                // built from it.
                ClientPipeName = PipeHelper.ReadString(handshakeStream);
                if (string.IsNullOrEmpty(ClientPipeName))
                {
                    LogRegistry.SecondaryLog.Error(LogLang.PipeClientCombo_Connect_Get_Client_Pipe_Name_From_Server_Failed);
                    return false;
                }

                PipeFactory.CloseStream(handshakeStream);

                _courierChannel = new MixedPipeClient();
                // Subscribers see the client name before either pipe exists. This is the earliest
                // point at which they can use it.
                HandshakeSuccessEvent?.Invoke(ClientPipeName);
                // This side acts as the pipe server here, so the peer has to connect to a name
                // built from ClientPipeName.
                _serverStream = PipeFactory.CreateServerStream(string.Format(LogLang.PipeClientCombo_Connect_Create_Signal_Pipe, ClientPipeName));
                var responsePackChannel = new PipeServerChannel(_serverStream, ClientPipeName, true, false);
                responsePackChannel.Disconnected = OnClientCallBackDefaultCloseEvent;
                responsePackChannel.MessageReceived = OnRecieveMsgFromClientCallBack;
                // The incoming channel is connected and stored as secondary before the outgoing
                // one is opened.
                if (!responsePackChannel.Connect())
                {
                    LogRegistry.SecondaryLog.Error(LogLang.PipeClientCombo_Connect_Start_Result_Channel_Failed);
                    return false;
                }
                _courierChannel.SetSecondary(responsePackChannel);
                _clientStream = PipeFactory.CreateClientStream(string.Format(LogLang.PipeClientCombo_Connect_Create_Courier_Pipe, ClientPipeName), Lang.Server);
                var pipeMsgChannel = new PipeClient2(_clientStream, ClientPipeName, false, true, _autoReconnect);
                pipeMsgChannel.OnDisconnected = OnClientDisconnectedEvent;
                if (!pipeMsgChannel.Connect2(aTimeout))
                {
                    LogRegistry.SecondaryLog.Error(LogLang.PipeClientCombo_Connect_Open_Courier_Pipe_Failed);
                    return false;
                }
                // The outgoing channel becomes primary. SendMsg only ever writes through the
                // primary channel.
                _courierChannel.SetPrimary(pipeMsgChannel);
                return true;
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(LogLang.PipeClientCombo_Connect_Excption_Happened, ex);
                return false;
            }
        }
public bool SendMsg(IpcMsgPackage aMsg)
        {
            try
            {
                // A missing or disconnected primary channel is refused before the message itself
                // is checked.
                if (_courierChannel == null || _courierChannel.GetPrimary() == null
                    || !_courierChannel.GetPrimary().IsConnected())
                {
                    LogRegistry.SecondaryLog.Error(LogLang.PipeClientCombo_SendMsg_Client_Not_Connected);
                    return false;
                }
                // A message with no Head is rejected before it reaches the pipe.
                if (aMsg == null || aMsg.Head == null)
                {
                    LogRegistry.SecondaryLog.Error(LogLang.PipeClientCombo_SendMsg_Invalid_Pack);
                    return false;
                }
                return _courierChannel.GetPrimary().Send(aMsg);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(LogLang.PipeClientCombo_SendMsg_Exception_Happend, ex);
                return false;
            }
        }

        public void Close()
        {
            try
            {
                // Close does nothing if Connect never got as far as creating the courier channel.
                if (_courierChannel == null)
                    return;
                _courierChannel.Close();
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(LogLang.PipeClientCombo_Close_Excption_Happened, ex);
            }
        }

        private void OnRecieveMsgFromClientCallBack(PipeServerChannel aIChannel, IpcMsgPackage aIpcMsg)
        {
            try
            {
                // Exceptions thrown by subscribers are caught and logged here, so they do not
                // propagate into the incoming channel's callback.
                ReceiveMsgEvent?.Invoke(aIpcMsg);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(LogLang.PipeClientCombo_OnRecieveMsgFromClientCallBack_Excption_Happened, ex);
            }
        }

        /// <summary>
        /// This handler and OnClientCallBackDefaultCloseEvent both raise the same DisconnectEvent.
        /// A subscriber may therefore be notified once for each channel that drops.
        /// </summary>
        private void OnClientDisconnectedEvent(PipeClient2 aPipeChannel)
        {
            try
            {
                DisconnectEvent?.Invoke();
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(LogLang.PipeClientCombo_OnClientStateChangedEvent_Excption_Happened, ex);
            }
        }

        private void OnClientCallBackDefaultCloseEvent(PipeServerChannel aPipeChannel)
        {
            try
            {
                DisconnectEvent?.Invoke();
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(LogLang.PipeClientCombo_OnClientStateChangedEvent_Excption_Happened, ex);
            }
        }
    }
}
