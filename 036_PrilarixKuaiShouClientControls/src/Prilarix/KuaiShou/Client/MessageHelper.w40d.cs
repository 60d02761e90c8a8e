using System.Windows;
using Prilarix.Control;

namespace Prilarix.KuaiShou.Client
{
    /// <summary>
    /// The KuaiShou client's message box as its screens call it: MessageHelper.Show(message, title, showCancel)
    /// (GroupControl, IdeaControl; _Group's MessageTip). Inside Prilarix.KuaiShou.Client.* the name otherwise
    /// finds the Baidu feed client's MessageHelper, which has no Show. Shows JwMessageBox, as 039's does.
    /// </summary>
    internal static class MessageHelper
    {
        internal static bool? Show(string message, string title = "提示", bool showCancel = false)
        {
            return JwMessageBox.Show(message, title) == MessageBoxResult.OK;
        }
    }
}
