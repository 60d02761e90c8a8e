// SearchWordReport_Day's form of GetAccountName: the platform as QuaveNor.EPlatform (the same numbers), handed on.
namespace Prilarix.Editor.BaiduSEM.Client.Bll
{
    internal partial class EditorHelper
    {
        internal static string GetAccountName(QuaveNor.EPlatform platform, long accountId) => GetAccountName((Prilarix.Common.EPlatform)(int)platform, accountId);
    }
}
