using System;
using Prilarix.IPC.Model;
using Prilarix.IPC.Server;

namespace Prilarix.IPC
{
    /// <summary>
    /// The data IPC server of the shell (IpcConfig.V2.DataServerName), built like InnerIpcServer:
    /// one PipeServer whose incoming messages go to RecvEvent; Request sends to a client by pid.
    /// </summary>
    public class IpcServer
    {
        static PipeServer Server;

        public static bool IsInited { get; set; } = false;

        public static Action<IpcClientInfo> ConnectedEvent;

        public static Action<IpcClientInfo> DisconnectedEvent;

        public static IpcRecv RecvEvent = new IpcRecv();

        public static IpcServerRequest Request = new IpcServerRequest();

        internal static PipeServer GetInstance()
        {
            return Server;
        }

        public static bool Init(string aServerName)
        {
            try
            {
                IsInited = true;
                if (Server == null)
                {
                    Server = new PipeServer(aServerName);
                    Server.ConnectedEvent += o => ConnectedEvent?.Invoke(o);
                    Server.DisconnectedEvent += o => DisconnectedEvent?.Invoke(o);
                    Server.ReceiveMsgEvent += (o, s) =>
                    {
                        if (Server == null || !Server.IsStarted()) return IpcResponseLib.Server.NotStart;
                        return RecvEvent.RecvEvent(s);
                    };
                }

                if (Server.IsStarted()) return true;

                return Server.Start();
            }
            catch (Exception ex)
            {
                Logging.Log.GetLogger().GetLog().Error(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return false;
            }
        }
    }
}
