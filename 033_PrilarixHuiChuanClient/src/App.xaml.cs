// The start of the HuiChuan client, which came without one: the shortest App in the form of the other
// clients' (013, 036), holding only what 033's own code implies: the download/upload pools of
// Prilarix.HuiChuan.AppConfig (nothing else starts them), the SDK init, the shell's message handlers
// (Common/ClientShell), the single-instance mutex (AppConfig.MutexCode) and the network settings.
using System;
using System.Net;
using System.Net.Security;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using log4net;
using Prilarix.Control.IPC;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Client.Common.ClientShell;
using Prilarix.LanmeNia;

namespace Prilarix.HuiChuan.Client
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(App));

        private Mutex _mutex;

        public App()
        {
            // Both handlers only log.
            DispatcherUnhandledException += App_DispatcherUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Init();
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            try
            {
                base.OnStartup(e);
                Log.Error("当前版本:" + AppConfig.ProgramVersion.ToString());

                QuaveNor.Ellanix.SdkManager.Init((int)AppConfig.ProductType, AppConfig.ProgramVersion.ToString());
                AppConfig.DownAccountPool.StartAutoRun(10);
                AppConfig.DownReportPool.StartAutoRun(10);
                AppConfig.DownMaterialImagePool.StartAutoRun(5);
                AppConfig.DownMaterialVideoPool.StartAutoRun(5);
                AppConfig.DownMaterialConvPool.StartAutoRun(5);
                AppConfig.UploadPool.StartAutoRun(10);

                // The shell's account and notice messages (Common/ClientShell) on the IPC client's receive slots, as
                // 030's AppInitializer and 036's ClientInit register theirs. This start opens no IPC link itself
                // (IpcClient.Init waits up to its timeout for the shell): the handlers answer once the link is open.
                IpcClient.RecvEvent.Acc.DeleteAcc = ShellActiveMessage.OnDeleteAccount;
                IpcClient.RecvEvent.Acc.AddAcc = ShellActiveMessage.OnAddAccount;
                IpcClient.RecvEvent.Acc.AddAgent = ShellActiveMessage.OnAddAgent;
                IpcClient.RecvEvent.Acc.AccIsBusy = ShellActiveMessage.OnArccIsBusy;
                IpcClient.RecvEvent.Soft.PayComplete = ShellNotifyMessage.OnPayComplete;
                IpcClient.RecvEvent.Soft.UpdateSession = ShellNotifyMessage.OnUpdateSession;

                // flag is false when another process already holds the mutex; the handle is then
                // dropped, so OnExit has nothing to release.
                _mutex = new Mutex(true, AppConfig.MutexCode, out var flag);
                if (!flag)
                {
                    _mutex.Close();
                    _mutex = null;
                }
            }
            catch (Exception ex)
            {
                Log.Error("启动出错", ex);
            }
        }

        protected override void OnExit(ExitEventArgs e)
        {
            try
            {
                // ReleaseMutex must run on the thread that acquired the mutex (the UI thread).
                InvokeHelper.Invoke(() => _mutex?.ReleaseMutex(), Current);
                base.OnExit(e);
            }
            catch (Exception ex)
            {
                Log.Error("退出出错", ex);
            }
        }

        protected static void Init()
        {
            ServicePointManager.DefaultConnectionLimit = 1024;
            ServicePointManager.ServerCertificateValidationCallback = (a, b, c, d) => d == SslPolicyErrors.None;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (e.ExceptionObject is Exception ex)
            {
                Log.Error("域级未知异常", ex);
                return;
            }
            Log.Error("域级未知异常");
        }

        private void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            Log.Error("应用级未知异常", e.Exception);
        }
    }
}
