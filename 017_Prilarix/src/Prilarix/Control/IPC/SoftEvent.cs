using System;
using Prilarix.IPC;

namespace Prilarix.Control.IPC
{
    /// <summary>
    /// The application callbacks IpcRecv calls, one per route; an unset callback is skipped.
    /// </summary>
    public class SoftEvent
    {
        public Func<IpcReqHead, ReqExistOpenApp, IpcResult<ResExistOpenApp>> ExistOpenApp { get; set; }
        public Func<IpcReqHead, ReqCheckIsStartup, IpcResult<ResCheckIsStartup>> CheckIsStartup { get; set; }
        public Func<IpcReqHead, ReqCheckIsAutoRun, IpcResult<ResCheckIsAutoRun>> CheckIsAutoRun { get; set; }
        public Func<IpcReqHead, IpcResult<ResGetLoginInfo>> GetLoginInfo { get; set; }
        public Func<IpcReqHead, IpcResult<ResGetStartParam>> GetStartParam { get; set; }
        public Func<IpcReqHead, IpcResult<ResGetHandle>> GetHandle { get; set; }
        public Action<IpcReqHead, ReqPayComplete> PayComplete { get; set; }
        public Action<IpcReqHead, ReqShowPaymentWindow> ShowPaymentWindow { get; set; }
        public Action<IpcReqHead, ReqUpdateSession> UpdateSession { get; set; }
        public Action<IpcReqHead, ReqAddAutoRun> AddAutoRun { get; set; }
        public Action<IpcReqHead, ReqAddStartup> AddStartup { get; set; }
        public Action<IpcReqHead> BindingGuest { get; set; }
        public Action<IpcReqHead, ReqChangeAppAcc> ChangeAppAcc { get; set; }
        public Action<IpcReqHead, ReqDeleteAutoRun> DeleteAutoRun { get; set; }
        public Action<IpcReqHead, ReqDeleteStartup> DeleteStartup { get; set; }
        public Action<IpcReqHead, ReqGotoApp> GotoApp { get; set; }
        public Action<IpcReqHead> GotoWindow { get; set; }
        public Action<IpcReqHead> ShowAccPage { get; set; }
        public Action<IpcReqHead> ShowHomePage { get; set; }
        public Action<IpcReqHead, ReqUpdateAppAcc> UpdateAppAcc { get; set; }
        public Action<IpcReqHead, ReqAppLoadComplete> AppLoadComplete { get; set; }
        public Action<IpcReqHead> Deactivated { get; set; }
        public Action<IpcReqHead, ReqShowApp> ShowApp { get; set; }
        public Action<IpcReqHead, ReqHideApp> HideApp { get; set; }
        public Action<IpcReqHead, ReqStateChanged> StateChanged { get; set; }
        public Action<IpcReqHead, ReqSetWindowPos> SetWindowPos { get; set; }
        public Action<IpcReqHead> Exit { get; set; }
    }
}
