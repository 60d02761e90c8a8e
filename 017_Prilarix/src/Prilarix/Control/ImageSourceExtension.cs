using System;
using System.Windows.Markup;

namespace Prilarix.Control
{
    // {j:ImageSource path} (033 GroupEdit's view): the BitmapImage for an image path of the control library's resources
    // (null when the image is not there, as ImageHelper.LoadImageResource answers).
    [MarkupExtensionReturnType(typeof(System.Windows.Media.Imaging.BitmapImage))]
    public class ImageSourceExtension : MarkupExtension
    {
        // The library's image folder the paths are read under (a choice: no part holds the images).
        public const string ImageRoot = "pack://application:,,,/Prilarix;component/Images/";

        public ImageSourceExtension() { }

        public ImageSourceExtension(string aPath) { Path = aPath; }

        public string Path { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider) =>
            string.IsNullOrEmpty(Path) ? null : ImageHelper.LoadImageResource(ImageRoot + Path, false);
    }
}
