// The message box the HuiChuan client's screens show under the name they call (LeftGuideControl's
// MessageControl.Info with a title): it shows the text in the client's message box (JwMessageBox) with an
// OK button, as 028's MessageHelpers do.
using System.Windows;
using Prilarix.Control;

namespace Prilarix.HuiChuan.Client
{
    internal static class MessageControl
    {
        internal static MessageBoxResult Info(string text, string title) => JwMessageBox.Show(text, title);
    }

    // PopupHelper.ShowTopTip (SetTrackUrl's template save): the text in the same message box; the icon key and
    // the flag pick nothing more in it.
    internal static class PopupHelper
    {
        internal static void ShowTopTip(string text, string icon, bool flag) => JwMessageBox.Show(text);
    }

    // AlertEx.ShowAsync(text, AlertArgsType.Warning) (ImportManager's csv check): the warning in the same message box.
    internal enum AlertArgsType
    {
        Warning,
    }

    internal static class AlertEx
    {
        internal static void ShowAsync(string text, AlertArgsType type) => JwMessageBox.Show(text);
    }
}
