/*
 * Remoting object that forwards calls into the registry: Invoke waits for and returns the Result,
 * while BeginInvoke queues the call and returns without one.
 */
using IpcDispatch;

namespace Prilarix.Common.Ipcc
{
    [System.Serializable]
    public class Remote : System.MarshalByRefObject
    {
        public void BeginInvoke(IpcEndpoint source, IpcEndpoint target, string controller, string jsonData)
        {
            IpcRegistry.QueueInvoke(source, target, controller, jsonData);
        }

        public Result Invoke(IpcEndpoint source, IpcEndpoint target, string controller, string jsonData)
        {
            return IpcRegistry.Dispatch(source, target, controller, jsonData);
        }
    }
}
