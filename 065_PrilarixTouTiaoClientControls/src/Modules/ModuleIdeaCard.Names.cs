// ModuleIdeaCard's card helper (BLLEC), which no part holds, written from its three calls: the selling
// points hand on to the client's promotion-card text reader (qR13RY7To7It9cT0iQ.GetPromotionCardTexts), the
// call-to-action choices are the ECommerceCardButtonType buttons with their captions (FormatClass's list,
// the caption as the key the card sends), and an image id finds its stored local file (Material.ImageListByImageId, as ModuleIdeaComonent reads it).
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Toutiao;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    public partial class ModuleIdeaCard
    {
        private static class BLLEC
        {
            internal static List<KeyValueItem> GetTags(List<long> accountIds, ETextType type)
                => aoGqDw3VdjG9LwSif7.qR13RY7To7It9cT0iQ.GetPromotionCardTexts(accountIds, type);

            internal static List<KeyValueItem> GetCallToAction()
                => SmartAdd.Modules.FormatClass.GetFormatList().Select(a => new KeyValueItem(a.Value?.ToString(), a.Value?.ToString())).ToList();

            internal static string GetImagePath(long accountId, string imageId)
            {
                var files = global::QuaveNor.Toutiao.Material.ImageListByImageId(accountId, new List<string> { imageId });
                return files?.Datas != null && files.Datas.Length > 0 ? files.Datas[0].FullFile : null;
            }
        }
    }
}
