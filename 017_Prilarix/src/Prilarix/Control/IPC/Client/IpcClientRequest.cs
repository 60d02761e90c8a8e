/*
 * Holds three request objects in public fields, each created in the constructor so none starts out
 * null.
 */
using Prilarix.Common;
using Prilarix.IPC;

namespace Prilarix.Control.IPC.Client
{
    public class IpcClientRequest
    {
        public SoftRequest Soft;
        public AccRequest Acc;
        public EditRequest Edit;

        public IpcClientRequest()
        {
            Soft = new SoftRequest();
            Acc = new AccRequest();
            Edit = new EditRequest();
        }
    }
}
