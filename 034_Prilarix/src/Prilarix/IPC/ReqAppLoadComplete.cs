using System;
using System.Collections.Generic;

namespace Prilarix.IPC
{
    /// <summary>
    /// Tells the shell that the app has loaded; Handle is the main window handle as text.
    /// </summary>
    [Serializable]
    public class ReqAppLoadComplete
    {
        public string Handle { get; set; }
        public bool Result { get; set; }
    }
}
