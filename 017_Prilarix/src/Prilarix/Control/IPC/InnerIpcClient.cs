/*
 * Keeps one process-wide named-pipe client and routes its traffic. Init builds the PipeClient on
 * first use, hooks its disconnect and receive events, and then connects unless it is already
 * connected. Incoming messages go through _ReceiveMsgEvent to the shared RecvEvent dispatcher, and
 * disconnects are passed on to the public DisconnectedEvent. IpcInnerClientRequest reaches the
 * same pipe through GetPipeClient, so Init must succeed before its requests can go out.
 */
using System;
using Logging;

namespace Prilarix.Control.IPC
{
    public class InnerIpcClient
    {
        private static PipeClient mPipe;

        public static Action DisconnectedEvent;
        public static IpcRecv RecvEvent = new IpcRecv();
        public static IpcInnerClientRequest Request = new IpcInnerClientRequest();

        internal static PipeClient GetPipeClient()
        {
            return mPipe;
        }

        internal static void SetPipeClient(PipeClient value)
        {
            mPipe = value;
        }

        /// <summary>
        /// aAutoReconnect and aPulse only take effect on the call that creates the pipe. Later
        /// calls reuse that pipe and only retry Connect(aTimeout) when it is not connected. Any
        /// exception is logged and reported as false.
        /// </summary>
        public static Boolean Init(String aServerName, Boolean aAutoReconnect = false, Boolean aPulse = true, int aTimeout = 300000)
        {
            try
            {
                if (mPipe == null)
                {
                    mPipe = new PipeClient(aServerName, aAutoReconnect, aPulse);
                    mPipe.DisconnectedEvent += _DisconnectedEvent;
                    mPipe.ReceiveMsgEvent += _ReceiveMsgEvent;
                }

                if (mPipe.IsConnected()) return true;

                return mPipe.Connect(aTimeout);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(@"Init Error", ex);
                return false;
            }
        }

        private static IpcResponse _ReceiveMsgEvent(IpcMsgPackage arg)
        {
            try
            {
                // A missing or disconnected pipe answers NotConnect without touching RecvEvent,
                // and any exception from the dispatcher is logged and returned as a System.Error
                // response instead of escaping to the pipe.
                if (mPipe == null || !mPipe.IsConnected()) return IpcResponseLib.Client.NotConnect;
                return RecvEvent.RecvEvent(arg);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(@"_ReceiveMsgEvent Error", ex);
                return IpcResponseLib.System.Error;
            }
        }

        private static void _DisconnectedEvent()
        {
            try
            {
                DisconnectedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(@"_DisconnectedEvent Error", ex);
            }
        }
    }
}
