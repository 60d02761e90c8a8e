using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Route marker: read the shared clipboard (no body).
    /// </summary>
    [Serializable]
    public class ReqGetCopy
    {
    }
}
