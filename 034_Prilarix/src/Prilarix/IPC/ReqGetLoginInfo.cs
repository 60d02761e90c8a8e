using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Route marker: ask for the login details (no body).
    /// </summary>
    [Serializable]
    public class ReqGetLoginInfo
    {
    }
}
