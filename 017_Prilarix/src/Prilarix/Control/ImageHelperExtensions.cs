// Written from its callers (013 ModuleBrand calls ImageHelper's loading on the file name, as
// `file.LoadImageFile()`): the extension form of ImageHelper.LoadImageFile, handing on to it.
namespace Prilarix.Control
{
    public static class ImageHelperExtensions
    {
        public static System.Windows.Media.Imaging.BitmapImage LoadImageFile(this string aImageFile) => ImageHelper.LoadImageFile(aImageFile);
    }
}
