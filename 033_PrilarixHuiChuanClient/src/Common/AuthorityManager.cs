// Permission check of the HuiChuan screens (AuthorityManager.Ins.HasAccountRight), which no part holds.
// The permission service is not rebuilt here: as the other clients' stand-ins (039 AuthorityManager), this
// one answers "no right" always, so the guarded upload and export stop before they open.
namespace Prilarix.HuiChuan.Client.Common
{
    public class AuthorityManager
    {
        public static readonly AuthorityManager Ins = new AuthorityManager();

        /// <summary>
        /// Whether the signed-in user may work on the accounts: never, in this build.
        /// </summary>
        public bool HasAccountRight()
        {
            return false;
        }
    }
}
