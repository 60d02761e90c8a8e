/*
 * Wraps outgoing requests to the launcher over the IPC client: reporting load completion,
 * announcing activation, showing the account page and jumping into a product app. Each method
 * sends one request and logs any exception instead of passing it on, so callers get no signal of
 * failure.
 */
using Prilarix.Common;
using QuaveNor;
using Logging;
using System;
using EPlatform = Prilarix.Common.EPlatform;
using EProduct = QuaveNor.EProduct;

namespace ShellCommands
{
    internal class ShellRequests
    {
        /// <summary>
        /// 通知程序加载完成
        /// </summary>
        /// <param name="hanlde">主程序句柄</param>
        /// <param name="result">结果 true成功 false失败</param>
        internal static void ReportAppLoadComplete(string hanlde, bool result)
        {
            try
            {
                // Unlike the failure report in StartupHandler, which sets only Result, this
                // request also carries the main program's handle string.
                ReqAppLoadComplete req = new ReqAppLoadComplete();
                req.Handle = hanlde;
                req.Result = result;
                Privonex.IPC.SDK.IpcClient.Request.Soft.AppLoadComplete(req);
            }
            catch (Exception ex)
            { ExportLog.ErrorLog.Error("程序加载完成反馈启动器", ex); }
        }

        /// <summary>
        /// 应用程序激活通知
        /// </summary>
        internal static void ReportActivated()
        {
            try
            {
                Privonex.IPC.SDK.IpcClient.Request.Soft.Activated();
            }
            catch (Exception ex)
            { ExportLog.ErrorLog.Error("激活主程序显示", ex); }
        }

        /// <summary>
        /// 显示账户页面
        /// </summary>
        internal static void ShowAccountPage()
        {
            try
            {
                Privonex.IPC.SDK.IpcClient.Request.Soft.ShowAccPage();
            }
            catch (Exception ex)
            { ExportLog.ErrorLog.Error("账户页面显示", ex); }
        }


        /// <summary>
        /// 直接进入商品
        /// </summary>
        /// <param name="pid">产品ID</param>
        internal static void GotoProductApp(EProduct pid, EPlatform plat, long accId)
        {
            try
            {
                ReqGotoApp req = new ReqGotoApp() { ProductID = (int)pid };
                // Account and platform are attached only for a positive accId. For example, accId
                // 0 sends a request carrying just the product id, and plat is ignored.
                if (accId > 0L)
                {
                    req.AccID = accId;
                    req.Platform = (int)plat;
                }
                Privonex.IPC.SDK.IpcClient.Request.Soft.GotoApp(req);
            }
            catch (Exception ex)
            { ExportLog.ErrorLog.Error("直接进入商品", ex); }
        }

    }
}
