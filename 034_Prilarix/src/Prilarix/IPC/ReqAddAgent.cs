using System;
using System.Collections.Generic;

namespace Prilarix.IPC
{
    /// <summary>
    /// Tells the app that agent accounts were added; AccountList is the list as JSON text.
    /// </summary>
    [Serializable]
    public class ReqAddAgent
    {
        public string AccountList { get; set; }
    }
}
