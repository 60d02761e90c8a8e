using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Route marker: open the account page (no body).
    /// </summary>
    [Serializable]
    public class ReqShowAccPage
    {
    }
}
