/*
 * Wraps single IPC requests to the host in static helpers: load-complete, activation, showing the
 * account page and switching to another product. Replies are not examined, and any exception is
 * logged instead of thrown, so callers need no error handling.
 */
using System;
using Prilarix.Control.IPC;
using Prilarix.Control.Shell;
using QuaveNor.Ellanix.V4;
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM;
using ReqAppLoadComplete = Prilarix.IPC.ReqAppLoadComplete;
using ReqGotoApp = Prilarix.IPC.ReqGotoApp;

namespace Prilarix.Editor.BaiduSEM.Client.Common.ClientShell
{
    internal class IpcUtilities
    {
        /// <summary>
        /// Reports load completion for the given handle with the supplied result flag.
        /// </summary>
        internal static void SendAccTokenReady(string handle, bool result)
        {
            try
            {
                ReqAppLoadComplete req = new ReqAppLoadComplete();
                req.Handle = handle;
                req.Result = result;
                IpcClient.Request.Soft.AppLoadComplete(req);
            }
            catch (Exception ex)
            {
                Log.AppLog.Logger.Error(
                    "#pkei8kb0xRiIy5uBlg", ex);
            }
        }
        
        internal static void SendActivated()
        {
            try
            {
                IpcClient.Request.Soft.Activated();
            }
            catch (Exception ex)
            {
                Log.AppLog.Logger.Error(
                    "#pkOdHKyeJkPjtS7AfTJc", ex);
            }
        }
        
        internal static void CmdOpenMyAccountPage()
        {
            try 
            {
                IpcClient.Request.Soft.ShowAccPage();
            }
            catch (Exception ex)
            {
                Log.AppLog.Logger.Error(
                    "#pkFpVxYgdC5cuB2Bh68", ex);
            }
        }
        
        /// <summary>
        /// ProductID is always set. AccID and Platform are filled in only when accid is positive,
        /// so for an accid of 0 or less the platform argument is ignored and the request names just
        /// the product.
        /// </summary>
        internal static void OpenSoftware(EProduct product, EPlatform platform, long accid)
        {
            try
            {
                ReqGotoApp app = new ReqGotoApp(){ ProductID = (int)product };
                if(accid > 0)
                {
                    app.AccID    = accid;
                    app.Platform = (int)platform;
                }
                IpcClient.Request.Soft.GotoApp(app);
            }
            catch(Exception ex)
            {
                Log.AppLog.Logger.Error(
                    "#pkOy3eQIlSLHX7mvQ", ex);
            }
        }
    }
}
