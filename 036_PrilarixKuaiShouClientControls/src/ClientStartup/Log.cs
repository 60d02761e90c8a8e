// Written for the KuaiShou client (ClientStartup.ClientInit, its IPC handlers, Common/RegionsManager,
// ClientIpc/ipcsoft), which log through Prilarix.Control.Log.Log.Instance.Error(message[, exception]):
// one log4net logger, made by the project's own MyLogBase.
using log4net;
using Prilarix.Common;

namespace Prilarix.Control.Log
{
    public static class Log
    {
        public static readonly ILog Instance = MyLogBase.GetILog(typeof(Log).ToString(), "Prilarix.KuaiShou.Client");
    }
}
