using Prilarix.Control;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// Written from its caller (ModuleCopyGroup: ToastHelper.Warning(title, message, false)): the
    /// warning shown in the suite's message box.
    /// </summary>
    internal static class ToastHelper
    {
        internal static void Warning(string title, string message, bool showCancel)
        {
            JwMessageBox.Warning(message, title, showCancel);
        }
    }
}
