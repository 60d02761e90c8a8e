using System;
using System.Globalization;
using System.Windows.Data;
using Prilarix.Common;
using Prilarix.Common.Extensions;

namespace Prilarix.Editor.SogouSEM.Client.Converter
{
    /// <summary>
    /// The platform column of the tab screens' grids (written from those callers, which hand it to
    /// ExGridDataColumn as the cell converter, as 013's PlatformValueConverter): a platform number or
    /// name shows as the platform's display name; any other value shows as it is.
    /// </summary>
    public class PlatformConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value?.ToString();
            if (string.IsNullOrEmpty(text)) return string.Empty;
            EPlatform plat;
            if (Enum.TryParse(text, out plat) && Enum.IsDefined(typeof(EPlatform), plat))
                return plat.GetAttachBinderData();
            return text;
        }

        /// <summary>
        /// One-way converter: the shown value cannot be turned back into the bound value.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
