using System;
using Prilarix.IPC;

namespace Prilarix.Control.IPC
{
    /// <summary>
    /// The account callbacks IpcRecv calls, one per route; an unset callback is skipped.
    /// </summary>
    public class AccEvent
    {
        public Func<IpcReqHead, ReqAccIsBusy, IpcResult<ResAccIsBusy>> AccIsBusy { get; set; }
        public Func<IpcReqHead, ReqAccIsUsing, IpcResult<ResAccIsUsing>> AccIsUsing { get; set; }
        public Func<IpcReqHead, ReqGetAccList, IpcResult<ResGetAccList>> GetAccList { get; set; }
        public Action<IpcReqHead, ReqAddAcc> AddAcc { get; set; }
        public Action<IpcReqHead, ReqAddAcc> AddAccs { get; set; }
        public Action<IpcReqHead, ReqAddAgent> AddAgent { get; set; }
        public Action<IpcReqHead, ReqDeleteAcc> DeleteAcc { get; set; }
        public Action<IpcReqHead, ReqUpdateTokenStatus> UpdateTokenStatus { get; set; }
        public Action<IpcReqHead, ReqAccWrite> AccWrite { get; set; }
    }
}
