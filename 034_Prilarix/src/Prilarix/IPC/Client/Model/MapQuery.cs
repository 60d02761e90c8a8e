namespace Prilarix.IPC.Client.Model
{
    /// <summary>
    /// Routes of the app-to-shell account and clipboard requests. IpcRecv dispatches on the
    /// request type's name, so each route is that name.
    /// </summary>
    public static class MapQuery
    {
        public static string PluginAccAddAcc() => nameof(ReqAddAcc);
        public static string PluginAccAddAgent() => nameof(ReqAddAgent);
        public static string PluginAccDeleteAcc() => nameof(ReqDeleteAcc);
        public static string PluginAccGetAccList() => nameof(ReqGetAccList);
        public static string PluginAccUpdateTokenStatus() => nameof(ReqUpdateTokenStatus);
        public static string PluginAccIsBusy() => nameof(ReqAccIsBusy);
        public static string PluginAccIsUsing() => nameof(ReqAccIsUsing);
        public static string PluginAccAccWrite() => nameof(ReqAccWrite);
        public static string PluginEditGetCopy() => nameof(ReqGetCopy);
        public static string PluginEditSetCopy() => nameof(ReqSetCopy);
    }
}
