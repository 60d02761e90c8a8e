using System;
using System.Collections.Generic;

namespace Prilarix.IPC
{
    /// <summary>
    /// Asks for the account list of a platform.
    /// </summary>
    [Serializable]
    public class ReqGetAccList
    {
        public int Platform { get; set; }
    }
}
