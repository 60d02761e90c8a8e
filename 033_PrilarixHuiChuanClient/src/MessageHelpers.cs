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
}
