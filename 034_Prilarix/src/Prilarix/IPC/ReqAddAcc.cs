using System;
using System.Collections.Generic;

namespace Prilarix.IPC
{
    /// <summary>
    /// Tells the app that an account was added; Acc is the account as JSON text.
    /// </summary>
    [Serializable]
    public class ReqAddAcc
    {
        public string Acc { get; set; }
    }
}
