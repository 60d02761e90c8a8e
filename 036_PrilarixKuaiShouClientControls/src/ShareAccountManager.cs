// Stand-in for the account-sharing service's partner look-up (IdeaEditControl tracks its save with
// ShareAccountManager.GetPartner()): the sharing service is not part of these sources, so no partner is
// known and it answers an empty name.
namespace Prilarix.KuaiShou.Client.Controls
{
    internal static class ShareAccountManager
    {
        internal static string GetPartner() => string.Empty;
    }
}
