using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control.IPC;
using Prilarix.Control.Shell;
using Prilarix.QianChuan;
using Prilarix.QianChuan.Client.Common;
using Prilarix.QianChuan.Client.Common.IPC;
using Prilarix.QianChuan.Helper;
using Prilarix.QianChuan.Log;
using QuaveNor.Ellanix.V4;
using log4net;

namespace Prilarix.Qianchuan.Client
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public class App : Application
    {
        private Mutex mutex = null;

        [System.STAThreadAttribute()]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public static void Main()
        {
            App app = new App();
            app.InitializeComponent();
            app.Run();
        }

        /// <summary>
        /// _initialized.
        /// </summary>
        private bool _initialized;
        
        public App()
        {
            this.DispatcherUnhandledException += new System.Windows.Threading.DispatcherUnhandledExceptionEventHandler(OnDispatcherUnhandledException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);
            Init();
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            try
            {
                base.OnStartup(e);  //原行为，必须放最前面

                ThreadPoolHelper.Work(() => { LoggerHelper.Error("Client Start ,Version: " + AppConfig.ProgramVersion); });
                SdkManager.Init(EProduct.千川, AppConfig.ProgramVersion.ToString());

                //账户基础数据。后台下载任务队列开启 
                AppConfig.DownAccountPool.StartAutoRun(10);
                AppConfig.DownReportPool.StartAutoRun(10);
                AppConfig.DownMaterialImagePool.StartAutoRun(5);
                AppConfig.DownMaterialVideoPool.StartAutoRun(5);

                bool bCreatedNew;
                this.mutex = new Mutex(true, $"Prilarix.QianChuan.{AppConfig.ProductType}", out bCreatedNew);
                if (!bCreatedNew)
                {
                    this.mutex.Close();
                    this.mutex = null;
                }

                string strArg = string.Empty;
                if (e.Args != null && e.Args.Length > 0)
                {
                    strArg = e.Args[0];
                }

                if (!string.IsNullOrEmpty(strArg) && strArg.ToLower().IndexOf("runasadmin:") == 0)
                {
                    AppConfig.StartProductType = EProduct.巨量引擎;
                    if (!ClientServer._IpcSeverStart())
                    {
                        LoggerHelper.Error("XloClient.Default._IpcSeverStart Error ,Application Exit");
                        ShellManager.ToExit(ExitCode.Error_传递参数执行错误, "");
                    }
                    return;
                }

                string xiaoluclient = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XiaoluClient.exe");
                if (File.Exists(xiaoluclient))
                {
                    string asny = "runasadmin:" + (int)EProduct.千川;
                    System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo(xiaoluclient, asny);
                    System.Diagnostics.Process.Start(start);
                    ShellManager.ToExit(ExitCode.Sucess, "");
                    return;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Error("App.OnStartup Error", ex);
            }
        }

        protected override void OnExit(ExitEventArgs e)
        {
            try
            {
                Prilarix.QianChuan.InvokeHelper.Invoke(() => ReleaseMutex(), Current);
                base.OnExit(e);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error("App.OnExit Error", ex);
            }
        }

        /// <summary>
        /// 初始化。
        /// </summary>
        protected static void Init()
        {
            //应用在静态文件下载方面，增加并发连接数
            ServicePointManager.DefaultConnectionLimit = 1024;   //默认连接数=2 .
                                                              //.Net3.5默认情况下最多允许两个并发的HTTP持久连接，在.Net中由ServicePointManager类中的DefaultPersistentConnectionLimit来控制并发连接数。

            ServicePointManager.ServerCertificateValidationCallback = (v, c, a, s) => s == SslPolicyErrors.None;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }

        #region  Catch all exception

        /// <summary>
        /// All exception handles in this method will be logged.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (e.ExceptionObject is Exception)
                LoggerHelper.Error("Current Dispatcher UnhandledException", (Exception)e.ExceptionObject);
            else
                LoggerHelper.Error("Current Dispatcher UnhandledException");
        }

        void OnDispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            LoggerHelper.Error("Current Dispatcher UnhandledException", e.Exception);
        }

        #endregion

        #region others code

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (_initialized) return;
            _initialized = true;
            this.StartupUri = new System.Uri("pack://application:,,,/Prilarix;component/039_PrilarixQianChuanClient/src/MainWindow.xaml", System.UriKind.Absolute);
            System.Uri resourceLocater = new System.Uri("/Prilarix.Qianchuan.Client;component/App.xaml", System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }

        void ReleaseMutex()
        {
            if (this.mutex != null)
                this.mutex.ReleaseMutex();
        }

        #endregion
    }
}
