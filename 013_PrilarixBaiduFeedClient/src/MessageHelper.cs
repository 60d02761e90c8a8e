/*
 * Routes shell message prompts to a message box and turns its answer into a boolean.
 */
using System.Windows;
using Prilarix.Control;

//
//工具箱
//
// 013 ReportControl's message box (ShellWnd.ShowMessage): MessageHelper's.
internal static class ShellWnd
{
    /// <summary>
    /// Forwards the arguments unchanged to MessageHelper.ShowConfirm.
    /// </summary>
    internal static bool? ShowMessage(string content, string title, bool showCancel) => MessageHelper.ShowConfirm(content, title, showCancel);
}

internal partial class MessageHelper
{
    internal static bool? ShowConfirm(string content, string title = "提示", bool showCancel = false)
    {
        var mr = JwMessageBox.Show(content, title);
        // Only OK yields true; any other button yields false, so null never returns here.
        return mr == MessageBoxResult.OK;
    }
}
