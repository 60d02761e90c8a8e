// Stand-in for the signed-in user's role check that no part holds (065 ReportMaterialControl calls it):
// it hands on to the permission stand-in (Common.PermissionManager), which refuses every operation.
namespace Prilarix.TouTiao.Client
{
    internal static class UserCache
    {
        internal static bool AxValidRole(EPermissionOper oper) => Common.PermissionManager.IsAccessible(oper);
    }
}
