using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Route marker: go to the guest window (no body).
    /// </summary>
    [Serializable]
    public class ReqGotoWindow
    {
    }
}
