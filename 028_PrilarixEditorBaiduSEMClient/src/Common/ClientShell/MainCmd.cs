/*
 * Starts the client shell and fetches its launch settings from the host process over IPC. It
 * initializes the shell manager, then registers the IPC connect, disconnect and receive callbacks
 * before calling IpcClient.Init. After that it requests the start parameters and copies the values
 * it recognises into static configuration, along with the access token. Main returns false at the
 * first failed step, logging it, and any exception is caught, logged and also turned into false.
 */
using System.Windows;
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Control.Shell;
using Prilarix.Control.IPC;
using QuaveNor.Ellanix.V4;
using Prilarix.Editor.BaiduSEM;
using ResGetStartParam = Prilarix.IPC.ResGetStartParam;
using ReqAppLoadComplete = Prilarix.IPC.ReqAppLoadComplete;

namespace Prilarix.Editor.BaiduSEM.Client.Common.ClientShell
{
    class MainCmd
    {
        /// <summary>
        /// Returns true only when shell setup, IPC setup and the start-parameter request all
        /// succeed and a non-empty parameter dictionary arrives.
        /// </summary>
        internal static bool Main()
        {
            try
            {
                if(!ShellManager.Init(true))
                {
                    Log.AppLog.Logger.Error("#pkHysUUP45eUz6u3V5h");
                    return false;
                }
                
                // These callbacks are assigned before IpcClient.Init is called, so they are
                // already registered when initialization runs.
                IpcClient.ConnectedEvent    = OnIpcClientConnected;
                IpcClient.DisconnectedEvent = OnIpcClientDisconnected;
                
                IpcClient.RecvEvent.Soft.PayComplete = SessionHandlers.ShellActions.OnPayComplete;
                IpcClient.RecvEvent.Acc.DeleteAcc    = AccountHandlers.AccountActions.OnDeleteAcc;
                IpcClient.RecvEvent.Acc.AddAcc       = AccountHandlers.AccountActions.OnAddAcc;
                IpcClient.RecvEvent.Acc.AccIsBusy    = AccountHandlers.AccountActions.OnAccIsBusy;
                
                // If IPC initialization fails, startup stops before any request is sent to the
                // host.
                if(!IpcClient.Init("Prilarix.Editor.BaiduSEM.Client.Common.ClientShell", true, true, 300000))
                {
                    Log.AppLog.Logger.Error("#pkOy3BrqoDkRPYRPwNQ");
                    return false;
                }
                
                // Only the Fail status is rejected here; on failure the host is told through
                // AppLoadComplete with Result false that loading did not finish.
                IpcResult<ResGetStartParam> r_param = IpcClient.Request.Soft.GetStartParam(0);
                if(r_param.Status == EIpcStatus.Fail)
                {
                    Log.AppLog.Logger.Error("#pkJyVMEEfsVqBUhfY17" + MyJson.SerializeObject(r_param.Status, ""));
                    IpcClient.Request.Soft.AppLoadComplete(new ReqAppLoadComplete() { Result = false });
                    return false;
                }
                
                if(r_param.Body == null)
                {
                    Log.AppLog.Logger.Error("#pkUxFUayfBaKX5yRmy1");
                    return false;
                }
                
                if(r_param.Body != null)
                {
                    Dictionary<string, string> d_param = r_param.Body.Param;
                    
                    // A null or empty dictionary fails startup, while each missing key is just
                    // skipped and leaves the current AppConfig value unchanged.
                    if(d_param != null && d_param.Count > 0)
                    {
                        if(d_param.ContainsKey("AppUnique"))
                        {
                            AppConfig.AppUnique = d_param["AppUnique"];
                        }
                        if(d_param.ContainsKey("HostHandle"))
                        {
                            // The handle text is converted to an int with 0 as the fallback
                            // argument and wrapped in an IntPtr.
                            AppConfig.HostHandle = new IntPtr(MyConvert.ToInt(d_param["HostHandle"], 0));
                        }
                            
                        string strMIDSign = string.Empty;
                        if(d_param.ContainsKey("MIDSign"))
                        {
                            strMIDSign = d_param["MIDSign"];
                        }
                        
                        string strAccToken = string.Empty;
                        if(d_param.ContainsKey("AccToken"))
                            strAccToken = d_param["AccToken"];
                        // When AccToken is absent, string.Empty is passed, so SetAccessToken is
                        // called on every path through this block.
                        XiaoluConfig.SetAccessToken(strAccToken);
                        
                        User.GetUser();
                        QuaveNor.Ellanix.V4.User.GetUserData guser = null;
                        if(d_param.ContainsKey("GUser"))
                        {
                            guser = MyJson.Deserialize<QuaveNor.Ellanix.V4.User.GetUserData>(d_param["GUser"]);
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                
                return true;
            }
            catch(Exception ex)
            {
                Log.AppLog.Logger.Error("#pcq4xRJ0oTgyG3SEm4B", ex);
                return false;
            }
        }
        
        
        /// <summary>
        /// Losing the IPC connection ends the shell with ExitCode.ByUnknown, and errors raised
        /// while exiting are logged instead of escaping the callback.
        /// </summary>
        static void OnIpcClientDisconnected()
        {
            try
            {
                ShellManager.ToExit(ExitCode.ByUnknown, "");
            }
            catch(Exception ex)
            {
                Log.AppLog.Logger.Error("#pkW8T8U97gUKgAAD3XG", ex);
            }
        }
        
        /// <summary>
        /// Assigned as ConnectedEvent but does no work.
        /// </summary>
        static void OnIpcClientConnected()
        {
            
        }
    }
}
