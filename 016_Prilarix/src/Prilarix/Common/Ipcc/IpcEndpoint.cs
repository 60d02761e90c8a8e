/*
 * Names one IPC endpoint by application name, optional unique id and remote object name, all set
 * only in the constructor; Url is derived again on each read.
 */
namespace Prilarix.Common.Ipcc
{
    [System.Serializable]
    public class IpcEndpoint
    {
        public IpcEndpoint(string appName, string remote, string uniqueId = null)
        {
            this.Remote = remote;
            this.AppName = appName;
            this.UniqueId = uniqueId;
        }

        public string AppName { get; private set; }

        public string UniqueId { get; private set; }

        public string Remote { get; private set; }

        public string Url => IpcConst.GetIpcRemoteUrl(this);
    }
}
