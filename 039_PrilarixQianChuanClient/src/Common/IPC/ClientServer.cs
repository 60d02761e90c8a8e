// Written for App.OnStartup ("runasadmin:" start: ClientServer._IpcSeverStart, false = exit): that start is
// the part's IPC start-up, Startup.IpcBootstrapper.Init (shell window, IPC client, start parameters),
// which answers false when the client must exit.
namespace Prilarix.QianChuan.Client.Common.IPC
{
    public static class ClientServer
    {
        public static bool _IpcSeverStart()
        {
            return Prilarix.QianChuan.Client.Startup.IpcBootstrapper.Init();
        }
    }
}
