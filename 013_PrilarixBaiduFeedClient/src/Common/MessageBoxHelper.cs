/*
 * Shows a message through JwMessageBox and returns true only when the result equals
 * MessageBoxResult.OK, otherwise false. Despite the nullable return type, it never returns null.
 */
using Prilarix.Control;

using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Common
{
    class MessageBoxHelper
    {
        /// <summary>
        /// 弹框
        /// </summary>
        /// <param name="messageBoxText"></param>
        /// <param name="caption"></param>
        /// <param name="isReutrnBool"></param>
        /// <returns></returns>
        internal static bool? ShowMessageBox(string messageBoxText, string caption = "提示", bool isReutrnBool = false)
        {
            var result = JwMessageBox.Show(messageBoxText, caption);
            return result == MessageBoxResult.OK;
        }
    }
}
