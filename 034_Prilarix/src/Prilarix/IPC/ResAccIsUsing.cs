using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Reply to ReqAccIsUsing; no caller reads a field yet.
    /// </summary>
    [Serializable]
    public class ResAccIsUsing
    {
    }
}
