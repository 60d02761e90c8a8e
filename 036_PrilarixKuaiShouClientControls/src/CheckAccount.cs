// CheckAccount: the add-account step LeftGuideControl's add button starts (CheckAccount.Show()), which
// no part holds. It opens the KuaiShou authorisation page and its confirmation dialog through the shared
// WebLoginManager, as the other clients' add buttons do; it answers whether the user confirmed.
using Prilarix.ExControl;

namespace Prilarix.KuaiShou.Client.Controls
{
    internal static class CheckAccount
    {
        internal static bool Show()
        {
            return WebLoginManager.ConfirmAuthShow(QuaveNor.Ellanix.V4.Auth.GetWebLoginSkipUrl(QuaveNor.EPlatform.Kuaishou), Prilarix.Common.EPlatform.KuaiShou);
        }
    }
}
