// IdeaControl's check before an upload (EditorHelper.CheckUpload), which no file held: whether the
// machine has a network connection, as PlanControl checks before its upload window.
namespace Prilarix.Editor.BaiduSEM.Client.Bll
{
    internal partial class EditorHelper
    {
        internal static bool CheckUpload() => NetCheckHelper.IsNetAvailable();
    }
}
