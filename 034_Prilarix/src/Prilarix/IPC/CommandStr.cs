namespace Prilarix.IPC
{
    /// <summary>
    /// Routes of the inner (shell to app window) requests. IpcRecv dispatches on the request type's
    /// name, so each route is that name.
    /// </summary>
    public static class CommandStr
    {
        public const string Activated = "ReqActivated";
        public const string GotoWindow = nameof(ReqGotoWindow);
        public const string Deactivated = nameof(ReqDeactivated);
        public const string GetHandle = nameof(ReqGetHandle);
        public const string HideApp = nameof(ReqHideApp);
        public const string ShowApp = nameof(ReqShowApp);
        public const string StateChanged = nameof(ReqStateChanged);
        public const string SetWindowPos = nameof(ReqSetWindowPos);
    }
}
