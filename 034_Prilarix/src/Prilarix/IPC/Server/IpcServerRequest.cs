/*
 * Groups one SoftRequest and one AccRequest, created in the constructor, so callers reach
 * server-side requests through Soft and Acc.
 */
using System.IO.Pipes;
using Prilarix.IPC.Enums;

namespace Prilarix.IPC.Server
{
    public class IpcServerRequest
    {
        public SoftRequest Soft;
        public AccRequest Acc;

        public IpcServerRequest()
        {
            Soft = new SoftRequest();
            Acc = new AccRequest();
        }
    }
}
