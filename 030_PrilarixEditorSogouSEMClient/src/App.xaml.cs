/*
 * WPF application class for the Sogou SEM client. The constructor hooks logging for unhandled
 * exceptions, starts the running-state pool and sets process-wide HTTPS options. OnStartup
 * initialises the SDK, starts the download and upload pools and takes a named mutex. It then
 * either stays as an auto-started instance or hands off to SEM.exe and exits. OnExit releases the
 * mutex if this process created it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control.Shell;
using Prilarix.Editor.SogouSEM.Bll;
using QuaveNor.Ellanix.V4;
using Microsoft.Win32;

namespace Prilarix.Editor.SogouSEM.Client;

/// <summary>
/// App.xaml 的交互逻辑
/// </summary>
public partial class App : Application
{
	private Mutex mutex;

	public App()
	{
		base.DispatcherUnhandledException += Application_eManage_DispatcherUnhandledException;
		AppDomain.CurrentDomain.UnhandledException += Application_eManage_UnhandledException;
		App.AppRunningManager.StartAutoRun(5);
		App.Init();
	}

	protected override void OnStartup(StartupEventArgs e)
	{
		try
		{
			base.OnStartup(e);
			ThreadPoolHelper.Work(delegate
			{
				Logger.Error("S-AccV4Mgr=" + AppConfig.ProgramVersion);
			});
			SdkManager.Init(EProduct.XiaoluSogouSEM, AppConfig.ProgramVersion.ToString());
			AppConfig.DownAccountPool.StartAutoRun(10);
			AppConfig.DownReportPool.StartAutoRun(10);
			AppConfig.UploadPool.StartAutoRun(10);
			// If another process already created the mutex, the handle is closed and nulled so
			// UnMutex skips releasing it; startup continues either way.
			mutex = new Mutex(initiallyOwned: true, "Prilarix.Editor.SogouSEM.Client", out var createdNew);
			if (!createdNew)
			{
				mutex.Close();
				mutex = null;
			}
			string arg = string.Empty;
			if (e.Args != null && e.Args.Length != 0)
			{
				arg = e.Args[0];
			}
			// Matches a first argument beginning with autostartup in any case, such as
			// AutoStartup. If the system does not report an auto-startup, the process exits with
			// an error code. Either way, this branch returns before the SEM.exe hand-off.
			if (!string.IsNullOrEmpty(arg) && arg.ToLower().IndexOf("autostartup") == 0)
			{
				AppConfig.StartProductType = EProduct.XiaoluSogouSEMAuto;
				if (!SystemHelper.IsAutoStartup())
				{
					Logger.Error("程序非开机启动！");
					ShellManager.ToExit(ExitCode.ErrOfWork);
				}
				return;
			}
			// When SEM.exe sits beside the executable, it is started with a sogou argument and
			// this process exits.
			string text = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SEM.exe");
			if (File.Exists(text))
			{
				string arguments = "sogou=" + 156;
				Process.Start(new ProcessStartInfo(text, arguments));
				ShellManager.ToExit(ExitCode.OK);
			}
		}
		catch (Exception ex)
		{
			Logger.Error("App.OnStartup", ex);
		}
	}

	protected override void OnExit(ExitEventArgs e)
	{
		try
		{
			// The release is queued on the dispatcher without waiting for it to run.
			InvokeHelper.Invoke(UnMutex, Application.Current, isAsync: true, DispatcherPriority.Normal);
			base.OnExit(e);
		}
		catch (Exception ex)
		{
			Logger.Error("OnApplication_Exit", ex);
		}
	}

	protected static void Init()
	{
		ServicePointManager.DefaultConnectionLimit = 1024;
		// A server certificate is accepted only when there are no policy errors, and every
		// connection is limited to TLS 1.2.
		ServicePointManager.ServerCertificateValidationCallback = (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
		ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
	}

	private void Application_eManage_UnhandledException(object sender, UnhandledExceptionEventArgs e)
	{
		if (e.ExceptionObject is Exception)
		{
			Logger.Error("UnExceptionHandel", (Exception)e.ExceptionObject);
		}
		else
		{
			Logger.Error("UnExceptionHandel");
		}
	}

	private void Application_eManage_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
	{
		Logger.Error("DispatcherException", e.Exception);
	}

	internal static ProgressPool AppRunningManager = new ProgressPool();
	private void UnMutex()
	{
		if (mutex != null)
		{
			mutex.ReleaseMutex();
		}
	}
}
