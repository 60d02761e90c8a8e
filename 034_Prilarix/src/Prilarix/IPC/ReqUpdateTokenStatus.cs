using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Tells the shell that an account's token state changed; no caller sets a field yet.
    /// </summary>
    [Serializable]
    public class ReqUpdateTokenStatus
    {
    }
}
