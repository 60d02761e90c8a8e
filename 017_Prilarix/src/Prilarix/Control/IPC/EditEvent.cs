using System;
using Prilarix.IPC;

namespace Prilarix.Control.IPC
{
    /// <summary>
    /// The editor callbacks IpcRecv calls (copy buffer); an unset callback is skipped.
    /// </summary>
    public class EditEvent
    {
        public Func<IpcReqHead, IpcResult<ResGetCopy>> GetCopy { get; set; }
        public Action<IpcReqHead, ReqSetCopy> SetCopy { get; set; }
    }
}
