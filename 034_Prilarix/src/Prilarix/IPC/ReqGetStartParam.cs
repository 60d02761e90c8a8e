using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Route marker: ask for the start parameters (no body).
    /// </summary>
    [Serializable]
    public class ReqGetStartParam
    {
    }
}
