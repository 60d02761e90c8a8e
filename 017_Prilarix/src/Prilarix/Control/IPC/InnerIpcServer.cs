/*
 * Keeps one process-wide named-pipe server and routes its events. Init builds the PipeServer on
 * first use, hooks the connect, disconnect and receive handlers, and then starts it unless it is
 * already started. Received packages go to the shared RecvEvent dispatcher. Client connect and
 * disconnect notifications are forwarded with their IpcClientInfo to the public events.
 * IpcInnerServerRequest sends through the same server via GetPipeServer.
 */
using System;
using Logging;

namespace Prilarix.Control.IPC
{
    public class InnerIpcServer
    {
        private static PipeServer mPipe;
        public static Action<IpcClientInfo> DisconnectedEvent;
        public static Action<IpcClientInfo> ConnectedEvent;
        public static IpcRecv RecvEvent = new IpcRecv();
        public static IpcInnerServerRequest Request = new IpcInnerServerRequest();

        private static String mServerName;

        internal static PipeServer GetPipeServer()
        {
            return mPipe;
        }

        internal static void SetPipeServer(PipeServer value)
        {
            mPipe = value;
        }

        public static Boolean Init(String aServerName)
        {
            try
            {
                // The name is stored on every call, but the pipe is built only once. A second Init
                // with another name therefore keeps serving under the first name.
                mServerName = aServerName;

                if (mPipe == null)
                {
                    mPipe = new PipeServer(mServerName);
                    mPipe.ConnectedEvent += _ConnectedEvent;
                    mPipe.DisconnectedEvent += _DisconnectedEvent;
                    mPipe.ReceiveMsgEvent += _ReceiveMsgEvent;
                    
                }

                if (mPipe.IsStarted()) return true;

                return mPipe.Start();
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(@"Init Error", ex);
                return false;
            }
        }


        /// <summary>
        /// Only the message package reaches RecvEvent; the sending client's info in arg1 is
        /// dropped. A missing or stopped server yields NotStart, and exceptions become a
        /// System.Error response rather than escaping to the pipe.
        /// </summary>
        private static IpcResponse _ReceiveMsgEvent(IpcClientInfo arg1, IpcMsgPackage arg2)
        {
            try
            {
                if (mPipe == null || !mPipe.IsStarted()) return IpcResponseLib.Server.NotStart;
                return RecvEvent.RecvEvent(arg2);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(@"_ReceiveMsgEvent Error", ex);
                return IpcResponseLib.System.Error;
            }
        }

        private static void _DisconnectedEvent(IpcClientInfo arg)
        {
            try
            {
                DisconnectedEvent?.Invoke(arg);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(@"_DisconnectedEvent Error", ex);
            }
        }


        private static void _ConnectedEvent(IpcClientInfo arg)
        {
            try
            {
                ConnectedEvent?.Invoke(arg);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(@"_ConnectedEvent Error", ex);
            }
        }
    }
}
