// The client's log (LogHub.Logger: AppInitializer, IpcRequests/ClientShell.cs, EditPermissions/EditGuard.cs), which
// no file of this part held: a log4net logger of the client.
namespace Logging
{
    internal static class LogHub
    {
        internal static readonly log4net.ILog Logger = log4net.LogManager.GetLogger("Prilarix.Editor.SogouSEM.Client");
    }
}
