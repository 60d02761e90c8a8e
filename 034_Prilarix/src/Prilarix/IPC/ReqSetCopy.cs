using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Clipboard write request; no caller sets a field yet.
    /// </summary>
    [Serializable]
    public class ReqSetCopy
    {
    }
}
