// QuickAction's names that no part holds, written from its calls: the loading cover and its prompt
// (MessageCover), and the task list shown before the paste dialog (ProgressWindow.Instance, in Progress/ProgressWindow.cs).
using System.Windows;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// The client's message cover: asked before the upload starts, and the prompt shown when nothing is chosen.
    /// </summary>
    internal sealed class MessageCover
    {
        internal static MessageCover Instance { get; } = new MessageCover();

        /// <summary>
        /// Whether the upload may start. A choice: the client keeps no loading cover in progress, so it lets it start.
        /// </summary>
        internal bool ShowLoading()
        {
            return true;
        }

        /// <summary>The prompt, in the client's message box, with a Cancel button when withCancel (ExMessageBoxsExpand).</summary>
        internal MessageBoxResult ShouMessage(string message, string title, bool withCancel)
        {
            return ExMessageBoxsExpand.Show(message, title, withCancel);
        }
    }
}
