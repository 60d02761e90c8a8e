/*
 * Sends one-way requests from the client to the host over IpcClient.Request.Soft: the
 * load-complete notice, activation, showing the account page, and switching to another app. Each
 * wrapper catches and logs its own exception, so callers never see an IPC failure. A second
 * namespace nests MUserCache inside a static ClientShell class; it holds a user's ids, name,
 * mobile and account ID.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Control.IPC;
using Prilarix.Editor.SogouSEM;
using Prilarix.Editor.SogouSEM.Client;
using Logging;
using System;

namespace IpcRequests
{
    // As in AppInitializer: the global namespace Strings names the client's shell texts; the requests are the IPC ones.
    using Strings = Prilarix.Editor.SogouSEM.Client.ShellStrings;
    using ReqAppLoadComplete = Prilarix.IPC.ReqAppLoadComplete;
    using ReqGotoApp = Prilarix.IPC.ReqGotoApp;

    class IpcSoftRequests
    {
        /// <summary>
        /// 发送应用加载完成
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="result"></param>
        internal static void NotifyAppLoadComplete(string handle, bool result)
        {
            try
            {
                ReqAppLoadComplete rac = new ReqAppLoadComplete();
                // The host gets the caller's handle along with the outcome, and a false result
                // reports a failed load.
                rac.Handle = handle;
                rac.Result = result;
                IpcClient.Request.Soft.AppLoadComplete(rac);
            }
            catch (Exception ex)
            {
                LogHub.Logger.Error(Strings.ClientShell_Err6, ex);
            }
        }

        internal static void NotifyActivated()
        {
            try
            {
                IpcClient.Request.Soft.Activated();
            }
            catch (Exception ex)
            {
                LogHub.Logger.Error(Strings.ClientShell_Err7, ex);
            }
        }

        internal static void ShowAccountPage()
        {
            try
            {
                IpcClient.Request.Soft.ShowAccPage();
            }
            catch (Exception ex)
            {
                LogHub.Logger.Error(Strings.ClientShell_Err8, ex);
            }
        }

        /// <summary>
        /// 需要提供产品ID及账户ID
        /// </summary>
        /// <param name="product"></param>
        /// <param name="platform"></param>
        /// <param name="accId"></param>
        internal static void GotoApp(EProduct product, EPlatform platform, long accId)
        {
            try
            {
                // ProductID is always sent. AccID and Platform are added only for a positive
                // accId, so an accId of 0 or less sends a request that names only the product.
                ReqGotoApp req = new ReqGotoApp() { ProductID = (int)product };
                if (accId > 0)
                {
                    req.AccID = accId;
                    req.Platform = (int)platform;
                }

                IpcClient.Request.Soft.GotoApp(req);
            }
            catch (Exception ex)
            {
                LogHub.Logger.Error(Strings.ClientShell_Err9, ex);
            }
        }
    }
}

namespace Prilarix.Editor.SogouSEM.Client.Common
{
    static class ClientShell
    {
        /// <summary>
        /// A plain data holder: user id, login name, mobile, main id, group id and an int account
        /// ID.
        /// </summary>
        public class MUserCache
        {
            public long Uid { get; set; }

            public System.String UName { set; get; }

            public System.String Mobile { get; set; }

            public long UMid { get; set; }

            public long Gid { get; set; }

            public System.Int32 AccountID { get; set; }
        }
    }
}
