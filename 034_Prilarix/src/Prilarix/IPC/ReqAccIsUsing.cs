using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Asks whether an account is in use; no caller reads a field yet.
    /// </summary>
    [Serializable]
    public class ReqAccIsUsing
    {
    }
}
