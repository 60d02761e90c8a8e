using System.Windows.Media.Imaging;

namespace Prilarix.Baidu.Feed.Client.Common
{
    /// <summary>
    /// 素材图片帮助类: written from ClientHelper's calls (no part holds it); each member hands on to
    /// the built helper that does the same job.
    /// </summary>
    internal static class MaterialImageHelper
    {
        /// <summary>
        /// The image's url for the account: the account's own image as it is, otherwise cropped to the style and uploaded.
        /// </summary>
        internal static string GetImageUrl(long accountId, string path, int style)
        {
            return MaterialStyleHelper.SmartCropImage(accountId, path, style);
        }

        internal static BitmapImage LoadBitmap(string path)
        {
            return ImageHelper.GetBitmapImage(path, path);
        }
    }
}
