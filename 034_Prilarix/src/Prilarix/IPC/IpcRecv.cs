/*
 * Routes one incoming IPC message to a handler chosen by the request-type string in its header,
 * and turns the outcome into an IpcResponse. The constructor creates the three handler holders
 * once. Callers attach delegates to the holders' members, and RecvEvent reads those members on
 * every message. For most request types the payload is deserialized into the matching request
 * class and passed with the header. A result-returning handler then supplies the reply, or a void
 * handler runs and a default Success reply is returned. A payload that fails to deserialize yields
 * an illegal-data reply, and any exception is logged and mapped to a system error reply.
 */
using Prilarix.IPC.Model;
using IpcServiceHelpers;
using log4net;
using Newtonsoft.Json;
using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Client分发事件
    /// </summary>
    public class IpcRecv
    {
        /// <summary>
        /// Creates all three holders up front, so the dispatch code can read their members without
        /// null checks on the holders themselves. Handlers are attached later by assigning to the
        /// members of these objects.
        /// </summary>
        public IpcRecv()
        {
            this.AccountEvents = new AccEvent();
            this.Edit = new EditEvent();
            this.Soft = new SoftEvent();
        }

        /// <summary>
        /// These are public fields that RecvEvent reads at dispatch time, so a holder or handler
        /// swapped while the instance is in use takes effect on the next message. AccountEvents
        /// serves the first group of cases, Soft the largest group, and Edit only ReqGetCopy and
        /// ReqSetCopy.
        /// </summary>
        public AccEvent AccountEvents;
        public EditEvent Edit;
        public SoftEvent Soft;


        /// <summary>
        /// 从服务器接收有关C的消息 有返回值
        /// </summary>
        public IpcResponse RecvEvent(IpcMsgPackage aMsg)
        {
            // Header conversion, deserialization and the handler calls all run inside this try. An
            // exception thrown by an attached handler therefore does not reach the caller; it
            // becomes the system error reply below.
            try
            {
                // Checked first because both the header and its RT field are read below. A null
                // message or null header returns the client data-is-null reply without touching
                // any handler.
                if (aMsg == null || aMsg.Head == null)
                    return IpcResponseLib.Client.RecvDataIsNull;

                // This default reply is returned unchanged in three situations: for every void
                // handler, for result handlers nobody attached, and for an RT value that matches
                // no case, since the switch has no default branch. The sender therefore sees
                // Success even when nothing was done.
                IpcResponse aAck = new IpcResponse() { Status = EIpcStatus.Success };
                // The typed header is built once, before the switch, and the same instance is
                // handed to every handler. If this conversion throws, the catch below produces the
                // system error reply.
                IpcReqHead aHead = aMsg.ToRequestHead();
                // Matching is an exact, case-sensitive string comparison against nameof of each
                // request class, so RT must be the simple class name, e.g. "ReqAccIsBusy".
                // Renaming a request class changes the string this side expects.
                switch (aMsg.Head.RT)
                {
                    #region Client
                    // This is the pattern for result-returning cases. The payload is deserialized
                    // into the request type, the handler is called if attached, and its result is
                    // converted by ToIpcResponse with the matching Res type, replacing the default
                    // Success reply.
                    case nameof(ReqAccIsBusy): //查询读卡器是否忙碌
                        ReqAccIsBusy rABUsy;
                        // When TryDeserialize reports failure through its return value, the else
                        // branch returns the illegal-data reply at once, before any handler runs.
                        if (aMsg.TryDeserialize(out rABUsy))
                        {
                            // The explicit null check is used instead of ?.Invoke because the
                            // result is needed. When no handler is attached, aAck stays the
                            // default Success.
                            if (AccountEvents.AccIsBusy != null)
                                aAck = AccountEvents.AccIsBusy(aHead, rABUsy).ToIpcResponse<ResAccIsBusy>();
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    case nameof(ReqAccIsUsing): //查询读卡器是否被使用
                        ReqAccIsUsing rAUsing;
                        if (aMsg.TryDeserialize(out rAUsing))
                        {
                            if (AccountEvents.AccIsUsing != null)
                                aAck = AccountEvents.AccIsUsing(aHead, rAUsing).ToIpcResponse<ResAccIsUsing>();
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    // This is the pattern for void cases. After a successful deserialize, the
                    // handler is invoked if attached and nothing from it is used, so the reply is
                    // the default Success whether or not a handler ran.
                    case nameof(ReqAddAcc)://新增设备
                        ReqAddAcc rAAcc;
                        if (aMsg.TryDeserialize(out rAAcc))
                        {
                            AccountEvents.AddAcc?.Invoke(aHead, rAAcc);
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    case nameof(ReqAddAgent)://新增代理服务器
                        ReqAddAgent rAA;
                        if (aMsg.TryDeserialize(out rAA))
                        {
                            AccountEvents.AddAgent?.Invoke(aHead, rAA);
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    case nameof(ReqDeleteAcc): //删除设备
                        ReqDeleteAcc rDAcc;
                        if (aMsg.TryDeserialize(out rDAcc))
                        {
                            AccountEvents.DeleteAcc?.Invoke(aHead, rDAcc);
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    case nameof(ReqGetAccList): //读卡器列表
                        ReqGetAccList rGAccList;
                        if (aMsg.TryDeserialize(out rGAccList))
                        {
                            if (AccountEvents.GetAccList != null)
                                aAck = AccountEvents.GetAccList(aHead, rGAccList).ToIpcResponse<ResGetAccList>();
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    case nameof(ReqUpdateTokenStatus): //更新代币状态
                        ReqUpdateTokenStatus rUToken;
                        if (aMsg.TryDeserialize(out rUToken))
                        {
                            AccountEvents.UpdateTokenStatus?.Invoke(aHead, rUToken);
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    case nameof(ReqAccWrite): //写入授权信息
                        ReqAccWrite rAWrite;
                        if (aMsg.TryDeserialize(out rAWrite))
                        {
                            AccountEvents.AccWrite?.Invoke(aHead, rAWrite);
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;

                    // From here the Soft holder handles the cases, using the same two patterns as
                    // the account cases above.
                    case nameof(ReqPayComplete)://支付完成
                        ReqPayComplete rPComplete;
                        if (aMsg.TryDeserialize(out rPComplete))
                        {
                            Soft.PayComplete?.Invoke(aHead, rPComplete);
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    case nameof(ReqShowPaymentWindow)://调用支付入口
                        ReqShowPaymentWindow rSPWindow;
                        if (aMsg.TryDeserialize(out rSPWindow))
                        {
                            Soft.ShowPaymentWindow?.Invoke(aHead, rSPWindow);
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    case nameof(ReqUpdateSession)://session过期更新回传
                        ReqUpdateSession rUSession;
                        if (aMsg.TryDeserialize(out rUSession))
                        {
                            Soft.UpdateSession?.Invoke(aHead, rUSession);
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    case nameof(ReqAddAutoRun)://添加开机自启
                        ReqAddAutoRun rAARun;
                        if (aMsg.TryDeserialize(out rAARun))
                        {
                            Soft.AddAutoRun?.Invoke(aHead, rAARun);
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    case nameof(ReqAddStartup)://添加系统启动
                        ReqAddStartup rAStartup;
                        if (aMsg.TryDeserialize(out rAStartup))
                        {
                            Soft.AddStartup?.Invoke(aHead, rAStartup);
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    // No payload is read for this request type, so a malformed body cannot produce
                    // the illegal-data reply; only the header reaches the handler.
                    case nameof(ReqBindingGuest)://与Guest客户端绑定
                        Soft.BindingGuest?.Invoke(aHead);
                        break;
                    case nameof(ReqChangeAppAcc)://修改帐号
                        ReqChangeAppAcc rChangeAppAcc;
                        if (aMsg.TryDeserialize(out rChangeAppAcc))
                        {
                            Soft.ChangeAppAcc?.Invoke(aHead, rChangeAppAcc);
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    // This case returns a result like ReqAccIsBusy: the reply carries the
                    // handler's result converted to ResCheckIsAutoRun by ToIpcResponse.
                    case nameof(ReqCheckIsAutoRun)://查询自动打开是否存在
                        ReqCheckIsAutoRun rCIsARun;
                        if (aMsg.TryDeserialize(out rCIsARun))
                        {
                            if (Soft.CheckIsAutoRun != null)
                                aAck = Soft.CheckIsAutoRun(aHead, rCIsARun).ToIpcResponse<ResCheckIsAutoRun>();
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    case nameof(ReqCheckIsStartup)://查询系统启动是否存在
                        ReqCheckIsStartup rCIsStartup;
                        if (aMsg.TryDeserialize(out rCIsStartup))
                        {
                            if (Soft.CheckIsStartup != null)
                                aAck = Soft.CheckIsStartup(aHead, rCIsStartup).ToIpcResponse<ResCheckIsStartup>();
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    case nameof(ReqDeleteAutoRun)://删除开机自启
                        ReqDeleteAutoRun rDARun;
                        if (aMsg.TryDeserialize(out rDARun))
                        {
                            Soft.DeleteAutoRun?.Invoke(aHead, rDARun);
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    case nameof(ReqDeleteStartup)://删除系统启动
                        ReqDeleteStartup rDSUp;
                        if (aMsg.TryDeserialize(out rDSUp))
                        {
                            Soft.DeleteStartup?.Invoke(aHead, rDSUp);
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    case nameof(ReqExistOpenApp): //是否存在打开的App
                        ReqExistOpenApp rExistOApp;
                        if (aMsg.TryDeserialize(out rExistOApp))
                        {
                            if (Soft.ExistOpenApp != null)
                                aAck = Soft.ExistOpenApp(aHead, rExistOApp).ToIpcResponse<ResExistOpenApp>();
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    // This is a header-only request with a result. The handler takes just aHead
                    // and its result becomes the reply; the message body is never examined.
                    case nameof(ReqGetLoginInfo): //获取登录信息
                        if (Soft.GetLoginInfo != null)
                            aAck = Soft.GetLoginInfo(aHead).ToIpcResponse<ResGetLoginInfo>();
                        break;
                    case nameof(ReqGotoApp): //跳转App
                        ReqGotoApp rGApp;
                        if (aMsg.TryDeserialize(out rGApp))
                        {
                            Soft.GotoApp?.Invoke(aHead, rGApp);
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    case nameof(ReqGotoWindow): //跳转到Guest窗口
                        // This is a header-only void case, like ReqShowAccPage, ReqShowHomePage,
                        // ReqDeactivated and ReqExit. Nothing is deserialized, and the reply is
                        // the default Success unless the handler throws.
                        Soft.GotoWindow?.Invoke(aHead);
                        break;
                    case nameof(ReqShowAccPage)://打开帐号页
                        Soft.ShowAccPage?.Invoke(aHead);
                        break;
                    case nameof(ReqShowHomePage): //打开首页
                        Soft.ShowHomePage?.Invoke(aHead);
                        break;
                    case nameof(ReqUpdateAppAcc): //修改App登录账户
                        ReqUpdateAppAcc rUApp;
                        if (aMsg.TryDeserialize(out rUApp))
                        {
                            Soft.UpdateAppAcc?.Invoke(aHead, rUApp);
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    case nameof(ReqAppLoadComplete)://加载完成
                        ReqAppLoadComplete rALoadComplete;
                        if (aMsg.TryDeserialize(out rALoadComplete))
                        {
                            Soft.AppLoadComplete?.Invoke(aHead, rALoadComplete);
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    // This behaves like ReqGetLoginInfo: it reads only the header, and the
                    // handler's result is returned as ResGetStartParam.
                    case nameof(ReqGetStartParam):
                        if (Soft.GetStartParam != null)
                            aAck = Soft.GetStartParam(aHead).ToIpcResponse<ResGetStartParam>();
                        break;
                    case nameof(ReqDeactivated): //原生窗口停用
                        Soft.Deactivated?.Invoke(aHead);
                        break;
                    case nameof(ReqGetHandle): //获取App窗口句柄
                        if (Soft.GetHandle != null)
                            aAck = Soft.GetHandle(aHead).ToIpcResponse<ResGetHandle>();
                        break;
                    case nameof(ReqShowApp):  //显示App窗口
                        ReqShowApp rShowApp;
                        if (aMsg.TryDeserialize(out rShowApp))
                        {
                            Soft.ShowApp?.Invoke(aHead, rShowApp);
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    case nameof(ReqHideApp): //隐藏App窗口
                        ReqHideApp rHideApp;
                        if (aMsg.TryDeserialize(out rHideApp))
                        {
                            Soft.HideApp?.Invoke(aHead, rHideApp);
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    case nameof(ReqStateChanged): //设置app 客户端 前台/窗口最小化/还原
                        ReqStateChanged rStateC;
                        if (aMsg.TryDeserialize(out rStateC))
                        {
                            Soft.StateChanged?.Invoke(aHead, rStateC);
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    case nameof(ReqSetWindowPos): //设置窗口位置
                        ReqSetWindowPos rSetWPos;
                        if (aMsg.TryDeserialize(out rSetWPos))
                        {
                            Soft.SetWindowPos?.Invoke(aHead, rSetWPos);
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;
                    // The handler runs synchronously before aAck is returned, so the Success reply
                    // is produced only after Exit's handler has returned without throwing.
                    case nameof(ReqExit): //退出软件
                        Soft.Exit?.Invoke(aHead);
                        break;
                    // Edit handles only this case and the next. GetCopy is header-only and returns
                    // a ResGetCopy result. SetCopy carries a ReqSetCopy payload and returns the
                    // default Success.
                    case nameof(ReqGetCopy): //获取剪贴板内容
                        if (Edit.GetCopy != null)
                            aAck = Edit.GetCopy(aHead).ToIpcResponse<ResGetCopy>();
                        break;
                    case nameof(ReqSetCopy): //设置剪贴板
                        ReqSetCopy rSetCopy;
                        if (aMsg.TryDeserialize(out rSetCopy))
                        {
                            Edit.SetCopy?.Invoke(aHead, rSetCopy);
                        }
                        else return IpcResponseLib.Client.RecvDataIllegal;
                        break;


                        #endregion


                }
                // Reached only through a break. Cases that return earlier do so because their
                // payload failed to deserialize.
                return aAck;
            }
            catch (Exception er)
            {
                // The logger is looked up by the runtime type, so a subclass of IpcRecv logs under
                // its own name. The exception object is passed so its details are recorded with
                // the message.
                LogManager.GetLogger(this.GetType()).Error("接收Server消息出错！", er);
                // Every exception maps to this single reply, so the caller cannot tell a failed
                // header conversion from a failing handler.
                return IpcResponseLib.System.Error;
            }

        }

    }
}
