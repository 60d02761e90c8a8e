namespace Prilarix.ClientShell.V3
{
    /// <summary>
    /// Explicit values matter: the process exit code carries them outward.
    /// </summary>
    public enum ExitCode : int
    {
        /// <summary>
        /// Zero is the conventional success code for a process.
        /// </summary>
        Success = 0,
        Closed = 1,
        InitFail = 2,
        IpcDisconnected = 3,
        LauncherNotExists = 4,
        // 013 ClientBootstrap and ClientStartup: the shell connection is lost.
        IpcDisconnect = IpcDisconnected,
        ShellClose = IpcDisconnected
    }
}
