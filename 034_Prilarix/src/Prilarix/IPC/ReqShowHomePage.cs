using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Route marker: open the home page (no body).
    /// </summary>
    [Serializable]
    public class ReqShowHomePage
    {
    }
}
