using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Hands account data to the shell; no caller sets a field yet.
    /// </summary>
    [Serializable]
    public class ReqAccWrite
    {
    }
}
