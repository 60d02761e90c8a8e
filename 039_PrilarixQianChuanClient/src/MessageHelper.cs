// The QianChuan client's message boxes, as its screens call them: MessageHelper.Warning(title, message,
// showCancel) (CustomProgress) and MessageHelper.Show(message, title, showCancel) (KeywordControl).
// Inside Prilarix.QianChuan.Client.* that name otherwise finds the Baidu feed client's MessageHelper
// (global namespace), which has neither. Both show the control library's JwMessageBox, as that one
// does; the third argument is not read there either.
using System.Windows;
using Prilarix.Control;

namespace Prilarix.QianChuan.Client
{
    internal static class MessageHelper
    {
        internal static bool? Warning(string title, string message, bool showCancel = false)
        {
            return JwMessageBox.Show(message, title) == MessageBoxResult.OK;
        }

        internal static bool? Show(string message, string title = "提示", bool showCancel = false)
        {
            return JwMessageBox.Show(message, title) == MessageBoxResult.OK;
        }
    }
}
