// The permission check the component screens call (SentinelClient.ValidatePermission), which no part
// holds. The permission service is not rebuilt here: as AuthorityManager beside it, this stand-in
// refuses always, so the guarded edits stop before they start.
namespace Prilarix.HuiChuan.Client.Common
{
    public static class SentinelClient
    {
        /// <summary>
        /// Whether the signed-in user may run the edit: never, in this build.
        /// </summary>
        public static bool ValidatePermission()
        {
            return false;
        }
    }
}
