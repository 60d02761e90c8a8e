using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Reply to a clipboard read; no caller reads a field yet.
    /// </summary>
    [Serializable]
    public class ResGetCopy
    {
    }
}
