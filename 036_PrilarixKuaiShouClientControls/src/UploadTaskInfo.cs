// UploadTaskInfo: the key of the upload step whose completion tags carry the success total, which
// TaskProgress looks for among its group's steps (UploadTaskInfo.KeyProgress) and no part holds. No step
// of these sources is keyed so yet, so TaskProgress keeps its own count, as its comment says.
namespace Prilarix.KuaiShou.Client.Controls
{
    internal static class UploadTaskInfo
    {
        internal const string KeyProgress = "UploadTaskInfo";
    }
}
