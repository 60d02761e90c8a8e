// Written for the QianChuan client's account IPC handlers (IpcActions log under these texts): the
// client's window texts that the code names, in their plainest form.
namespace Prilarix.QianChuan.Client.Resource
{
    internal static class WindowContent
    {
        internal static string AppConfig_WebData_DeleteAccount => "AppConfig.WebData: delete account failed";

        internal static string AppConfig_WebData_AccountAdd => "AppConfig.WebData: add account failed";
    }
}
