using System;
using System.Collections.Generic;

namespace Prilarix.IPC
{
    /// <summary>
    /// Asks whether an account of a platform is busy.
    /// </summary>
    [Serializable]
    public class ReqAccIsBusy
    {
        public int Platform { get; set; }
        public long AccID { get; set; }
    }
}
