using System;
using System.Collections.Generic;

namespace Prilarix.IPC
{
    /// <summary>
    /// Reply to ReqAccIsBusy.
    /// </summary>
    [Serializable]
    public class ResAccIsBusy
    {
        public bool Busy { get; set; }
    }
}
