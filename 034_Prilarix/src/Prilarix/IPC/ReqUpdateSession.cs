using System;
using System.Collections.Generic;

namespace Prilarix.IPC
{
    /// <summary>
    /// Hands the app a renewed session; Session is the session as JSON text.
    /// </summary>
    [Serializable]
    public class ReqUpdateSession
    {
        public string Session { get; set; }
    }
}
