// Written for the KuaiShou client (ClientStartup.ClientInit, its IPC handlers, Common/RegionsManager,
// ClientIpc/ipcsoft), which log through Prilarix.Control.Log.Log.Instance.Error(message[, exception]):
// the client's shared logger, Program.logger.
using log4net;

namespace Prilarix.Control.Log
{
    public static class Log
    {
        public static readonly ILog Instance = Prilarix.KuaiShou.Client.Program.logger;
    }
}
