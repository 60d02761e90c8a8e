// Permission check of the QianChuan screens (AuthorityManager, with the operations they name), which no
// part holds. The permission service is not rebuilt here: this stand-in answers "no permission" for every
// operation, so the guarded edits stop before they change anything.
namespace Prilarix.QianChuan.Client.Common
{
    /// <summary>
    /// The operations the screens ask permission for; the edit names are one operation.
    /// </summary>
    public enum EPermissionOper
    {
        Edit = 0,
        add = 1,
        copy = 2,
        MoreOperation = 3,
        WaiLianPause = 4,
        UPDATE = Edit,
        MODIFY = Edit,
        Modify = Edit,
        editor = Edit,
    }

    public static class AuthorityManager
    {
        /// <summary>
        /// Whether the signed-in user may perform the operation: never, in this build.
        /// </summary>
        public static bool Perform(EPermissionOper oper)
        {
            return false;
        }
    }
}
