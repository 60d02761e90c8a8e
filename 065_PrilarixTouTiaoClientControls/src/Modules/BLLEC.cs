// The promotion-card readers 065 ModuleIdeaCard calls (BLLEC), which no part holds: written from that
// caller on the built readers: the platform's card texts of a type for the accounts
// (qR13RY7To7It9cT0iQ.VGfPDOZm18N), and a stored image's local file by its id (Material.ImageListByImageId,
// as ModuleIdeaComonent reads it).
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor.Toutiao;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    internal static class BLLEC
    {
        // ModuleIdeaCard asks for the call-to-action texts right after the selling points of its
        // accounts: they are read for the accounts of that last call.
        private static List<long> _lastAccounts = new List<long>();

        internal static List<KeyValueItem> GetTags(List<long> accountIds, ETextType type)
        {
            _lastAccounts = accountIds ?? new List<long>();
            return aoGqDw3VdjG9LwSif7.qR13RY7To7It9cT0iQ.VGfPDOZm18N(_lastAccounts, type);
        }

        internal static List<KeyValueItem> GetCallToAction()
            => aoGqDw3VdjG9LwSif7.qR13RY7To7It9cT0iQ.VGfPDOZm18N(_lastAccounts, ETextType.CALL_TO_ACTION);

        internal static string GetImagePath(long accountId, string imageId)
        {
            var files = global::QuaveNor.Toutiao.Material.ImageListByImageId(accountId, new List<string> { imageId });
            return files?.Datas != null && files.Datas.Length > 0 ? files.Datas[0].FullFile : null;
        }
    }
}
