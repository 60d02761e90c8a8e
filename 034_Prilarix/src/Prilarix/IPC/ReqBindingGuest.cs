using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Route marker: bind to the guest client (no body).
    /// </summary>
    [Serializable]
    public class ReqBindingGuest
    {
    }
}
