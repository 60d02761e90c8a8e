using System;
using System.Collections.Generic;

namespace Prilarix.IPC
{
    /// <summary>
    /// Sets the app window's state (the int value of a WindowState).
    /// </summary>
    [Serializable]
    public class ReqStateChanged
    {
        public int State { get; set; }
    }
}
