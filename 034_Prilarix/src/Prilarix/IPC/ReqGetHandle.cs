using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Route marker: ask for the app window handle (no body).
    /// </summary>
    [Serializable]
    public class ReqGetHandle
    {
    }
}
