using System;
using System.Collections.Generic;

namespace Prilarix.IPC
{
    /// <summary>
    /// Reply to ReqGetAccList; AccountList is the list as JSON text.
    /// </summary>
    [Serializable]
    public class ResGetAccList
    {
        public string AccountList { get; set; }
    }
}
