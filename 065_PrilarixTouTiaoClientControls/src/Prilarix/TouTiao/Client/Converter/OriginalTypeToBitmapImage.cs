using System;
using System.Windows.Markup;
using System.Windows.Data;
namespace Prilarix.TouTiao.Client.Converter
{
    /// <summary>
    /// Written from 065 ImageGroup's view: the type mark of an image, from its OriginalType and the
    /// image's Tag. The tile's ImageItem carries no OriginalType and no part holds the type icons,
    /// so every image gets no mark (null).
    /// </summary>
    public class OriginalTypeToBitmapImage : MarkupExtension, IMultiValueConverter
    {
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
