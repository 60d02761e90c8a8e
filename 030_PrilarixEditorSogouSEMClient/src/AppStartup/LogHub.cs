// The client's log (LogHub.Logger: AppInitializer, IpcRequests/ClientShell.cs, EditPermissions/EditGuard.cs), which
// no file of this part held: the Sogou editor's log (029 LogHelper.Log), as the editor's other log names are.
namespace Logging
{
    internal static class LogHub
    {
        internal static log4net.ILog Logger => Prilarix.Editor.SogouSEM.LogHelper.Log;
    }
}
