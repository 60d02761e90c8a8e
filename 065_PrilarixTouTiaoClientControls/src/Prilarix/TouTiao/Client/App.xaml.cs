/*
 * Starts the client. The constructor hooks logging for unhandled exceptions, both process-wide and
 * on the dispatcher, and sets ServicePointManager defaults for HTTPS. OnStartup then waits,
 * initialises the SDK, wires the IPC account handlers and starts the download pools before it
 * picks a launch path. A first argument starting with jw5: runs the base-login flow. Otherwise, if
 * Prilarix.Switch.exe sits beside the program, it is started and this process exits. The named
 * mutex taken at startup is kept only when this process created it, and OnExit releases it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control.Shell;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Client.Logging;
using Prilarix.TouTiao.Helper;

namespace Prilarix.TouTiao.Client
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        Mutex mutex;
        /// <summary>
        /// http证书回调，只接受校验通过的证书
        /// </summary>
        protected static void Init()
        {
            // Lets up to 1024 concurrent connections open per host for all later ServicePoint
            // traffic.
            System.Net.ServicePointManager.DefaultConnectionLimit = 1024;

            // A server certificate is accepted only when the SSL policy check reports no errors,
            // so a name mismatch or a chain problem fails the request.
            System.Net.ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, ssl) => { return ssl == System.Net.Security.SslPolicyErrors.None; };
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.SystemDefault;
        }

        public App()
        {
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            DispatcherUnhandledException += App_DispatcherUnhandledException;
            Init();
        }
        protected override void OnStartup(StartupEventArgs e)
        {
            try
            {
                base.OnStartup(e);
                // Blocks the UI thread for five seconds before any of the startup work below runs.
                Thread.Sleep(5000);

                ThreadPoolHelper.Work(() =>
                {
                    // The version is written through the Default logger, so it lands in the same
                    // log as the failures.
                    ClientLog.Default.Error("v" + AppConfig.ProgramVersion.ToString());
                }, "");
                SdkManager.Init(Prilarix.Common.EProduct.Toutiao, AppConfig.ProgramVersion.ToString());
                // The host's account adds and deletes reach AppConfig.AccountList through the IPC client's handlers.
                Prilarix.Control.IPC.IpcClient.RecvEvent.Acc.AddAcc = Prilarix.TouTiao.Client.Common.ClientShell.Handlers.AccountIpcHandler.OnAddAccount;
                Prilarix.Control.IPC.IpcClient.RecvEvent.Acc.DeleteAcc = Prilarix.TouTiao.Client.Common.ClientShell.Handlers.AccountIpcHandler.OnDeleteAccount;
                // The pools start before the mutex and argument checks, so they are running in
                // every launch path below, the base-login one included.
                AppConfig.DownAccountPool.StartAutoRun(10);
                AppConfig.DownReportPool.StartAutoRun(10);
                AppConfig.DownMaterialImagePool.StartAutoRun(5);
                AppConfig.DownMaterialVideoPool.StartAutoRun(5);

                bool ret;
                // Because initiallyOwned is true, this thread owns the mutex whenever ret reports
                // it was newly created. When the name already exists, the handle is dropped and
                // startup carries on without it.
                mutex = new Mutex(true, "c182cbdf-662d-40c7-8740-4d8b11086c82", out ret);
                if (!ret)
                {
                    mutex.Close();
                    mutex = null;
                }

                string cmdline = string.Empty;
                if (e.Args != null && e.Args.Length > 0)
                {
                    cmdline = e.Args[0];
                }

                // Case-insensitive prefix test, so JW5: also matches. A missing or empty first
                // argument skips this branch.
                if (!string.IsNullOrEmpty(cmdline) && cmdline.ToLower().IndexOf("jw5:") == 0)
                {
                    AppConfig.StartProductType = Prilarix.Common.EProduct.BaseLogin;
                    if (!Prilarix.TouTiao.Login.Login4_BaseFather.UrlPramsFather())
                    {
                        ClientLog.Default.Error("初始站点账号，匹配参数错误");
                        ShellManager.ToExit(ExitCode.StartError, "");
                    }
                    // Returning here keeps a base-login launch from reaching the switcher check
                    // below.
                    return;
                }

                string targetPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Prilarix.Switch.exe");
                if (File.Exists(targetPath))
                {
                    // The product is passed as its integer enum value.
                    string parms = "--product=" + ((int)Prilarix.Common.EProduct.Toutiao).ToString();
                    Process.Start(new ProcessStartInfo(targetPath, parms));
                    ShellManager.ToExit(ExitCode.Normal, "");
                }
            }
            catch (Exception ex)
            {
                // A startup failure is only logged and the application keeps running.
                ClientLog.Default.Error("启动错误", ex);
            }
        }
        protected override void OnExit(ExitEventArgs e)
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    if (mutex != null)
                    {
                        // Mutex.ReleaseMutex throws when the calling thread does not own the
                        // mutex, so it must run on the thread that created it in OnStartup.
                        mutex.ReleaseMutex();
                    }
                }, System.Windows.Application.Current);
                base.OnExit(e);
            }
            catch (Exception ex)
            {
                ClientLog.Default.Error("退出错误", ex);
            }
        }

        /// <summary>
        /// Logs the exception when the thrown object is an Exception, otherwise a bare message.
        /// This handler cannot stop the process from terminating.
        /// </summary>
        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (e.ExceptionObject is Exception)
            {
                ClientLog.Default.Error("错误", e.ExceptionObject as Exception);
            }
            else
            {
                ClientLog.Default.Error("错误");
            }
        }
        void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // Handled is left false, so the dispatcher still treats the exception as unhandled
            // after logging it.
            ClientLog.Default.Error("错误", e.Exception);
        }
    }
}

namespace Prilarix.TouTiao.Client.Logging
{
    /// <summary>
    /// Default and Secondary use the same logger name, with Error and Info as the second argument.
    /// The static constructor fills them before first use.
    /// </summary>
    internal class ClientLog
    {
        internal static log4net.ILog Default;
        internal static log4net.ILog Secondary;

        static ClientLog()
        {
            Default = Prilarix.Common.MyLogBase.GetILog("Prilarix.TouTiao.Client", "Error");
            Secondary = Prilarix.Common.MyLogBase.GetILog("Prilarix.TouTiao.Client", "Info");
        }
    }
}
