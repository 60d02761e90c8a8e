/*
 * Sets up the client process: the constructor hooks unhandled-exception logging, starts the shared
 * progress pool and sets process-wide HTTP options before WPF calls OnStartup. OnStartup logs the
 * version, initialises both SDK managers, starts the three download pools and takes a named mutex.
 * It then either loads the data cache, when the first argument carries the marker, or starts a
 * companion executable and exits. OnExit releases the mutex if this process obtained it.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Common;
using Prilarix.Control.Shell;
using Prilarix.Data.V3.Ellanix;
using QuaveNor.Ellanix;
using log4net;
using System;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace Prilarix.Baidu.Feed.Client
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        internal static ProgressPool ProgressPool = new ProgressPool();
        /// <summary>
        /// Holds the named mutex only while this process owns it; it is null when the name already
        /// existed, so OnExit then has nothing to release.
        /// </summary>
        private Mutex _mutex;
        /// <summary>
        /// 构造函数
        /// </summary>
        public App()
        {
            DispatcherUnhandledException += AppDispatcherUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
            ProgressPool.StartAutoRun(5);
            Init();
        }

        /// <inheritdoc />
        protected override void OnStartup(StartupEventArgs e)
        {
            try
            {
                base.OnStartup(e);

                ThreadPoolHelper.Work(() =>
                {
                    LogHelper.Error("当前程序版本：" + AppConfig.ProgramVersion.ToString());
                });

                SdkManager.Init((int)EProduct.BaiduFeed, AppConfig.ProgramVersion.ToString());
                QuaveNor.Ellanix.V4.SdkManager.Init(EProduct.BaiduFeed, AppConfig.ProgramVersion.ToString());


                AppConfig.DownAccountPool.StartAutoRun(10);
                AppConfig.DownReportPool.StartAutoRun(10);
                AppConfig.DownMaterialPool.StartAutoRun(10);


                // The createdNew flag is false when the name already exists; the handle is then
                // closed and dropped, but startup continues either way.
                _mutex = new Mutex(true, ConstString.APP_MUTEX_NAME_NEW, out var flag);
                if (!flag)
                {
                    _mutex.Close();
                    _mutex = null;
                }

                var str = string.Empty;
                if (e.Args != null && e.Args.Length > 0)
                {
                    str = e.Args[0];
                }

                // IndexOf(...) == 0 means the lowercased first argument starts with the marker;
                // only then is the cache loaded, and startup returns before the executable check
                // below. A failed load exits with the WithOutLogin code.
                if (!string.IsNullOrEmpty(str) && str.ToLower().IndexOf(ConstString.PL_GO_XIAOLU) == 0)
                {
                    AppConfig.StartProductType = EProduct.SaasBaidu;
                    if (!DataCache.Init())
                    {
                        LogHelper.Error("启动时的数据缓存初始化出现异常！！");
                        ShellManager.ToExit(ExitCode.WithOutLogin);
                        return;
                    }

                    return;
                }

                // If this file sits in the base directory, it is started with the marker plus the
                // numeric product id and this process exits; without the file, startup just
                // finishes.
                var str3 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConstString.FILE_NAME_SOLNETIX_EXE);
                if (File.Exists(str3))
                {
                    var arguments = ConstString.PL_GO_BAIDU_FEED + ((int)EProduct.BaiduFeed).ToString();
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(str3, arguments));
                    ShellManager.ToExit();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("程序启动发生异常！！", ex);
            }
        }
        /// <inheritdoc />
        protected override void OnExit(ExitEventArgs e)
        {
            try
            {
                // A mutex can only be released by the thread that acquired it, the one that ran
                // OnStartup, so the release is sent through the application dispatcher.
                InvokeHelper.Invoke(() =>
                {
                    _mutex?.ReleaseMutex();
                }, Current, true, DispatcherPriority.Normal);

                base.OnExit(e);
            }
            catch (Exception ex)
            {
                LogHelper.Error("App.OnExit ExitProgram error", ex);
            }
        }

        /// <summary>
        /// 需要在此函数内初始化 配置、数据缓存相关数据
        /// </summary>
        protected static void Init()
        {
            // Raises the per-host limit on concurrent HTTP connections so parallel requests to one
            // host are not queued.
            System.Net.ServicePointManager.DefaultConnectionLimit = 1024;
            System.Net.ServicePointManager.ServerCertificateValidationCallback = (a, b, c, d) => d == System.Net.Security.SslPolicyErrors.None;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        }

        private void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object and need not be an Exception, so anything else is
            // logged by message only.
            if (e.ExceptionObject is Exception exceptionObject)
            {
                LogHelper.Error(ConstString.LOG_App_UNHANDLED_EXCEPTION, exceptionObject);
                return;
            }

            LogHelper.Error(ConstString.LOG_App_UNHANDLED_EXCEPTION);
        }

        private void AppDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // Handled is left unset, so WPF still treats the exception as unhandled after logging.
            LogHelper.Error(ConstString.LOG_App_DISPATCH_UNHANDLED_EXCEPTION, e.Exception);
        }
    }
}
