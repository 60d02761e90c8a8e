using System.Collections.Generic;
using System.Windows.Media.Imaging;
using FeedHelpers;
using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client.Common
{
    internal partial class ImageHelper
    {
        // 013 ModuleIdeaContent: the picture of a local file, read afresh (as ChangeBitmapImage).
        internal static BitmapImage LoadBitmapImage(string filePath) => ChangeBitmapImage(filePath);

        // 013 ModuleImageUpload's form (isUploading: true for a file being uploaded): the same load.
        internal static BitmapImage LoadBitmapImage(string filePath, bool isUploading) => ChangeBitmapImage(filePath);

        // 013 ModuleIdeaContent: the video's thumbnails (Value the thumbnail), as FeedDataHelper lists them.
        internal static List<KeyValueItem> GetImageInfo(long accountId, long? videoId) => FeedDataHelper.GetVideoThumbnails(accountId, videoId);
    }
}
