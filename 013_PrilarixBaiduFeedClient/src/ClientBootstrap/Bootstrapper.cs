/*
 * Starts the client by opening IPC to the host shell and then loading its start parameters into
 * app configuration and the user session. TryInitialize runs the steps in a fixed order: shell IPC
 * setup, handler wiring, client IPC init, a start-parameter request, and finally copying the
 * values into AppConfig, User and DataCache. A failing step or any exception is logged and makes
 * it return false. A lost IPC connection makes the shell exit.
 */
using Prilarix.Baidu.Feed;
using Prilarix.Baidu.Feed.Client;
using Prilarix.ClientShell.V3;
using Prilarix.Common;
using Prilarix.IPC;
using QuaveNor.Ellanix;
using QuaveNor.Ellanix.Model;
using System;
using System.Windows;
// The client IPC with the Acc handlers is Prilarix.Control.IPC (as CommonUi.ApiStart); MLog is the
// feed's LogHelper.
using IpcClient = Prilarix.Control.IPC.IpcClient;
using EIpcStatus = Prilarix.Control.IPC.EIpcStatus;
using ReqAppLoadComplete = Prilarix.IPC.ReqAppLoadComplete;
using MLog = Prilarix.Baidu.Feed.LogHelper;

namespace ClientBootstrap
{
    class Bootstrapper
    {
        /// <summary>
        /// Returns true only when every step succeeds and the start-parameter dictionary has at
        /// least one entry; the caller must treat false as a failed start.
        /// </summary>
        internal static bool TryInitialize()
        {
            try
            {
                if (!ClientShellHelper.InitIpc(true))
                {
                    MLog.Error("app start fail,init ipc fail.");
                    return false;
                }

                // Handlers are assigned before IpcClient.Init, so any event raised by the
                // connection already finds them set.
                IpcClient.ConnectedEvent = OnIpcConnected;
                IpcClient.DisconnectedEvent = OnIpcDisconnected;
                IpcClient.RecvEvent.Soft.PayComplete = IpcHandlers.IpcEventHandlers.OnPayComplete;
                IpcClient.RecvEvent.Acc.DeleteAcc = AccountEvents.AccountEventHandlers.DeleteAccount;
                IpcClient.RecvEvent.Acc.AddAcc = AccountEvents.AccountEventHandlers.AddAccount;

                // The last argument is 300000, presumably a timeout in milliseconds.
                if (!IpcClient.Init("百度dsp_ADP_026682F9BCF0E1FE6AE4C9E3ABB4EEED", true, true, 300000))
                {
                    MLog.Error("start fail,comm ipc fail.");
                    return false;
                }

                var startParamResult = IpcClient.Request.Soft.GetStartParam(0);
                // Only the fail status is rejected here, and only this path tells the host that
                // loading failed; any other status goes on to the body checks.
                if (startParamResult.Status == EIpcStatus.fail)
                {
                    MLog.Error("启动参数错误：" + startParamResult.Status);
                    IpcClient.Request.Soft.AppLoadComplete(new ReqAppLoadComplete { Result = false });
                    return false;
                }
                if (startParamResult.Body == null)
                {
                    MLog.Error("app start fail.getstartparam return null.");
                    return false;
                }
                if (startParamResult.Body != null)
                {
                    var startParamDict = startParamResult.Body.Param;
                    // A null or empty parameter dictionary ends the start with false, without
                    // notifying the host.
                    if (startParamDict != null && startParamDict.Count > 0)
                    {
                        if (startParamDict.ContainsKey("AppUnique"))
                            AppConfig.AppUnique = startParamDict["AppUnique"];
                        if (startParamDict.ContainsKey("hostHandle"))
                            AppConfig.HostHandle = new IntPtr(MyConvert.ToInt(startParamDict["hostHandle"], 0));

                        // A missing sessionID or accessToken stays an empty string, so
                        // User.SetSessionId is always called, possibly with empty values.
                        string sessionID = string.Empty;
                        if (startParamDict.ContainsKey("sessionID"))
                            sessionID = startParamDict["sessionID"];

                        string accessToken = string.Empty;
                        if (startParamDict.ContainsKey("accessToken"))
                            accessToken = startParamDict["accessToken"];

                        User.SetSessionId(sessionID, accessToken);

                        // Without a userCache entry, DataCache.UserCache is left untouched and the
                        // start still succeeds.
                        if (startParamDict.ContainsKey("userCache"))
                        {
                            var userCache = MyJson.Deserialize<Prilarix.Baidu.Feed.Client.Common.ClientShell.MUserCache>(startParamDict["userCache"]);
                            // The login password comes from a second IPC request, while the name
                            // and ids come from the deserialized cache.
                            var getLoginInfoResult = IpcClient.Request.Soft.GetLoginInfo(0);

                            Prilarix.Data.V3.Ellanix.DataCache.UserCache = new MUserSessionItem
                            {
                                LoginPwd = getLoginInfoResult.Body.Pwd,
                                Accesstoken = accessToken,
                                LoginName = userCache.UName,
                                SessionID = sessionID,
                                UmainId = userCache.UMid,
                                UserId = userCache.Uid,
                                GroupId = userCache.Gid,
                                UserType = 0,
                            };
                        }
                    }
                    else
                    {
                        return false;//appparam error
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MLog.Error("app start fail.", ex);
                return false;
            }
        }

        /// <summary>
        /// ipc切断事件
        /// </summary>
        static void OnIpcDisconnected()
        {
            try
            {
                // Exceptions are caught so that a failed exit request is logged rather than thrown
                // back into the IPC event source.
                ShellExitManager.ToExit(ExitCode.IpcDisconnect, "");
            }
            catch (Exception ex)
            {
                MLog.Error("用户IPC状态检测方法出错：", ex);
            }
        }

        //ipc连接事件
        static void OnIpcConnected()
        {
        }
    }
}
