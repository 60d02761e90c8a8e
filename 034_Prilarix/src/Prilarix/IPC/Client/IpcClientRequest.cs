/*
 * Groups the request wrappers so callers reach them through one object, for example Acc.AddAcc;
 * the constructor creates each of them once.
 */
namespace Prilarix.IPC.Client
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
