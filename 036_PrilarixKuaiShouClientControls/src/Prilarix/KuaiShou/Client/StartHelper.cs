// Written for App.OnStartup ("--livetool" start: StartHelper.StartLiveTool, false = exit and restart the
// shell): the live-tool start is the part's IPC start-up, ClientStartup.ClientInit.Init (shell window,
// IPC client, start parameters, login), which answers false when the client must exit.
namespace Prilarix.KuaiShou.Client
{
    public static class StartHelper
    {
        public static bool StartLiveTool()
        {
            return ClientStartup.ClientInit.Init();
        }
    }
}
