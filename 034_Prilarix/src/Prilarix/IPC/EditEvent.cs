using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Handlers for the clipboard messages that IpcRecv dispatches; an unset handler is skipped.
    /// </summary>
    public class EditEvent
    {
        public Func<IpcReqHead, IpcResult<ResGetCopy>> GetCopy { get; set; }
        public Action<IpcReqHead, ReqSetCopy> SetCopy { get; set; }
    }
}
