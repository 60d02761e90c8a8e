/*
 * Starts the WPF client. The constructor hooks logging for unhandled exceptions, starts
 * ProgressPool and sets the ServicePointManager defaults. OnStartup then initialises the SDK,
 * starts the AppConfig work pools, takes a named mutex and picks a start path from the first
 * command-line argument. A "protocol:" argument keeps this process running as DataMon; otherwise,
 * if SEM_Editor.exe sits beside the app, that program is launched and this process exits. OnExit
 * releases the mutex when this instance owns it.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Control.Shell;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Entity;
using QuaveNor.Ellanix.V4;
using System;
using System.IO;
using System.IO.Pipes;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace Prilarix.Editor.BaiduSEM.Client
{
    public partial class App : Application
    {
        internal static ProgressPool ProgressPool = new ProgressPool();
        public App()
        {
            this.DispatcherUnhandledException += new DispatcherUnhandledExceptionEventHandler(App_DispatcherUnhandledException);
            // Catches exceptions from non-UI threads; ExceptionObject is typed object, so a value
            // that is not an Exception is logged with the message alone.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            ProgressPool.StartAutoRun(5);
            // Runs in the constructor, so the connection settings are in place before OnStartup
            // starts the SDK and the AppConfig pools.
            Init();
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (e.ExceptionObject is Exception)
            {
                LogHelper.Error("线程异常未捕获", (Exception)e.ExceptionObject);
            }
            else
            {
                LogHelper.Error("线程异常未捕获");
            }
        }

        /// <summary>
        /// Only logs the exception; nothing else is done with it here.
        /// </summary>
        private void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            LogHelper.Error("线程异常未捕获", e.Exception);
        }

        private System.Threading.Mutex mutex;
        protected override void OnStartup(StartupEventArgs e)
        {
            try
            {
                base.OnStartup(e);

                ThreadPoolHelper.Work(() => { LogHelper.Error(AppConfig.ProgramVersion.ToString()); }, "");
                SdkManager.Init(AppConfig.ProgramType, AppConfig.ProgramVersion.ToString());
                AppConfig.DownAccountPool.StartAutoRun(10);
                AppConfig.DownReportPool.StartAutoRun(10);
                AppConfig.UploadPool.StartAutoRun(10);
                AppConfig.RefreshPlanPool.StartAutoRun(10);
                #region Single
                bool isSingleInstance = false;
                // The out flag is true only when this call created the named mutex, meaning no
                // other instance holds it, and initiallyOwned true then makes this thread its
                // owner.
                mutex = new Mutex(true, "BaiduSEMEditorZalnebex", out isSingleInstance);//互斥只单个启动
                if (!isSingleInstance)
                {
                    // Leaving mutex null makes ReleaseMutex a no-op at exit, because this process
                    // never owned it; startup still carries on below.
                    mutex.Close();//如果非单例可直接关闭mutex
                    mutex = null;
                }
                #endregion

                string startFrom = string.Empty;
                if (e.Args != null && e.Args.Length > 0)
                {
                    startFrom = e.Args[0];
                }
                // Only an argument that begins with "protocol:" in any letter case takes this
                // path, e.g. "Protocol:open" matches but "x protocol:" does not; the return skips
                // the SEM_Editor.exe launch.
                if (!string.IsNullOrEmpty(startFrom) && startFrom.ToLower().IndexOf("protocol:") == 0)
                {
                    AppConfig.StartProductType = EProduct.DataMon;
                    if (!CoreSdk.Init())
                    {
                        LogHelper.Error("CoreSdk.Init Failure");
                        ShellManager.ToExit(ExitCode.Fail, "");
                    }
                    return;
                }

                string uriStr = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SEM_Editor.exe");
                // When the file is absent, startup simply continues in this process.
                if (File.Exists(uriStr))
                {
                    // The program type is passed as its integer value, e.g. a type whose value is
                    // 3 gives the argument string " 3".
                    string args = " " + ((int)AppConfig.ProgramType);
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(uriStr, args));
                    ShellManager.ToExit(ExitCode.Success, "");//启动最新版
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("进入客户端不成功！", ex);
            }
        }

        void ReleaseMutex()
        {
            if (null != mutex)
            {
                // Mutex ownership is tied to a thread, so ReleaseMutex has to run on the thread
                // that created the mutex in OnStartup.
                mutex.ReleaseMutex();
            }
        }

        protected override void OnExit(ExitEventArgs e)
        {
            try
            {
                // The release is routed through InvokeHelper with the Application instance before
                // the base exit logic runs.
                InvokeHelper.Invoke(() => { ReleaseMutex(); }, Current);
                base.OnExit(e);
            }
            catch (Exception ex)
            {
                LogHelper.Error("退出应用时发生异常！", ex);
            }
        }

        /// <summary>
        /// 初始化WebRequest
        /// </summary>
        protected static void Init()
        {
            // Raises the per-host concurrent connection cap so parallel requests to one server are
            // not held to the default limit; SystemDefault leaves the TLS version choice to the
            // operating system.
            ServicePointManager.DefaultConnectionLimit = 1024;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
        }
    }
}
