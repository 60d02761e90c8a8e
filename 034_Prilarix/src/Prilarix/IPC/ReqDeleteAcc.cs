using System;
using System.Collections.Generic;

namespace Prilarix.IPC
{
    /// <summary>
    /// Tells the app that accounts of one platform were deleted.
    /// </summary>
    [Serializable]
    public class ReqDeleteAcc
    {
        public int Platform { get; set; }
        public List<long> AccIDs { get; set; }
    }
}
