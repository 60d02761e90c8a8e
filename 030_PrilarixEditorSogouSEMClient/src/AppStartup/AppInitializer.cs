/*
 * Starts the client side of an app hosted by a shell. It initializes ShellManager, wires the IPC
 * callbacks and opens the IPC channel to the shell's service. It then asks the host for start
 * parameters and loads app identity, host window handle, session and user data from them.
 * Initialize returns false on any failed step and catches every exception, so callers only check
 * the result. It fills AppConfig and the user caches as it goes, so a failure part way can leave
 * some of them set. A lost IPC connection ends the process through OnDisconnected.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Control.IPC;
using Prilarix.Control.Shell;
using Prilarix.Editor.SogouSEM;
using Prilarix.Editor.SogouSEM.Client;
using Prilarix.Editor.SogouSEM.Client.Common;
using QuaveNor.Ellanix.Model;
using QuaveNor.Ellanix.V4;
using Logging;
using System;
using _CPlus = System.Runtime.CompilerServices;

namespace AppStartup
{
    // Named plainly: the global namespace Strings, the two MUserSessionItem types, the shell's user cache (QuaveNor.Ellanix.User.MUserCache).
    using Strings = Prilarix.Editor.SogouSEM.Client.ShellStrings;
    using MUserSessionItem = QuaveNor.Ellanix.Model.MUserSessionItem;
    using ClientShell = QuaveNor.Ellanix.User;
    using ResGetStartParam = Prilarix.IPC.ResGetStartParam;
    using ReqAppLoadComplete = Prilarix.IPC.ReqAppLoadComplete;

    /// <summary>
    /// Static-only startup helper: Initialize drives startup, and the two handlers below are what
    /// Initialize registers on IpcClient.
    /// </summary>
    class AppInitializer
    {
        [_CPlus.MethodImpl(_CPlus.MethodImplOptions.NoInlining)]
        internal static bool Initialize()
        {
            try
            {
                //全局初始化
                if (!ShellManager.Init(true))
                {
                    LogHub.Logger.Error(Strings.ClientShell_Log_Err1);
                    return false;
                }
                //注册客户端信道
                IpcClient.ConnectedEvent = OnConnected;
                // Handlers are assigned before IpcClient.Init opens the channel, so callbacks and
                // incoming messages have a target from the moment it connects. Pay-complete goes
                // to the work panel, and account add and delete go to Sogou.
                IpcClient.DisconnectedEvent = OnDisconnected;
                IpcClient.RecvEvent.Soft.PayComplete = WorkPanel._IpcClient_PayComplete;
                IpcClient.RecvEvent.Acc.DeleteAcc = Sogou.DeleteAcc;
                IpcClient.RecvEvent.Acc.AddAcc = Sogou.AddAcc;

                // Connects to the service name that ShellManager exposes after its Init above.
                if (!IpcClient.Init(ShellManager.ServiceName, true, true, 300000))
                {
                    LogHub.Logger.Error(Strings.ClientShell_Log_Err2);
                    return false;
                }

                //获取对方会话ID
                IpcResult<ResGetStartParam> ret = IpcClient.Request.Soft.GetStartParam();
                // A failed request is the one path in this method that tells the host loading did
                // not complete (Result = false). The whole result is serialized into the log.
                if (ret.Status == EIpcStatus.Fail)
                {
                    LogHub.Logger.Error(Strings.ClientShell_Log_Err3 + MyJson.SerializeObject(ret));
                    IpcClient.Request.Soft.AppLoadComplete(new ReqAppLoadComplete() { Result = false });
                    return false;
                }
                else if (null == ret.Body)
                {
                    // A successful status with no body fails without sending AppLoadComplete.
                    LogHub.Logger.Error(Strings.ClientShell_Log_Err4);
                    return false;
                }

                // Always true here because a null body already returned above. A null or empty
                // parameter dictionary fails startup.
                if (null != ret.Body)
                {
                    var data = ret.Body.Param;
                    if (null != data && data.Count > 0)
                    {
                        // Each parameter is optional: a missing key leaves that AppConfig value or
                        // local default untouched.
                        if (data.ContainsKey(Constant.AppParam_AppUnique))
                        {
                            AppConfig.AppUnique = data[Constant.AppParam_AppUnique];
                        }
                        if (data.ContainsKey(Constant.AppParam_HostHandle))
                        {
                            // The handle arrives as text and is converted to int before wrapping,
                            // e.g. "1234" becomes IntPtr 1234.
                            AppConfig.HostHandle = new IntPtr(MyConvert.ToInt(data[Constant.AppParam_HostHandle]));
                        }
                        string SessionID = string.Empty;
                        if (data.ContainsKey(Constant.AppParam_SessionID))
                        {
                            SessionID = data[Constant.AppParam_SessionID];
                        }
                        string loginToken = string.Empty;
                        if (data.ContainsKey(Constant.AppParam_LoginToken))
                        {
                            loginToken = data[Constant.AppParam_LoginToken];
                        }
                        // Session id and token are set even when absent, as empty strings, before
                        // any user cache is built.
                        QuaveNor.Ellanix.User.SetSessionId(SessionID, loginToken);

                        if (data.ContainsKey(Constant.AppParam_MUserCache))
                        {
                            // Only when the host passes a serialized user cache is the full user
                            // session rebuilt. Without it, startup still succeeds with just the
                            // session id set.
                            var userCacheModel = MyJson.Deserialize<ClientShell.MUserCache>(data[Constant.AppParam_MUserCache]);

                            // The password comes from a separate IPC request, not from the start
                            // parameters.
                            var pwdIpc = IpcClient.Request.Soft.GetLoginInfo();

                            MUserSessionItem item = new MUserSessionItem()
                            {
                                LoginPwd = pwdIpc.Body.Pwd,
                                Accesstoken = loginToken,
                                LoginName = userCacheModel.UName,
                                SessionID = SessionID,
                                UmainId = userCacheModel.UMid,
                                UserId = userCacheModel.Uid,
                                UserType = 0,
                                GroupId = userCacheModel.Gid,
                                Mobile = userCacheModel.Mobile,
                            };
                            // The same item instance is assigned to both the data cache and the
                            // shell's user holder.
                            Prilarix.Data.V3.Ellanix.DataCache.UserCache = item;

                            QuaveNor.Ellanix.User.UserCache = item;

                            // The session id is applied a second time, now after UserCache holds
                            // the new item. The access token then goes to XiaoluConfig before
                            // GetUser runs.
                            QuaveNor.Ellanix.User.SetSessionId(SessionID, loginToken);

                            XiaoluConfig.SetAccessToken(loginToken);
                            QuaveNor.Ellanix.V4.User.GetUser();
                        }
                    }
                    else
                    {
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including ones from the IPC calls or JSON parsing above, ends
                // startup with false instead of propagating.
                LogHub.Logger.Error(Strings.ClientShell_Err5, ex);
                return false;
            }
        }

        [_CPlus.MethodImpl(_CPlus.MethodImplOptions.NoInlining)]
        static void OnDisconnected()
        {
            try
            {
                // Losing the IPC link to the shell exits the client with
                // ExitCode.ProcessMonitorNotify and an empty message.
                ShellManager.ToExit(ExitCode.ProcessMonitorNotify, "");
            }
            catch (Exception ex)
            {
                LogHub.Logger.Error(Strings.Error_Old, ex);
            }
        }

        [_CPlus.MethodImpl(_CPlus.MethodImplOptions.NoInlining)]
        static void OnConnected()
        {
        }
    }
}
