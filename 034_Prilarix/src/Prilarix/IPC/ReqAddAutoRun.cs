using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Asks to add an auto-run entry; no caller sets a field yet.
    /// </summary>
    [Serializable]
    public class ReqAddAutoRun
    {
    }
}
