namespace Prilarix.IPC.Server.Model
{
    /// <summary>
    /// Routes of the shell-to-app soft requests. IpcRecv dispatches on the request type's name,
    /// so each route is that name.
    /// </summary>
    public static class MapQuery
    {
        public static string ClientSoftPayComplete() => nameof(ReqPayComplete);
        public static string ClientSoftShowPaymentWindow() => nameof(ReqShowPaymentWindow);
        public static string ClientSoftUpdateSession() => nameof(ReqUpdateSession);
    }
}
