using System.Windows.Media.Imaging;

namespace Prilarix.Control
{
    // ImagePath.Get(file) (033 ModuleFastIdeaLogo's logo rows): the picture of a local file, as ImageHelper loads it.
    public static class ImagePath
    {
        public static BitmapImage Get(string aImageFile) => ImageHelper.GetBitmapImage(aImageFile);
    }
}
