/*
 * Connects the client to its launcher shell: it opens the shell IPC, points the IPC events at the
 * payment and account handlers, then asks for the launch parameters and stores the app id, host
 * window handle, session and user login data from them. InitializeClient logs and returns false at
 * each failing step, and returns true once the parameters are applied; any exception is logged and
 * also gives false. The handlers are assigned before IpcClient.Init is called. When the launcher
 * connection drops, the client exits through ShellExitManager.
 */
using Prilarix.Common;
using Prilarix.Data;
using static QuaveNor.Account;
using System;
using Prilarix.Baidu.Feed;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Common.ClientShell;
using AccountEvents;
using PaymentSessionEvents;
using Logging;
using System.Linq;
using QuaveNor;
using IpcReqHead = Prilarix.IPC.IpcReqHead;
using ReqAddAcc = Prilarix.IPC.ReqAddAcc;
using ReqDeleteAcc = Prilarix.IPC.ReqDeleteAcc;
using ReqPayComplete = Prilarix.IPC.ReqPayComplete;
// The shell IPC and shell helpers are the built Prilarix.Control.IPC and Prilarix.ClientShell.V3.
using Prilarix.ClientShell.V3;
using IpcClient = Prilarix.Control.IPC.IpcClient;
using ReqAppLoadComplete = Prilarix.IPC.ReqAppLoadComplete;
using MUserSessionItem = QuaveNor.Ellanix.Model.MUserSessionItem;

namespace ClientStartup
{
    internal class StartupHandler
    {
        /// <summary>
        /// 初始化框启动器
        /// </summary>
        /// <returns></returns>
        internal static bool InitializeClient()
        {
            try
            {
                // Nothing is wired up unless ClientShellHelper.InitIpc succeeds.
                if (!ClientShellHelper.InitIpc(true))
                { ExportLog.ErrorLog.Error("无法连接到启动器"); return false; }
                IpcClient.ConnectedEvent = new Action(Ipc_ConnectedEnvet);
                IpcClient.DisconnectedEvent = new Action(Ipc_DisconnectedEvnet);
                // Each handler is assigned with =, not +=, so calling InitializeClient again
                // replaces the previous delegates instead of stacking them.
                IpcClient.RecvEvent.Soft.PayComplete = new Action<IpcReqHead, ReqPayComplete>(PaymentSessionHandlers.HandlePayComplete);//支付回调
                IpcClient.RecvEvent.Acc.DeleteAcc = new Action<IpcReqHead, ReqDeleteAcc>(AccountEventHandlers.DeleteAccount);//账户删除
                IpcClient.RecvEvent.Acc.AddAcc = new Action<IpcReqHead, ReqAddAcc>(AccountEventHandlers.AddAccount);//账户新增
                // The last argument, 1000 * 60 * 5, evaluates to 300000.
                if (!IpcClient.Init("6ed629c0-6c0b-4de7-80a5-32a30ef65188", true, true, 1000 * 60 * 5))
                { ExportLog.ErrorLog.Error("初始化ipc失败"); return false; }
                var resp = IpcClient.Request.Soft.GetStartParam(0);
                // Only a Fail status stops here, and in that case the launcher is also told that
                // loading did not succeed (Result = false).
                if (resp.Status == Prilarix.Control.IPC.EIpcStatus.Fail)
                {
                    ExportLog.ErrorLog.Error("获取启动器输入参数失败：" + resp.Status);
                    IpcClient.Request.Soft.AppLoadComplete(new ReqAppLoadComplete() { Result = false });
                    return false;
                }
                if (resp.Body == null) { ExportLog.ErrorLog.Error("获取启动器输入参数失败"); return false; }
                var dic = resp.Body.Param;
                // A missing or empty parameter dictionary is treated as a failed start.
                if (dic != null && dic.Count() > 0)
                {
                    if (dic.ContainsKey("app_unique"))
                    {
                        AppConfig.AppUnique = dic["app_unique"];
                    }
                    if (dic.ContainsKey("handle"))//启动器句柄
                    {
                        AppConfig.HostHandle = new IntPtr(dic["handle"].ToInt());
                    }
                    // When client_sid or client_atoken is absent, it stays an empty string, and
                    // SetSessionId is still called with those values.
                    string SessionID = string.Empty;
                    if (dic.ContainsKey("client_sid"))
                    {
                        SessionID = dic["client_sid"];
                    }
                    string tk = string.Empty;
                    if (dic.ContainsKey("client_atoken"))
                    {
                        tk = dic["client_atoken"];
                    }
                    QuaveNor.User.SetSessionId(SessionID, tk);

                    // The user cache is written only when client_user is present. Its password
                    // comes from a separate GetLoginInfo request, the token and session id reuse
                    // the values read above, and UserType is fixed at 0.
                    if (dic.ContainsKey("client_user"))//启动器登陆输入参数
                    {
                        var mchche = MyJson.Deserialize<MUserCache>(dic["client_user"]);
                        var pwd = IpcClient.Request.Soft.GetLoginInfo(0);
                        Prilarix.Data.User.SetUserCache(new MUserSessionItem()
                        {
                            LoginPwd = pwd.Body.Pwd,
                            Accesstoken = tk,
                            LoginName = mchche.UName,
                            SessionID = SessionID,
                            UmainId = mchche.UMid,
                            UserId = mchche.Uid,
                            UserType = 0
                        });
                    }
                }
                else
                { return false; }

                return true;
            }
            catch (Exception ex)
            { ExportLog.ErrorLog.Error("Init", ex); return false; }
        }

        private static void Ipc_DisconnectedEvnet()
        {
            try
            {
                // Losing the launcher connection ends the client with ExitCode.ShellClose.
                ShellExitManager.ToExit(ExitCode.ShellClose);
            }
            catch (Exception ex)
            { ExportLog.ErrorLog.Error("启动器断开连接", ex); }
        }
        private static void Ipc_ConnectedEnvet()
        {
        }
    }



}
