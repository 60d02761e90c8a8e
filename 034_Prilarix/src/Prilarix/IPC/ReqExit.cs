using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Route marker: exit the app (no body).
    /// </summary>
    [Serializable]
    public class ReqExit
    {
    }
}
