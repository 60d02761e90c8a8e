using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Asks to add a startup entry; no caller sets a field yet.
    /// </summary>
    [Serializable]
    public class ReqAddStartup
    {
    }
}
