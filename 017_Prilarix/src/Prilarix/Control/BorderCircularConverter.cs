/*
 * Turns a width and height from a multi-binding into a CornerRadius of half the smaller side, so a
 * border is drawn as a circle or a capsule; converting back is not supported.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Prilarix.Control
{
    /// <summary>
    /// 用以对人员标记的边框处理为圆型小球体
    /// </summary>
    public class BorderCircularConverter : IMultiValueConverter
    {
        #region 实现IMultiValueConverter接口
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Exactly two values, both boxed doubles, are required; any other count or type
            // returns UnsetValue so the binding falls back to its default.
            if (values.Length == 2)
            {
                if (values[0] is double)
                {
                    double w = (double)values[0];
                    if (values[1] is double)
                    {
                        double h = (double)values[1];

                        // A zero or negative side gives an empty CornerRadius instead of a
                        // negative radius.
                        if (w < double.Epsilon || h < double.Epsilon)
                        {
                            return default(CornerRadius);
                        }

                        // For example, a width of 40 and a height of 24 give a radius of 12 on
                        // every corner.
                        return new CornerRadius(Math.Min(w, h) / 2);
                    }
                }
            }

            return DependencyProperty.UnsetValue;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }

}
