namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// The permission check in the form GroupControl calls (ControlPermission.Instance.HasPermission);
    /// hands on to ClientHelper.CheckPermission, which refuses unless the user's flags allow.
    /// </summary>
    internal class ControlPermission
    {
        public static ControlPermission Instance { get; } = new ControlPermission();

        public bool HasPermission(EPermissionOper operation) => Common.ClientHelper.CheckPermission(operation);
    }
}
