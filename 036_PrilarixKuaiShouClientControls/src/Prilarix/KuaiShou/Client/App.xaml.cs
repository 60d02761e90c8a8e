/*
 * Starts the WPF client. The constructor hooks both unhandled-exception events and applies
 * process-wide HTTPS settings before any startup work. OnStartup starts the download pools and
 * takes a named mutex, then branches on the first argument: "--livetool" runs the live tool
 * in-process, otherwise the account handlers are wired and the shell executable is launched while
 * this process exits. OnExit releases the mutex only when this instance owns it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Control.Shell;
using QuaveNor.Ellanix.V4;

namespace Prilarix.KuaiShou.Client
{
	  public partial class App : Application
	  {
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    public App()
		    {
			      base.DispatcherUnhandledException += this.App_DispatcherUnhandledException;
			      AppDomain.CurrentDomain.UnhandledException += this.CurrentDomain_UnhandledException;
			      // Init runs here, before OnStartup, so its connection limit, certificate check
			      // and TLS setting already apply to the SDK and the pools started there.
			      App.Init();
		    }

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    protected override void OnStartup(StartupEventArgs e)
		    {
			      try
			      {
				        base.OnStartup(e);
				        ThreadPoolHelper.Work(delegate
				        {
					          Program.logger.Error("当前版本:" + AppConfig.ProgramVersion.ToString());
				        }, "");
				        SdkManager.Init(AppConfig.ProductType, AppConfig.ProgramVersion.ToString());
				        // The pools start before the mutex and argument checks, so they run in
				        // both startup branches.
				        AppConfig.DownAccountPool.StartAutoRun(10);
				        AppConfig.DownReportPool.StartAutoRun(10);
				        AppConfig.DownMaterialVideoPool.StartAutoRun(5);
				        AppConfig.DownMaterialImagePool.StartAutoRun(5);
				        bool flag;
				        // flag is true only when this call created the mutex and so owns it. A
				        // second instance gets false, drops its handle and leaves the field null,
				        // so OnExit never releases a mutex it does not hold; startup continues in
				        // both cases.
				        this.mutex = new Mutex(true, "JW_KuaiShou_Client", out flag);
				        if (!flag)
				        {
					          this.mutex.Close();
					          this.mutex = null;
				        }
				        string text = string.Empty;
				        if (e.Args != null && e.Args.Length != 0)
				        {
					          text = e.Args[0];
				        }
				        // ToLower plus IndexOf == 0 makes this a case-insensitive prefix test, so
				        // "--LiveTool=x" also matches; a failed live-tool start logs and exits
				        // with RestartShell.
				        if (!string.IsNullOrEmpty(text) && text.ToLower().IndexOf("--livetool") == 0)
				        {
					          AppConfig.StartProductType = EProduct.薯店;
					          if (!StartHelper.StartLiveTool())
					          {
						            Program.logger.Error("启动直播工具出错!");
						            ShellManager.ToExit(ExitCode.RestartShell, "");
					          }
				        }
				        else
				        {
					          // The account handlers that keep AppConfig.AccountList (the tree's
					          // accounts) in step with the shell, as ClientInit.Init registers them on
					          // the live-tool start.
					          Prilarix.Control.IPC.IpcClient.RecvEvent.Acc.DeleteAcc = KA9sX4Y51wV59lSpcI.IMNpb1v1DXi0oOXgKR.BwxthwDBqX;
					          Prilarix.Control.IPC.IpcClient.RecvEvent.Acc.AddAcc = KA9sX4Y51wV59lSpcI.IMNpb1v1DXi0oOXgKR.O3qtBYIuws;
					          string text2 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Prilarix.KuaiShou.Shell.exe");
					          // When the shell exists beside the client, it gets the product type
					          // as its integer value and this client exits with ExitCode.Normal;
					          // when it is absent, nothing further is started.
					          if (File.Exists(text2))
					          {
						            ProcessStartInfo startInfo = new ProcessStartInfo(text2, "--product=" + ((int)AppConfig.ProductType).ToString());
						            Process.Start(startInfo);
						            ShellManager.ToExit(ExitCode.Normal, "");
					          }
				        }
			      }
			      catch (Exception ex)
			      {
				        Program.logger.Error("启动出错", ex);
			      }
		    }

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    protected override void OnExit(ExitEventArgs e)
		    {
			      try
			      {
				        // Mutex ownership belongs to the thread that acquired it, and OnStartup
				        // acquired it on the UI thread, so the release is handed to InvokeHelper
				        // with Current.
				        InvokeHelper.Invoke(Current, delegate
				        {
					          if (this.mutex != null)
					          {
						            this.mutex.ReleaseMutex();
					          }
				        }, "", 0);
				        base.OnExit(e);
			      }
			      catch (Exception ex)
			      {
				        Program.logger.Error("退出出错", ex);
			      }
		    }

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    protected static void Init()
		    {
			      ServicePointManager.DefaultConnectionLimit = 1024;
			      // Server certificates are accepted only when validation reports
			      // SslPolicyErrors.None, for every ServicePointManager request in the process.
			      ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => errors == SslPolicyErrors.None;
			      ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
		    }

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		    {
			      if (e.ExceptionObject is Exception)
			      {
				        Program.logger.Error("域级未知异常", (Exception)e.ExceptionObject);
			      }
			      else
			      {
				        Program.logger.Error("域级未知异常");
			      }
		    }

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    private void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
		    {
			      // e.Handled is left false, so this handler only logs and WPF's normal
			      // unhandled-exception handling still follows.
			      Program.logger.Error("应用级未知异色", e.Exception);
		    }

		    private Mutex mutex;
	  }
}
