using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Handlers for the account messages that IpcRecv dispatches; an unset handler is skipped.
    /// </summary>
    public class AccEvent
    {
        public Func<IpcReqHead, ReqAccIsBusy, IpcResult<ResAccIsBusy>> AccIsBusy { get; set; }
        public Func<IpcReqHead, ReqAccIsUsing, IpcResult<ResAccIsUsing>> AccIsUsing { get; set; }
        public Func<IpcReqHead, ReqGetAccList, IpcResult<ResGetAccList>> GetAccList { get; set; }
        public Action<IpcReqHead, ReqAddAcc> AddAcc { get; set; }
        public Action<IpcReqHead, ReqAddAgent> AddAgent { get; set; }
        public Action<IpcReqHead, ReqDeleteAcc> DeleteAcc { get; set; }
        public Action<IpcReqHead, ReqUpdateTokenStatus> UpdateTokenStatus { get; set; }
        public Action<IpcReqHead, ReqAccWrite> AccWrite { get; set; }
    }
}
