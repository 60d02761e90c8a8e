using System;

namespace Prilarix.Common.Ipcc
{
    /// <summary>
    /// Sends a call to another program's Remote object without waiting for its answer.
    /// </summary>
    public static class Client
    {
        public static void Remote(IpcEndpoint source, IpcEndpoint target, string controller, object data)
        {
            var remote = (Remote)Activator.GetObject(typeof(Remote), IpcConst.GetIpcRemoteUrl(target));
            remote.BeginInvoke(source, target, controller, MyJson.SerializeObject(data));
        }
    }
}
