using System.Runtime.CompilerServices;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Row reader of DataMethods.GetImageMd5DetailEvent: it sets materialPath to the user's image
    /// folder, then turns each row of the MaterialUploadImage / ImagesMd5 join into an ImageFileInfo
    /// whose FullFile is that folder's "md5.extension".
    /// </summary>
    internal static class DataMethod
    {
        internal static string materialPath;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ImageFileInfo ReadImageData(DataReaderItem c)
        {
            string md5 = c[HuiChuan.ImagesMd5.MD5];
            string extension = c[HuiChuan.ImagesMd5.Extension];
            return new ImageFileInfo
            {
                Id = c[HuiChuan.MaterialUploadImage.Id],
                Md5 = md5,
                Extension = extension,
                Name = c[HuiChuan.MaterialUploadImage.Name],
                Width = c[HuiChuan.MaterialUploadImage.Width],
                Height = c[HuiChuan.MaterialUploadImage.Height],
                FullFile = $"{materialPath}/{md5}.{extension}"
            };
        }
    }
}
