using ClientHelpers;
using Prilarix.Baidu.Feed.Model;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 013 MainControl's permission check (PermissionManager.IsAccess(EPermissionOper.Add) before a batch add):
    /// the client's gate, ClientHelper.CheckPermission (the granted flags, else the permission popup).
    /// </summary>
    internal static class PermissionManager
    {
        internal static bool IsAccess(EPermissionOper oper) => ClientHelper.CheckPermission(oper);
    }
}
