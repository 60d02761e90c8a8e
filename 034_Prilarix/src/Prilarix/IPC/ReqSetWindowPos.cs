using System;
using System.Collections.Generic;

namespace Prilarix.IPC
{
    /// <summary>
    /// Places the app's main window.
    /// </summary>
    [Serializable]
    public class ReqSetWindowPos
    {
        public double Left { get; set; }
        public double Top { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }
}
