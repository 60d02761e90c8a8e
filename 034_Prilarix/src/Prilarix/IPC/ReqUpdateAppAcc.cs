using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Tells the shell that the app's account changed; no caller sets a field yet.
    /// </summary>
    [Serializable]
    public class ReqUpdateAppAcc
    {
    }
}
