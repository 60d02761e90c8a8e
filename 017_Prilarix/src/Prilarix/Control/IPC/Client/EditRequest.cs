namespace Prilarix.Control.IPC.Client
{
    /// <summary>
    /// Editor requests from this software to the host. IpcClientRequest creates it; no caller
    /// sends an editor request through it yet, so it has no members.
    /// </summary>
    public class EditRequest
    {
    }
}
