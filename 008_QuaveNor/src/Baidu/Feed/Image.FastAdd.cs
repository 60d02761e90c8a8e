using System.Linq;

namespace QuaveNor.Baidu.Feed
{
    public partial class Image
    {
        /// <summary>013 FastAdd's read of an image's local file: the first listed file's path, or null.</summary>
        public static string ImageGetPathName(long accountId, string imageId)
            => ImageListFile(accountId, imageId)?.Datas?.FirstOrDefault()?.FullFile;
    }

    public partial class Account
    {
        /// <summary>
        /// 013 FastAdd's image of a row: the image's local file (Image.ImageGetPathName); the style
        /// is the call's form, every style reads the same file.
        /// </summary>
        public static string GetImageFile(long accountId, string imageId, int style)
            => Image.ImageGetPathName(accountId, imageId);
    }
}
