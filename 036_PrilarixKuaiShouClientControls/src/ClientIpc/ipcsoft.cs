/*
 * Wraps four outgoing IPC calls to the host software as static helpers. Each one builds its
 * request where one is needed, sends it through IpcClient.Request.Soft, and catches any exception
 * and logs it, so a failed call never reaches the caller.
 */
using Prilarix.Common;
using Prilarix.Control.IPC;
using ReqAppLoadComplete = Prilarix.IPC.ReqAppLoadComplete;
using ReqGotoApp = Prilarix.IPC.ReqGotoApp;
using System;

namespace ClientIpc
{
    class IpcSoft
    {
        //载入结果回复
        internal static void ReplyLoadComplete(String handle, Boolean result)
        {
            try
            {
                var req = new ReqAppLoadComplete();
                req.Handle = handle;
                req.Result = result;
                //回复软件端接收启动成功
                IpcClient.Request.Soft.AppLoadComplete(req);
            }
            catch (Exception ex)
            {
                // The error is logged with an empty message and swallowed, so the caller gets no
                // sign that the reply was not sent.
                Prilarix.Control.Log.Log.Instance.Error("", ex);
            }
        }

        //激活
        internal static void Activate()
        {
            try
            {
                IpcClient.Request.Soft.Activated();
            }
            catch (Exception ex)
            {
                Prilarix.Control.Log.Log.Instance.Error("", ex);
            }
        }

        //打开账号列表
        internal static void ShowAccountPage()
        {
            try
            {
                IpcClient.Request.Soft.ShowAccPage();
            }
            catch (Exception ex)
            {
                Prilarix.Control.Log.Log.Instance.Error("", ex);
            }
        }

        //打开软件
        internal static void GotoApp(EProduct product, EPlatform platform, Int64 accId)
        {
            try
            {
                // AccID and Platform are filled in only for a positive account id. With accId 0 or
                // below, the request carries just ProductID and the platform argument is ignored.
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
                Prilarix.Control.Log.Log.Instance.Error("", ex);
            }
        }
    }
}
