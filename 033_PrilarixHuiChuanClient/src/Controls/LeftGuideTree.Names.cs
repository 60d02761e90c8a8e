using Prilarix.Control;
using Prilarix.ExControl;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Written from its callers (LeftGuideTree's add-account button and its empty-list prompt), in the form the
    /// other clients use (013 AccountManager.ShowAddAccount): it opens the authorisation page for HuiChuan
    /// accounts; the account itself comes back through the shell's AddAcc event.
    /// </summary>
    internal static class SingleOpenAddAccStatic
    {
        internal static bool AddAcc()
        {
            return WebLoginManager.ConfirmAuthShow(QuaveNor.Ellanix.V4.Auth.GetWebLoginSkipUrl(QuaveNor.EPlatform.HuiChuan), Prilarix.Common.EPlatform.HuiChuan);
        }
    }

    // TipHelper.Warn(text, title, showCancel) (LeftGuideTree): the message box, as JwMessageBox.Show(text, title, cancel) shows it.
    internal static class TipHelper
    {
        internal static void Warn(string aText, string aTitle, bool aShowCancel) => JwMessageBox.Show(aText, aTitle, aShowCancel);
    }
}
