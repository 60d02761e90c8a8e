using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Route marker: the native window was deactivated (no body).
    /// </summary>
    [Serializable]
    public class ReqDeactivated
    {
    }
}
