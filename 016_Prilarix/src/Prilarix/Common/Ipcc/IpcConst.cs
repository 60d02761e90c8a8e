namespace Prilarix.Common.Ipcc
{
    /// <summary>
    /// Names of the .NET Remoting IPC channels: the endpoints of the programs that talk over them,
    /// the server (port) name a server registers, and the URL a client reaches it by. Server and
    /// client both take their names from here, so they always match.
    /// </summary>
    public static class IpcConst
    {
        public static class App
        {
            /// <summary> The task-progress host (IpcProgress). </summary>
            public static readonly IpcEndpoint Progress = new IpcEndpoint("Prilarix.Progress", "Progress.rem");

            /// <summary> The local data service (Prilarix.Data.V3.Config). </summary>
            public static readonly IpcEndpoint DataV3 = new IpcEndpoint("Prilarix.DataV3", "DataV3.rem");
        }

        /// <summary>
        /// The port name: the program's name, and its instance id where it has one.
        /// </summary>
        public static string GetIpcServerName(IpcEndpoint ipc)
        {
            return string.IsNullOrEmpty(ipc.UniqueId) ? ipc.AppName : ipc.AppName + "." + ipc.UniqueId;
        }

        /// <summary>
        /// ipc://port/object, as Activator.GetObject takes it.
        /// </summary>
        public static string GetIpcRemoteUrl(IpcEndpoint ipc)
        {
            return "ipc://" + GetIpcServerName(ipc) + "/" + ipc.Remote;
        }
    }
}
