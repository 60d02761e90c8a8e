/*
 * Groups the server-side request helpers into one object and creates one SoftRequest and one
 * AccRequest when it is constructed.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Control.IPC.Server
{
    public class IpcServerRequest
    {
        /// <summary>
        /// 软件对象请求类
        /// </summary>
        public SoftRequest Soft;

        /// <summary>
        /// 软件账号请求类
        /// </summary>
        public AccRequest Acc;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IpcServerRequest()
        {
            // Both fields are public and not readonly, so they can be replaced after construction.
            this.Soft = new SoftRequest();
            this.Acc = new AccRequest();
        }
    }
}
