using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// What a request handler learns about the sender: the process id from the message head.
    /// </summary>
    [Serializable]
    public class IpcReqHead
    {
        public int Pid { get; set; }
    }
}
