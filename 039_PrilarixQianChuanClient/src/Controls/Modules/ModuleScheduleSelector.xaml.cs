/*
 * Two WPF value converters that colour schedule cells by their value. A value of 1 maps to
 * ModuleScheduleSelector's enabled brushes, and anything else maps to the disabled or normal
 * foreground brush.
 */
using Prilarix.Common;
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
    public class GridConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // TryParse leaves a at 0 on failure, so both "x" and "2" give DisableBrush.
            int a = 0;
            int.TryParse(value.ToString(), out a);
            if (a == 1) return ModuleScheduleSelector.EnableBrush;
            return ModuleScheduleSelector.DisableBrush;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Brushes are compared by their string form, so a different brush instance with the
            // same colour still maps back to 1.
            if (((Brush)value).ToString().Equals(ModuleScheduleSelector.EnableBrush.ToString()))
                return 1;
            else
                return 0;
        }
    }

    public class GridFConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Same rule as GridConverter, but for text colour: 1 gives EnableForegroundBrush and
            // any other value gives ForegroundBrush.
            int a = 0;
            int.TryParse(value.ToString(), out a);
            if (a == 1) return ModuleScheduleSelector.EnableForegroundBrush;
            return ModuleScheduleSelector.ForegroundBrush;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (((Brush)value).ToString().Equals(ModuleScheduleSelector.ForegroundBrush.ToString()))
                return 1;
            else
                return 0;
        }
    }


}
