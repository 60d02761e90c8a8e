// The message-box title BaseReport_IdeaStatic's template delete asks under. No file shows it: the title the
// client's other message boxes use (a choice).
namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    internal static class UIFrameHelper
    {
        internal const string MsgTitle = "提示";
    }
}
