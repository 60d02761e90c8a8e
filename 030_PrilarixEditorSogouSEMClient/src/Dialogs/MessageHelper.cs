using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using System.Windows;
using System.Windows.Interop;

namespace Dialogs
{
    class MessageHelper
    {
        /// <summary>
        /// Only reports whether OK was pressed; iswarning has no effect and null is never returned.
        /// </summary>
        internal static bool? ShowMessage(string text, string title = "提示", bool iswarning = false)
        {
            return JwMessageBox.Show(text, title) == MessageBoxResult.OK;
        }

        /// <summary> The OK message as the report screen shows it (WindowMsg.ShowOk), handing on to ShowMessage. </summary>
        internal static bool? ShowOk(string text, string title = "提示", bool iswarning = false) => ShowMessage(text, title, iswarning);
    }
}
