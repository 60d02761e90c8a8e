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
	}
}
