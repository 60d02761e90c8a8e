namespace Prilarix.Control.Shell {
	/// <summary>
	/// These are process exit codes that the parent process reads, so keep the numbers fixed.
	/// </summary>
	public enum ExitCode {
		Success = 0,
		Closed = 1,//关闭客户端
		InitFail = 2,//客户端UI连接外壳失败
		IpcDisconnected = 3,//客户端IPC异常(断开)
		LauncherNotExists = 4,//启动程序不存在
		// Names the clients' Apps and main windows use for the codes above: closing the window (036 WindowClose,
		// 039 Rest), a normal end (Normal, Sucess), and a failed hosted start (036 RestartShell, 039
		// Error_传递参数执行错误, 065 StartError), which is the client failing to connect to its shell.
		Normal = Success,
		Sucess = Success,
		WindowClose = Closed,
		Rest = Closed,
		RestartShell = InitFail,
		Error_传递参数执行错误 = InitFail,
		StartError = InitFail,
		// 013 Baidu feed App: a start from the platform whose user data cache fails to set up (no login); no code is known for it, so it takes the number after LauncherNotExists.
		WithOutLogin = 5,
		// 036 ClientInit.OnDisconnected: the shell connection is lost (IPC disconnected).
		UnconcludedExit = IpcDisconnected,
		// 028 App: CoreSdk.Init failing at a DataMon start, the client failing to start.
		Fail = InitFail,
		// 028 MainWindow: closing the main window, the client closed.
		Code = Closed,
		// 030 Sogou SEM editor App: OK after handing the work to SEM.exe; ErrOfWork when an auto-start launch is not a system auto-start.
		OK = Success,
		ErrOfWork = 6,
		// 030 AppInitializer.OnDisconnected: the shell connection is lost (IPC disconnected).
		ProcessMonitorNotify = IpcDisconnected,
		// The Baidu SEM client (027/028) names these: the same members under its names, the rest
		// numbered after the largest (a choice).
		ByUnknown = 7,
		// 013 CommonUi.ApiStart: the host (parent) connection is lost.
		ParentDied = IpcDisconnected,
	}
}
