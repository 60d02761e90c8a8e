using Prilarix.Control;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// Written from its caller (LeftGuideTree): a notice shown in the middle of the client, with a
    /// title and a text.
    /// </summary>
    internal static class NPMessage
    {
        /// <summary>
        /// 居中提示
        /// </summary>
        internal static void ShowNoticeCenter(string title, string text)
        {
            JwMessageBox.Show(text, title);
        }
    }
}
